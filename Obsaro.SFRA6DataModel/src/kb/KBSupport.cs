/*
 * Lists the apparatus kinds a knowledge-base run can cover and the contract a host application
 * implements to take part. The host starts a run through KbRun and receives output through
 * KbProcessResults. That call passes an EKb kind, the output text and an untyped tag object. The
 * host also supplies a settable JRE path, a read-only diagnostics switch and its top-level Windows
 * Forms control.
 */
using System;

namespace Obsaro.SFRA6DataModel.kb
{
    public enum EKb
    {
        /// <summary>
        /// Pinned to 0, so the kinds after it count up from Transformer at 1 to CablesAndPotHeads
        /// at 23.
        /// </summary>
        undefined = 0,
        Transformer,
        BushingM7,
        BushingHotCollar,
        SpareBushing,
        SurgeArrester,
        ExcitingCurrent,
        CouplingCapacitor,
        CurrentTransformer,
        PotentialTransformer,
        OilCircuitBreaker,
        Sf6Breaker,
        VacuumBreaker,
        AirBlastBreaker,
        AirMagneticBreaker,
        LiveTankBreaker,
        Recloser,
        Reactor,
        CapacitorBank,
        LeakageReactance,
        VoltageRegulator,
        RotatingMachines,
        Ratio,
        CablesAndPotHeads
    }

    //interface for apps that use Omicron's KB component
    public interface IKbSupport
    {
        void KbRun();
        /// <summary>
        /// The oTag object is untyped, so the implementer must cast it to whatever type the caller
        /// passed.
        /// </summary>
        void KbProcessResults(EKb eKBType, string sOutput, Object oTag);

        string JrePath { get; set; }
        bool EnableKbDiagnostics { get; }
        System.Windows.Forms.Control TopLevelControl { get; }
    }
}
