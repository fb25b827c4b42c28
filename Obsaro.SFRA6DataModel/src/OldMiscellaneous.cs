/*
 * Holds a miscellaneous-apparatus test record that System.Xml.Serialization attributes map to XML,
 * and converts it into a MiscellaneousApparatus. ConvertObject maps each part in one pass. Admin
 * data and test conditions go through their own ConvertObject, and each list goes through the
 * inherited ConvertList helper. The overall rows become ConfigurablePowerFactorTest items in
 * ObsoleteOverallTest, with no id remapping and no prebuilt rows to fill.
 */
namespace Obsaro.SFRA6DataModel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// This is the miscellaneous apparatus test class
    /// </summary>
    public class OldMiscellaneous : Convertible<MiscellaneousApparatus>
    {
        #region Accessors

        /// <summary>
        /// admin data
        /// </summary>
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get
            {
                return m_oAdminData;
            }
            set
            {
                m_oAdminData = value;
            }
        }
        /// <summary>
        /// test conditions
        /// </summary>
        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get
            {
                return m_oTestConditions;
            }
            set
            {
                m_oTestConditions = value;
            }
        }
        /// <summary>
        /// list of bushing
        /// </summary>
        [XmlArray("bushings")]
        [XmlArrayItem("bushing")]
        public List<OldBushing> BushingList
        {
            // XmlArray with XmlArrayItem reads this list from a bushings wrapper with one bushing
            // element per item. The other lists are read from repeated elements directly inside
            // the record.
            get
            {
                return m_cBushingList;
            }
            set
            {
                m_cBushingList = value;
            }
        }
        /// <summary>
        /// overall test list
        /// </summary>
        [XmlElement("ov_99_test")]
        public List<OldMiscOverallTest> OverallTest
        {
            // Rows come from repeated ov_99_test elements and are converted as a plain list. Their
            // LineId values do not decide any slot, unlike the overall rows of the transformer
            // records.
            get
            {
                return m_cOverallTest;
            }
            set
            {
                m_cOverallTest = value;
            }
        }
        /// <summary>
        /// bushing test list
        /// </summary>
        [XmlElement("bushing_test")]
        public List<OldBushingTest> BushingTest
        {
            get
            {
                return m_cBushingTest;
            }
            set
            {
                m_cBushingTest = value;
            }
        }
        /// <summary>
        /// bushing hot collar test list
        /// </summary>
        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get
            {
                return m_cHotCollarTest;
            }
            set
            {
                m_cHotCollarTest = value;
            }
        }
        #endregion /*Accessors*/

        #region Private Members

        /// <summary>
        /// Each field starts as an empty instance, so an element absent from the XML leaves a
        /// non-null default for ConvertObject to read.
        /// </summary>
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        private List<OldMiscOverallTest> m_cOverallTest = new List<OldMiscOverallTest>();
        private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        #endregion /*Private Members*/

        /// <summary>
        /// Constructor
        /// </summary>
        public OldMiscellaneous()
        {

        }
        /// <summary>
        /// Converts the old objects to the new objects
        /// </summary>
        /// <returns></returns>
        public override MiscellaneousApparatus ConvertObject()
        {
            MiscellaneousApparatus toRet = new MiscellaneousApparatus();

            toRet.AdminData = this.AdminData.ConvertObject();
            toRet.TestConditions = this.TestConditions.ConvertObject();
            toRet.Bushings = this.ConvertList<OldBushing, Bushing>(m_cBushingList); ;
            // The overall rows are stored as ConfigurablePowerFactorTest items in
            // ObsoleteOverallTest, not in a list of prebuilt rows.
            toRet.ObsoleteOverallTest = this.ConvertList<OldMiscOverallTest, ConfigurablePowerFactorTest>(m_cOverallTest);
            toRet.BushingTests = this.ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
            toRet.HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);

            return toRet;
        }
        /// <summary>
        /// Converts the old objects to the new objects
        /// </summary>
        /// <param name="sExeFolder"></param>
        /// <returns></returns>
        public override MiscellaneousApparatus ConvertObject(string sExeFolder)
        {
            return new MiscellaneousApparatus();
        }
    }
}
