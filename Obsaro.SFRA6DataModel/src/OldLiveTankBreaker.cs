/*
 * Holds a live-tank breaker record read by XmlSerializer from the old element names and turns it
 * into a LiveTankBreaker. ConvertObject() fills the new breaker section by section, either through
 * each old section's own ConvertObject or through the ConvertList helper. It then rebuilds the
 * current transformer grid by line id. ConvertOverallTest is a separate public call that
 * ConvertObject() does not make. Its caller passes the target breaker and a layout number, and it
 * places old overall rows into that layout's slots and collects miscellaneous rows. Every backing
 * field starts as an empty object or list, so a section missing from the XML still converts.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;



namespace Obsaro.SFRA6DataModel
{
    #region CLiveTank

    /// <summary>
    /// Each property maps one old XML element onto a backing field that ConvertObject and
    /// ConvertOverallTest read directly.
    /// </summary>
    public class OldLiveTankBreaker : Convertible<LiveTankBreaker>
    {
        /// <summary>
        /// Builds a fresh LiveTankBreaker and assigns each section in turn. Each step writes a
        /// different member of oNew, so sections do not depend on one another, except for the
        /// exciting step and the CT step noted below.
        /// </summary>
        public override LiveTankBreaker ConvertObject()
        {
            LiveTankBreaker oNew = new LiveTankBreaker();

            #region Admin&Test Conditions
            oNew.AdminData = AdminData.ConvertObject();
            oNew.TestConditions = TestConditions.ConvertObject();
            #endregion

            #region Capacitor
            oNew.CapacitorList = ConvertList<OldCapacitor, Capacitor>(m_cCapacitorList);
            #endregion Capacitor

            #region Diagnostics

            oNew.ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            #endregion Diagnostics

            #region Insulating Fluid

            oNew.InsulatingFluidTests = ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(m_cInsulatingFluidTest);
            #endregion Insulating Fluid

            #region Exciting
            // The connections object is replaced wholesale here, so RatedVolts must be set after
            // this line; setting it earlier would be lost.
            oNew.ExcitingConnections = ExecConns.ConvertObject();
            // Takes the rated volts from the old nameplate, not from the old connections, and
            // converts the stored value to a double with obsaro_data.ConvertToDouble.
            oNew.ExcitingConnections.RatedVolts = obsaro_data.ConvertToDouble(m_oExcNp.RatedVolts);
            oNew.ExcitingTests = ConvertList<OldExc35Test, ExcitingTest>(m_cExcTest);
            #endregion Exciting

            #region Dobble Ratio
            oNew.DRCapWindings = m_oDRCapWinding.ConvertObject();
            oNew.DRConnections = m_oDRConn.ConvertObject();
            oNew.ObsaroRatioTest = ConvertList<OldDR35Test, ObsaroRatioTest>(m_cDRTest);
            #endregion Dobble Ratio

            #region TR
            oNew.TurnsRatioNameplate = m_oTRNp.ConvertObject();
            oNew.TurnsRatioConnections = m_oTRConn.ConvertObject();
            oNew.TurnsRatioTests = ConvertList<OldTR35Test, TurnsRatioTest>(m_cTRTest);
            #endregion TR

            #region CT
            ConvertCurrentTransformerTestList(oNew);
            #endregion CT
            return oNew;
        }

        /// <summary>
        /// Ignores the folder argument and returns an empty LiveTankBreaker, reading none of the
        /// old data.
        /// </summary>
        public override LiveTankBreaker ConvertObject(string sExeFolder)
        {
            return new LiveTankBreaker();
        }

        private void ConvertCurrentTransformerTestList(LiveTankBreaker oNew)
        {
            oNew.BuildCurrentTransformerList();

            foreach (OldCT23Test oneTest in CTTest)
            {
                try
                {
                    int line = Convert.ToInt32(oneTest.LineId);
                    int index = 0;

                    // The check compares the line number, not the adjusted index, with Count, so
                    // the +2 shift for lines like 2 or 6 can still land past the end and fall to
                    // the catch.
                    if (line <= oNew.CTTest.Count)
                    {
                        LiveTankCTTest convertedTest = oneTest.ConvertObject();
                        index = line - 1;

                        if (line % 2 == 0)
                        {
                            if (line % 4 == 0)
                            {
                                index -= 2;
                            }
                            else
                            {
                                index += 2;
                            }
                        }
                        oNew.CTTest[index] = convertedTest;
                    }
                }
                catch (Exception)
                {

                }
            }

            int counter = 1;
            foreach (LiveTankCTTest ct in oNew.CTTest)
            {
                ct.LineId = counter.ToString();
                counter++;
            }
        }

        /// <summary>
        /// BuildOverallTest(iLayoutNumber) presizes BreakerOverallTests with the layout's rows, and
        /// each converted row overwrites one of them. Rows that are skipped or fail to place keep
        /// the built row. Miscellaneous rows bypass the grid and go to MiscOverallTestRows.
        /// </summary>
        public void ConvertOverallTest(LiveTankBreaker oNew, int iLayoutNumber)
        {
            List<OldLiveTankOverall> oldOverallTestList = new List<OldLiveTankOverall>();
            List<OldLiveTankOverall> oldMiscellaneousTestList = new List<OldLiveTankOverall>();

            oNew.BuildOverallTest(iLayoutNumber);

            foreach (OldLiveTankOverall oldTest in m_cOverallTest)
            {
                string eng = oldTest.Eng;
                // The match is exact and case-sensitive, so "misc" or "Misc " is treated as an
                // ordinary overall row.
                if (eng == "Misc" || eng == "Misc.")
                {
                    oldMiscellaneousTestList.Add(oldTest);
                }
                else
                {
                    oldOverallTestList.Add(oldTest);
                }
            }
            
            int rowsPerPhase = oNew.GetLabelRowCountPerPhase(iLayoutNumber);
            // Each phase block in the old data holds three more rows than the new layout has label
            // rows per phase.
            int perPhaseRowCount = rowsPerPhase + 3;

            int newTestId = 0;
            EPhaseDesignations[] phaseDesignationArray = new EPhaseDesignations[] { EPhaseDesignations.PhaseA, EPhaseDesignations.PhaseB, EPhaseDesignations.PhaseC };
            int currentPhaseIndex = 0;
            int currentPhaseItemIndex = 0;

            foreach (OldLiveTankOverall oldTest in oldOverallTestList)
            {
                // Rows marked "*" are dropped. Once as many rows have been placed as the grid
                // holds, every remaining old row is ignored.
                if ((oldTest.Eng == "*") || (newTestId >= oNew.BreakerOverallTests.Count))
                {
                    continue;
                }

                LiveTankOverallTest newTest = oldTest.ConvertObject();
                int oldLineId = 0;
                // A numeric LineId places the row by its position in the old phase blocks. Any
                // other LineId falls back to sequential placement at the running counter.
                if (int.TryParse(oldTest.LineId, out oldLineId))
                {
                    // This gives the phase block, and rowInBlock gives the row within that block.
                    // For example, with 4 rows per phase (block 7), old line 9 gives slot 1 and
                    // row 1. That becomes new index 5 with phase B.
                    int lineIdSlot = (oldLineId - 1) / perPhaseRowCount;
                    int rowInBlock = (oldLineId - 1) % perPhaseRowCount;

                    // A rowInBlock of rowsPerPhase or more is one of the three extra old rows of the
                    // block and has no place in the new layout, so it is skipped below. A slot
                    // above 2 would fall outside the three-entry phase array.
                    int newLineId = lineIdSlot * rowsPerPhase + rowInBlock;

                    if (rowInBlock >= rowsPerPhase || newLineId >= oNew.BreakerOverallTests.Count)
                    {
                        continue;
                    }

                    // The slot's LineId from BuildOverallTest is carried over, so the numbering of
                    // the new grid is kept and not the old line number.
                    LiveTankOverallTest replacedTest = oNew.BreakerOverallTests[newLineId];
                    newTest.Phase = phaseDesignationArray[lineIdSlot];

                    newTest.LineId = replacedTest.LineId;
                    oNew.BreakerOverallTests[newLineId] = newTest;
                }
                else
                {
                    //This is in case newTest.Phase is not defined previously.
                    if (newTest.Phase == EPhaseDesignations.Undefined)
                    {
                        // Advances to the next phase after a full block of rows. With 4 rows per
                        // phase, the first four rows get PhaseA and the fifth resets the counter
                        // and gets PhaseB. The counter also counts rows placed by numeric LineId.
                        if(currentPhaseItemIndex == oNew.GetLabelRowCountPerPhase(iLayoutNumber))
                        {
                            currentPhaseItemIndex = 0;
                            currentPhaseIndex++;
                        }
                        newTest.Phase = phaseDesignationArray[currentPhaseIndex];
                    }

                    // The row goes to the next running position, and its LineId is that position
                    // plus one.
                    newTest.LineId = (newTestId + 1).ToString();
                    oNew.BreakerOverallTests[newTestId] = newTest;
                }

                // Both counters advance only for rows that reached the grid; rows skipped by
                // continue leave them unchanged.
                newTestId++;
                currentPhaseItemIndex++;
            }
            // Miscellaneous rows are converted in their original order, whatever the layout
            // number.
            oNew.MiscOverallTestRows = ConvertList<OldLiveTankOverall, LiveTankOverallTest>(oldMiscellaneousTestList);
        }

        #region Properties
        /// <summary>
        /// A missing element leaves the initialized default in place, because XmlSerializer only
        /// assigns properties for elements it finds.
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

        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get
            {
                return m_cDiagnosticTest;
            }
            set
            {
                m_cDiagnosticTest = value;
            }
        }

        [XmlElement("insul_fluid_test")]
        public List<OldInsulatingFluidTest> InsulatingFluidTest
        {
            get
            {
                return m_cInsulatingFluidTest;
            }
            set
            {
                m_cInsulatingFluidTest = value;
            }
        }

        /// <summary>
        /// Unlike the XmlElement lists, which read repeated sibling elements, this list reads a
        /// "capacitors" wrapper element holding "capacitor" items.
        /// </summary>
        [XmlArray("capacitors")]
        [XmlArrayItem("capacitor")]
        public List<OldCapacitor> CapacitorList
        {
            get
            {
                return m_cCapacitorList;
            }
            set
            {
                m_cCapacitorList = value;
            }
        }

        /// <summary>
        /// Only ConvertOverallTest reads these rows, splitting them into layout rows and
        /// miscellaneous rows.
        /// </summary>
        [XmlElement("ov_23_test")]
        public List<OldLiveTankOverall> OverallTest
        {
            get
            {
                return m_cOverallTest;
            }
            set
            {
                m_cOverallTest = value;
            }
        }

        [XmlElement("mi_23_test")]
        public OldMI23Test MI23Test
        {
            get
            {
                return m_oMI23Test;
            }
            set
            {
                m_oMI23Test = value;
            }
        }

        /// <summary>
        /// Read by ConvertCurrentTransformerTestList, where each item's LineId selects its slot.
        /// </summary>
        [XmlElement("ct_23_test")]
        public List<OldCT23Test> CTTest
        {
            get
            {
                return m_cCTTest;
            }
            set
            {
                m_cCTTest = value;
            }
        }

        /// <summary>
        /// Of this nameplate, only RatedVolts is used by ConvertObject.
        /// </summary>
        [XmlElement("exc_35_np")]
        public OldExc35Np ExecNp
        {
            get
            {
                return m_oExcNp;
            }
            set
            {
                m_oExcNp = value;
            }
        }

        [XmlElement("exc_conns")]
        public OldExcConns ExecConns
        {
            get
            {
                return m_oExcConn;
            }
            set
            {
                m_oExcConn = value;
            }
        }

        [XmlElement("exc_35_test")]
        public List<OldExc35Test> ExecTest
        {
            get
            {
                return m_cExcTest;
            }
            set
            {
                m_cExcTest = value;
            }
        }

        [XmlElement("dr_35_conns")]
        public OldDR35Conns DRConns
        {
            get
            {
                return m_oDRConn;
            }
            set
            {
                m_oDRConn = value;
            }
        }

        [XmlElement("dr_35_cap_wdg")]
        public OldDRCapWinding DRCapWinding
        {
            get
            {
                return m_oDRCapWinding;
            }
            set
            {
                m_oDRCapWinding = value;
            }
        }

        [XmlElement("dr_35_test")]
        public List<OldDR35Test> DRTest
        {
            get
            {
                return m_cDRTest;
            }
            set
            {
                m_cDRTest = value;
            }
        }

        [XmlElement("tr_35_np")]
        public OldTR35Np TRNp
        {
            get
            {
                return m_oTRNp;
            }
            set
            {
                m_oTRNp = value;
            }
        }

        [XmlElement("tr_35_conns")]
        public OldTRConns TRConns
        {
            get
            {
                return m_oTRConn;
            }
            set
            {
                m_oTRConn = value;
            }
        }

        [XmlElement("tr_35_test")]
        public List<OldTR35Test> TRTest
        {
            get
            {
                return m_cTRTest;
            }
            set
            {
                m_cTRTest = value;
            }
        }
        #endregion Properties

        #region Fields
        /// <summary>
        /// Every field starts non-null, so ConvertObject can call ConvertObject or ConvertList on
        /// sections the XML did not contain.
        /// </summary>
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
        private List<OldCapacitor> m_cCapacitorList = new List<OldCapacitor>();
        private List<OldLiveTankOverall> m_cOverallTest = new List<OldLiveTankOverall>();
        private OldMI23Test m_oMI23Test = new OldMI23Test();
        private List<OldCT23Test> m_cCTTest = new List<OldCT23Test>();
        private OldExc35Np m_oExcNp = new OldExc35Np();
        private OldExcConns m_oExcConn = new OldExcConns();
        private List<OldExc35Test> m_cExcTest = new List<OldExc35Test>();
        private OldDRCapWinding m_oDRCapWinding = new OldDRCapWinding();
        private OldDR35Conns m_oDRConn = new OldDR35Conns();
        private List<OldDR35Test> m_cDRTest = new List<OldDR35Test>();
        private OldTR35Np m_oTRNp = new OldTR35Np();
        private OldTRConns m_oTRConn = new OldTRConns();
        private List<OldTR35Test> m_cTRTest = new List<OldTR35Test>();
        #endregion Fields
    }

    #endregion CLiveTank
}
