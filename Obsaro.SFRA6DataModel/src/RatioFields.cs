/*
 * Holds one ratio test record: tap-changer positions and identifiers, nameplate voltages and
 * currents, a benchmark ratio with its acceptance band, and per-phase ratio, deviation and angle
 * results, all mapped to XML for XmlSerializer. Unset numbers sit at double.MinValue and are left
 * out of the XML through DefaultValue, while the two integer positions turn an int.MinValue input
 * into DataModel's no-position constants. Setting CalculatedRatio also derives MinLimit and
 * MaxLimit as a band of plus or minus 0.5 percent around it. Copy always carries setup values,
 * carries results only when asked, then passes the new object to TestBase's inherited BasicCopy.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class RatioFields : TestBase, ICopyApparatus<RatioFields>
    {
        #region Private Variables
        
        /// <summary>
        /// These strings are kept out of the XML by XmlIgnore on their properties, so they exist
        /// only in memory and read back as empty after a load.
        /// </summary>
        private String m_sV5DETCPosition = String.Empty;
        private String m_sV5LTCPosition = String.Empty;

        /// <summary>
        /// These start at 0 rather than a no-position constant; only the property setters map
        /// int.MinValue to those constants.
        /// </summary>
        private int m_iDETC;
        private int m_iLTC;

        private String m_sTapPosition1 = String.Empty;
        private String m_sTapPosition2 = String.Empty;

        private double m_dHVWindingVolts = double.MinValue;
        private double m_dLVWindingVolts = double.MinValue;
        private double m_dNPAmps1 = double.MinValue;
        private double m_dNPAmps2 = double.MinValue;

        private double m_dBenchmarkRatio = double.MinValue;

        private double m_dRatio1 = double.MinValue;
        private double m_dRatio1TrueCap = double.MinValue;
        private double m_dDeviation1 = double.MinValue;
        private double m_dAngle1 = double.MinValue;

        private double m_dRatio2 = double.MinValue;
        private double m_dRatio2TrueCap = double.MinValue;
        private double m_dDeviation2 = double.MinValue;
        private double m_dAngle2 = double.MinValue;

        private double m_dRatio3 = double.MinValue;
        private double m_dRatio3TrueCap = double.MinValue;
        private double m_dDeviation3 = double.MinValue;
        private double m_dAngle3 = double.MinValue;

        private double m_dMinLimit = double.MinValue;
        private double m_dMaxLimit = double.MinValue;

        private String m_sWindingId = String.Empty;
        private String m_sWindingTap = String.Empty;

        private String m_sVar = String.Empty;
        private EDRVar m_eVar;

        private Guid m_oDETCId = Guid.Empty;
        private Guid m_oLTCId = Guid.Empty;

        /// <summary>
        /// Created up front so TapChangers is non-null on a new object and Copy can call
        /// TapChangers.Copy() on it.
        /// </summary>
        private TapChangerReferences m_oTCReferences = new TapChangerReferences();
        
        #endregion

        #region Record Fields

        #region Results

        [XmlAttribute("detc-position")]
        public int DETCPosition
        {
            get { return m_iDETC; }
            set
            {
                // int.MinValue is treated as no position and replaced by
                // DataModel.NO_DETC_POSITION; every other value, negatives included, is stored
                // unchanged.
                if (value == int.MinValue)
                    m_iDETC = DataModel.NO_DETC_POSITION;
                else
                    m_iDETC = value;
            }
        }

        [XmlAttribute("ltc-position")]
        public int LTCPosition
        {
            get{return m_iLTC;}
            set
            {
                // Same mapping as DETCPosition, with DataModel.NO_LTC_POSITION as the replacement
                // for int.MinValue.
                if (value == int.MinValue)
                    m_iLTC = DataModel.NO_LTC_POSITION;
                else
                    m_iLTC = value;
            }
        }

        [XmlAttribute("tap-position1")]
        public String TapPosition1
        {
            get { return m_sTapPosition1; }
            set { m_sTapPosition1 = value; }
        }

        [XmlAttribute("tap-position2")]
        public String TapPosition2
        {
            get { return m_sTapPosition2; }
            set { m_sTapPosition2 = value; }
        }

        /// <summary>
        /// Stored in the field named for high-voltage winding volts; NPVolt2 likewise reads and
        /// writes the low-voltage field.
        /// </summary>
        [XmlAttribute("np-volt1")]
        [DefaultValue(double.MinValue)]
        public double NPVolt1
        {
            get { return m_dHVWindingVolts; }
            set { m_dHVWindingVolts = value; }
        }

        [XmlAttribute("np-volt2")]
        [DefaultValue(double.MinValue)]
        public double NPVolt2
        {
            get { return m_dLVWindingVolts; }
            set { m_dLVWindingVolts = value; }
        }

        [XmlAttribute("calratio")]
        [DefaultValue(double.MinValue)]
        public double CalculatedRatio
        {
            get { return m_dBenchmarkRatio; }
            set 
            {
                // The ratio is stored before the try block, so it is kept even if updating the
                // limits throws.
                m_dBenchmarkRatio = value;
                try
                {
                    // double.MinValue means no ratio, so clearing the ratio leaves any earlier
                    // limits in place. Example: a value of 10 gives MinLimit 9.95 and MaxLimit
                    // 10.05.
                    if (value != double.MinValue)
                    {
                        MinLimit = value * 0.995;
                        MaxLimit = value * 1.005;
                    }
                }
                catch(Exception)
                { }
            }
        }

        [XmlAttribute("ratio-1")]
        [DefaultValue(double.MinValue)]
        public double Ratio1
        {
            get { return m_dRatio1; }
            set { m_dRatio1 = value; }
        }

        [XmlAttribute("ratio-2")]
        [DefaultValue(double.MinValue)]
        public double Ratio2
        {
            get { return m_dRatio2; }
            set { m_dRatio2 = value; }
        }

        [XmlAttribute("ratio-3")]
        [DefaultValue(double.MinValue)]
        public double Ratio3
        {
            get { return m_dRatio3; }
            set { m_dRatio3 = value; }
        }

        /// <summary>
        /// Also written by the CalculatedRatio setter; assigning MinLimit or MaxLimit directly
        /// afterwards replaces the derived value.
        /// </summary>
        [XmlAttribute("min-limit")]
        [DefaultValue(double.MinValue)]
        public double MinLimit
        {
            get { return m_dMinLimit; }
            set { m_dMinLimit = value; }
        }

        [XmlAttribute("max-limit")]
        [DefaultValue(double.MinValue)]
        public double MaxLimit
        {
            get { return m_dMaxLimit; }
            set { m_dMaxLimit = value; }
        }

        [XmlAttribute("ratio-1-truecap")]
        [DefaultValue(double.MinValue)]
        public double Ratio1TrueCap
        {
            get { return m_dRatio1TrueCap; }
            set { m_dRatio1TrueCap = value; }
        }

        [XmlAttribute("ratio-2-truecap")]
        [DefaultValue(double.MinValue)]
        public double Ratio2TrueCap
        {
            get { return m_dRatio2TrueCap; }
            set { m_dRatio2TrueCap = value; }
        }

        [XmlAttribute("ratio-3-truecap")]
        [DefaultValue(double.MinValue)]
        public double Ratio3TrueCap
        {
            get { return m_dRatio3TrueCap; }
            set { m_dRatio3TrueCap = value; }
        }

        [XmlAttribute("np-amp1")]
        [DefaultValue(double.MinValue)]
        public double NPAmp1
        {
            get { return m_dNPAmps1; }
            set { m_dNPAmps1 = value; }
        }

        [XmlAttribute("np-amp2")]
        [DefaultValue(double.MinValue)]
        public double NPAmp2
        {
            get { return m_dNPAmps2; }
            set { m_dNPAmps2 = value; }
        }

        [XmlAttribute("deviation-1")]
        [DefaultValue(double.MinValue)]
        public double Deviation1
        {
            get { return m_dDeviation1; }
            set { m_dDeviation1 = value; }
        }

        [XmlAttribute("deviation-2")]
        [DefaultValue(double.MinValue)]
        public double Deviation2
        {
            get { return m_dDeviation2; }
            set { m_dDeviation2 = value; }
        }

        [XmlAttribute("deviation-3")]
        [DefaultValue(double.MinValue)]
        public double Deviation3
        {
            get { return m_dDeviation3; }
            set { m_dDeviation3 = value; }
        }

        [XmlAttribute("angle-1")]
        [DefaultValue(double.MinValue)]
        public double Angle1
        {
            get { return m_dAngle1; }
            set { m_dAngle1 = value; }
        }

        [XmlAttribute("angle-2")]
        [DefaultValue(double.MinValue)]
        public double Angle2
        {
            get { return m_dAngle2; }
            set { m_dAngle2 = value; }
        }

        [XmlAttribute("angle-3")]
        [DefaultValue(double.MinValue)]
        public double Angle3
        {
            get { return m_dAngle3; }
            set { m_dAngle3 = value; }
        }

        [XmlAttribute("wdg-id")]
        public String WindingId
        {
            get { return m_sWindingId; }
            set { m_sWindingId = value; }
        }

        [XmlAttribute("wdg-tap")]
        public String WindingTap
        {
            get { return m_sWindingTap; }
            set { m_sWindingTap = value; }
        }

        [XmlAttribute("var")]
        public EDRVar Var
        {
            get { return m_eVar; }
            set { m_eVar = value; }
        }

        [XmlAttribute("var_manual")]
        public String VarManual
        {
            get { return m_sVar; }
            set { m_sVar = value; }
        }

        [XmlIgnore]
        public String V5LTCPosition
        {
            get { return m_sV5LTCPosition; }
            set { m_sV5LTCPosition = value; }
        }

        [XmlIgnore]
        public String V5DETCPosition
        {
            get { return m_sV5DETCPosition; }
            set { m_sV5DETCPosition = value; }
        }

        #endregion

        #region Basic Fields

        /// <summary>
        /// Serialized as a child element rather than an attribute because it is a whole object, not
        /// a single value.
        /// </summary>
        [XmlElement("tc-references")]
        public TapChangerReferences TapChangers
        {
            get { return m_oTCReferences; }
            set { m_oTCReferences = value; }
        }

        /// <summary>
        /// No DefaultValue is declared, so both identifiers are always written, as Guid.Empty when
        /// unset.
        /// </summary>
        [XmlAttribute("detc-id")]
        public Guid DETCId
        {
            get { return m_oDETCId; }
            set { m_oDETCId = value; }
        }

        [XmlAttribute("ltc-id")]
        public Guid LTCId
        {
            get { return m_oLTCId; }
            set { m_oLTCId = value; }
        }

        #endregion

        #endregion

        #region ICopyApparatus<RatioFields> Members

        /// <summary>
        /// Returns a new record. Positions, identifiers, nameplate values, benchmark ratio, winding
        /// fields and tap-changer references are copied every time; ratios, limits and deviations
        /// are copied only when bIncludeResults is true.
        /// </summary>
        public RatioFields Copy(DataModel oModel, bool bIncludeResults)
        {
            RatioFields oNewRatioFields = new RatioFields();

            oNewRatioFields.m_iDETC = m_iDETC;
            oNewRatioFields.m_iLTC = m_iLTC;
            oNewRatioFields.m_oDETCId = m_oDETCId;
            oNewRatioFields.m_oLTCId = m_oLTCId;
            oNewRatioFields.m_dHVWindingVolts = m_dHVWindingVolts;
            oNewRatioFields.m_dLVWindingVolts = m_dLVWindingVolts;
            oNewRatioFields.m_sTapPosition1 = m_sTapPosition1;
            oNewRatioFields.m_sTapPosition2 = m_sTapPosition2;
            oNewRatioFields.m_dNPAmps1 = m_dNPAmps1;
            oNewRatioFields.m_dNPAmps2 = m_dNPAmps2;
            // Assigned to the field, not the CalculatedRatio property, so the limits are not
            // recalculated. Without results, the copy therefore has its benchmark ratio set while
            // its MinLimit and MaxLimit stay at double.MinValue.
            oNewRatioFields.m_dBenchmarkRatio = m_dBenchmarkRatio;
            oNewRatioFields.WindingId = WindingId;
            oNewRatioFields.WindingTap = WindingTap;
            // Uses TapChangerReferences.Copy rather than assigning this record's reference to the
            // new object.
            oNewRatioFields.TapChangers = TapChangers.Copy();

            if (bIncludeResults)
            {
                oNewRatioFields.m_dRatio1 = m_dRatio1;
                oNewRatioFields.m_dRatio2 = m_dRatio2;
                oNewRatioFields.m_dRatio3 = m_dRatio3;
                oNewRatioFields.m_dMinLimit = m_dMinLimit;
                oNewRatioFields.m_dMaxLimit = m_dMaxLimit;
                oNewRatioFields.m_dDeviation1 = m_dDeviation1;
                oNewRatioFields.m_dDeviation2 = m_dDeviation2;
                oNewRatioFields.m_dDeviation3 = m_dDeviation3;
            }

            // Runs after the fields above so the TestBase part is filled using the same model and
            // results flag.
            BasicCopy(oNewRatioFields, oModel, bIncludeResults);

            return oNewRatioFields;
        }

        #endregion
    }
}
