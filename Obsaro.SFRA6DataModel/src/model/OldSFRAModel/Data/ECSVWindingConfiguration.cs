/*
 * Winding configuration codes for CSV data. Unknown is pinned to 9, which is also the next value
 * after OnePhase at 8.
 */
using Obsaro.SFRA6DataModel.model.OldSFRAModel;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Data
{
    public enum ECSVWindingConfiguration
    {
        DeltaWye,
        WyeDelta,
        WyeWye,
        DeltaDelta,
        ZigZag,
        Scott,
        DZzy,
        ZzyD,
        OnePhase,
        Unknown = 9,
    }
}
