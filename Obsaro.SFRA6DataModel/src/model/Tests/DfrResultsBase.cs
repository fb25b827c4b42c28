/*
 * Holds one set of measured test results, such as frequency, voltage, current, watts, capacitance,
 * inductance, ranges, status and start and end times, and maps each to an XML attribute for
 * XmlSerializer. A numeric value that was never measured holds double.MinValue. The DefaultValue
 * attributes keep such values out of the XML, and FormattedCapInd shows them as "*". The DateTime
 * properties are hidden from XML and are written through string twins in a fixed invariant format.
 * BasicCopy fills an instance supplied by the caller and returns it, so that instance can be of a
 * derived type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;  

using Obsaro.SFRA6DataModel.LocalizedStrings;


namespace Obsaro.SFRA6DataModel.model.Tests
{
	public class DfrResultsBase
	{
		/// <summary>
		/// double.MinValue means not measured or not loaded, and every numeric result field starts
		/// with it.
		/// </summary>
		private double					m_dFrequency = double.MinValue;	

		private double					m_dPfm = double.MinValue;
		private double					m_dMeasuredkV1 = double.MinValue;
		private double					m_dMeasuredAmps = double.MinValue;    
		private double					m_dMeasuredWatts = double.MinValue;   
		/// <summary>
		/// Both timestamps start at the moment of construction, so an instance whose times are
		/// never set still writes its creation time to XML.
		/// </summary>
		private DateTime				m_oStartTestTimeStamp = DateTime.UtcNow;
		private DateTime				m_oEndTestTimeStamp = DateTime.UtcNow;
		private double					m_dMeasuredCapacitance = double.MinValue;
		private double					m_dInductance = double.MinValue;
		private double					m_dVoltageRange = double.MinValue;
		private double					m_dCurrentRange = double.MinValue;

		private EDFRResultStatus		m_eResultStatus;
        private bool                    m_bInitializingInstrument;

        /// <summary>
        /// This property and InitializingInstrument have no DefaultValue attribute, so
        /// XmlSerializer writes them on every save.
        /// </summary>
        [XmlAttribute("result-status")]
		public EDFRResultStatus ResultStatus
		{
			get{return m_eResultStatus;}
			set{m_eResultStatus = value;}
		}

        [XmlAttribute("initialization-results")]
        public bool InitializingInstrument
        {
            get {return m_bInitializingInstrument;}
            set {m_bInitializingInstrument = value;}
        }

		/// <summary>
		/// While a value still equals double.MinValue, XmlSerializer leaves its attribute out. On
		/// load, a missing attribute leaves the field at its MinValue start. The other measured
		/// values below work the same way.
		/// </summary>
		[XmlAttribute("pfm")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Pfm
		{
			get{return m_dPfm;}
			set{m_dPfm = value;}
		}

		[XmlAttribute("frequency")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Frequency
		{
			get{return m_dFrequency;}
			set{m_dFrequency = value;}
		}

		[XmlAttribute("amps")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Amps
		{
			get{return m_dMeasuredAmps;}
			set{m_dMeasuredAmps = value;}
		}

		[XmlAttribute("voltage")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Voltage
		{
			get{return m_dMeasuredkV1;}
			set{m_dMeasuredkV1 = value;}
		}

		[XmlAttribute("watts")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Watts
		{
			get{return m_dMeasuredWatts;}
			set{m_dMeasuredWatts = value;}
		}
		
        [XmlAttribute("measured-cap")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double MeasuredCapacitance
		{
			get{return m_dMeasuredCapacitance;}
			set{m_dMeasuredCapacitance = value;}
		}

		[XmlAttribute("inductance")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Inductance
		{
			get{return m_dInductance;}
			set{m_dInductance = value;}
		}

		[XmlAttribute("voltage-range")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double VoltageRange
		{
			get{return m_dVoltageRange;}
			set{m_dVoltageRange = value;}
		}
		
		[XmlAttribute("current-range")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double CurrentRange
		{
			get{return m_dCurrentRange;}
			set{m_dCurrentRange = value;}
		}

		/// <summary>
		/// Kept out of XML; the string property that follows is what gets serialized.
		/// </summary>
		[XmlIgnore]
		public DateTime StartTestTimeStampUTC
		{
			get{return m_oStartTestTimeStamp;}
			set{m_oStartTestTimeStamp = value;}
		}

		/// <summary>
		/// The stored text is whole seconds, so milliseconds are lost on a save and reload.
		/// Reading does not mark the value as UTC.
		/// </summary>
		[XmlAttribute("starttest-timestamp-utc")]
		public string XML_StartTestTimeStampString_UTC
		{
			get{return m_oStartTestTimeStamp.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);}
			set{m_oStartTestTimeStamp = ConversionUtil.ParseXmlDate(value);}
		}

		[XmlIgnore]
		public DateTime EndTestTimeStampUTC
		{
			get{return m_oEndTestTimeStamp;}
			set{m_oEndTestTimeStamp = value;}
		}

		/// <summary>
		/// Uses the same whole-second invariant text and the same parsing as the start timestamp.
		/// </summary>
		[XmlAttribute("endtest-timestamp-utc")]
		public string XML_EndTestTimeStampString_UTC
		{
			get{return m_oEndTestTimeStamp.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);}
			set{m_oEndTestTimeStamp = ConversionUtil.ParseXmlDate(value);}
		}

        /// <summary>
        /// Builds display text for either capacitance or inductance, and the sign of the
        /// capacitance decides which. Any negative capacitance, including the MinValue marker,
        /// falls through to the inductance branch.
        /// </summary>
        [XmlIgnore]
        public string FormattedCapInd
        {
            get
            {
				double _cap = MeasuredCapacitance;
				// A "*" comes back here only when neither value was measured. A measured
				// capacitance with no inductance is still formatted below.
				if( (_cap == Double.MinValue) && (Inductance == Double.MinValue) )
				{
					return "*";
				}
                if (_cap >= 0 )
                {
                    // Example: 2,500,000 is above the threshold, so it is divided by 1,000,000 and
                    // shown as 2.5 through the microfarad format. 50,000 goes unchanged into the
                    // picofarad format.
                    if (_cap > 100000)
                    {
                        // this is in microfarad
                        return string.Format(SR.ExtRef_4DigitsMicroF, _cap / 1000000);
                    }
                    else if (MeasuredCapacitance != 0)
                    {
                        // this is in picofarad
                        return string.Format(SR.ExtRef_2DigitsPicoF, _cap);
                    }
                    else
                    {
                        // A capacitance of exactly zero skips both unit formats.
                        return "0";
                    }

                }
                else
                {
					// should always be inductance
					if( Inductance == Double.MinValue )
					{
						// Reached when the capacitance is negative and the inductance was never
						// measured.
						return "*";
					}
                    // Example: 3,000,000 is scaled to 3 for the megahenry format. 250 is shown
                    // unchanged in the henry format, and so is any negative inductance other than
                    // MinValue.
                    if (Inductance >= 1000000)
                    {
                        // this is in MH
                        return string.Format(SR.ExtRef_5DigitsMegaHenry, (Inductance * 0.000001));
                    }
                    else if (Inductance != 0)
                    {
                        // this is in H
                        return string.Format(SR.ExtRef_2DigitsHenry, Inductance);
                    }
                    else
                    {
                        return "0";
                    }
                }
            }
        }

		/// <summary>
		/// Writes into the caller's instance instead of creating one, and returns that same
		/// instance. When bIncludeResults is false, nothing is copied and the target keeps its own
		/// values.
		/// </summary>
		public DfrResultsBase BasicCopy(DfrResultsBase oNewResult, DataModel oModel, bool bIncludeResults) 
		{
			if(bIncludeResults)
			{
				// Some values are assigned straight to the target's fields and others through its
				// properties. The setters only store the value, so the result is the same either
				// way.
				oNewResult.m_dFrequency = this.Frequency;
				oNewResult.m_dMeasuredAmps = this.Amps;    
				oNewResult.m_dMeasuredkV1 = this.Voltage;
				oNewResult.m_dPfm = this.Pfm;    
				oNewResult.m_dMeasuredWatts = this.Watts;    
				oNewResult.m_dMeasuredCapacitance = this.MeasuredCapacitance;
				oNewResult.m_dInductance = this.Inductance;
				oNewResult.ResultStatus = this.ResultStatus;
				oNewResult.StartTestTimeStampUTC = this.StartTestTimeStampUTC;
				oNewResult.EndTestTimeStampUTC = this.EndTestTimeStampUTC;
				oNewResult.VoltageRange = this.VoltageRange;
				oNewResult.CurrentRange = this.CurrentRange;
                oNewResult.InitializingInstrument = this.InitializingInstrument;
			}

			return oNewResult;
		}


	}
}
