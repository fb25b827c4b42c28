using System;
using BelreLio;
using ObsaroLog = log4net;

namespace Obsaro.DtaInstrument
{
  /// <summary>
  /// Request with no payload, so the command number alone selects the restart.
  /// </summary>
  public class RestartFirmware : M4ProtocolBase
    {
        /// This command stops the firmware of the current instrument and restarts the firmware
        /// This function is called after an UpdateFirmware executes because it needs to restart
        /// the instrument in order to update.
        /// 
        /// 
      public RestartFirmware()
      { }

      #region Properties

      protected override EM4CommandNumber CommandNumber
      {
        get { return EM4CommandNumber.M4K_FW_RESTART; }
      }
      #endregion

      private static readonly ObsaroLog.ILog log = ObsaroLog.LogManager.GetLogger(typeof(RestartFirmware));

      protected override void SerializeRequest(ByteSerializer oSerializer)
      {
        log.Debug("SerializeRequest");
        // Sends only a 16-bit zero length field, since the request carries no data.
        oSerializer.ByteSerialize("Length", Convert.ToInt16(0));
      }
    }
}
