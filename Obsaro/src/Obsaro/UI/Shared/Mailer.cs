/*
 * Collects attachment paths, then hands one message to MAPISendMail in MAPI32.DLL with the logon
 * and dialog flags, so the mail program shows its own compose window. SendMail copies each
 * attachment into a block of unmanaged MapiFileDesc structures that MapiMessage.files points at,
 * and frees that block once the call returns. SendMailPopup turns the result into a bool and stays
 * quiet when the user cancels. It shows an error box for a missing DLL or entry point and for any
 * other MAPI return code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Sends files by e-mail through the mail program of the machine (Simple MAPI): the program's
    /// compose window opens with the subject, text and attachments filled in, and the user sends
    /// it. A failure is shown with the MAPI error's text.
    /// </summary>
    public class Mailer
    {
        /// <summary>
        /// Flags passed to MAPISendMail: the first lets MAPI ask the user to log on, the second
        /// shows the compose dialog instead of sending at once.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        /// <summary>
        /// Return codes for success and for the user cancelling. MAX_ERROR is the highest code that
        /// has its own text key in ErrorText.
        /// </summary>
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_USER_ABORT = 1;
        private const int MAX_ERROR = 26;

        /// <summary>
        /// Holds paths in the order they were added. Nothing in this class clears it, so a second
        /// send carries the same files again.
        /// </summary>
        private readonly List<string> m_cAttachments = new List<string>();

        public void AddAttachment(string sPath)
        {
            m_cAttachments.Add(sPath);
        }

        /// <summary>
        /// Opens the mail program's compose window; returns whether the mail was handed over.
        /// </summary>
        public bool SendMailPopup(string sSubject, string sBody)
        {
            int iError;
            try
            {
                iError = SendMail(sSubject, sBody, MAPI_LOGON_UI | MAPI_DIALOG);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                MessageBox.Show(SR.Mapi_SendFailed(ex.Message), SR.Mapi_SendMail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Cancelling the compose window returns MAPI_USER_ABORT, which gives false without a
            // message. Success gives true.
            if (iError == SUCCESS_SUCCESS || iError == MAPI_USER_ABORT)
                return iError == SUCCESS_SUCCESS;
            MessageBox.Show(SR.Mapi_SendFailed(ErrorText(iError)), SR.Mapi_SendMail, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private static string ErrorText(int iError)
        {
            // Codes 0 to MAX_ERROR map to text keys; for example, 2 gives the key "Mapi_Error_2".
            // Anything else, including negative codes, goes through SR.Mapi_MapiError with the
            // number.
            return (iError >= 0 && iError <= MAX_ERROR)
                ? SR.Keys_SR.GetString("Mapi_Error_" + iError)
                : SR.Mapi_MapiError(iError);
        }

        private int SendMail(string sSubject, string sBody, int iFlags)
        {
            int icFiles = m_cAttachments.Count;
            int iFileSize = Marshal.SizeOf(typeof(MapiFileDesc));
            // Allocates one contiguous block of icFiles structures, each iFileSize bytes long.
            // With no attachments the pointer stays zero, and fileCount 0 tells MAPI there are
            // none.
            IntPtr pFiles = icFiles > 0 ? Marshal.AllocHGlobal(iFileSize * icFiles) : IntPtr.Zero;
            try
            {
                for (int i = 0; i < icFiles; i++)
                {
                    MapiFileDesc oFile = new MapiFileDesc();
                    // A position of -1 asks MAPI not to place the attachment inside the body text.
                    oFile.position = -1;
                    oFile.path = m_cAttachments[i];
                    oFile.name = Path.GetFileName(m_cAttachments[i]);
                    // Structure i goes at offset i * iFileSize; for example, the third file starts
                    // at 2 * iFileSize. The false argument reflects that fresh memory holds no
                    // earlier structure to release, and the path and name strings are marshalled
                    // as ANSI copies inside the block.
                    Marshal.StructureToPtr(oFile, new IntPtr(pFiles.ToInt64() + i * iFileSize), false);
                }
                MapiMessage oMessage = new MapiMessage();
                oMessage.subject = sSubject;
                oMessage.noteText = sBody;
                oMessage.fileCount = icFiles;
                oMessage.files = pFiles;
                // No session handle and no parent window are given, so MAPI opens its own session
                // as the flags allow.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, oMessage, iFlags, 0);
            }
            finally
            {
                // DestroyStructure frees the string copies made by StructureToPtr before the block
                // itself is freed. With zero files, neither the loop nor FreeHGlobal runs.
                for (int i = 0; i < icFiles; i++)
                    Marshal.DestroyStructure(new IntPtr(pFiles.ToInt64() + i * iFileSize), typeof(MapiFileDesc));
                if (pFiles != IntPtr.Zero)
                    Marshal.FreeHGlobal(pFiles);
            }
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr hSession, IntPtr hWndParent, MapiMessage oMessage, int iFlags, int iReserved);

        /// <summary>
        /// Follows the Simple MAPI message layout field for field. Only subject, note text and
        /// files are set, so recipients are left for the user to fill in the compose window.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }
    }
}
