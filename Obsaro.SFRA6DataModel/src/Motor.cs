/*
 * Holds a motor's nameplate data for XML serialization and merges a second motor's values into a
 * first. Legacy string attributes feed write-only setters that convert or parse the text into the
 * typed fields behind newer attributes such as "NEMA-enum" and "number-of-poles". Their getters
 * return null, so only the typed attributes are written back. Unset numbers are held as
 * int.MinValue or double.MinValue. Merge combines most fields through Nameplate.Merge, but
 * Enclosure is chosen inline.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class Motor
	{
		#region Private Members
		/// <summary>
		/// int.MinValue and double.MinValue mark unset values, and the legacy parsers below fall
		/// back to the same markers.
		/// </summary>
		private int m_iNumberPoles = int.MinValue;
		private double m_dTimeRating = double.MinValue;
		private double m_dMaxAmbient = double.MinValue;
        private string m_sModel = string.Empty;
        private string m_sServiceFactor = string.Empty;
        private string m_sFrame = string.Empty;

		///Load in legacy values from serial files
		private RMMotor_NEMA m_eNEMADesign;
		private RMMotor_Code m_eCode;
		private RMMotor_Enclosure m_eEnclosure;
		private ENumPhases m_ePhase;
		private string m_sNumberPoles = string.Empty;
		private string m_sTimeRating = string.Empty;

		private string m_sNEMA = string.Empty;
		private string m_sCode = string.Empty;
		private string m_sEnclosure = string.Empty;
		private string m_sMaxAmbient = string.Empty;
		#endregion Private Members

		#region Properties

		[XmlAttributeAttribute("NEMA")]
		public string OBSOLETE_NEMA
		{
            set { m_sNEMA = value; m_eNEMADesign = OldNPHelpers.ConvertNEMA(value); }
			get { return null; }
		}
		
		[XmlAttributeAttribute("code")]
		public string OBSOLETE_Code
		{
            set { m_sCode = value; m_eCode = OldNPHelpers.ConvertRMMotorCode(value); }
			get { return null; }
		}
		
		[XmlAttributeAttribute("enclosure")]
		public string OBSOLETE_Enclosure
		{
            set { m_sEnclosure = value; m_eEnclosure = OldNPHelpers.ConvertRMEnclosure(value); }
			get { return null; }
		}

		[XmlAttributeAttribute("number-poles")]
		public string OBSOLETE_NumberPoles
		{
			set
			{
				m_sNumberPoles = value;
				double dValue;
				// The text is parsed as a double with the current culture, then the int cast
				// truncates toward zero. So "4" and "4.9" both give 4, and "abc" gives
				// int.MinValue.
				if (double.TryParse(m_sNumberPoles, out dValue))
					m_iNumberPoles = (int)dValue;
				else
					m_iNumberPoles = int.MinValue;
			}

			get { return null; }
		}

		[XmlAttributeAttribute("time-rtg")]
		public string OBSOLETE_TimeRating
		{
			set
			{
				m_sTimeRating = value;
				// TryParse writes straight into the field and leaves 0 there on failure. The
				// reassignment keeps the unset marker in place of a false zero rating.
				if (!double.TryParse(m_sTimeRating, out m_dTimeRating))
					 m_dTimeRating = double.MinValue;
			}

			get { return null; }
		}

		[XmlAttributeAttribute("max-ambient")]
		public string OBSOLETE_MaxAmbient
		{
			set
			{
				m_sMaxAmbient = value;
				// The exact texts "-1" and "-2147483648" count as unset, like unparsable text. The
				// comparison is literal, so "-1.0" goes on to TryParse and is stored as -1.
				// Because || short-circuits, TryParse is never called for those two texts.
				if (m_sMaxAmbient == "-1" || m_sMaxAmbient == "-2147483648" || !double.TryParse(m_sMaxAmbient, out m_dMaxAmbient))
					m_dMaxAmbient = double.MinValue;
			}

			get { return null; }
		}

		[XmlAttributeAttribute("model")]
		public string Model
		{
			get { return m_sModel; }
			set { m_sModel = value; }
		}

		[XmlAttributeAttribute("number-of-poles")]
		public int NumberPoles
		{
			get { return m_iNumberPoles; }
			set { m_iNumberPoles = value; }
		}

		[XmlAttributeAttribute("time-rating")]
		public double TimeRating
		{
			get { return m_dTimeRating; }
			set { m_dTimeRating = value; }
		}

		[XmlAttributeAttribute("srvc-fctr")]
		public string ServiceFactor
		{
			get { return m_sServiceFactor; }
			set { m_sServiceFactor= value; }
		}

		[XmlAttributeAttribute("NEMA-enum")]
		public RMMotor_NEMA NEMA
		{
			get { return m_eNEMADesign; }
			set { m_eNEMADesign = value; }
		}

		[XmlAttributeAttribute("code-enum")]
		public RMMotor_Code Code
		{
			get { return m_eCode; }
			set { m_eCode = value; }
		}

		[XmlAttributeAttribute("frame")]
		public string Frame
		{
			get { return m_sFrame; }
			set { m_sFrame = value; }
		}

		[XmlAttributeAttribute("enclosure-enum")]
		public RMMotor_Enclosure Enclosure
		{
			get { return m_eEnclosure; }
			set { m_eEnclosure = value; }
		}

		[XmlAttributeAttribute("phase")]
		public ENumPhases Phase
		{
			get { return m_ePhase; }
			set { m_ePhase = value; }
		}

		[XmlAttributeAttribute("maximum-ambient")]
		public double MaxAmbient
		{
			get { return m_dMaxAmbient; }
			set { m_dMaxAmbient = value; }
		}
		#endregion Properties

		/// <summary>
		/// Returns true without looking at its arguments, so a motor never adds a message to
		/// cMergeAnalysis.
		/// </summary>
		public static bool MergeCriteriaCheck(Motor oMaster, Motor oSlave, List<string> cMergeAnalysis)
		{
			return true;
		}//end MergeCriteriaCheck

		#region Methods

		/// <summary>
		/// Merge the slave motor with the master
		/// </summary>
		/// <param name="oMaster"></param>
		/// <param name="oSlave"></param>
		public static void Merge(Motor oMaster, Motor oSlave)
		{
			// If either motor is null, the master is left unchanged.
			if (null == oMaster || null == oSlave)
				return;

			oMaster.Model = Nameplate.Merge(oMaster.Model, oSlave.Model);
			oMaster.NumberPoles = Nameplate.Merge(oMaster.NumberPoles, oSlave.NumberPoles);
			oMaster.ServiceFactor = Nameplate.Merge(oMaster.ServiceFactor, oSlave.ServiceFactor);
			oMaster.TimeRating = Nameplate.Merge(oMaster.TimeRating, oSlave.TimeRating);
			oMaster.NEMA= Nameplate.Merge(oMaster.NEMA, oSlave.NEMA);
			oMaster.Frame = Nameplate.Merge(oMaster.Frame, oSlave.Frame);
			oMaster.Code = Nameplate.Merge(oMaster.Code, oSlave.Code);
			// The master's enclosure is kept unless it is RMMotor_Enclosure.Undefined. In that
			// case the slave's value is copied, even if it is Undefined too.
			oMaster.Enclosure = oMaster.Enclosure == RMMotor_Enclosure.Undefined ? oSlave.Enclosure : oMaster.Enclosure;
			oMaster.MaxAmbient = Nameplate.Merge(oMaster.MaxAmbient, oSlave.MaxAmbient);
			oMaster.Phase = Nameplate.Merge(oMaster.Phase, oSlave.Phase);
		}//end Merge
		#endregion
	}//end Motor
}
