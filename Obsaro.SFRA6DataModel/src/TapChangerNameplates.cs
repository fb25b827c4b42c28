using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
   /// <summary>
   /// List of TapChanger objects. 
   /// </summary>
   public class TapChangerNameplates
   {
      #region Fields
      private List<TapChangerNameplate> m_cNameplateList = new List<TapChangerNameplate>();
      private List<CustomTap> m_cCustomTapList = new List<CustomTap>();
      private bool m_bNoTapChangerConfirmation = false;
      private bool m_bUseOnlyCustomTapPositionsInTests = false;
      public static int MAX_TAPCHANGERS_PER_WINDING = 6;
      #endregion

      #region Properties
      /// <summary>
      /// User has been asked to configure their tap changers.  They said there were none.
      /// </summary>
      [XmlAttribute("no-tapchanger-confirmation")]
      public bool NoTapChangerConfirmation
      {
         get { return m_bNoTapChangerConfirmation; }
         set { m_bNoTapChangerConfirmation = value; }
      }

      [XmlElement("tapchanger-nameplate")]
      public List<TapChangerNameplate> NameplateList
      {
         get { return m_cNameplateList; }
         set { m_cNameplateList = value; }
      }

      [XmlElement("tapchanger-customtap")]
      public List<CustomTap> CustomTapList
      {
         get { return m_cCustomTapList; }
         set { m_cCustomTapList = value; }
      }

      [XmlAttribute("use-only-custom-tap-positions")]
      public bool UseOnlyCustomTapPositionsInTests
      {
         get { return m_bUseOnlyCustomTapPositionsInTests; }
         set { m_bUseOnlyCustomTapPositionsInTests = value; }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Get custom taps for a single winding
      /// </summary>
      /// <param name="eWinding">Winding for custom taps</param>
      /// <returns>List of custom taps found</returns>
      public List<CustomTap> GetCustomTapsForWinding(EWinding eWinding)
      {
         List<CustomTap> cCustomTaps = new List<CustomTap>();
         if (eWinding != EWinding.Undefined)
         {
            foreach (CustomTap oTap in CustomTapList)
            {
               if (oTap.Winding == eWinding)
                  cCustomTaps.Add(oTap);
            }
         }
         return cCustomTaps;
      }
      
      /// <summary>
      /// Add custom tap if it's unique
      /// </summary>
      /// <param name="oNewCustomTap">Custom tap to check</param>
      /// <returns>True if the tap did not already exist</returns>
      public bool AddCustomTapIfUnique(CustomTap oNewCustomTap)
      {
         bool bExists = false;
         foreach(CustomTap oExistingCustomTap in CustomTapList)
         {
            // Duplicates are found through TapChangerReferences.Equals, which is false when either
            // set is empty or when the sets reference different tap changers.
            if (oExistingCustomTap.Winding == oNewCustomTap.Winding && oExistingCustomTap.TapChangers.Equals(oNewCustomTap.TapChangers))
            {
               bExists = true;
               break;
            }
         }
         if (!bExists)
            CustomTapList.Add(oNewCustomTap);
         return !bExists;
      }

      /// <summary>
      /// Delete custom taps for a given winding
      /// </summary>
      /// <param name="eWinding">Winding for custom tap removal</param>
      public void DeleteCustomTaps(EWinding eWinding)
      {
         // Matches are collected first and removed afterwards, because removing from CustomTapList
         // while enumerating it would throw.
         List<CustomTap> cCustomTapsList = new List<CustomTap>();
         foreach (CustomTap oCustomTap in CustomTapList)
         {
            if (oCustomTap.Winding == eWinding)
               cCustomTapsList.Add(oCustomTap);
         }
         foreach (CustomTap oCustomTap in cCustomTapsList)
            CustomTapList.Remove(oCustomTap);
      }

      /// <summary>
      /// Prepare to change the winding for an existing custom tap.
      /// </summary>
      /// <param name="eOldWinding">Old wnding</param>
      /// <param name="eNewWinding">New wnding</param>
      /// <returns>False if customer tap includes more than one tap changer</returns>
      /// <remarks>
      /// This only checks references to existing custom taps.  Adding a custom tap themself
      /// doesn't call this function because a tap was already selected for the new winding.
      /// This call is checking if the tap change winding will will change the mix (number of
      /// DETCs and LTCs) for the reference.  This is cheked for a maximum number of DETCs
      /// and LTC for the new winding.
      /// </remarks>
      public bool ChangeCustomTapsWinding(EWinding eOldWinding, EWinding eNewWinding)
      {
         List<CustomTap> cCustomTapList = new List<CustomTap>();

         foreach (CustomTap oCustomTap in CustomTapList)
         {
            if (oCustomTap.Winding == eOldWinding)
            {
               // Fails before any change if a custom tap on the old winding references more than
               // one tap changer; nothing has been changed by this point.
               if (oCustomTap.TapChangers.References.Count > 1)
                  return false;
               cCustomTapList.Add(oCustomTap);
            }
         }
         int iCount = 0;
         foreach (TapChangerNameplate oNameplate in NameplateList)
         {
            if (oNameplate.Winding == eNewWinding)
               iCount++;
         }
         // The new winding may hold at most one nameplate. Windings are reassigned only after both
         // checks pass, so a false result leaves every custom tap unchanged.
         if (iCount > 1)
            return false;

         foreach (CustomTap oCustomTap in cCustomTapList)
            oCustomTap.Winding = eNewWinding;
         return true;
      }
      #endregion

      #region Merge

      /// <summary>
      /// Perform anlysis to determine if two sets of nameplates are compatible
      /// </summary>
      /// <param name="oMasterNP">Master nameplates</param>
      /// <param name="oSlaveNP">Slave nameplates</param>
      /// <param name="cMergeAnalysis">Analysis of failures if merging is not possible</param>
      /// <returns>True if merge is possible</returns>
      public static bool MergeCriteriaCheck(TapChangerNameplates oMasterNP, TapChangerNameplates oSlaveNP, List<string> cMergeAnalysis)
      {
         bool bResult = true;
         // All three checks run, even after a failure, so cMergeAnalysis collects every mismatch
         // found.
         if (oMasterNP.UseOnlyCustomTapPositionsInTests != oSlaveNP.UseOnlyCustomTapPositionsInTests)
         {
            cMergeAnalysis.Add(SR.Merge_UseOnlyCustomTapPositionsInTestsDontMatch);
            bResult = false;
         }
         if (!TapChangerNameplate.MergeCriteriaCheck(oMasterNP.NameplateList, oSlaveNP.NameplateList, cMergeAnalysis))
            bResult = false;
         if (!CustomTap.MergeCriteriaCheck(oMasterNP.CustomTapList, oSlaveNP.CustomTapList, cMergeAnalysis))
            bResult = false;
         return bResult;
      }

      /// <summary>
      /// Merge slave into the master
      /// </summary>
      /// <param name="oMasterNP">Master nameplates</param>
      /// <param name="oSlaveNP">Slave nameplates</param>
      /// <param name="cGuidFixup">List of GUIDs that track remapping of slave to master</param>
      public static void Merge(TapChangerNameplates oMasterNP, TapChangerNameplates oSlaveNP, List<MergedGUIDs> cGuidFixup)
      {
         // Nameplates are merged first so cGuidFixup holds the tap changer remappings before
         // custom taps are merged.
         TapChangerNameplate.Merge(oMasterNP.NameplateList, oSlaveNP.NameplateList, cGuidFixup);
         CustomTap.Merge(oMasterNP, oSlaveNP, cGuidFixup);
      }

      #endregion
   }

   /// <summary>
   /// Nameplate definition of tap changer.  These are the nominal definitons, and
   /// the actual tap changer on this transformer may actually be configured differently.
   /// </summary>
   public class TapChangerNameplate
   {
      #region Enum 

      /// <summary>
      /// Cant' add tap changer reason (errors)
      /// </summary>
      public enum EReason
      {
         Undefined,                 // No error
         ApparatusDETCUnsupported,  // Winding can't support DETC
         ApparatusLTCUnsupported,   // Winding can't support LTC
         OnlyOneLTC,                // Reactor only supports one LTC
         LTCMaxReached,             // Winding support windng by windng selection
         LTCWindingInUse            // LTC winding is in use by a DETC or another LTC
      }

      #endregion

      #region Fields
      private string m_sDescription = string.Empty;
      private string m_sLineId = string.Empty;
      private string m_sManufacturer = string.Empty;
      private string m_sNamingPreference = string.Empty;
      private string m_sType = string.Empty;
      private string m_sSerialNumber = string.Empty;
      private Guid m_oId;
      private ETapChangerType m_eTapChangerType;
      private EWinding m_eWinding;
      private ETapDescription m_eDescription;
      private ETapNamingPreference m_eNamingPreference;
      private SFRA6DataModel.model.Nameplate.TapChangerNameplatePositions m_oTapPositions = new model.Nameplate.TapChangerNameplatePositions();
      private double m_dOilVolume = Double.MinValue;
      private int m_iSteps = Int32.MinValue;
      private double m_dBoost = Double.MinValue;
      private double m_dBuck = Double.MinValue;
      private int m_iStepsUp = Int32.MinValue;
      private int m_iStepsDown = Int32.MinValue;
      private int m_iNeutralPositions = 1;
      private int m_iUIStepsUp = Int32.MinValue;
      private int m_iUIStepsDown = Int32.MinValue;
      private int m_iUINeutralPositions = 1;
      private List<DryTypeDETCConnection> m_cDETCConnections;      // DETC connections
      private Obsaro.DtaCommon.EMoveTapChangerPulse m_iPulseDuration; // Tap change duration in milliseconds
      private int m_iDelayAfterMovement; // Delay after tap is moved in milliseconds
      #endregion

      #region Properties
      /// <summary>
      /// Unique ID for this TC Nameplate
      /// </summary>
      [XmlAttribute("id")]
      public Guid Id
      {
         get { return m_oId; }
         set { m_oId = value; }
      }

      /// <summary>
      /// Handle line ID used by LTCs to control the TC
      /// </summary>
      [XmlAttribute("line-id")]
      public string LineId
      {
         get { return m_sLineId; }
         set { m_sLineId = value; }
      }

      /// <summary>
      /// Type of tap changer
      /// </summary>
      [XmlAttribute("tapchanger-type")]
      public ETapChangerType TapChangerType
      {
         get { return m_eTapChangerType; }
         set { m_eTapChangerType = value; }
      }

      /// <summary>
      /// WNumber for this tap changer
      /// </summary>
      [XmlAttribute("winding")]
      public EWinding  Winding
      {
         get { return m_eWinding; }
         set { m_eWinding = value; }
      }

      /// <summary>
      /// Description
      /// </summary>
      [XmlAttribute("description")]
      public ETapDescription Description
      {
         get { return m_eDescription; }
         set { m_eDescription = value; }
      }

      /// <summary>
      /// Manufacturer
      /// </summary>
      [XmlAttribute("mfr")]
      public string Manufacturer
      {
         get { return m_sManufacturer; }
         set { m_sManufacturer = ValueSubstitution.SetManufacturer(value); }
      }

      /// <summary>
      /// Manufacturer for display
      /// </summary>
      [XmlIgnore]
      public string ManufacturerForDisplay
      {
         get { return ValueSubstitution.GetManufacturer(m_sManufacturer); }
         set { m_sManufacturer = ValueSubstitution.SetManufacturer(value); }
      }

      /// <summary>
      /// Type number
      /// </summary>
      [XmlAttribute("type")]
      public string Type
      {
         get { return m_sType; }
         set { m_sType = value; }
      }

      /// <summary>
      /// Serial number
      /// </summary>
      [XmlAttribute("tapchanger-serial-num")]
      public string SerialNumber
      {
         get { return m_sSerialNumber; }
         set { m_sSerialNumber = value; }
      }

      /// <summary>
      /// Total number of steps
      /// </summary>
      [XmlAttribute("steps")]
      public string StepsAsString
      {
         get { return null; }
         // Only a successfully parsed value overwrites m_iSteps; an unparsable or missing legacy
         // "steps" attribute leaves the Int32.MinValue sentinel or any value already set. The
         // getter returns null so the legacy attribute is read but never written back, leaving
         // "int-steps" as the serialised form.
         set { Int32 iValue = Int32.MinValue; if (Int32.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out iValue)) m_iSteps = iValue; }
      }

      /// <summary>
      /// Total number of steps
      /// </summary>
      [XmlAttribute("int-steps")]
      [DefaultValue(Int32.MinValue)]
      public int Steps
      {
         get { return m_iSteps; }
         set { m_iSteps = value; }
      }

      /// <summary>
      /// Number of steps
      /// </summary>
      [XmlAttribute("steps-up")]
      [DefaultValue(Int32.MinValue)]
      public int StepsUp
      {
         get { return m_iStepsUp; }
         // Setting the stored value also resets the UI copy, so anything entered through
         // UI_StepsUp is discarded whenever StepsUp is assigned, including during XML
         // deserialisation and Copy().
         set
         {
            m_iStepsUp = value;
            m_iUIStepsUp = value;
         }
      }

      /// <summary>
      /// Number of steps
      /// </summary>
      [XmlAttribute("steps-down")]
      [DefaultValue(Int32.MinValue)]
      public int StepsDown
      {
         get { return m_iStepsDown; }
         // Mirrors StepsUp: assigning StepsDown overwrites the UI_StepsDown value.
         set
         {
            m_iStepsDown = value;
            m_iUIStepsDown = value;
         }
      }

      /// <summary>
      /// Number of neutral positions
      /// </summary>
      [XmlAttribute("neutral-positions")]
      public int NeutralPositions
      {
         get { return m_iNeutralPositions; }
         // Mirrors StepsUp: assigning NeutralPositions overwrites the UI_NeutralPositions value.
         set
         {
            m_iNeutralPositions = value;
            m_iUINeutralPositions = value;
         }
      }

      /// <summary>
      /// Steps Up value to return w/ UI, used when setting/getting via the UI
      /// </summary>
      [XmlIgnore]
      public int UI_StepsUp
      {
         get { return m_iUIStepsUp; }
         set { m_iUIStepsUp = value; }
      }

      /// <summary>
      /// Steps Down value to return w/ UI, used when setting/getting via the UI
      /// </summary>
      [XmlIgnore]
      public int UI_StepsDown
      {
         get { return m_iUIStepsDown; }
         set { m_iUIStepsDown = value; }
      }

      /// <summary>
      /// Neutral Positions value to return w/ UI, used when setting/getting via the UI
      /// </summary>
      [XmlIgnore]
      public int UI_NeutralPositions
      {
         get { return m_iUINeutralPositions; }
         set { m_iUINeutralPositions = value; }
      }

      /// <summary>
      /// Boost
      /// </summary>
      [XmlAttribute("boost")]
      public string BoostAsString
      {
         get { return null; }
         // Legacy "boost" attribute is read only: the null getter keeps it out of written XML, and
         // a failed parse leaves m_dBoost unchanged, so "dbl-boost" wins whenever both are present
         // and it is read last.
         set { double dValue = Double.MinValue; if (Double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out dValue)) m_dBoost = dValue; }
      }

      /// <summary>
      /// Boost
      /// </summary>
      [XmlAttribute("dbl-boost")]
      [DefaultValue(Double.MinValue)]
      public double Boost
      {
         get { return m_dBoost; }
         set { m_dBoost = value; }
      }

      /// <summary>
      /// Buck
      /// </summary>
      [XmlAttribute("buck")]
      public string BuckAsString
      {
         get { return null; }
         // Same read-only pattern as BoostAsString: a value that fails to parse leaves m_dBuck
         // unchanged, so the local's initial value is never stored.
         set { double dValue = Int32.MinValue; if (Double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out dValue)) m_dBuck = dValue; }
      }

      /// <summary>
      /// Buck
      /// </summary>
      [XmlAttribute("dbl-buck")]
      [DefaultValue(Double.MinValue)]
      public double Buck
      {
         get { return m_dBuck; }
         set { m_dBuck = value; }
      }

      /// <summary>
      /// Oil volume
      /// </summary>
      [XmlAttribute("oil-volume")]
      public double OilVolume
      {
         get { return m_dOilVolume; }
         set { m_dOilVolume = value; }
      }

      /// <summary>
      /// Naming preference
      /// </summary>
      [XmlAttribute("naming-preference")]
      public ETapNamingPreference NamingPreference
      {
         get { return m_eNamingPreference; }
         // The coercion depends on TapChangerType, so TapChangerType must be assigned before
         // NamingPreference. The constructor and Copy() do this; during XML deserialisation it
         // depends on attribute order, and a preference read before the type is stored as given.
         set 
         {
            // Override this field if there is a mismatch between the tap chnager type and field type
            if (TapChangerType == ETapChangerType.LTC && value == ETapNamingPreference.DETCNumeric)
               value = ETapNamingPreference.LTCNumeric;
            else if (TapChangerType == ETapChangerType.DETC && value == ETapNamingPreference.LTCNumeric)
               value = ETapNamingPreference.DETCNumeric;
            m_eNamingPreference = value;
         }
      }

      /// <summary>
      /// DETC connection settings
      /// </summary>
      [XmlArray("detc-connections")]
      [XmlArrayItem("detc-connection")]
      public List<DryTypeDETCConnection> DryTypeDETCConnections
      {
         get { return m_cDETCConnections; }
         set { m_cDETCConnections = value; }
      }

      /// <summary>
      /// This property is required because XmlIgnore doesn't allow both 
      /// reading/writing.  If XmlIgnore is specified, then *both* read and wite 
      /// are ignored.
      /// </summary>
      [XmlIgnore]
      public List<DryTypeDETCConnection> Old_DryTypeDETCConnections
      {
         get { return m_cDETCConnections; }
         set { m_cDETCConnections = value; }
      }

      /// <summary>
      /// Pulse Duration
      /// </summary>
      [XmlAttribute("pulse-duration")]
      public Obsaro.DtaCommon.EMoveTapChangerPulse PulseDuration
      {
         get { return m_iPulseDuration; }
         set { m_iPulseDuration = value; }
      }

      /// <summary>
      /// DelayAfterMovement
      /// </summary>
      [XmlAttribute("delay-after-movement")]
      public int DelayAfterMovement
      {
         get { return m_iDelayAfterMovement; }
         set { m_iDelayAfterMovement = value; }
      }
      #endregion

      #region Constructors
      /// <summary>
      /// Default ctor
      /// </summary>
      public TapChangerNameplate()
      {
         Id = Guid.NewGuid();
      }

      /// <summary>
      /// Ctor with tap changer type
      /// </summary>
      /// <param name="eType">Tap changer type</param>
      public TapChangerNameplate(Obsaro.SFRA6DataModel.ETapChangerType eType)
      {
         Id = Guid.NewGuid();
         TapChangerType = eType;
         if (TapChangerType == ETapChangerType.DETC)
         {
            Description = ETapDescription.DETC;
            NamingPreference = ETapNamingPreference.DETCNumeric;
            DelayAfterMovement = 0;
            PulseDuration = 0;
            // m_eWinding is still at its enum default here because a new object has just been
            // made, so this test only holds if Undefined is that default; the DETC then defaults
            // to the high winding.
            if (m_eWinding == EWinding.Undefined)
               m_eWinding = EWinding.High;
            StepsUp = 2;
            StepsDown = 2;
            NeutralPositions = 1;
            // Total count includes the neutral positions, e.g. 2 + 2 + 1 = 5 positions for the
            // default DETC.
            Steps = StepsUp + StepsDown + NeutralPositions;
         }
         else if (TapChangerType == ETapChangerType.LTC)
         {
            Description = ETapDescription.OnLine;
            NamingPreference = ETapNamingPreference.LTC16Alpha;
            // LTC timing comes from the current session preferences, so two nameplates created in
            // different sessions can differ in pulse and delay.
            PulseDuration = SessionDtaPreferences.Current.TapChangePulseDuration;
            DelayAfterMovement = SessionDtaPreferences.Current.TapChangerMovementDelay;
            if (m_eWinding == EWinding.Undefined)
               m_eWinding = EWinding.Low;
            StepsUp = 16;
            StepsDown = 16;
            NeutralPositions = 1;
            // Default LTC gives 16 + 16 + 1 = 33 positions.
            Steps = StepsUp + StepsDown + NeutralPositions;
         }
      }
      #endregion

      #region Methods
      /// <summary>
      /// Copy this tap changer
      /// </summary>
      /// <returns>Copy of this tap changer</returns>
      public TapChangerNameplate Copy()
      {
         // DryTypeDETCConnections and the tap position helper are not carried over; the copy keeps
         // the same Id, so it matches the source in Id-based merge checks.
         // StepsUp/StepsDown/NeutralPositions assignment resets the copy's UI_ values to the
         // stored ones.
         TapChangerNameplate oCopy = new TapChangerNameplate()
         {
            Id = this.Id,
            LineId = this.LineId,
            TapChangerType = this.TapChangerType,
            Winding = this.Winding,
            Description = this.Description,
            Manufacturer = this.Manufacturer,
            Type = this.Type,
            SerialNumber = this.SerialNumber,
            Steps = this.Steps,
            StepsUp = this.StepsUp,
            StepsDown = this.StepsDown,
            NeutralPositions = this.NeutralPositions,
            Boost = this.Boost,
            Buck = this.Buck,
            OilVolume = this.OilVolume,
            NamingPreference = this.NamingPreference,
            PulseDuration = this.PulseDuration,
            DelayAfterMovement = this.DelayAfterMovement
         };
         return oCopy;
      }
      #endregion

      #region Merge

      /// <summary>
      /// Determine if it's posible to merge two sets of tap changer nameplates
      /// </summary>
      /// <param name="cMaster">Master set</param>
      /// <param name="cSlave">Slave set</param>
      /// <param name="cMergeAnalysis">Analysis, if file should not be merged</param>
      /// <returns>True if merge is possible</returns>
      public static bool MergeCriteriaCheck(List<TapChangerNameplate> cMaster, List<TapChangerNameplate> cSlave, List<string> cMergeAnalysis)
      {
         // A null list on either side is treated as compatible; the merge itself still adds a
         // non-null slave list into the master.
         if (cMaster == null || cSlave == null)
            return true;
         bool bResult = true;
         // Each master nameplate needs a slave match, either by Id or by every listed nameplate
         // field being equal (strings compared case-insensitively). Slave nameplates without a
         // master match are not checked here. Checking stops at the first master nameplate without
         // a match, so only one message is added.
         foreach (TapChangerNameplate oMasterTC in cMaster)
         {
            bool bMatch = false;
            foreach (TapChangerNameplate oSlaveTC in cSlave)
            {
               if (oMasterTC.Id == oSlaveTC.Id)
               {
                  bMatch = true;
                  break;
               }
               else if (oMasterTC.TapChangerType == oSlaveTC.TapChangerType && oMasterTC.Description == oSlaveTC.Description &&
                  oMasterTC.NamingPreference == oSlaveTC.NamingPreference &&
                  oMasterTC.Manufacturer.Equals(oSlaveTC.Manufacturer, StringComparison.CurrentCultureIgnoreCase) &&
                  oMasterTC.Type.Equals(oSlaveTC.Type, StringComparison.CurrentCultureIgnoreCase) && oMasterTC.StepsUp == oSlaveTC.StepsUp &&
                  oMasterTC.StepsDown == oSlaveTC.StepsDown && oMasterTC.NeutralPositions == oSlaveTC.NeutralPositions &&
                  oMasterTC.DelayAfterMovement == oSlaveTC.DelayAfterMovement && oMasterTC.PulseDuration == oSlaveTC.PulseDuration &&
                  oMasterTC.Winding == oSlaveTC.Winding && oMasterTC.SerialNumber.Equals(oSlaveTC.SerialNumber, StringComparison.CurrentCultureIgnoreCase))
               {
                  bMatch = true;
                  break;
               }
            }
            if (!bMatch)
            {
               cMergeAnalysis.Add(SR.Merge_DifferentTapChangerDefinitions );
               bResult = false;
               break;
            }
         }
         return bResult;
      }

      /// <summary>
      /// Merge nameplates.  The match criteria is expected to have previously been performed.
      /// </summary>
      /// <param name="cMaster">Set of nameplates that will be merged</param>
      /// <param name="cSlave">Slave set that will be merged into master</param>
      /// <param name="cGuidFixup">List of GUIDs that track remapping of slave to master</param>
      public static void Merge(List<TapChangerNameplate> cMaster, List<TapChangerNameplate> cSlave, List<MergedGUIDs> cGuidFixup)
      {
         if (cSlave == null)
            return;
         // Slave nameplates with the same Id as a master entry are dropped without remapping;
         // equivalent ones are recorded in cGuidFixup; all others are appended to cMaster.
         foreach (TapChangerNameplate oSlaveTC in cSlave)
         {
            bool bMatch = false;
            if (cMaster != null)
            {
               foreach (TapChangerNameplate oMasterTC in cMaster)
               {
                  if (oMasterTC.Id == oSlaveTC.Id)
                  {
                     bMatch = true;
                     break;
                  }
                  else if (oMasterTC.TapChangerType == oSlaveTC.TapChangerType && oMasterTC.NamingPreference == oSlaveTC.NamingPreference &&
                     oMasterTC.Manufacturer.Equals(oSlaveTC.Manufacturer, StringComparison.CurrentCultureIgnoreCase) &&
                     oMasterTC.Type.Equals(oSlaveTC.Type, StringComparison.CurrentCultureIgnoreCase) && oMasterTC.StepsUp == oSlaveTC.StepsUp &&
                     oMasterTC.StepsDown == oSlaveTC.StepsDown && oMasterTC.NeutralPositions == oSlaveTC.NeutralPositions &&
                     oMasterTC.Boost == oSlaveTC.Boost && oMasterTC.Buck == oSlaveTC.Buck &&
                     oMasterTC.Winding == oSlaveTC.Winding && oMasterTC.SerialNumber.Equals(oSlaveTC.SerialNumber, StringComparison.CurrentCultureIgnoreCase) &&
                     MergedGUIDs.Find(cGuidFixup, MergedGUIDs.NameplateType.TapChanger, oMasterTC.Id) == null)
                  {
                     // TapChanger will be remapped - need to add it to the list of merged GUIDs and it's referencing CustomTaps
                     MergedGUIDs oGuid = new MergedGUIDs(MergedGUIDs.NameplateType.TapChanger, oMasterTC.Id, oSlaveTC.Id);
                     cGuidFixup.Add(oGuid);
                     bMatch = true;
                     break;
                  }
               }
            }
            // If cMaster is null and a slave entry does not match, this Add throws
            // NullReferenceException.
            if (!bMatch)
               cMaster.Add(oSlaveTC);
         }
      }

      #endregion

      #region Tap Changer Assignment Validation Functions

      /// <summary>
      /// Can the specified tap changer type be added to the model?
      /// </summary>
      /// <param name="oModel">model</param>
      /// <param name="eTapChanger">Type to be added</param>
      /// <returns>Reason this type could not be added if possible</returns>
      public static EReason CanAddTapChanger(DataModel oModel, ETapChangerType eTapChanger)
      {
         // Order matters: apparatus support is checked first, then the reactor limits, then the
         // LTC winding capacity.
         if (eTapChanger == ETapChangerType.DETC && !oModel.CanSupportDETC())
            return EReason.ApparatusDETCUnsupported;
         else if (eTapChanger == ETapChangerType.LTC && !oModel.CanSupportLTC())
            return EReason.ApparatusLTCUnsupported;

         Obsaro.IO.EApparatus eApparatusType = oModel.ApparatusType;
         if (oModel.ApparatusType == Obsaro.IO.EApparatus.Reactor)
         {
            if (eTapChanger == ETapChangerType.DETC)
               return EReason.ApparatusDETCUnsupported;
            else if (oModel.LTCCount > 0)
               return EReason.OnlyOneLTC;
         }

         if (eTapChanger == ETapChangerType.LTC)
         {
            int iCount = oModel.GetTapChangerWindingsByType(eApparatusType, ETapChangerType.LTC).Length;
            // One fewer LTC than there are LTC-capable windings is allowed, e.g. 3 windings allow
            // 2 LTCs; zero or one capable winding allows none.
            if (iCount == 0 || oModel.LTCCount >= (iCount - 1))
               return EReason.LTCMaxReached;
         }
         return EReason.Undefined;
      }

      /// <summary>
      /// Find a valid winding for given tap changer type.
      /// </summary>
      /// <param name="oModel">Data model</param>
      /// <param name="eType">Tap type</param>
      /// <returns>Winding that meets criteria, undefined if there's no valid winding</returns>
      public static EWinding FindValidWinding(DataModel oModel, ETapChangerType eType)
      {
         EWinding eSelectedWinding = EWinding.Undefined;

         Obsaro.IO.EApparatus eApparatusType = oModel.ApparatusType;
         EWinding[] oAssignedWindingsArray = oModel.GetTapChangerWindingsByType(eApparatusType, eType);
         if (oAssignedWindingsArray.Length > 0)
         {
            foreach (EWinding eWinding in oAssignedWindingsArray)
            {
               // A winding qualifies only if it has no LTC yet; for an LTC it must also have no
               // DETC. DETCs can share a winding with other DETCs. The first qualifying winding in
               // the array order is returned.
               if (eWinding != EWinding.Undefined && oModel.GetTapChangerListByTypeAndWinding(ETapChangerType.LTC, eWinding).Count <= 0)
               {
                  if (eType == ETapChangerType.LTC && oModel.GetTapChangerListByTypeAndWinding(ETapChangerType.DETC, eWinding).Count > 0)
                     continue;
                  eSelectedWinding = eWinding;
                  break;
               }
            }
         }
         if (eSelectedWinding == EWinding.Undefined)
            return EWinding.Undefined;
         return eSelectedWinding;
      }

      /// <summary>
      /// Validate tap changer configuration meets maximum reqirements.  This also make sure that the model can
      /// support the tap changers.
      /// </summary>
      /// <param name="oModel">Model</param>
      /// <returns>Reason if this is not a valid configuration</returns>
      public static EReason ValidateTapChangerConfiguration(DataModel oModel)
      {
         Obsaro.IO.EApparatus eApparatusType = oModel.ApparatusType;
         if (!oModel.CanSupportDETC() && oModel.DETCCount > 0)
            return EReason.ApparatusDETCUnsupported;
         else if (!oModel.CanSupportLTC() && oModel.LTCCount > 0)
            return EReason.ApparatusLTCUnsupported;
         else if (oModel.ApparatusType == Obsaro.IO.EApparatus.Reactor && oModel.LTCCount > 1)
            return EReason.OnlyOneLTC;

         if (oModel.CanSupportLTC())
         {
            EWinding[] cLTCWindings = oModel.GetTapChangerWindingsByType(eApparatusType, ETapChangerType.LTC);
            int iMaxLTCCount = cLTCWindings.Length;
            // Same limit as CanAddTapChanger: the count may reach at most the number of LTC
            // windings minus one.
            if (oModel.LTCCount > (iMaxLTCCount - 1))
               return EReason.LTCMaxReached;
            else
            {
               // Determine that DETC winding isn't a LTC winding.
               foreach (EWinding eWinding in cLTCWindings)
               {
                  if (eWinding != EWinding.Undefined)
                  {
                     int iDETCCount = oModel.GetTapChangerListByTypeAndWinding(ETapChangerType.DETC, eWinding).Count;
                     int iLTCCount = oModel.GetTapChangerListByTypeAndWinding(ETapChangerType.LTC, eWinding).Count;
                     // An LTC winding may hold a single LTC and no DETC alongside it.
                     if ((iDETCCount > 0 && iLTCCount > 0) || iLTCCount > 1)
                        return EReason.LTCWindingInUse;
                  }
               }
            }
         }

         if (oModel.CanSupportDETC())
         {
            // Determine that LTC winding isn't a DETC winding.
            EWinding[] cDETCWindings = oModel.GetTapChangerWindingsByType(eApparatusType, ETapChangerType.DETC);
            foreach (EWinding eWinding in cDETCWindings)
            {
               if (eWinding != EWinding.Undefined)
               {
                  int iDETCCount = oModel.GetTapChangerListByTypeAndWinding(ETapChangerType.DETC, eWinding).Count;
                  int iLTCCount = oModel.GetTapChangerListByTypeAndWinding(ETapChangerType.LTC, eWinding).Count;
                  // Repeats the mixing check over DETC-capable windings, which may differ from the
                  // LTC set.
                  if (iDETCCount > 0 && iLTCCount > 0)
                     return EReason.LTCWindingInUse;
               }
            }
         }
         return EReason.Undefined;
      }

      #endregion

      #region Listbox Values
      /// <summary>
      /// Get all step positions.
      /// </summary>
      /// <param name="bSuppressVoltageIndicator">True to suppress the voltage indicator</param>
      /// <returns>Array of string descriptions</returns>
      public StringCollection GetAllStepPositions(bool bSuppressVoltageIndicator=false)
      {
         return m_oTapPositions.GetAll(this, bSuppressVoltageIndicator);
      }

      /// <summary>
      /// Get only those tap positions required based on custom taps for the given winding
      /// </summary>
      /// <param name="cCustomTaps">List of custom taps</param>
      /// <param name="bFilteredList">True to use the filtered (custom tap) positions</param>
      /// <returns>Filtered list or all if filtered list not active or there aren't any custom taps for this winding</returns>
      public StringCollection GetFilteredStepPositions(List<CustomTap> cCustomTaps, bool bFilteredList)
      {
         StringCollection cAllPositions = GetAllStepPositions();
         if (!bFilteredList)
            return cAllPositions;
         List<CustomTap> cRelevantCustomTaps = new List<CustomTap>();
         foreach (CustomTap oCustomTap in cCustomTaps)
         {
            if (oCustomTap.Winding == Winding)
               cRelevantCustomTaps.Add(oCustomTap);
         }
         // If the filter is on but this winding has no custom taps, the full list is returned
         // instead of an empty one.
         if (cRelevantCustomTaps.Count == 0)
            return cAllPositions;
         StringCollection cFilteredPositions = new StringCollection();
         foreach (CustomTap oCustomTap in cRelevantCustomTaps)
         {
            foreach (TapChangerRefFields oRef in oCustomTap.TapChangers.References)
            {
               // Positions are indexes into GetAllStepPositions(); -1 and out-of-range indexes are
               // skipped, and the Contains check keeps each description only once even when
               // several custom taps use the same position.
               if (oRef.TCId == Id && oRef.Position != (int)ETapDefaultIndex.NotActive && oRef.Position < cAllPositions.Count && !cFilteredPositions.Contains(cAllPositions[oRef.Position]))
                  cFilteredPositions.Add(cAllPositions[oRef.Position]);
            }
         }
         return cFilteredPositions;
      }

      /// <summary>
      /// Convert a tap position to its description
      /// </summary>
      /// <param name="iPosition">tap position index for step</param>
      /// <param name="bSuppressVoltageIndicator">True to suppress the voltage indicator, because the calling object will handle this.  Use for custom taps</param>
      /// <returns>String description of the tap position</returns>
      public string GetStepPosition(int iPosition, bool bSuppressVoltageIndicator=false)
      {
         StringCollection cValues = GetAllStepPositions(bSuppressVoltageIndicator);
         // Negative indexes other than the two named defaults are not caught here and would throw
         // on the indexer.
         if (iPosition >= cValues.Count || iPosition == (int)ETapDefaultIndex.NotActive || iPosition == (int)ETapDefaultIndex.Unknown)
            return string.Empty;
         return cValues[iPosition];
      }

      /// <summary>
      /// Get the nameplate tap position description
      /// </summary>
      /// <param name="sValue">Description</param>
      /// <returns>Tap position, or not active if the description is not found</returns>
      public int GetTapPosition(string sValue)
      {
         int iPosition = 0;

         // Return the tap position index.
         iPosition = GetAllStepPositions().IndexOf(sValue);

         // Index not found
         if (iPosition == -1)
            iPosition = (int)ETapDefaultIndex.NotActive;
         return iPosition;
      }

      #endregion
   }

   /// <summary>
   /// Clasee used to collect tap changer positions of winding tests
   /// </summary>
   public class TapChangerReferences
   {      
      private List<TapChangerRefFields> m_oTCRef = new List<TapChangerRefFields>();

      /// <summary>
      /// List of tap changed to positions
      /// </summary>
      [XmlArray("tc-reference-set")]
      [XmlArrayItem("tc-reference")]
      public List<TapChangerRefFields> References
      {
         get
         {
            return m_oTCRef;
         }
         set
         {
            m_oTCRef = value;
         }
      }

      /// <summary>
      /// Compare two tap changer positions
      /// </summary>
      /// <param name="oRef">Tap changer positions</param>
      /// <returns>True if they're equal</returns>
      public bool Equals(TapChangerReferences oRef)
      {
         // An empty reference set on either side never equals anything, even another empty set, so
         // AddCustomTapIfUnique always adds a custom tap with no references.
         if (oRef.References.Count == 0 || References.Count == 0)
            return false;

         // Both sets must reference the same tap changers at the same positions. For example,
         // {A:3} does not equal {A:3, B:5}.
         if (oRef.References.Count != References.Count)
            return false;
         foreach (TapChangerRefFields oCurrent in References)
         {
            bool bFound = false;
            foreach (TapChangerRefFields loopRef in oRef.References)
            {
               if (oCurrent.TCId == loopRef.TCId && oCurrent.Position != loopRef.Position)
                  return false;
               if (oCurrent.TCId == loopRef.TCId)
                  bFound = true;
            }
            if (!bFound)
               return false;
         }
         return true;
      }

      /// <summary>
      /// Add tap changer reference at the bottom position
      /// </summary>
      /// <param name="oTCNP">Tap changer nameplate</param>
      /// <returns>New reference field object</returns>
      public TapChangerRefFields Add(TapChangerNameplate oTCNP)
      {
         // The default position is the StepsDown index, e.g. 16 for a default LTC; this is the
         // first position above the down steps, assuming the position list starts at the lowest
         // down step.
         return Add(oTCNP, oTCNP.StepsDown);
      }

      /// <summary>
      /// Add tap changer reference at the specified position
      /// </summary>
      /// <param name="oTCNP">Tap changer nameplate</param>
      /// <param name="iPosition">Position to set tap changer</param>
      /// <returns>New reference field object</returns>
      public TapChangerRefFields Add(TapChangerNameplate oTCNP, int iPosition)
      {
         TapChangerRefFields oRef = null;

         foreach (TapChangerRefFields reference in References)
         {
            if (reference.TCId == oTCNP.Id)
            {
               oRef = reference;
               break;
            }
         }
         // An existing reference for the same tap changer is returned unchanged and iPosition is
         // ignored, so Add never moves a tap changer to a new position.
         if (oRef == null)
         {
            oRef = new TapChangerRefFields(oTCNP.Id, iPosition, oTCNP.TapChangerType);
            References.Add(oRef);
         }
         return oRef;
      }

      public void Remove(TapChangerNameplate oTCNP)
      {
         // Removing inside the foreach is only valid because the loop exits at once; without the
         // break, enumeration would throw InvalidOperationException. Only the first reference with
         // the matching Id is removed.
         foreach(TapChangerRefFields oRef in References)
         {
            if (oRef.TCId.Equals(oTCNP.Id))
            {
               References.Remove(oRef);
               break;
            }
         }
      }

      public TapChangerRefFields Find(System.Guid oId)
      {
         foreach (TapChangerRefFields reference in References)
         {
            if (reference.TCId == oId)
               return reference;
         }
         return null;
      }

      /// <summary>
      /// Get tap changer references by winding
      /// </summary>
      /// <param name="oModel">Data model for looking up nameplates</param>
      /// <param name="eWinding">Winding</param>
      /// <returns>List of references for that winding</returns>
      public List<TapChangerRefFields> ReferencesByWinding(DataModel oModel, EWinding eWinding)
      {
         List<TapChangerRefFields> cWindingRefs = new List<TapChangerRefFields>();
         foreach (TapChangerRefFields oRefs in References)
         {
            // References whose nameplate cannot be found in the model are left out.
            TapChangerNameplate oNameplate = oRefs.GetTapChangerNameplate(oModel);
            if (oNameplate != null && oNameplate.Winding == eWinding)
               cWindingRefs.Add(oRefs);
         }
         return cWindingRefs;
      }

      /// <summary>
      /// Get tap changer references by winding ANd tap changer type
      /// </summary>
      /// <param name="oModel">Data model for looking up nameplates</param>
      /// <param name="eWinding">Winding</param>
      /// <param name="eType">Tap changer type</param>
      /// <returns>List of references for that winding and tap changer</returns>
      public List<TapChangerRefFields> ReferencesByWindingAndType(DataModel oModel, EWinding eWinding, ETapChangerType eType)
      {
         List<TapChangerRefFields> cWindingRefs = new List<TapChangerRefFields>();
         foreach (TapChangerRefFields oRefs in References)
         {
            // Filtering on the reference's stored type first avoids a nameplate lookup for the
            // other type.
            if (oRefs.TapChangerType == eType)
            {
               TapChangerNameplate oNameplate = oRefs.GetTapChangerNameplate(oModel);
               if (oNameplate != null && oNameplate.Winding == eWinding)
                  cWindingRefs.Add(oRefs);
            }
         }
         return cWindingRefs;
      }

      public TapChangerRefFields GetFirstDetc()
      {
         return GetFirstTapChangerType(ETapChangerType.DETC);
      }

      public TapChangerRefFields GetFirstLtc()
      {
         return GetFirstTapChangerType(ETapChangerType.LTC);
      }

      public TapChangerRefFields GetFirstTapChangerType (ETapChangerType eType)
      {
         foreach (TapChangerRefFields oRef in References)
         {
            if (oRef.TapChangerType == eType)
               return oRef;
         }
         return null;
      }

      public TapChangerReferences Copy()
      {
         TapChangerReferences oCopy = new TapChangerReferences();
         foreach (TapChangerRefFields oRef in m_oTCRef)
         {
            // New reference objects are created, so later position changes on the copy do not
            // affect the source.
            TapChangerRefFields oRefFields = new TapChangerRefFields(oRef.TCId, oRef.Position, oRef.TapChangerType);
            oCopy.References.Add(oRefFields);
         }
         return oCopy;
      }
   }
}
