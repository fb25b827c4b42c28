/*
 * Pairs a firmware file location with its firmware kind; the kind starts as UNKNOWN and the file
 * as null until set.
 */
using BelreLio;

namespace Obsaro.DtaInstrument
{
  public class FirmwareParameters
  {
    private System.IO.FileInfo m_oFileInfo;
    private EFirmware m_eFirmwareType = EFirmware.UNKNOWN;

    public System.IO.FileInfo FilePathAndName
    {
      get { return m_oFileInfo; }
      set { m_oFileInfo = value; }
    }

    public EFirmware FirmwareType
    {
      get { return m_eFirmwareType; }
      set { m_eFirmwareType = value; }
    }
  }
}
