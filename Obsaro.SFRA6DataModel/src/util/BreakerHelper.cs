/*
 * Turns the arc chute setting of air magnetic and air blast breaker tests into "ON", "OFF" or
 * "NULL". Any other test type, a null test, and any EOnOff value other than On or Off give "NULL".
 */
using System;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// BreakerHelper
    /// </summary>
    public class BreakerHelper
    {
        /// <summary>
        /// AsOnOffStatus
        /// </summary>
        /// <param name="oTest"></param>
        /// <returns></returns>
        public static String AsOnOffStatus(BreakerOverallTestBase oTest)
        {
            // Dispatches on the runtime type to the private EOnOff overload. `is` is false for
            // null, so a null test falls through to "NULL".
            if      (oTest is AirMagneticBreakerOverallTest) return AsOnOffStatus(((AirMagneticBreakerOverallTest)oTest).ArcChutes);
            else if (oTest is AirBlastOverallTest)           return AsOnOffStatus(((AirBlastOverallTest)oTest).ArcChutes);
            else return "NULL";
        }
        /// <summary>
        /// AsOnOffStatus
        /// </summary>
        /// <returns></returns>
        private static String AsOnOffStatus(EOnOff oStatus)
        {
            if      (oStatus == EOnOff.Off) return "OFF";
            else if (oStatus == EOnOff.On)  return "ON";
            else                            return "NULL";
        }
    } // End class BreakerHelper
} // End namespace Obsaro.SFRA6DataModel.util
