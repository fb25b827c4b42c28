using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;

namespace Obsaro.Util
{
    /// <summary>
    /// Copies a driver INF into the system INF store through setupapi's SetupCopyOEMInf.
    /// </summary>
    public class DeviceDriverHelper
    {
        /// <summary>
        /// Values are passed straight to setupapi and must keep these exact numbers.
        /// </summary>
        private enum OemSourceMediaType : int
        {
            SPOST_NONE = 0x00000000,
            SPOST_PATH = 0x00000001,
            SPOST_URL = 0x00000002,
            SPOST_MAX = 0x00000003
        }

        /// <summary>
        /// The values are bit flags meant to be OR-ed together, even though the enum has no [Flags]
        /// attribute.
        /// </summary>
        private enum OemCopyStyle : int
        {
            SP_COPY_DELETESOURCE = 0x00000001,      // delete source cabinet if SourcePath_ is a cabinet from which the file(s) are  being retrieved
            SP_COPY_REPLACEONLY = 0x00000002,      // copy only if target file already present
            SP_COPY_NEWER = 0x00000004,      // copy only if source newer than or same as target
            SP_COPY_NEWER_OR_SAME = SP_COPY_NEWER,
            SP_COPY_NOOVERWRITE = 0x00000008,      // copy only if target doesn't exist
            SP_COPY_NODECOMP = 0x00000010,      // don't decompress the source file while copying
            SP_COPY_LANGUAGEAWARE = 0x00000020,      // don't overwrite file of different language
            SP_COPY_SOURCE_ABSOLUTE = 0x00000040,      // SourcePath_ is a full path to the source file
            SP_COPY_SOURCEPATH_ABSOLUTE = 0x00000080,      // SourcePath_ is a full path to the source file
            SP_COPY_IN_USE_NEEDS_REBOOT = 0x00000100,      // System needs reboot to replace in-use file
            SP_COPY_FORCE_IN_USE = 0x00000200,      // Force target-in-use behavior
            SP_COPY_NOSKIP = 0x00000400,      // Skip is disallowed for this file or section(s)
            SP_FLAG_CABINETCONTINUATION = 0x00000800,      // Cabinet info from queue is a continuation cabinet
            SP_COPY_FORCE_NOOVERWRITE = 0x00001000,      // like NOOVERWRITE but no callback notification
            SP_COPY_FORCE_NEWER = 0x00002000,      // like NEWER but no callback notification
            SP_COPY_WARNIFSKIP = 0x00004000,      // warn user if skipping
            SP_COPY_NOBROWSE = 0x00008000,      // browsing is disallowed for this file or section(s)
            SP_COPY_NEWER_ONLY = 0x00010000,      // copy only if source file newer than target
            SP_COPY_SOURCE_SIS_MASTER = 0x00020000,      // source is SIS Master
            SP_COPY_OEMINF_CATALOG_ONLY = 0x00040000,      // (SetupCopyOEMInf only) - don't copy INF--just catalog
            SP_COPY_REPLACE_BOOT_FILE = 0x00080000,      // file is needed to boot; can't be deferred
            SP_COPY_NOPRUNE = 0x00100000                   // never prune this file
        }

        /// <summary>
        /// With no CharSet given, strings are marshalled as ANSI and the ANSI entry point is bound.
        /// Without SetLastError, the failure reason cannot be read through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("setupapi.dll")]
        private static extern bool SetupCopyOEMInf(
            string SourceInfFileName,                               // Full path to the INF
            string OEMSourceMediaLocation,                          // Optional, only used if SourceInfFileName == NULL when calling SetupCopyOEMInf
            OemSourceMediaType OEMSourceMediaType,                  // Specifies the type of media (see above)
            OemCopyStyle CopyStyle,                                 // Specifies special behaviors (see above)
            string DestinationInfFileName,                          // Name of the INF as it was copied (after called completes)
            int DestinationInfFileNameSize,                         // Number of chars available in DestinationInfFileName buffer
            ref int RequiredSize,                                   // Required size for DestinationInfFileName buffer including terminating null
            string DestinationInfFileNameComponent);                 // Address of filename in DestinationInfFileName buffer

        /// <summary>
        /// sSrc must be the full path to the INF. Returns false when setupapi reports failure.
        /// </summary>
        public static bool SetupDriver(string sSrc)
        {
            int reqSize = 0;
            // A null destination buffer of size 0 means the name the INF was copied under is not
            // returned. reqSize is not read afterwards.
            bool bRes = SetupCopyOEMInf(sSrc,
                                        null,
                                        OemSourceMediaType.SPOST_PATH,
                                        0,
                                        null,
                                        0,
                                        ref reqSize,
                                        null);
            return bRes;
        }
    }
}
