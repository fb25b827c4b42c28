/*
 * Holds a legacy capacitance-winding record and converts it into an ObsaroRatioCapWindings. The
 * record has a nested iwc_data element, a true_cap number, and the text of the hv_winding and
 * lv_winding attributes.
 */
using System.Xml.Serialization;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    public class OldObsaroRatioCapWindings : Convertible<ObsaroRatioCapWindings>
    {
        public override ObsaroRatioCapWindings ConvertObject()
        {
            // DRCapWindingFields = {...} is a nested object initializer. It sets TrueCap on the
            // DRCapWindingFields object the new ObsaroRatioCapWindings already holds, instead of
            // assigning a new one, so that object must exist once construction finishes.
            return new ObsaroRatioCapWindings
            {
                IwcData = IwcData.ConvertObject(),
                DRCapWindingFields = {TrueCap = m_dTrueCap},
            };
        }

        public override ObsaroRatioCapWindings ConvertObject(string sExeFolder)
        {
            return new ObsaroRatioCapWindings();
        }

        #region Properties

        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        [XmlAttribute("true_cap")]
        public string TrueCap
        {
            get { return System.Convert.ToString(m_dTrueCap); }
            set { m_dTrueCap = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("hv_winding")]
        public string HVWinding
        {
            get { return m_sHVWinding; }
            set { m_sHVWinding = value; }
        }

        [XmlAttribute("lv_winding")]
        public string LVWinding
        {
            get { return m_sLVWinding; }
            set { m_sLVWinding = value; }
        }
        #endregion Properties
        #region Fields

        private OldIwcData m_oIwcData = new OldIwcData();
        private double m_dTrueCap = double.MinValue;
        private string m_sHVWinding = string.Empty;
        private string m_sLVWinding = string.Empty;

        #endregion Fields
        #region Construction

        public OldObsaroRatioCapWindings()
        {
        }

        #endregion Construction
    }
}
