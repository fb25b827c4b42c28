/*
 * Holds one cable-monitor progress update: the required EM7NewLedSet array, an inserted-cable
 * count, a label and a hide flag.
 */
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public abstract class ProgressChangedBase
    {
    }

    public class CableMonitorStatus : ProgressChangedBase
    {
        public EM7NewLedSet[] RequiredCables { get; set; }
        public ushort InsertedCables { get; set; }
        public string Label { get; set; }
        public bool Hide { get; set; }
    }
}
