/*
 * Orders SignalInfo objects by SignalName using a natural string comparison; any other argument
 * type makes the casts throw.
 */
using System.Collections.Generic;

namespace Obsaro.Plotting.Model
{
    public class SignalInfoSorter : System.Collections.IComparer
    {
        internal SignalInfoSorter() { }

        public int Compare(object o1, object o2)
        {
            SignalInfo oSignal1 = (SignalInfo)o1;
            SignalInfo oSignal2 = (SignalInfo)o2;

            return Util.NaturalStringSorter.Compare(oSignal1.SignalName, oSignal2.SignalName);
        }
    }
}
