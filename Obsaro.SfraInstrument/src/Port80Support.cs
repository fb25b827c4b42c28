using System;
using System.IO;
using System.Net;
using log4net;
using Obsaro.SfraInstrument.LocalizedStrings;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// The M5400's commands over its web port (80): each is a CGI script on the instrument
    /// (installed by M5400LanInstrument.InstallCgiScripts) that answers with the command's text.
    /// </summary>
    public class Port80Support
    {
        public const string CGI_CLEAR = "sfra_clear.cgi";
        public const string CGI_SELFTEST = "sfra_selftest.cgi";
        public const string CGI_POINTS = "sfra_points.cgi";
        public const string CGI_RUN = "sfra_run.cgi";
        public const string CGI_RESULT = "sfra_result.cgi";
        public const string CGI_COUNT = "sfra_count.cgi";
        public const string CGI_FINISHED = "sfra_finished.cgi";
        public const string CGI_STATUS = "sfra_status.cgi";
        public const string CGI_CANCEL = "sfra_cancel.cgi";

        private static readonly ILog log = LogManager.GetLogger(typeof(Port80Support));

        private const int TIMEOUT = 20000;

        /// <summary>
        /// The reply of one command, with its argument when given; null when the instrument does
        /// not answer.
        /// </summary>
        public string Get(string sAddress, string sScript, string sArgument = null)
        {
            try
            {
                HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(Url(sAddress, sScript, sArgument));
                oRequest.Timeout = TIMEOUT;
                using (WebResponse oResponse = oRequest.GetResponse())
                using (StreamReader oReader = new StreamReader(oResponse.GetResponseStream()))
                {
                    return oReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception in Get " + sScript + ": Message:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Clears the instrument's results. True when it failed, which ends the test.
        /// </summary>
        public bool ClearInstrument(string sAddress)
        {
            string sReply = Get(sAddress, CGI_CLEAR);
            if (sReply != null && sReply.IndexOf("Cleared", StringComparison.Ordinal) >= 0)
            {
                return false;
            }
            log.Error(SR.CheckRestartIP);
            return true;
        }

        /// <summary>
        /// Runs the self test with the M5400's self-test parameters: 0 with its report in
        /// sResponse, -2 when the instrument does not answer.
        /// </summary>
        public long M5400SelfTest(string sAddress, ref string sResponse)
        {
            sResponse = Get(sAddress, CGI_SELFTEST);
            return sResponse == null ? -2 : 0;
        }

        public bool LoadUserPointsFile(string sAddress, string sPointsFile)
        {
            try
            {
                using (WebClient oClient = new WebClient())
                {
                    oClient.UploadData(Url(sAddress, CGI_POINTS, null), "POST", File.ReadAllBytes(sPointsFile));
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Exception in LoadUserPointsFile: Message:" + ex.Message);
                return false;
            }
        }

        private static Uri Url(string sAddress, string sScript, string sArgument)
        {
            UriBuilder oBuilder = new UriBuilder("http", sAddress, 80, "cgi-bin/" + sScript);
            if (sArgument != null)
            {
                oBuilder.Query = Uri.EscapeDataString(sArgument);
            }
            return oBuilder.Uri;
        }
    }
}
