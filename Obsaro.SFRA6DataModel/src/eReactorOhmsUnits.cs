/*
 * Units for a reactor's ohm rating: ohms at 60 Hz, ohms at 50 Hz, or henrys.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EReactorOhmsUnits
    {
        Undefined,
        Ohms_60_hz,
        Ohms_50_hz,
        Henrys
      }
}
