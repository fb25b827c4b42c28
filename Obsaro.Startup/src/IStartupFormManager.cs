using System.Windows.Forms;

namespace Obsaro.Startup
{
    /// <summary>
    /// Only a Cancel result from ShowMeatball lets the starter call PerformExitCleanup and exit.
    /// </summary>
    public interface IStartupFormManager
    {
        /// <summary>
        /// Function called back when the last form has been closed, to ask the application whether to shut down.
        /// </summary>
        /// <param name="bIsLastFormClosed">True if the last form was closed</param>
        DialogResult ShowMeatball(bool bIsLastFormClosed);

        /// <summary>
        /// Function called back after all forms have been closed, before shutting down the variant.
        /// </summary>
        /// <param name="oLastForm">The last form that was closed</param>
        void PerformExitCleanup(Form oLastForm);
    }
}
