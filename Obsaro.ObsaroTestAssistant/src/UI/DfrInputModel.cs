/*
 * Holds one DFR input entry: its parameter, numeric value, format string, scale factor, a Derived
 * flag and its grid cell style.
 */
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class DfrInputModel
    {
        public EDfrInputModel Parameter { get; set; }
        public double Value { get; set; }
        public string Format { get; set; }
        public double ScaleFactor { get; set; }
        public bool Derived { get; set; }
        public EGridBaseStyle GridStyle { get; set; }
    }
}
