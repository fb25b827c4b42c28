/*
 * Holds diagnostic readings taken from an instrument. An abstract base keeps the communication
 * result and four identifying strings, and two subclasses add either per-board status values or
 * thermal data. The Copy methods assign values from another instance through the properties; the
 * subclass version calls the base one first, and each writes a debug line with what it received.
 * Strings start empty and board statuses start at NONE, so an instance that was never filled shows
 * blank identifiers rather than null.
 */
using System;
using BelreLio;
using Obsaro.DtaCommon;
using log4net;

namespace Obsaro.DtaInstrument
{
  /// <summary>
  /// Abstract, so only the status or thermal subclasses can be created; both inherit these five
  /// values and the shared Copy.
  /// </summary>
  public abstract class DiagResults
  {
    private ComResult m_oComResult = new ComResult();
    private string m_M4100SerialNumber = String.Empty;
    private string m_FirmwareVersion = String.Empty;
    private string m_sAmpVersion = String.Empty;
    private string m_sTransformerSerialNumber = String.Empty;
    private static readonly ILog s_oLog = LogManager.GetLogger(typeof(DiagResults));

    public ComResult oComResult
    { get { return m_oComResult; } set { m_oComResult = value; } }

    public string M4100SerialNumber
    { get { return m_M4100SerialNumber; } set { m_M4100SerialNumber = value; } }

    public string FirmwareVersion
    { get { return m_FirmwareVersion; } set { m_FirmwareVersion = value; } }

    public string AmpVersion
    { get { return m_sAmpVersion; } set { m_sAmpVersion = value; } }

    public string TransformerSerialNumber
    { get { return m_sTransformerSerialNumber; } set { m_sTransformerSerialNumber = value; } }

    /// <summary>
    /// Assigns the five shared values from oDr through the properties and reads oDr without a null
    /// check, so oDr must be non-null. Only the serial number and firmware version are logged, and
    /// they are read after the assignments.
    /// </summary>
    public void Copy(DiagResults oDr)
    {
      this.oComResult = oDr.oComResult;
      this.M4100SerialNumber = oDr.M4100SerialNumber;
      this.FirmwareVersion = oDr.FirmwareVersion;
      this.AmpVersion = oDr.AmpVersion;
      this.TransformerSerialNumber = oDr.TransformerSerialNumber;
      s_oLog.Debug(
        string.Format("SerialNumber: {0}, Firmware: {1}", M4100SerialNumber, FirmwareVersion));
    }
  }

  /// <summary>
  /// Adds six board statuses and two flags. The statuses start at NONE and the flags at false until
  /// a caller fills them.
  /// </summary>
  public class DiagStatus : DiagResults
  {

    private bool m_bFieldCalRefInstalled;//8303 false=none, true=installed
    private EBoardStatus m_eGuardBoard = EBoardStatus.NONE;
    private EBoardStatus m_eModeSwitch = EBoardStatus.NONE;
    private EBoardStatus m_eMainBoard = EBoardStatus.NONE;
    private EBoardStatus m_eFieldRef = EBoardStatus.NONE;
    private EBoardStatus m_eBPFactory = EBoardStatus.NONE;
    private EBoardStatus m_eBPField = EBoardStatus.NONE;
    private bool m_bModeSwitchChksum;//8802 false=bad check sum, true=8802 good check sum
    private static readonly ILog s_oLog = LogManager.GetLogger(typeof(DiagStatus));

    #region Property's

    public bool FieldCalRefInstalled
    {
      get { return m_bFieldCalRefInstalled; }
      set { m_bFieldCalRefInstalled = value; }
    }
    public EBoardStatus GuardBoard
    {
      get { return m_eGuardBoard; }
      set { m_eGuardBoard = value; }
    }
    public EBoardStatus ModeSwitch
    {
      get { return m_eModeSwitch; }
      set { m_eModeSwitch = value; }
    }
    public EBoardStatus MainBoard
    {
      get { return m_eMainBoard; }
      set { m_eMainBoard = value; }
    }
    public EBoardStatus FieldRef
    {
      get { return m_eFieldRef; }
      set { m_eFieldRef = value; }
    }
    public EBoardStatus BPFactory
    {
      get { return m_eBPFactory; }
      set { m_eBPFactory = value; }
    }
    public EBoardStatus BPField
    {
      get { return m_eBPField; }
      set { m_eBPField = value; }
    }
    public bool ModeSwitchChksum
    {
      get { return m_bModeSwitchChksum; }
      set { m_bModeSwitchChksum = value; }
    }
    #endregion

    /// <summary>
    /// This is an overload rather than an override, so it is chosen only when the argument is typed
    /// DiagStatus. It runs base.Copy for the shared values, then assigns the six board statuses and
    /// the checksum flag, and logs them on one debug line.
    /// </summary>
    public void Copy(DiagStatus oDs)
    {
      base.Copy(oDs);
      this.GuardBoard = oDs.GuardBoard;
      this.ModeSwitch = oDs.ModeSwitch;
      this.MainBoard = oDs.MainBoard;
      this.FieldRef = oDs.FieldRef;
      this.BPFactory = oDs.BPFactory;
      this.BPField = oDs.BPField;
      this.ModeSwitchChksum = oDs.ModeSwitchChksum;
      s_oLog.Debug(
        string.Format("GuardBoard: {0}, ModeSwitch: {1}, MainBoard: {2}, " +
        "FieldRef: {3}, BPFactory: {4}, BPField: {5}, MSChksum: {6}",
        GuardBoard, ModeSwitch, MainBoard, FieldRef, BPFactory, BPField, ModeSwitchChksum));
    }
  }

  /// <summary>
  /// Adds only thermal data and has no Copy of its own. The inherited Copy moves the shared values
  /// and leaves ThermalData unchanged.
  /// </summary>
  public class DiagThermalProfile : DiagResults
  {
    private M4kThermalData m_oThermalData;

    public M4kThermalData ThermalData
    {
      get { return m_oThermalData; }
      set { m_oThermalData = value; }
    }
  }
}
