/*
 * Reads a legacy cables-and-terminations record through the XmlSerializer attributes on its
 * properties and builds a CablesAndTerminations from it. ConvertObject converts each section with
 * that section's own ConvertObject or the inherited ConvertList, and uses the manual data for both
 * the manual test and the oil-quality section. The overall and tip-up lines go through
 * ConvertOverallAndTipupLists instead. It merges both lists into one and pads each of groups 0 to
 * 5 to the same set of voltages with placeholder lines. It then sorts the result and numbers its
 * LineIds, calling NextMissingVoltageWithinGroup only while padding.
 */
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class OldCablesAndTerminations : Convertible<CablesAndTerminations>
    {
        #region properties
        private OldAdminData m_oAdminData = new OldAdminData();
        [System.Xml.Serialization.XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get { return m_oAdminData; }
            set { m_oAdminData = value; }
        }

        private OldTestConditions m_oTestConditions = new OldTestConditions();
        [System.Xml.Serialization.XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get { return m_oTestConditions; }
            set { m_oTestConditions = value; }
        }

        /// <summary>
        /// Old termination records become the new model's Bushings in ConvertObject, and
        /// TerminationsTest likewise becomes BushingTests.
        /// </summary>
        private System.Collections.Generic.List<OldTerminations> m_cTerminationList = new System.Collections.Generic.List<OldTerminations>();
        [System.Xml.Serialization.XmlArray("terminations"), System.Xml.Serialization.XmlArrayItem("termination")]
        public System.Collections.Generic.List<OldTerminations> TerminationsList
        {
            get { return m_cTerminationList; }
            set { m_cTerminationList = value; }
        }

        private System.Collections.Generic.List<OldCPOverallTest> m_cOverallList = new System.Collections.Generic.List<OldCPOverallTest>();
        /// <summary>
        /// Overall and tip-up lines are repeated elements with no wrapper, and both lists feed
        /// ConvertOverallAndTipupLists rather than a direct ConvertList call.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ov_81_test")]
        public System.Collections.Generic.List<OldCPOverallTest> Overall
        {
            get { return m_cOverallList; }
            set { m_cOverallList = value; }
        }

        private System.Collections.Generic.List<OldTipupTest> m_cTipUpList = new System.Collections.Generic.List<OldTipupTest>();
        [System.Xml.Serialization.XmlElement("tu_81_test")]
        public System.Collections.Generic.List<OldTipupTest> TipUpTest
        {
            get { return m_cTipUpList; }
            set { m_cTipUpList = value; }
        }

        private System.Collections.Generic.List<OldTerminationsTest> m_cTerminationTest = new System.Collections.Generic.List<OldTerminationsTest>();
        [System.Xml.Serialization.XmlElement("term_test")]
        public System.Collections.Generic.List<OldTerminationsTest> TerminationsTest
        {
            get { return m_cTerminationTest; }
            set { m_cTerminationTest = value; }
        }

        private System.Collections.Generic.List<OldHotCollarTest> m_cHotCollarTest = new System.Collections.Generic.List<OldHotCollarTest>();
        [System.Xml.Serialization.XmlElement("hot_collar_test")]
        public System.Collections.Generic.List<OldHotCollarTest> HotCollarTest
        {
            get { return m_cHotCollarTest; }
            set { m_cHotCollarTest = value; }
        }

        private OldCPManualData m_oManualData = new OldCPManualData();
        [System.Xml.Serialization.XmlElement("mi_81_test")]
        public OldCPManualData ManualData
        {
            get { return m_oManualData; }
            set { m_oManualData = value; }
        }

        public override CablesAndTerminations ConvertObject()
        {
            CablesAndTerminations oConvertObject = new CablesAndTerminations();
            oConvertObject.AdminData = this.AdminData.ConvertObject();
            oConvertObject.TestConditions = this.TestConditions.ConvertObject();
            oConvertObject.HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            oConvertObject.Bushings = this.ConvertList<OldTerminations, Bushing>(m_cTerminationList);
            oConvertObject.BushingTests = this.ConvertList<OldTerminationsTest, BushingTest>(m_cTerminationTest);
            oConvertObject.ManualTest = this.ManualData.ConvertObject();
            // The same ManualData also supplies the oil-quality section, through a static helper
            // on OldCPManualData rather than an instance conversion.
            oConvertObject.InsulatingFluidOilQuality = OldCPManualData.ConvertDielectricBreakdownToInsFluidOilQuality(this.ManualData);
            // Runs last and assigns OverallTest on the new object itself rather than returning a
            // value.
            ConvertOverallAndTipupLists(oConvertObject);
            return oConvertObject;
        }

        /// <summary>
        /// Returns an empty CablesAndTerminations: sExeFolder is not read and none of this object's
        /// data is carried over, unlike the parameterless overload.
        /// </summary>
        public override CablesAndTerminations ConvertObject(string sExeFolder)
        {
            return new CablesAndTerminations();
        }
        #endregion

        /// <summary>
        /// Builds oNew.OverallTest in four passes. Overall lines are merged first and tip-up lines
        /// second, both by (GroupNumber, TestkV); then groups are padded to one line per voltage,
        /// and finally lines are sorted and numbered. GroupNumber must lie in 0 to 5 because it
        /// indexes iGrp, and any other value throws IndexOutOfRangeException out of ConvertObject.
        /// </summary>
        private void ConvertOverallAndTipupLists(CablesAndTerminations oNew)
        {
            System.Collections.Generic.List<CATOverallTest> cCatOverallList = new System.Collections.Generic.List<CATOverallTest>();
            // Distinct voltages of all kept lines from both lists, in first-seen order; this order
            // decides which voltage a placeholder receives first.
            System.Collections.Generic.List<double> cVoltages = new System.Collections.Generic.List<double>();
            // Lines appended per group 0 to 5; a replacement does not count again, so each count
            // equals the number of distinct voltages the group already holds.
            int[] iGrp = new int[6];

            foreach (OldCPOverallTest oldTest in this.Overall)
            {
                CATOverallTest oTest = oldTest.ConvertObject();

                {
                    // Lines on the Power_Fusion_AC_Isolator circuit are dropped unless their
                    // TestkV is double.MinValue, and a dropped line adds no voltage to cVoltages
                    // either.
                    if (oTest.Circuit != ECircuitDescription.Power_Fusion_AC_Isolator || oTest.TestkV == double.MinValue)
                    {
                        if (!cVoltages.Contains(oTest.TestkV))
                        {
                            cVoltages.Add(oTest.TestkV);
                        }
                        bool bFound = false;
                        // The scan continues after a match that is not replaced, and stops only at
                        // the first replacement.
                        for (int iLineIndex = 0; iLineIndex < cCatOverallList.Count; iLineIndex++)
                        {
                            CATOverallTest oTestFromList = cCatOverallList[iLineIndex];
                            if (oTestFromList.GroupNumber == oTest.GroupNumber)
                            {
                                if (oTestFromList.TestkV == oTest.TestkV)
                                {   //dupe lines will exist since CI can be defined in the overall and tipup test report lines
                                    //only copy the data if there is a different between the versions.
                                    //if the tipup is available, that is the one to be kept. 
                                    bFound = true;
                                    // The incoming line wins when it has a nonzero TipUp or mA
                                    // that the stored line lacks. Example: a 10 kV overall line
                                    // with TipUp 0, followed by a tip-up line for the same group
                                    // at 10 kV with a nonzero TipUp, leaves the tip-up line
                                    // stored.
                                    if ((0 != oTest.TipUp && 0 == oTestFromList.TipUp) ||
                                        (0 != oTest.mA && 0 == oTestFromList.mA))  //PF
                                    {
                                        cCatOverallList[iLineIndex] = oTest;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!bFound)
                        {
                            cCatOverallList.Add(oTest);
                            iGrp[oTest.GroupNumber]++;
                        }
                    }
                }
            }

            // Tip-up lines go through the same filter and merge after all overall lines, so they
            // can replace overall lines, while an overall line never replaces a tip-up line.
            foreach (OldTipupTest oldTest in this.TipUpTest)
            {
                CATOverallTest oTest = oldTest.ConvertObject();

                if (oTest.Circuit != ECircuitDescription.Power_Fusion_AC_Isolator || oTest.TestkV == double.MinValue)
                {
                    if (!cVoltages.Contains(oTest.TestkV))
                    {
                        cVoltages.Add(oTest.TestkV);
                    }
                    bool bFound = false;
                    for (int iLineIndex = 0; iLineIndex < cCatOverallList.Count; iLineIndex++)
                    {
                        CATOverallTest oTestFromList = cCatOverallList[iLineIndex];
                        if (oTestFromList.GroupNumber == oTest.GroupNumber)
                        {
                            if (oTestFromList.TestkV == oTest.TestkV)
                            {   //dupe lines will exist since CI can be defined in the overall and tipup test report lines
                                //only copy the data if there is a different between the versions.
                                //if the tipup is available, that is the one to be kept. 
                                bFound = true;
                                if ((0 != oTest.TipUp && 0 == oTestFromList.TipUp) ||
                                        (0 != oTest.mA && 0 == oTestFromList.mA))  //PF
                                {
                                    cCatOverallList[iLineIndex] = oTest;
                                    break;
                                }
                            }
                        }
                    }
                    if (!bFound)
                    {
                        cCatOverallList.Add(oTest);
                        iGrp[oTest.GroupNumber]++;
                    }
                }
            }
            
            // A group with fewer lines than distinct voltages gets cVoltages.Count minus its count
            // placeholders. Example: voltages {10, 2} and group 1 holding only a 10 kV line gives
            // one placeholder at 2; group 4 with no lines gets two, at 10 then 2.
            int iForCount = 6;
            for (int iLine = 0; iLine < iForCount; iLine++)
            {
                if (iGrp[iLine] < cVoltages.Count)
                {
                    for (int i = iGrp[iLine]; i < cVoltages.Count; i++)
                    {
                        CATOverallTest oTest = new CATOverallTest();
                        oTest.GroupNumber = iLine;
                        // Each call rescans the list, which already includes the placeholders just
                        // added, so successive placeholders in a group take successive missing
                        // voltages.
                        oTest.TestkV = this.NextMissingVoltageWithinGroup(cVoltages, cCatOverallList, iLine);
                        oTest.ExpertSystemRating = ETestRatings.Unrated;
                        oTest.TesterRating = ETestRatings.Unrated;
                        // Groups 0 to 2 get the CH circuit and groups 3 to 5 the GND circuit.
                        oTest.Circuit = iLine < 3 ? ECircuitDescription.CH : ECircuitDescription.GND;
                        cCatOverallList.Add(oTest);
                    }
                }
            }

            //Renumber line ids if necessary:
            int id = 1;
            // Exchange sort by GroupNumber, then TestkV, ascending: after the inner loop, position
            // outer holds the smallest remaining line, so LineIds 1, 2, 3 follow sorted order. A
            // TestkV of double.MinValue sorts first in its group.
            for(int outer = 0; outer < cCatOverallList.Count; ++outer)
            {
                for (int inner = outer + 1; inner < cCatOverallList.Count; ++inner)
                {
                    if (cCatOverallList[outer].GroupNumber > cCatOverallList[inner].GroupNumber ||
                        (cCatOverallList[outer].GroupNumber == cCatOverallList[inner].GroupNumber && cCatOverallList[outer].TestkV > cCatOverallList[inner].TestkV))
                    {
                        var temp = cCatOverallList[outer];
                        cCatOverallList[outer] = cCatOverallList[inner];
                        cCatOverallList[inner] = temp;
                    }
                }
                cCatOverallList[outer].LineId = id.ToString();
                ++id;
            }

            oNew.OverallTest = cCatOverallList;
        }

        /// <summary>
        /// Returns the first voltage of cVoltages, in list order, that no line of group iGroup has,
        /// comparing doubles exactly; returns 0 when the group already has them all.
        /// </summary>
        private double NextMissingVoltageWithinGroup(System.Collections.Generic.List<double> cVoltages, System.Collections.Generic.List<CATOverallTest> cOverallTestList, int iGroup)
        {
            double dblRet = 0d;

            foreach (double dblVoltage in cVoltages)
            {
                bool bFound = false;
                foreach (CATOverallTest oTest in cOverallTestList)
                {
                    if (oTest.GroupNumber == iGroup)
                    {
                        if (oTest.TestkV == dblVoltage)
                        {
                            bFound = true;
                            break;
                        }
                    }
                }
                if (!bFound)
                {
                    dblRet = dblVoltage;
                    break;
                }
            }
            return dblRet;
        }
    }
}
