using System.Drawing;

namespace Obsaro.DtaQuickHelpViewer
{
    /// <summary>
    /// One quick help slide: a picture and its text (HTML).
    /// </summary>
    public class HelpInfo
    {
        /// <summary>
        /// The slide's picture; null keeps the previous slide's picture on screen.
        /// </summary>
        public Image Picture { get; set; }

        /// <summary>
        /// The slide's text in HTML; null empties the text pane.
        /// </summary>
        public string HelpText { get; set; }
    }
}
