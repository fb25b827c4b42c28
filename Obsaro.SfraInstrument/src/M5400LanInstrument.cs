/*
 * Drives an M5400 on the LAN through small shell scripts served by its web server, not through a
 * command channel. InstallCgiScripts must succeed once beforehand: it logs in over telnet and
 * writes one script per entry of s_aScripts into the CGI folder. After that each instrument
 * operation is a single HTTP request through Port80Support naming a script, sometimes with one
 * argument, and the reply text is parsed here. A sweep is started with RunTest and then polled by
 * ResultsHelper through GetNextAvailableResultNumber, GetResult and CheckFinalStatus.
 */
using System;
using System.Globalization;
using Obsaro.DtaInstrument;
using Obsaro.SFRA.Telnet;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument.LocalizedStrings;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// An M5400 on the LAN, driven through its web port (Port80Support) with the same shell
    /// commands as over USB.
    /// </summary>
    public class M5400LanInstrument : M5400Instrument
    {
        /// <summary>
        /// The web server's script folder; each script is written here under the name in the first
        /// column of s_aScripts.
        /// </summary>
        private const string CGI_FOLDER = "/var/www/cgi-bin";
        /// <summary>
        /// Every script changes into this folder first, so the result, count, finished and status
        /// files are all read relative to it.
        /// </summary>
        private const string WORK_FOLDER = "/home/m5200usr";

        /// <summary>
        /// Each script's shell command; the argument, where one is taken, arrives in QUERY_STRING.
        /// </summary>
        private static readonly string[,] s_aScripts =
        {
            { Port80Support.CGI_CLEAR, "rm -f *.txt ; rm -f *.csv ; rm -f *.dat ; sfra_clear" },
            { Port80Support.CGI_SELFTEST, M5400Instrument.COMMAND_SELFTEST_PARAMS + " ; self_test" },
            { Port80Support.CGI_POINTS, "cat > UserPoints.pts ; echo Loaded" },
            { Port80Support.CGI_RUN, "case \"$QUERY_STRING\" in *[!A-Za-z0-9._-]*) exit ;; esac ; (sfra_ground 1 ; sfra_bin \"$QUERY_STRING\" | sfra_splitter | sincorr > gains.txt) > /dev/null 2>&1 & echo Started" },
            { Port80Support.CGI_RESULT, "case \"$QUERY_STRING\" in ''|*[!0-9]*) exit ;; esac ; cat \"$QUERY_STRING.csv\"" },
            { Port80Support.CGI_COUNT, "tail -1 count.txt" },
            { Port80Support.CGI_FINISHED, "cat finished.txt 2>&1" },
            { Port80Support.CGI_STATUS, "if tail -1 error.txt | grep -q '^[1-9]' ; then cat status.txt ; fi" },
            { Port80Support.CGI_CANCEL, "killall sfra_bin" },
        };

        /// <summary>
        /// One web client per instance; every override calls it with InstrumentAddress.
        /// </summary>
        private readonly Port80Support m_oWeb = new Port80Support();

        /// <summary>
        /// Only the address is stored; the instrument is not contacted until CanConnect or a test
        /// call.
        /// </summary>
        public M5400LanInstrument(string sInstrumentAddress)
        {
            InstrumentAddress = sInstrumentAddress;
            ConnectionType = EConnectionType.Port80Lan;
        }

        /// <summary>
        /// Writes the command scripts into the instrument's web server over a telnet session.
        /// </summary>
        public bool InstallCgiScripts()
        {
            // A null terminal from Login means the telnet login failed, and nothing is written.
            LegacyLanSupport oShell = new LegacyLanSupport(this);
            Terminal oTn = oShell.Login();
            if (oTn == null)
            {
                return false;
            }
            try
            {
                for (int i = 0; i < s_aScripts.GetLength(0); i++)
                {
                    string sPath = CGI_FOLDER + "/" + s_aScripts[i, 0];
                    // The heredoc delimiter is quoted, so the shell writes $QUERY_STRING into the
                    // file literally instead of expanding it while installing.
                    oTn.SendResponse("cat > " + sPath + " << 'SFRA_EOF'", true);
                    oTn.SendResponse("#!/bin/sh", true);
                    // Every script prints a plain-text content-type header and an empty line
                    // before its output, which the web server needs ahead of the body.
                    oTn.SendResponse("echo 'Content-type: text/plain' ; echo", true);
                    oTn.SendResponse("cd " + WORK_FOLDER, true);
                    oTn.SendResponse(s_aScripts[i, 1], true);
                    oTn.SendResponse("SFRA_EOF", true);
                    // Mode 755 makes the script executable for the web server.
                    oTn.SendResponse("chmod 755 " + sPath, true);
                }
                // The screen is cleared just before the final echo so that output from the earlier
                // commands cannot satisfy the wait.
                oTn.VirtualScreen.CleanScreen();
                oTn.SendResponse("echo Installed", true);
                // Success means the shell answered the final echo within the terminal's timeout.
                return oTn.WaitForString("Installed") != null;
            }
            catch (TerminalException)
            {
                return false;
            }
            finally
            {
                // The session is closed on every path, including a TerminalException.
                oTn.Close();
            }
        }

        public override bool CanConnect()
        {
            // Reachability is tested by fetching the count script; any reply, even an empty one,
            // counts as connected.
            return m_oWeb.Get(InstrumentAddress, Port80Support.CGI_COUNT) != null;
        }

        public override bool VerifyInstrumentStillConnected()
        {
            return IsSimulated || CanConnect();
        }

        public override void ResetChannel()
        {
        }

        public override bool Clear()
        {
            return !m_oWeb.ClearInstrument(InstrumentAddress);
        }

        public override bool RunTest(string sPointsFileName, TestCompleteHandler testCompleteHandler = null)
        {
            // The points file name goes to the run script as its argument, and that script exits
            // without starting when the name holds anything but letters, digits, dot, underscore
            // or hyphen; true here only means some reply came back.
            return m_oWeb.Get(InstrumentAddress, Port80Support.CGI_RUN, sPointsFileName) != null;
        }

        public override int GetNextAvailableResultNumber()
        {
            int iCount;
            // The count script returns the last line of count.txt; -1 when the request fails or
            // the text is not an integer, which ResultsHelper treats as no count available.
            return int.TryParse(m_oWeb.Get(InstrumentAddress, Port80Support.CGI_COUNT)?.Trim(), out iCount) ? iCount : -1;
        }

        public override InstrumentResult GetResult(int iFileNumber, int ixFrequency, int iTimeout, out string sStatus)
        {
            sStatus = string.Empty;
            // The result number is sent as an invariant-culture integer, and the result script
            // answers only for an all-digit argument.
            string sReply = m_oWeb.Get(InstrumentAddress, Port80Support.CGI_RESULT, iFileNumber.ToString(CultureInfo.InvariantCulture));
            // The data line is found by its FGP marker; no reply or no marker means no point, and
            // the instrument's status is fetched to explain why.
            int iStart = sReply == null ? -1 : sReply.IndexOf("FGP", StringComparison.Ordinal);
            if (iStart < 0)
            {
                sStatus = CheckStatus();
                return null;
            }
            // Only the first line from the marker is used, split on commas, with field 0 the
            // marker itself: "FGP,1000,-3.2,45" gives frequency 1000, magnitude -3.2 and phase 45.
            string[] cFields = sReply.Substring(iStart).Split('\n')[0].Split(',');
            double dFrequency, dMagnitude, dPhase;
            if (cFields.Length < 4
                || !double.TryParse(cFields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dFrequency)
                || !double.TryParse(cFields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out dMagnitude)
                || !double.TryParse(cFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out dPhase))
            {
                return null;
            }
            return new InstrumentResult(ixFrequency, dFrequency, dMagnitude, dPhase);
        }

        public override string CheckFinalStatus()
        {
            string sFinished = m_oWeb.Get(InstrumentAddress, Port80Support.CGI_FINISHED);
            if (sFinished == null)
            {
                return SR.ConnectionError;
            }
            // A finished file containing NUMBER in any case is taken as a completed run whose
            // status then decides the outcome; any other text reads as an acquisition timeout.
            return sFinished.ToUpper().IndexOf("NUMBER", StringComparison.Ordinal) >= 0 ? CheckStatus() : SR.DataAcqTimeOut;
        }

        public override string CheckStatus()
        {
            string sStatus = m_oWeb.Get(InstrumentAddress, Port80Support.CGI_STATUS);
            // The status script prints status.txt only when the last line of error.txt starts with
            // a digit 1 to 9, so an empty string here means no error, and ResultsHelper reports
            // Finished.
            return sStatus == null ? SR.ConnectionError : sStatus.Trim();
        }

        public override bool CancelSweep()
        {
            // The result of the kill request is ignored; the return value only tells whether
            // ResultsHelper had a sweep running.
            m_oWeb.Get(InstrumentAddress, Port80Support.CGI_CANCEL);
            return ResultsHelper.SingletonInstance.AbortTest();
        }

        public override string GetDiscoveryString()
        {
            // When reachable, the discovery string is the address itself.
            return CanConnect() ? InstrumentAddress : null;
        }
    }
}
