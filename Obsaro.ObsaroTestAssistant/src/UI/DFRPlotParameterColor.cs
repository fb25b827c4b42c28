/*
 * Maps each DFR parameter model to a fixed plot color, using a private static list of model/color
 * pairs that is built when the class is first used. GetColor scans that list in order and returns
 * the color of the first pair whose model matches; any model the list lacks gets black. Nothing in
 * this code changes the list after it is built, so repeated lookups for the same model return the
 * same color.
 */
#region Using directives

using System.Collections.Generic;
using System.Drawing;

using Obsaro.ObsaroTestAssistant.UI;

#endregion

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Class to handle the DFR chart's PF/Capacitance/Tandelta data plot colors
    /// </summary>
    public static class DFRPlotParameterColor
    {
        /// <summary>
        /// Stores a mapping between PF Channels and colors for rendering
        /// </summary>
        private class ParameterColorMapping
        {
            /// <summary>
            /// Holds one model/color pair and nothing else; the constructor sets both fields
            /// through the properties.
            /// </summary>
            EDfrParameterModel m_eDfrParameterModel;
            Color m_oColor;
            public EDfrParameterModel DfrParameterModel { get => m_eDfrParameterModel; set => m_eDfrParameterModel = value; }
            public Color PlotColor { get => m_oColor; set => m_oColor = value; }
            public ParameterColorMapping(EDfrParameterModel eDfrParameterModel, Color oColor)
            {
                DfrParameterModel = eDfrParameterModel;
                PlotColor = oColor;
            }
        }
        
        /// <summary>
        /// The order matters only to GetColor's first-match scan: if a model were listed twice, the
        /// earlier color would win and the later one would never be returned.
        /// </summary>
        static List<ParameterColorMapping> m_oColorMappings = new List<ParameterColorMapping>()
        {
            
            new ParameterColorMapping(EDfrParameterModel.PowerFactor, Color.Blue),
            new ParameterColorMapping(EDfrParameterModel.RealCapacitance, Color.Teal),
            new ParameterColorMapping(EDfrParameterModel.RealPermitivity, Color.Purple),
            new ParameterColorMapping(EDfrParameterModel.ImaginaryPermitivity, Color.Sienna),
            new ParameterColorMapping(EDfrParameterModel.Resistivity, Color.Goldenrod),
            new ParameterColorMapping(EDfrParameterModel.Conductivity, Color.DarkKhaki),
            new ParameterColorMapping(EDfrParameterModel.Magnitude, Color.DarkGoldenrod),
            new ParameterColorMapping(EDfrParameterModel.Angle, Color.DarkTurquoise),
            new ParameterColorMapping(EDfrParameterModel.ImpedanceReal, Color.Gold),
            new ParameterColorMapping(EDfrParameterModel.ImpedanceImaginary, Color.DarkSeaGreen),
            new ParameterColorMapping(EDfrParameterModel.SeriesCapacitance, Color.IndianRed),
            new ParameterColorMapping(EDfrParameterModel.SeriesResistance, Color.Green),
            new ParameterColorMapping(EDfrParameterModel.ParallelCapacitance, Color.Brown),
            new ParameterColorMapping(EDfrParameterModel.ParallelResistance, Color.Orange),
            new ParameterColorMapping(EDfrParameterModel.ImaginaryCapacitance, Color.DarkOrchid),
            new ParameterColorMapping(EDfrParameterModel.TanDelta, Color.Crimson),
            new ParameterColorMapping(EDfrParameterModel.Capacitance, Color.Firebrick),
            new ParameterColorMapping(EDfrParameterModel.Modeled, Color.Magenta)
        };

        /// <summary>
        /// Looks up the stored plot color for the given parameter model
        /// </summary>
        /// <param name="eDfrParameterModel"></param>
        /// <returns>Color, or black when no mapping exists</returns>
        public static Color GetColor(EDfrParameterModel eDfrParameterModel)
        {
            // Linear scan in list order. For example, TanDelta stops at the Crimson entry, while a
            // model with no entry runs the loop to its end and falls through to Color.Black.
            foreach (ParameterColorMapping oCM in m_oColorMappings)
                if (oCM.DfrParameterModel == eDfrParameterModel)
                    return oCM.PlotColor;    
            return Color.Black;
        }
    }
}
