using System;
using System.Collections.Generic;
using Obsaro.IO;
using Obsaro.Plotting.Model;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant;
using LocalizedStrings = Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Extension of the TapChangerByParameterPlotControl to plot winding resistance test data
    /// </summary>
    public class WindingResistancePlotControl : TapChangerByParameterPlotControl
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public WindingResistancePlotControl()
        {
            Title = LocalizedStrings.SR.PlotWR_Title;
      }


        #endregion

        #region Private Methods

        /// <summary>
        /// Fetches and organizes the winding resistance test data objects that are to be plotted
        /// </summary>
        /// <param name="oModel">Object representing a test object.</param>
        /// <param name="oSession">Object to store the session details</param>
        /// <returns></returns>
        protected override TapChangerByParameterPlotControl.PlotData GetPlotDataModel(DataModel oModel, DtaSession oSession)
        {
            PlotData oPlotData = new PlotData();

            // Set up a plot for each winding
           foreach (EWinding winding in Enum.GetValues(typeof(EWinding)))
            {
                if (winding == EWinding.Undefined)
                    continue;

                List<M7WindingResistanceTest> testDataList = oModel.GetM7WindingResistanceTestList(oSession, winding);

                if (testDataList == null || testDataList.Count == 0)
                    continue;

                // this is an unconnected 'H SIDE' test on an M4000 Transformer or GSU so skip it
                if(oModel.ApparatusType == EApparatus.M4000 && winding == EWinding.High && RMLabels.GroupsPerTerminalConfiguration(oModel) != RMLabels.iTwelveTerminalCount)
                {
                    continue;
                }

                // The Y label is also the key for the plot data, so it must be the same string for
                // adding items and for fetching the collection.
                string yLabel = CreateYAxisLabel(oModel, winding);

                HashSet<int> nLtcPositions = new HashSet<int>();
                Guid tcId = Guid.Empty;
                // Collect the test data per tap changer position
                for (int i = 0; i < testDataList.Count; i++)
                {
                    M7WindingResistanceTest testData = testDataList[i];

                    int nPos = -1;
                    TapChangerRefFields refTC = testData.TapChangers.GetFirstLtc(); 
                    if (refTC != null)
                    {
                        nPos = refTC.Position;
                        // tcId keeps the id from the last test that has an LTC, not only the
                        // plotted ones, and that id picks the nameplate and is stored on the
                        // collection.
                        tcId = refTC.TCId;
                    }

                    // Only the first included test per position is plotted; later tests at a
                    // position already in nLtcPositions are dropped, so list order decides which
                    // one wins.
                    if (!testData.IncludeInPlot || nPos == -1 || nLtcPositions.Contains(nPos))
                        continue;

                    M7WindingResistanceFields fields = testData.WindingResistanceFields;
                    // double.MinValue marks a missing corrected resistance; it becomes 0 so the
                    // point sits on the axis instead of stretching the scale.
                    double[] vals = new double[]
                    {
                        fields.CorrectedResistance1 == double.MinValue ? 0 : fields.CorrectedResistance1,
                        fields.CorrectedResistance2 == double.MinValue ? 0 : fields.CorrectedResistance2,
                        fields.CorrectedResistance3 == double.MinValue ? 0 : fields.CorrectedResistance3
                    };

                    PlotItem oPlotItem = new PlotItem(true);
                    oPlotItem.LTCPosition = nPos;
                    oPlotItem.Include = testData.IncludeInPlot;
                    oPlotItem.ParamValues = vals;

                    oPlotData.AddPlotDataItem(yLabel, oPlotItem);


                    nLtcPositions.Add(nPos);
                }

                // Collect any empty tap changer positions. If none of the tests were included in the plot 
                //  we just skip over the winding altogether and not create the test.
                if (nLtcPositions.Count == 0)
                    continue;

                TapChangerNameplate oTapChangerNameplate = oModel.FindTapChanger(tcId);

                // With no nameplate found for the recorded tap changer id, 33 positions are
                // assumed; otherwise the count is StepsDown + StepsUp + NeutralPositions, e.g. 16
                // + 16 + 1 = 33, covering positions 0 to 32.
                int nPositions = oTapChangerNameplate == null ? 33 : oTapChangerNameplate.StepsDown + oTapChangerNameplate.StepsUp + oTapChangerNameplate.NeutralPositions;
                // Every position from 0 up to nPositions - 1 with no plotted test gets a
                // zero-valued placeholder, so the chart has a point at each position; measured
                // positions at or above nPositions stay as they are.
                for (int nPos = 0; nPos < nPositions; nPos++)
                    {
                    if (nLtcPositions.Contains(nPos))
                        continue;

                    double[] vals = new double[] { 0, 0, 0 };
                    // Placeholders are built with PlotItem(false), unlike measured items, while
                    // Include is still set to true.
                    PlotItem oPlotItem = new PlotItem(false);
                    oPlotItem.LTCPosition = nPos;
                    oPlotItem.Include = true;
                    oPlotItem.ParamValues = vals;

                    oPlotData.AddPlotDataItem(yLabel, oPlotItem);

                    nLtcPositions.Add(nPos);
                }

                // The collection is looked up by yLabel after items have been added, so it exists
                // here; two windings giving the same label would share one collection.
                PlotItemCollection oPlotItemCollection = oPlotData.GetPlotItemCollection(yLabel);
                oPlotItemCollection.YAxisLabel = yLabel;
                oPlotItemCollection.XAxisLabel = CreateXAxisLabel(oModel, oSession, winding);
                oPlotItemCollection.TCId = tcId;
            }

            return oPlotData;
        }

        /// <summary>
        /// Creates the label to be used for a windings resistance measurement set
        /// </summary>
        /// <param name="oModel">Object representing a test object.</param>
        /// <param name="oSession">Object to store the session details</param>
        /// <param name="eWinding">Enumerator value of the data stored in bit-wise format to represent a winding</param>
        /// <returns></returns>
        private string[] CreateXAxisLabel(DataModel oModel, DtaSession oSession, EWinding eWinding)
        {
            // Each of the three labels pairs two connections, e.g. "H1-H2"; if either side of a
            // pair is empty, the numbered setup text for that pair is used.
            string[] values = new string[3];

            WRTConnections connections = oModel.GetM7WindingResistanceConnections(oSession, eWinding);

            string conn = string.Empty;

            if (connections.Connection1.Length != 0 && connections.Connection2.Length != 0)
                conn = connections.Connection1 + "-" + connections.Connection2;
            else
                conn = LocalizedStrings.SR.TestExCur_ConnSetup(1);

            values[0] = conn;

            if (connections.Connection3.Length != 0 && connections.Connection4.Length != 0)
                conn = connections.Connection3 + "-" + connections.Connection4;
            else
                conn = LocalizedStrings.SR.TestExCur_ConnSetup(2);

            values[1] = conn;

            if (connections.Connection5.Length != 0 && connections.Connection6.Length != 0)
                conn = connections.Connection5 + "-" + connections.Connection6;
            else
                conn = LocalizedStrings.SR.TestExCur_ConnSetup(3);

            values[2] = conn;

            return values;
        }

        /// <summary>
        /// Creates the label to be used for a windings resistance measurement set
        /// </summary>
        /// <param name="oModel">Object representing a test object.</param>
        /// <param name="eWinding">Enumerator value of the data stored in bit-wise format to represent a winding</param>
        /// <returns></returns>
        private string CreateYAxisLabel(DataModel oModel, EWinding eWinding)
        {
            // Create a label for the plot, e.g. "High Voltage Winding\nRT Corrected Resistance (?)"
            int testIndex = (int)eWinding - 1;
            string[] labelsWind = null;
            switch (oModel.ApparatusType)
            {
                case EApparatus.M5100:
                case EApparatus.M5200:
                    labelsWind = new string[] { LocalizedStrings.SR.TestM7WindingResistance_LinkHVWinding, LocalizedStrings.SR.TestM7WindingResistance_LinkLVWinding };
                    break;
                case EApparatus.M4100:
                case EApparatus.M4100D:
                    labelsWind = new string[] { LocalizedStrings.SR.TestM7WindingResistance_LinkHVWinding, LocalizedStrings.SR.TestM7WindingResistance_LinkLVWinding, LocalizedStrings.SR.TestM7WindingResistance_LinkTVWinding };
                    break;
                case EApparatus.M6000:
                    // M6000 and M6100 have no winding names, so their charts use only the
                    // corrected-resistance title.
                    labelsWind = new string[0];
                    break;
                case EApparatus.M6100:
                    labelsWind = new string[0];
                    break;
                case EApparatus.M4000:
                    labelsWind = new string[] { LocalizedStrings.SR.TestM7WindingResistance_LinkFirstTerminals, LocalizedStrings.SR.TestM7WindingResistance_LinkSecondTerminals };
                    break;
                case EApparatus.M4200:
                    labelsWind = new string[] { LocalizedStrings.SR.TestM7WindingResistance_LinkHVWinding, LocalizedStrings.SR.TestM7WindingResistance_LinkLVWinding };
                    break;

            }

            // Newlines in the localized title become spaces so that the only line break is the one
            // between the winding name and the title.
            string name = LocalizedStrings.SR.TestM7WindingResistance_RTCF.Replace('\n', ' ');

            // Apparatus types without a case leave labelsWind null, and an index past the array
            // end or an empty entry falls back to the bare name.
            if (labelsWind != null && testIndex != -1 && testIndex < labelsWind.Length && labelsWind[testIndex].Length > 0)
            {
                return string.Format("{0}\n{1}", labelsWind[testIndex], name);
            }
            else
            {
                return name;
            }
        }

        protected override void ConfigureYAxis(PlotModel oPlotModel, PlotData oPlotData)
        {
            // The base sets the axes up first; the title alignment and rotation are then
            // overridden for every region that exists for a data key.
            base.ConfigureYAxis(oPlotModel, oPlotData);

            foreach (string key in oPlotData.Keys)
            {
                PlotItemCollection oPlotDataCollection = oPlotData.GetPlotItemCollection(key);

                PlotRegionBase oRegion = GetPlotRegionInstance(oPlotModel, key);

                if (oRegion != null)
                {
                    oRegion.YAxis.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Center;
                    oRegion.YAxis.Title.TextRotation = Solvonex.Types.PlotAutoRotation.Horizontal;
                }
            }
        }
        #endregion
    }
}
