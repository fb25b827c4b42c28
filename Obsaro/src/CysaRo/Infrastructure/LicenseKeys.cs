/*
 * Holds the Syncfusion licence key as a const, so its value is compiled into each caller.
 */
namespace CysaRo.Infrastructure
{
    public static class LicenseKeys
    {
        #region Keys

        public const string SYNCFUSION_LICENSE_KEY = "<SYNCFUSION_LICENSE_KEY>";

        #endregion
    }
}
