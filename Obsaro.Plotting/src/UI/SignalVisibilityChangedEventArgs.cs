/*
 * The handler receives a non-generic IList, so element types are unchecked.
 */
using System.Collections;

namespace Obsaro.Plotting.UI
{
    public delegate void SignalVisibilityChangedEventHandler(IList cSignalInfos);
}
