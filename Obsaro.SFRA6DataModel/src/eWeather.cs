/*
 * Weather at test time, from Undefined at 0 to Clear at 9.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EWeather
    {
        Undefined,
        Sunny,
        PartlyCloudy,
        Cloudy,
        Rain,
        Snow,
        Fog,
        Indoors,
        Night,
        Clear
      }
}
