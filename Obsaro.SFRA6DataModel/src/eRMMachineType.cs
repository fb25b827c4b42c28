/*
 * Machine kinds for rotating machine apparatus, from Undefined at 0 through Other at 13; values
 * are implicit, so inserting a member renumbers every member after it.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ERMMachineType
    {
        Undefined,
        Generator,
        InductionMotor,
        SquirrelCageInductionMotor,
        SynchronousCondenser,
        SynchronousConverter,
        SynchronousGenerator,
        SynchronousMotor,
        WoundRotorInductionMotor,
        SteamTurbineGenerator,
        GasTurbineGenerator,
        HydroElectricGenerator,
        DCMotor,
        Other
      }
}
