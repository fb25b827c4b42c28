/*
 * Model-changed handler delegate taking a sender and ModelResyncEventArgs.
 */
using Obsaro.Metadata;

namespace Obsaro.UI.Shared
{
    public delegate void ModelChangedEventHandler(object sender, ModelResyncEventArgs e);
}
