/*
 * Extends TransformerNameplate with reactor fields for XML serialization, validation and merging.
 * Unset numbers are held at double.MinValue and omitted on save because of their DefaultValue
 * attributes. Enums marked DefaultValue(Undefined) are likewise omitted while Undefined. Impedance
 * can arrive as the legacy text attribute "impedance", parsed with the invariant culture, or as
 * "dbl-impedance". Both feed one field, and only the second is written back. MergeCriteriaCheck
 * requires a matching phase count and configuration, and MergeNameplate folds the other
 * nameplate's reactor fields into this one after the base merge.
 */
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	#region ReactorNameplate

	public class ReactorNameplate : TransformerNameplate
	{
		private string m_sPhaseName = string.Empty;
		private string m_sOhmicReactance = string.Empty;
		/// <summary>
		/// Enum fields start at their type's zero value. DefaultValue(Undefined) on the properties
		/// only controls whether XmlSerializer writes them.
		/// </summary>
		private EWeightUnits m_eLtcUnits;
		private EReactorCoreType m_eCoreType;
		private EReactorConfig m_eConfig;
		private EReactorOhmsUnits m_eReactanceUnits;
		private EReactorType m_eReactorType;
		private double m_dImpedance = double.MinValue;
		private double m_dKV = double.MinValue;
		private double m_dLTCVol = double.MinValue;

		#region Properties

		[XmlAttributeAttribute("configuration")]
		public EReactorConfig ReactorConfiguration
		{
			get { return m_eConfig; }
			set { m_eConfig = value; }
		}

		[XmlAttributeAttribute("kV")]
        [DefaultValue(double.MinValue)]
		public double KV
		{
			get { return m_dKV; }
			set { m_dKV = value; }
		}

		[XmlAttributeAttribute("LTC-vol")]
        [DefaultValue(double.MinValue)]
		public double LtcVolume
		{
			get { return m_dLTCVol; }
			set { m_dLTCVol = value; }
		}

		[XmlAttributeAttribute("LTC-units")]
        [DefaultValue(EWeightUnits.Undefined)]
		public EWeightUnits LtcUnits
		{
			get { return m_eLtcUnits; }
			set { m_eLtcUnits = value; }
		}

		[XmlAttributeAttribute("impedance")]
		public string ImpedanceAsString
		{
			// Returning null keeps the legacy attribute out of saved XML; the value is written
			// through "dbl-impedance" instead.
			get { return null; }

			set
			{
				// The invariant culture with NumberStyles.Float means "1.5" and "1e3" parse the
				// same on every machine, while "1,500" fails. TryParse leaves 0 on failure, so the
				// field is reset to the unset marker.
				if (false == double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out m_dImpedance))
					m_dImpedance = double.MinValue;
			}
		}

		[XmlAttributeAttribute("dbl-impedance")]
        [DefaultValue(double.MinValue)]
		public double Impedance
		{
			get { return m_dImpedance; }
			set { m_dImpedance = value; }
		}

		[XmlAttributeAttribute("phase_name")]
		public string PhaseName
		{
			get { return m_sPhaseName; }
			set { m_sPhaseName = value; }
		}

		[XmlAttributeAttribute("core-type")]
        [DefaultValue(EReactorCoreType.Undefined)]
		public EReactorCoreType CoreType
		{
			get { return m_eCoreType; }
			set { m_eCoreType = value; }
		}

		[XmlAttributeAttribute("reactance-ohms")]
		public string OhmicReactance
		{
			// Kept as raw text, unlike Impedance, so it is stored and merged as a string without
			// parsing.
			get { return m_sOhmicReactance; }
			set { m_sOhmicReactance = value; }
		}

		[XmlAttributeAttribute("reactance-units")]
        [DefaultValue(EReactorOhmsUnits.Undefined)]
		public EReactorOhmsUnits ReactanceUnits
		{
			get { return m_eReactanceUnits; }
			set { m_eReactanceUnits = value; }
		}

		[XmlAttributeAttribute("type")]
        [DefaultValue(EReactorType.Undefined)]
		public EReactorType Type
		{
			get { return m_eReactorType; }
			set { m_eReactorType = value; }
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns a list of ENameplateExceptions noting which aspects of the Nameplate are not valid
		/// </summary>
		/// <returns></returns>
		public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
		{
			List<ENameplateExceptions> cExceptions = base.CheckValidNameplate(oModel);
			// Adds NoClass when the inherited ClassName is Undefined, on top of whatever the base
			// checks reported.
			if (ClassName == EClasses.Undefined)
				cExceptions.Add(ENameplateExceptions.NoClass);

			return cExceptions;
		}

		public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
		{
			bool bRc = true;

			//Inherit base nameplate checks
			if (false == base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
				bRc = false;

			// The other nameplate must be a ReactorNameplate; otherwise the direct cast throws
			// InvalidCastException.
			ReactorNameplate  oNameplate2 = (ReactorNameplate )oModel2.Nameplate;

			// Both checks run regardless of earlier failures, so a phase-count mismatch and a
			// configuration mismatch each get their own message.
			if (Phases != oNameplate2.Phases)
			{
				string sFmt = SR.Merge_NameplateValuesDontMatch;

				cMergeAnalysis.Add(string.Format(sFmt, SR.App_Nameplate_NumPhases));
				bRc = false;
			}

            if (ReactorConfiguration != oNameplate2.ReactorConfiguration)
			{
				string sFmt = SR.Merge_NameplateValuesDontMatch;

                cMergeAnalysis.Add(string.Format(sFmt, SR.App_Nameplate_Configuration));
				bRc = false;
			}

			return bRc;
		}

		public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
		{
			//Do base nameplate merge
			base.MergeNameplate(oModel2, cGuidFixup);

			ReactorNameplate  oNameplate2 = (ReactorNameplate )oModel2.Nameplate;

			// ReactorConfiguration is not merged here; it is only compared in MergeCriteriaCheck.
			KV = Merge(KV, oNameplate2.KV);
			LtcVolume = Merge(LtcVolume, oNameplate2.LtcVolume);
			LtcUnits = Merge(LtcUnits, oNameplate2.LtcUnits);
			Impedance = Merge(Impedance, oNameplate2.Impedance);
            PhaseName = Merge(PhaseName, oNameplate2.PhaseName);
            CoreType = Merge(CoreType, oNameplate2.CoreType);
            OhmicReactance = Merge(OhmicReactance, oNameplate2.OhmicReactance);
            ReactanceUnits = Merge(ReactanceUnits, oNameplate2.ReactanceUnits);
            Type = Merge(Type, oNameplate2.Type);
        }

        public override string HelpConfigToString()
        {
            string sConfig = null;

            // A single phase gives "1PH", and three phases give "Separable" or "Inseparable"
            // depending on ReactorConfiguration. Any other phase count, or three phases with
            // another configuration, returns null.
            switch (Phases)
            {
                case ENumPhases.Single:
                    sConfig = "1PH";
                    break;

                case ENumPhases.Three:
                    switch (ReactorConfiguration)
                    {
                        case EReactorConfig.Separable_Phases:
                            sConfig = "Separable";
                            break;
                        case EReactorConfig.Inseparable_Phases:
                            sConfig = "Inseparable";
                            break;
                    }

                    break;
            }
            return sConfig;
        }
        #endregion Methods
    }

	#endregion ReactorNameplate
}
