using System.Collections.Generic;
using System.Drawing;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// interface for generating the reports images, typically plots, but could envision other images that are generated (someday ... maybe never ...)
    /// </summary>
    public interface IReportImageFactory
    {
        // get the plot images, results based on DataModel, Session, and single image type
        List<Image> GetPlotImage(DataModel oModel, DtaSession oSession, EReportPlotImage eImage);
    }

    /// <summary>
    /// interface aimed at the ability to generate the SFRA specific plots that may be desired
    /// </summary>
    public interface ISFRAReportImageFactory
    {
        // get the plot images, results based on DataModel, Session, and single image type
        List<Image> GetPlotImage(DataModel oModel, DtaSession oSession, EReportPlotImage eImage, List<SFRATestResult> SelectedResults, ESfraPlotType ePlotType, bool bRenderCompositePlot, bool bRenderSeparatePlots, bool bUseCorrelationCursors, bool bUseLeakageAnalysisCursors);
    }


    /// <summary>
    /// define the types of images that can be generated (started with CAPAS reports as the root for this)
    /// </summary>
    public enum EReportPlotImage
    {
        /// <summary>
        /// Values are implicit from zero, so reordering changes any stored or compared number.
        /// </summary>
        TipUp,
        Iex,
        CapBank,
        WindingResistance,
        VFPF,
        /// <summary>
        /// The SFRA image kinds are the ones the SFRA factory interface takes along with its extra
        /// plot options.
        /// </summary>
        SFRA_ResultPlot,
        SFRA_Comparison,
        SFRADifference,
        SFRAResponse
    }

}
