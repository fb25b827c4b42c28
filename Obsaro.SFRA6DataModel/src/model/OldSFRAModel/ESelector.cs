/*
 * Data series that can be selected from SFRA results, from Frequency at 0 through RatioMag at 11.
 */
namespace Obsaro.SFRA6DataModel.model.OldSFRAModel
{
    public enum ESelector
    {
        Frequency,
        Magnitude,
        Phase,
        Impedance,
        Admittance,
        SmMagnitude,
        SmPhase,
        SmImpedance,
        SmAdmittance,
        AltImpedance,
        AltAdmittance,
        RatioMag
    }

}
