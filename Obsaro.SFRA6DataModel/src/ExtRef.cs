/*
 * Holds a list of external reference test entries, written by XmlSerializer as an
 * "extref-test-base-set" element, and a CapacitorArrangement that carries only a test kV value.
 * Copying and both result checks walk that list and leave each entry's work to ExtRefTestBase.
 */
using System;
using System.Collections.Generic;
using Obsaro.IO;
using Obsaro.DtaCommon;
using System.Xml.Serialization;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using log4net;

namespace Obsaro.SFRA6DataModel
{
    public class ExtRefTest : ICopyApparatus<ExtRefTest>
    {
        [XmlArray("extref-test-base-set")]
        [XmlArrayItem("extref-test-base")]
        public List<ExtRefTestBase> ExtRefTestBase
        {
            get { return m_cExtRefTestBase; }
            set { m_cExtRefTestBase = value; }
        }

        private List<ExtRefTestBase> m_cExtRefTestBase = new List<ExtRefTestBase>();

        /// <summary>
        /// The entries go through DataModel.CopyApparatusList with the same model and
        /// bIncludeResults flag.
        /// </summary>
        public ExtRefTest Copy(DataModel oModel, Boolean bIncludeResults)
        {
            ExtRefTest oCopy = new ExtRefTest();
            oCopy.ExtRefTestBase = DataModel.CopyApparatusList<ExtRefTestBase>(this.ExtRefTestBase, oModel, bIncludeResults);
            return oCopy;
        }

        /// <summary>
        /// Fast check for results at value level
        /// </summary>
        /// <returns>true, has at least 1 value level set</returns>
        public Boolean HasCorrectionResults()
        {
            // Stops at the first entry that reports correction results; an empty list gives false.
            foreach (ExtRefTestBase oTest in ExtRefTestBase)
            {
                if (oTest.HasCorrectionResults())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fast check for results at value level
        /// </summary>
        /// <returns>true, has at least 1 value level set</returns>
        public Boolean HasResults()
        {
            // Same short-circuit scan as HasCorrectionResults, but asks each entry for any
            // results.
            foreach (ExtRefTestBase oTest in ExtRefTestBase)
            {
                if (oTest.HasResults())
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class CapacitorArrangement                    
    {
        public double TestkV
        {
            get { return m_dTestkV; }
            set { m_dTestkV = value; }
        }

        private double m_dTestkV = Double.MinValue;

        /// <summary>
        /// This is the only constructor, so every instance needs a test kV from its caller.
        /// </summary>
        public CapacitorArrangement(double dTestkV)
        {
            m_dTestkV = dTestkV;
        }

    }
}
