/*
 * Opens the help file at HelpFilePath, either at a topic ID or at its default page. It returns
 * false when the file does not exist or the help call throws. HelpFilePath must be set first,
 * since File.Exists is false for null.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Obsaro.Util
{
    public static class ContextSensitiveHelper
    {
        public static string HelpFilePath { get; set; }

        public static bool ShowHelp(Control oParent, string sHelpID)
        {
            try
            {
                if (!File.Exists(HelpFilePath))
                    return false;

                // A single hidden Form is created on first use and reused as the help owner for
                // later calls.
                if (m_oSurrogateForm == null)
                    m_oSurrogateForm = new Form();
                Control parent = m_oSurrogateForm;

                if (String.IsNullOrEmpty(sHelpID))
                {
                    Help.ShowHelp(parent, HelpFilePath);
                }
                else
                {
                    Help.ShowHelp(parent, HelpFilePath, HelpNavigator.TopicId, sHelpID);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        
        private static Form m_oSurrogateForm;
    }
}
