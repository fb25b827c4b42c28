/*
 * Groups one winding with its M7 winding-resistance connections and the list of tests run on it,
 * all serialized as XML. Copy produces an independent instance by copying the connections and
 * rebuilding the test list through DataModel.CopyApparatusList.
 */
using System;
using Obsaro.IO;
using System.Xml;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{   
    [Serializable()]
    public class M7WRTestAndConnections
    {
        #region Fields

        /// <summary>
        /// This field has no initializer, so it holds the enum's zero value until it is set or
        /// deserialized.
        /// </summary>
        EWinding m_eWinding;
        WRTConnections m_oM7WrtConnections = new WRTConnections();
        List<M7WindingResistanceTest> m_cM7WindingResistanceTests = new List<M7WindingResistanceTest>();

        #endregion

        #region Properties
        #region Attributes
        [XmlAttribute("winding")]
        public virtual EWinding Winding
        {
            get { return m_eWinding; }
            set { m_eWinding = value; }
        }
        #endregion

        #region Subsections

        [XmlElement("m7winding-resistance-connections")]
        public virtual WRTConnections Connections
        {
            get { return m_oM7WrtConnections; }
            set { m_oM7WrtConnections = value; }
        }

        [XmlArray("m7winding-resistance-test-set")]
        [XmlArrayItem("m7winding-resistance-test")]
        public virtual System.Collections.Generic.List<M7WindingResistanceTest> TestSet
        {
            get { return m_cM7WindingResistanceTests; }
            set { m_cM7WindingResistanceTests = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// The same model and results flag are passed on to CopyApparatusList, so the tests in the
        /// list are copied on the same terms as this object.
        /// </summary>
        public M7WRTestAndConnections Copy(DataModel oModel, bool bIncludeResults)
        {
            M7WRTestAndConnections oWRTest = new M7WRTestAndConnections();
            oWRTest.m_eWinding = m_eWinding;
            oWRTest.m_oM7WrtConnections = m_oM7WrtConnections.Copy();
            oWRTest.m_cM7WindingResistanceTests = DataModel.CopyApparatusList(m_cM7WindingResistanceTests, oModel, bIncludeResults);

            return oWRTest;
        }
    }
}
