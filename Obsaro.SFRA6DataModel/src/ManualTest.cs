using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Manual Transformer Turns Ratio Test (TTR)
    /// This test will contain various fields for recording the options configured 
    /// during the execution of different test varities of (TTR)
    /// This contains test type IR CG
    /// </summary>
    public class ManualTest
    {
        #region Serialized Properties
        /// <summary>
        /// In the IR test type manual test options, sets or gets the manufacturer used for executing the test
        /// </summary>
        [XmlAttribute("ir-mfr")]
        public string InsulationResistanceMfg
        {
            get { return m_sInsulationResistanceMfg; }
            set { m_sInsulationResistanceMfg = value; }
        }

        /// <summary>
        /// In the IR test type manual test options, sets or gets the instrument serial number used for executing test
        /// </summary>
        [XmlAttribute("ir-sn")]
        public string InsulationResistanceSerialNum
        {
            get { return m_sInsulationResistanceSerialNum; }
            set { m_sInsulationResistanceSerialNum = value; }
        }
        /// <summary>
        /// In the CG Test type ManualTest options, The CG Test Type measures the resistance value 
        /// between the primary and secondary windings of a power transformer. 
        /// This method allows us to see any resistance change between two test points, 
        /// thus isolate bad contact. 
        /// This approach will help determining the poor contact pointed people are seeking on-site.
        /// </summary>
        [XmlAttribute("cg-volts"), DefaultValue(double.MinValue)]
        public double CgVolts
        {
            get { return m_dCgVolts; }
            set { m_dCgVolts = value; }
        }

        /// <summary>
        /// This is in the CG Test type ManualTest options, The CG Test Type measures the resistance value 
        /// between the primary and secondary windings of a power transformer. 
        /// This method allows us to see any resistance change between two test points, 
        /// thus isolate bad contact. 
        /// This approach will help determining the poor contact pointed people are seeking on-site.
        /// </summary>
        [XmlAttribute("cg-mohms"), DefaultValue(double.MinValue)]
        public double CgmOhms
        {
            get { return m_dCgmOhms; }
            set { m_dCgmOhms = value; }
        }

        /// <summary>
        /// configures the list class (Manual Connection) responsible for creating and list the manual connections
        /// </summary>
        [XmlElement("manual-connection-test")]
        public List<ManualConnection> ManualConnection
        {
            get { return m_cMConnection; }
            set { m_cMConnection = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a copy of the apparatus and everything when need be bellow it
        /// </summary>
        /// <returns></returns>
        public ManualTest Copy(DataModel oModel, bool bIncludeResults)
        {
            ManualTest oEntry = new ManualTest();
            oEntry.m_sInsulationResistanceMfg = m_sInsulationResistanceMfg;            
            oEntry.m_sInsulationResistanceSerialNum = m_sInsulationResistanceSerialNum;
            if (bIncludeResults)
            {
                oEntry.m_dCgVolts = m_dCgVolts;
                oEntry.m_dCgmOhms = m_dCgmOhms;
            }
            // Each connection in the list is copied, so the new test shares no list or element
            // with this one. The order stays the same.
            oEntry.m_cMConnection = CopyConnectionList(m_cMConnection, oModel, bIncludeResults);
            

            return oEntry;
        }

        /// <summary>
        /// Builds a new list holding a copy of each entry. An empty list gives an empty list, and a
        /// null list or a null element throws.
        /// </summary>
        public List<ManualConnection> CopyConnectionList(List<ManualConnection> cList, DataModel oModel, bool bIncludeResults)
        {
            List<ManualConnection> cNewList = new List<ManualConnection>();
            foreach (var oEntry in cList)
            {
                cNewList.Add(oEntry.Copy(oModel, bIncludeResults));
            }
            return cNewList;
        }

        #endregion

        #region Private Data
        string m_sInsulationResistanceMfg = string.Empty;
        string m_sInsulationResistanceSerialNum = string.Empty;
        /// <summary>
        /// double.MinValue means "not measured" and matches DefaultValue, so these attributes are
        /// written only when a value was set.
        /// </summary>
        double m_dCgVolts = double.MinValue;
        double m_dCgmOhms = double.MinValue;
        List<ManualConnection> m_cMConnection = new List<ManualConnection>();        

        #endregion Private Data
    }
}
