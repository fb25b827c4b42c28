using System;
using BelreLio;
using log4net;

namespace Obsaro.DtaInstrument 
{
    /* The FP message is sent as 32 chars which define the text written to the M7100
     * front panel "LCD display".  Line 1 of the display will be the first 16 characters,
     * followed by line 2.
    */

    public class M7FrontPanelMsg : M4ProtocolBase 
    {
        /// <summary>
        /// The display message is always this many bytes, made of two lines of 16.
        /// </summary>
        private const int iMaxMessageLength = 32;
        private const byte bySpaceChar = 0x20;
        /// <summary>
        /// The buffer is exposed directly through Message, and its setter accepts an array of any
        /// length. Serialization sends whatever array is held at that moment.
        /// </summary>
        private byte[] m_baMessage = new byte[iMaxMessageLength];

        public byte[] Message
        {
            get { return m_baMessage; }
            set { m_baMessage = value; }
        }

        //Defaults the display to all spaces
        public M7FrontPanelMsg()
        {
            InitMessage();
        }

        /* This isn't pretty but required for parity against M4000 and SMS where the request was 32
         * bytes - 16 chars, null, 15 chars
        */
        public M7FrontPanelMsg(byte[] baMessage)
        {
            // The bytes are copied in as they stand. A null byte at position 16 fills one cell on
            // line 1, and the text that follows it lands on line 2.
            OverwriteMessage(baMessage);
        }

        public M7FrontPanelMsg(string sMessage)
        {
            // Trim throws if sMessage is null. The text then flows straight across from line 1
            // into line 2 with no break between them.
            sMessage = sMessage.Trim();

            //Truncate incoming message to the max length if the user's passing more than 32 chars
            if (sMessage.Length > iMaxMessageLength)
                sMessage = sMessage.Substring(0, iMaxMessageLength);

            //Convert the string to byte array
            byte[] baMessage = System.Text.Encoding.ASCII.GetBytes(sMessage);

            OverwriteMessage(baMessage);
        }

        /* This sends 32 bytes and truncates each line so they are at most 16 bytes.
         */
        public M7FrontPanelMsg(string sLine1, string sLine2)
        {
            // Each line is trimmed and cut to 16 characters on its own, so a short line 1 still
            // leaves line 2 starting at byte 16. Null arguments throw here.
            sLine1 = sLine1.Trim();
            sLine2 = sLine2.Trim();

            if (sLine1.Length > (iMaxMessageLength / 2))
                sLine1 = sLine1.Substring(0, (iMaxMessageLength / 2));

            if (sLine2.Length > (iMaxMessageLength / 2))
                sLine2 = sLine2.Substring(0, (iMaxMessageLength / 2));

            //Convert the string to byte array
            byte[] baLine1 = System.Text.Encoding.ASCII.GetBytes(sLine1);
            byte[] baLine2 = System.Text.Encoding.ASCII.GetBytes(sLine2);

            OverwriteMessage(baLine1, baLine2);
        }

        private void InitMessage()
        {
            for (int i = 0; i < iMaxMessageLength; i++)
            {
                m_baMessage[i] = bySpaceChar;
            }
        }

        /// <summary>
        /// Clearing the buffer first makes any unused cells show as spaces instead of text left
        /// over from an earlier message.
        /// </summary>
        private void OverwriteMessage(byte[] baLine1, byte[] baLine2)
        {

            //Overwrite line 1 and 2 with incoming message.  Truncate incoming message to
            //16 characters if the message is too long.  This leaves the rest of
            //the buffer as spaces
            InitMessage();
            int iMaxLineSize = iMaxMessageLength / 2;

            //Write Line1
            int iMaxLinelen = Math.Min(baLine1.Length, (iMaxLineSize));
            for (int i = 0; i < iMaxLinelen; i++)
            {
                m_baMessage[i] = baLine1[i];
            }

            //Write Line2
            iMaxLinelen = Math.Min(baLine2.Length, (iMaxLineSize));
            for (int i = 0; i < iMaxLinelen; i++)
            {
                // Line 2 is written at offset 16, so it always begins at the start of the second
                // display row.
                m_baMessage[i+iMaxLineSize] = baLine2[i];
            }
        }

        private void OverwriteMessage(byte[] baMessage)
        {
            //Overwrite beginning of buffer with incoming message.  Truncate incoming message to
            //32 chars if the message is too long.  This leaves the rest of
            //the buffer as spaces
            InitMessage();
            int iMaxLineLen = Math.Min(baMessage.Length, iMaxMessageLength);
            for (int i = 0; i < iMaxLineLen; i++)
            {
                m_baMessage[i] = baMessage[i];
            }
        }

        protected override EM4CommandNumber CommandNumber
        { get { return EM4CommandNumber.M7K_FRONT_PANEL_MSG; } }
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7FrontPanelMsg));

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            // The length field matches the fixed 32-byte message that follows it.
            oSerializer.ByteSerialize("Length", (short)iMaxMessageLength);
            oSerializer.ByteSerialize("Message", m_baMessage);
        }
    }
}
