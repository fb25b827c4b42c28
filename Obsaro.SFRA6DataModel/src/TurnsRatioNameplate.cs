using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	/// <summary>
	/// Turns ratio tester nameplate (assets without HV winding)
	/// Container for nameplate field TurnsRatioFields
	/// </summary>
	public class TurnsRatioNameplate
	{
        /// <summary>
        /// Holds a TurnsRatioField object
        /// </summary>
        private TurnsRatioFields m_oTurnsRatioFields = new TurnsRatioFields();

        /// <summary>
        /// Nameplate values for the turns ratio tester
        /// </summary>
        [XmlElement("turns-ratio-nameplate-fields")]
        public TurnsRatioFields TurnsRatioFields
        {
            get { return m_oTurnsRatioFields; }
            set { m_oTurnsRatioFields = value; }
        }

        /// <summary>
        /// Copy this TurnsRatioNameplate 
        /// </summary>
        public TurnsRatioNameplate Copy(DataModel oModel, bool bIncludeResults)
        {
            // The copy gets its own fields object from TurnsRatioFields.Copy, so the model and
            // result flag are passed on to decide what that copy includes.
            TurnsRatioNameplate oNP = new TurnsRatioNameplate();
            oNP.TurnsRatioFields = TurnsRatioFields.Copy(oModel, bIncludeResults);
            return oNP;
        }
    }   //  TurnsRatioNameplate
}   //  namespace
