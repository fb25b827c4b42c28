/*
 * Extends Nameplate with its own machine fields and owns a Rotor, an Exciter and a Motor that
 * serialize as child XML elements. Write-only legacy setters convert string attributes through
 * OldNPHelpers into the same enum fields that the "-enum" attributes expose. Their null getters
 * keep the legacy names out of saved files. MergeCriteriaCheck collects mismatch messages from the
 * base class, from this class's configuration and from the three sub-objects. MergeNameplate folds
 * the second model's nameplate into this one: base fields first, then each field of this class,
 * then the sub-objects.
 */
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	#region RMNameplate

	public class RMNameplate : Nameplate
	{
		#region Private Members
        private string m_sResonatorSerialNumber = string.Empty;
		private string m_sStatorName = string.Empty;

		/// <summary>
		/// Enum fields without an initializer start at their type's zero value. Of the enum fields,
		/// only the configuration is set explicitly, to Undefined.
		/// </summary>
		private ERMType m_eType;
		private ERMMachineType m_eMachineType;
		private ERMInsulationType m_eInsulationType;
		private ERMHpkWUnits m_eHPKwUnits;
		private ERMCooling m_eCooling;
		private EPressureUnits m_eH2PressureUnits1;
		private EPressureUnits m_eH2PressureUnits2;
		private EYesNo m_eGlobalVpi;
		private EYesNo m_eStatorCoating;
		private EYesNo m_eStatorGrading;

		private Obsaro.DtaCommon.ERMConfiguration m_eConfig = Obsaro.DtaCommon.ERMConfiguration.Undefined;

		private string m_sType = string.Empty;
		private string m_sMachineType = string.Empty;
		private string m_sInsulationType = string.Empty;
		private string m_sHPKwUnits = string.Empty;
		private string m_sCooling = string.Empty;
		private string m_sH2PressureUnits1 = string.Empty;
		private string m_sH2PressureUnits2 = string.Empty;

        /// <summary>
        /// int.MinValue and double.MinValue mark unset numbers and match the DefaultValue
        /// attributes on their properties. XmlSerializer therefore omits unset numbers on save, and
        /// a missing attribute on load leaves the marker from the initializer in place.
        /// </summary>
        private int m_iYearInService = int.MinValue;
        private int m_iYearRewound = int.MinValue;

        private double m_dStatorKv = double.MinValue;
        private double m_dFreqHz = double.MinValue;
        private double m_dHPKw = double.MinValue;
        private double m_dKva_1 = double.MinValue;
        private double m_dStatorAmps_1 = double.MinValue;
        private double m_dH2Pressure_1 = double.MinValue;
        private double m_dKva_2 = double.MinValue;
        private double m_dStatorAmps_2 = double.MinValue;
        private double m_dH2Pressure_2 = double.MinValue;
        private double m_dNPPF = double.MinValue;

		/// <summary>
		/// Sub-objects start as fresh instances, so a nameplate loaded without rotor, exciter or
		/// motor elements still has non-null children. The setters do accept null; Exciter.Merge
		/// and Motor.Merge return early on null.
		/// </summary>
		private Rotor m_oRotor = new Rotor();
		private Exciter m_oExciter = new Exciter();
		private Motor m_oMotor = new Motor();
		#endregion

		#region Properties
		#region Migration Support
		[XmlAttributeAttribute("type")]
		public string OBSOLETE_Type
		{
			// Converts the legacy "type" text into the same field as the "type-enum" attribute. If
			// both attributes are present, the setter that runs last decides.
			set { m_sType = value; m_eType = OldNPHelpers.ConvertRMType(value); }
			get { return null; }
		}

		[XmlAttributeAttribute("machine-type")]
		public string OBSOLETE_MachineType
		{
			set { m_sMachineType = value; m_eMachineType = OldNPHelpers.ConvertRMMachineType(value);  }
			get { return null;  }
		}

		[XmlAttributeAttribute("stator-type")]
		public string OBSOLETE_StatorType
		{
            // The legacy "stator-type" text is converted into the field written out under
            // "stator-type-enum".
            set { m_sInsulationType = value; m_eInsulationType = OldNPHelpers.ConvertRMStatorType(value); }
			get { return null; }
		}

		[XmlAttributeAttribute("hp-kw-units")]
		public string OBSOLETE_HPKwUnits
		{
            // The legacy "hp-kw-units" text is converted into the field written out under
            // "hw-kw-units-enum".
            set { m_sHPKwUnits = value; m_eHPKwUnits = OldNPHelpers.ConvertHPkwUnits(value); }
			get { return null; }
		}

		[XmlAttributeAttribute("cooling")]
		public string OBSOLETE_Cooling
		{
			set { m_sCooling = value; m_eCooling = OldNPHelpers.ConvertRMCooling(value);}
			get { return null; }
		}

        [XmlAttributeAttribute("h2-units-1")]
		public string OBSOLETE_H2Units1
		{
			// Both legacy unit attributes share one converter, but each writes its own field,
			// which keeps the first and second pressure ratings apart.
			set { m_sH2PressureUnits1 = value; m_eH2PressureUnits1 = OldNPHelpers.ConvertToEPressureUnits(value); }
			get { return null; }
		}

		[XmlAttributeAttribute("h2-units-2")]
		public string OBSOLETE_H2Units2
		{
			set { m_sH2PressureUnits2 = value; m_eH2PressureUnits2 = OldNPHelpers.ConvertToEPressureUnits(value); }
			get { return null; }
		}
		#endregion Migration Support

		[XmlAttributeAttribute("type-enum")]
		public ERMType Type
		{
			get { return m_eType; }
			set { m_eType = value; }
		}

		[XmlAttributeAttribute("configuration")]
		public Obsaro.DtaCommon.ERMConfiguration Configuration
		{
			get { return m_eConfig; }
			set { m_eConfig = value; }
		}

        [XmlAttributeAttribute("machine-type-enum")]
		public ERMMachineType MachineType
		{
			get { return m_eMachineType; }
			set { m_eMachineType = value; }
		}

		[XmlAttributeAttribute("global-vpi")]
		public EYesNo GlobalVPI
		{
			get { return m_eGlobalVpi; }
			set { m_eGlobalVpi = value; }
		}

        [XmlAttributeAttribute("yr-in-service")]
        [DefaultValue(int.MinValue)]
        public int YearInService
		{
			get { return m_iYearInService; }
			set { m_iYearInService = value; }
		}

        [XmlAttributeAttribute("yr-rewound")]
        [DefaultValue(int.MinValue)]
        public int YearRewound
		{
			get { return m_iYearRewound; }
			set { m_iYearRewound = value; }
		}

        [XmlAttributeAttribute("stator-kv")]
        [DefaultValue(double.MinValue)]
		public double StatorKv
		{
			get { return m_dStatorKv; }
			set { m_dStatorKv = value; }
		}

		[XmlAttributeAttribute("freq-hz")]
        [DefaultValue(double.MinValue)]
		public double FrequencyHz
		{
			get { return m_dFreqHz; }
			set { m_dFreqHz = value; }
		}

		[XmlAttributeAttribute("stator-name")]
		public string StatorName
		{
			get { return m_sStatorName; }
			set { m_sStatorName = value; }
		}

		[XmlAttributeAttribute("stator-type-enum")]
		public ERMInsulationType StatorType
		{
			get { return m_eInsulationType; }
			set { m_eInsulationType = value; }
		}

		[XmlAttributeAttribute("stator-coating")]
		public EYesNo StatorCoating
		{
			get { return m_eStatorCoating; }
			set { m_eStatorCoating = value; }
		}
		
		[XmlAttributeAttribute("stator-grading")]
		public EYesNo StatorGrading
		{
			get { return m_eStatorGrading; }
			set { m_eStatorGrading = value; }
		}

        [XmlAttributeAttribute("resonator-sn")]
        public string ResonatorSerialNumber
        {
            get { return m_sResonatorSerialNumber; }
            set { m_sResonatorSerialNumber = value; }
        }

        /// <summary>
        /// XmlAttribute and XmlAttributeAttribute name the same attribute class, so this serializes
        /// like the other properties.
        /// </summary>
        [XmlAttribute("hp-kw")]
        [DefaultValue(double.MinValue)]
        public double HPKw
        {
            get { return m_dHPKw; }
            set { m_dHPKw = value; }
        }

        [XmlAttributeAttribute("hw-kw-units-enum")]
        public ERMHpkWUnits HPKwUnits
        {
            get { return m_eHPKwUnits; }
            set { m_eHPKwUnits = value; }
        }

        [XmlAttributeAttribute("cooling-enum")]
        public ERMCooling Cooling
        {
            get { return m_eCooling; }
            set { m_eCooling = value; }
        }

        [XmlAttributeAttribute("kva-1")]
        [DefaultValue(double.MinValue)]
		public double Kva1
		{
			get { return m_dKva_1; }
			set { m_dKva_1 = value; }
		}

        [XmlAttributeAttribute("stator_amps-1")]
        [DefaultValue(double.MinValue)]
		public double StatorAmps1
		{
			get { return m_dStatorAmps_1; }
			set { m_dStatorAmps_1 = value; }
		}

        [XmlAttributeAttribute("h2-pressure-1")]
        [DefaultValue(double.MinValue)]
		public double H2Pressure1
		{
			get { return m_dH2Pressure_1; }
			set { m_dH2Pressure_1 = value; }
		}

        [XmlAttributeAttribute("h2-units-1-enum")]
		public EPressureUnits H2Units1
		{
			get { return m_eH2PressureUnits1; }
			set { m_eH2PressureUnits1 = value; }
		}

		[XmlAttributeAttribute("kva-2")]
        [DefaultValue(double.MinValue)]
		public double Kva2
		{
			get { return m_dKva_2; }
			set { m_dKva_2 = value; }
		}

        [XmlAttributeAttribute("stator_amps-2")]
        [DefaultValue(double.MinValue)]
		public double StatorAmps2
		{
			get { return m_dStatorAmps_2; }
			set { m_dStatorAmps_2 = value; }
		}

        [XmlAttributeAttribute("h2-pressure-2")]
        [DefaultValue(double.MinValue)]
		public double H2Pressure2
		{
			get { return m_dH2Pressure_2; }
			set { m_dH2Pressure_2 = value; }
		}
        
        [XmlAttributeAttribute("h2-units-2-enum")]
		public EPressureUnits H2Units2
		{
			get { return m_eH2PressureUnits2; }
			set { m_eH2PressureUnits2 = value; }
		}

		[XmlAttributeAttribute("np-pfct")]
        [DefaultValue(double.MinValue)]
		public double NPPowerFactor
		{
			get { return m_dNPPF; }
			set { m_dNPPF = value; }
		}

		/// <summary>
		/// Serialized as a child element, not an attribute. Assigning a new Rotor replaces the
		/// instance created at construction.
		/// </summary>
		[XmlElement("rotor")]
		public Rotor Rotor
		{
			get { return m_oRotor; }
			set { m_oRotor = value; }
		}

		[XmlElement("exciter")]
		public Exciter Exciter
		{
			get { return m_oExciter; }
			set { m_oExciter = value; }
		}

		[XmlElement("motor")]
		public Motor Motor
		{
			get { return m_oMotor; }
			set { m_oMotor = value; }
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns a list of ENameplateExceptions noting which aspects of the Nameplate are not valid
		/// </summary>
		/// <returns></returns>
		public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
		{
			// Starts from the base class's list and appends NoType while Type is still Undefined,
			// so the caller gets every problem in one list.
			List<ENameplateExceptions> cExceptions = base.CheckValidNameplate(oModel);
			if (Type == ERMType.Undefined)
				cExceptions.Add(ENameplateExceptions.NoType);

			return cExceptions;
		}

		public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
		{
			// Every check runs even after one fails, so cMergeAnalysis gets a message for each
			// mismatch, not just the first. A failing check only sets bRc to false.
			bool bRc = true;

			//Inherit base nameplate checks
			if (false == base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
				bRc = false;

			// The other model's nameplate must be an RMNameplate; otherwise this cast throws
			// InvalidCastException.
			RMNameplate  oNameplate2 = (RMNameplate )oModel2.Nameplate;
		
			if (this.Configuration != oNameplate2.Configuration)
			{
				string sFmt = SR.Merge_NameplateValuesDontMatch;

				// The localized format string receives the localized name of the configuration
				// field as its only argument.
				cMergeAnalysis.Add(string.Format(sFmt, SR.App_Nameplate_Configuration));
				bRc = false;
			}

			// The sub-object checks are static and receive both children. Motor.MergeCriteriaCheck
			// and Exciter.MergeCriteriaCheck return true, so of the three, only the Rotor check
			// can set bRc to false here.
			if (!Rotor.MergeCriteriaCheck(this.Rotor, oNameplate2.Rotor, cMergeAnalysis))
				bRc = false;
		
			if (!Motor.MergeCriteriaCheck(this.Motor, oNameplate2.Motor, cMergeAnalysis))
				bRc = false;
		
			if (!Exciter.MergeCriteriaCheck(this.Exciter, oNameplate2.Exciter, cMergeAnalysis))
				bRc = false;
		
			return bRc;
		}

		public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
		{
			//Do base nameplate merge
			base.MergeNameplate(oModel2, cGuidFixup);

			// Same cast as in MergeCriteriaCheck. This object is the master and keeps the merged
			// result; oNameplate2 only supplies values.
			RMNameplate  oNameplate2 = (RMNameplate )oModel2.Nameplate;

			// Each field goes through the inherited Merge overload for its type, and the result is
			// written back. Configuration is not merged here; it is only compared in
			// MergeCriteriaCheck.
			Type = Merge(Type, oNameplate2.Type);
			MachineType = Merge(MachineType, oNameplate2.MachineType);
			GlobalVPI = Merge(GlobalVPI, oNameplate2.GlobalVPI);
			YearInService = Merge(YearInService, oNameplate2.YearInService);
			YearRewound = Merge(YearRewound, oNameplate2.YearRewound);
			StatorKv = Merge(StatorKv, oNameplate2.StatorKv);
			FrequencyHz = Merge(FrequencyHz, oNameplate2.FrequencyHz);
			StatorName = Merge(StatorName, oNameplate2.StatorName);
			StatorType = Merge(StatorType, oNameplate2.StatorType);
			StatorCoating = Merge(StatorCoating, oNameplate2.StatorCoating);
			StatorGrading = Merge(StatorGrading, oNameplate2.StatorGrading);
			ResonatorSerialNumber = Merge(ResonatorSerialNumber, oNameplate2.ResonatorSerialNumber);
			HPKw = Merge(HPKw, oNameplate2.HPKw);
			HPKwUnits = Merge(HPKwUnits, oNameplate2.HPKwUnits);
			Cooling = Merge(Cooling, oNameplate2.Cooling);
			Kva1 = Merge(Kva1, oNameplate2.Kva1);
			Kva2 = Merge(Kva2, oNameplate2.Kva2);
            StatorAmps1 = Merge(StatorAmps1, oNameplate2.StatorAmps1);
            H2Pressure1 = Merge(H2Pressure1, oNameplate2.H2Pressure1);
            H2Units1 = Merge(H2Units1, oNameplate2.H2Units1);
            StatorAmps2 = Merge(StatorAmps2, oNameplate2.StatorAmps2);
            H2Pressure2 = Merge(H2Pressure2, oNameplate2.H2Pressure2);
            H2Units2 = Merge(H2Units2, oNameplate2.H2Units2);
            NPPowerFactor = Merge(NPPowerFactor, oNameplate2.NPPowerFactor); 
            
			//Merge the sub-objects
			Rotor.Merge(this.Rotor, oNameplate2.Rotor);
			// Exciter.Merge and Motor.Merge return without changes when either child is null.
			Exciter.Merge(this.Exciter, oNameplate2.Exciter);
			Motor.Merge(this.Motor, oNameplate2.Motor);
		}

        public override string HelpConfigToString()
        {
            string sConfig = null;
            // OpenStar gives "3-or-4", ClosedStar gives "12", and Delta and OpenDelta share "6".
            // Undefined, or any value without a case, leaves sConfig null, and null is what the
            // caller receives.
            switch (Configuration)
            {
                case Obsaro.DtaCommon.ERMConfiguration.OpenStar:
                    sConfig = "3-or-4";
                    break;

                case Obsaro.DtaCommon.ERMConfiguration.ClosedStar:
                    sConfig = "12";
                    break;

                case Obsaro.DtaCommon.ERMConfiguration.Delta:
                case Obsaro.DtaCommon.ERMConfiguration.OpenDelta:
                    sConfig = "6";
                    break;
            }

            return sConfig;
        }

		#endregion Methods
	}

	#endregion RMNameplate
}
