/*
 * Breaker mechanism designs from CoilSpring (1) to Other (7). The members after it, Closed (8)
 * through OpenEnclosure (13), name tank and enclosure forms in the same enum.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EVBreakerMechDesign
    {
        Undefined,
        CoilSpring,
        Pneumatic,
        Hydraulic,
        Belleville,
        Solenoid,
        SpringChg,
        Other,
        // names the callers of 011 use
        Closed,
        ClosedEnclosure,
        DeadTank,
        LiveTank,
        Open,
        OpenEnclosure
      }
}
