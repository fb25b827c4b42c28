/*
 * Describes a plot to render: an abstract base with no members, and the SfraPlotDescriptor
 * subclass, which carries the plot type, header, label and flags that choose composite or
 * individual rendering.
 */
using System;

namespace Obsaro.SFRA6DataModel
{
    public abstract class PlotDescriptor
    {
        protected PlotDescriptor()
        {
        }
    }

    public class SfraPlotDescriptor : PlotDescriptor
    {
        public SfraPlotDescriptor()
        {
        }

        public ESfraPlotType SfraPlotType { get; set; }
        public String Header { get; set; }
        public String Label { get; set; }
        public bool RenderCompositePlot { get; set; }
        public bool RenderIndividualPlot { get; set; }
    }
}
