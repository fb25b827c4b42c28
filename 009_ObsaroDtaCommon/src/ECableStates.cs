namespace Obsaro.DtaCommon
{
   public enum ECableStates
   {
      /// <summary>
      /// Values derive from ECableStatus, so reordering that enum changes them.
      /// </summary>
      IG       = (int)ECableStatus.CABLE_OUT,
      EG      = (int)ECableStatus.CABLE_IN,         //  Energized Ground
      EV      = (int)ECableStatus.CABLE_IN << 1,    //  Energized Voltage
      EDV     = (int)ECableStatus.CABLE_IN << 2,    //  Energized Dual Voltage
      /// <summary>
      /// Shifts CABLE_OUT rather than CABLE_IN, so its value equals MC's shift of CABLE_OUT... both
      /// follow from ECableStatus ordinals.
      /// </summary>
      EC      = (int)ECableStatus.CABLE_OUT << 4,   //  Energized Current

      MV      = (int)ECableStatus.CABLE_IN << 4,    //  Multiple Voltage
      MDV     = (int)ECableStatus.CABLE_IN << 5,    //  Multiple Dual Voltage
      MC      = (int)ECableStatus.CABLE_IN << 6,

      DCIR    = (int)ECableStatus.CABLE_IN << 7,
      FLT     = (int)ECableStatus.CABLE_IN << 8,
      EDC     = (int)ECableStatus.CABLE_IN << 9,    //  Energized Dual Current
      /// <summary>
      /// Combined flag: multiple dual voltage together with energized ground.
      /// </summary>
      MDVG    = (int)MDV | (int)EG,
      // names the callers of 017 use
      Connected = (int)ECableStatus.CABLE_IN << 10,
      DISCONNECTED = (int)ECableStatus.CABLE_IN << 11,
      Disconnect = (int)ECableStatus.CABLE_IN << 12,
      EHIGHVOLTAGE = (int)ECableStatus.CABLE_IN << 13,
      Energize = (int)ECableStatus.CABLE_IN << 14,
      EnergizeHV = (int)ECableStatus.CABLE_IN << 15,
      Float = (int)ECableStatus.CABLE_IN << 16,
      Ground = (int)ECableStatus.CABLE_IN << 17,
      HV1 = (int)ECableStatus.CABLE_IN << 18,
      M7EHV = (int)ECableStatus.CABLE_IN << 19,
      M7Mono = (int)ECableStatus.CABLE_IN << 20,
      MHIGHVOLTAGE = (int)ECableStatus.CABLE_IN << 21,
      MMEASUREMENT = (int)ECableStatus.CABLE_IN << 22,
      Measure = (int)ECableStatus.CABLE_IN << 23,
      MeasureLV = (int)ECableStatus.CABLE_IN << 24,
      MeasureVoltage = (int)ECableStatus.CABLE_IN << 25,
      NoTest = (int)ECableStatus.CABLE_IN << 26,
      None = (int)ECableStatus.CABLE_IN << 27,
      Not_Connected = (int)ECableStatus.CABLE_IN << 28
   }
}
