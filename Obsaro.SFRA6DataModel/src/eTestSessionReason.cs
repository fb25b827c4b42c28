namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Why a session was run; Undefined is the zero default.
    /// </summary>
    public enum ETestSessionReason
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined,

        /// <summary>
        /// Routine
        /// </summary>
        Routine,

        /// <summary>
        /// Trouble
        /// </summary>
        Trouble,

        /// <summary>
        /// InitialNew
        /// </summary>
        InitialNew,

        /// <summary>
        /// InitialUsed
        /// </summary>
        InitialUsed,
        /// <summary>
        /// Members without a summary keep implicit sequential values like the rest.
        /// </summary>
        Recommission,
        Acceptance,
        Warranty,
        BushingReplacement,
        LTCMaintenance,
        BreakerMaintenance,
        FaultOperation,
        Retest,

        /// <summary>
        /// Moved
        /// </summary>
        Moved,
        /// <summary>
        /// Removed and Scrapped sit between documented members; moving them shifts later numbers.
        /// </summary>
        Removed,
        Scrapped,

        /// <summary>
        /// Training
        /// </summary>
        Training,
        Refurbish,

        /// <summary>
        /// FactoryTest
        /// </summary>
        FactoryTest,
        /// <summary>
        /// Later members follow FactoryTest in sequence, so append new reasons at the end.
        /// </summary>
        Retrofill,
        Always,
        PostRelayTrip,
        PostFault,
        // names the callers of 011 use
        Maintenance,
        Site_Start_up
      }
}
