using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Contains the data model for the supplemental data for the turns ratio tests. 
    /// This is the data model itself,not a "container" for this data.
    /// </summary>
    public class TurnsRatioTest : ICopyApparatus<TurnsRatioTest>
    {
        #region Public fields

        
        /// <summary>
        /// Holds the ratio data model which is conditionalled on what the user tells it to use
        /// interface.
        /// </summary>
        [XmlElement("ratio-test-fields")]
        public RatioFields RatioFields
        {
            get { return m_oRatioFields; }
            set { m_oRatioFields = value; }
        }


        /// <summary>
        /// Copies an instance into another instance.
        /// </summary>
        /// <param name="oModel">Model of the data to be copied</param>
        /// <param name="bIncludeResult">include results</param>
        public TurnsRatioTest Copy(DataModel oModel, bool bIncludeResult)
        {
            // The results flag is passed through to RatioFields.Copy.
            TurnsRatioTest oNewTest = new TurnsRatioTest();

            oNewTest.m_oRatioFields = m_oRatioFields.Copy(oModel, bIncludeResult);
            // CalculatedRatio is copied again after the field copy, so the copy always keeps the
            // calculated ratio, even when bIncludeResult is false.
            oNewTest.m_oRatioFields.CalculatedRatio = m_oRatioFields.CalculatedRatio;

            return oNewTest;
        }

        #endregion

        RatioFields m_oRatioFields = new RatioFields();
    }
}
