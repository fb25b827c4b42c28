/*
 * Builds command packets for the instrument and checks and decodes its responses. ByteSerialize
 * writes the command number and the subclass request. ByteDeserialize checks the response header:
 * two null bytes, the negated command number, and a data length equal to the stream length minus
 * 8. It then branches on the ack/nak byte. The Ack path lets the subclass read its payload and
 * then checks a 16-bit byte-sum checksum. The Nak paths decode the error into a NakException,
 * using either a single error word or the multi-module M7x00 layout. ThrowM7100NakError uses
 * m_usDataLengthRead, so ByteDeserialize must set it first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using log4net;
using BelreLio;
using Obsaro.DtaInstrument.LocalizedStrings;
namespace Obsaro.DtaInstrument
{
	public abstract class M4ProtocolBase : ProtocolBase
	{
        /// <summary>
        /// One error entry decoded from an M7x00 NAK payload: the module it came from, its 12-bit
        /// code, and any supporting words that followed the code word.
        /// </summary>
        class M7100NakError
        {
            public Int16 ModuleId
            {
                get { return m_iModuleId; }
                set { m_iModuleId = value; }
            }
            public Int16 NakErrorCode
            {
                get { return m_iNakErrorCode; }
                set { m_iNakErrorCode = value; }
            }
            public List<Int16> cSupportingData
            {
                get { return m_cSupportingData; }
            }
            /// <summary>
            /// Both ids start at -1 until the decoder assigns them; the supporting list starts
            /// empty and is only appended to.
            /// </summary>
            protected Int16 m_iModuleId = -1;
            protected Int16 m_iNakErrorCode = -1;
            protected List<Int16> m_cSupportingData = new List<short>();

            public M7100NakError(Int16 iModuleId)
            {
                ModuleId = iModuleId;
            }
        }
        static readonly ILog s_oLog = LogManager.GetLogger(typeof(M4ProtocolBase));

        const byte Ack = 0x06;
        const byte Nak = 0x15;
        const byte AckInProgress = 0x17;
        const byte Nak_Retryable = 0x19;
        /// <summary>
        /// Minimum data length of an M7x00 NAK: 1 ack byte, plus a 2-byte payload length, plus 64
        /// payload words (128 bytes), gives 131.
        /// </summary>
        const UInt16 M7100_NAK_DATA_LENGTH = 131;

        /// <summary>
        /// Set by ByteDeserialize before the ack byte is dispatched; ThrowM7100NakError reads it to
        /// reject short NAK packets.
        /// </summary>
        protected UInt16 m_usDataLengthRead;
        /// <summary>
        /// Bytes after the 6-byte header and before the 2-byte checksum, taken from the whole
        /// stream length.
        /// </summary>
        protected UInt16 m_usDataLengthCalc;

		/// <summary>
		/// Sent as-is in requests; responses are matched against its negation wrapped to 16 bits.
		/// </summary>
		protected abstract EM4CommandNumber CommandNumber { get; }

		/// <summary>
		/// Hooks for subclasses: write the request body, read the Ack payload, and write a
		/// simulated payload; each defaults to doing nothing.
		/// </summary>
		protected virtual void SerializeRequest(ByteSerializer oSerializer) { }
		protected virtual void DeserializeResponse(ByteSerializer oSerializer) { }
		protected virtual void Simulate(ByteSerializer oSerializer) { }
		
		/// <summary>
		/// Writes a synthetic response in the same header order that ByteDeserialize reads. The
		/// data length is fixed at 1 on the ack path and the checksum is zero, so the length and
		/// checksum checks in ByteDeserialize only pass with these values when m_bSimulate is set.
		/// </summary>
		public sealed override void ByteSimulate(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerialize("Null01", (byte)0x00);
			oSerializer.ByteSerialize("Null02", (byte)0x00);

			// Example: a CommandNumber of 5 becomes -5, which wraps to 0xFFFB as a UInt16.
			UInt16 iCommandNumber = (UInt16)((-1 * (Int32) CommandNumber)); // nak responses, as well as most ack responses, use negated command number
			oSerializer.ByteSerialize("Command", iCommandNumber);

			if (m_bSimScriptNak)
			{
				// On the scripted-NAK path, the header carries the full M7x00 NAK length and the
				// Nak byte instead of Ack.
				oSerializer.ByteSerialize("DataLength", M7100_NAK_DATA_LENGTH);
				oSerializer.ByteSerialize("Ack", Nak);
			}
			else
			{
				oSerializer.ByteSerialize("DataLength", (UInt16)0x0001);
				oSerializer.ByteSerialize("Ack", Ack);
			}
			Simulate(oSerializer);

			oSerializer.ByteSerialize("Checksum", (UInt16)0x00);
        }
		
		/// <summary>
		/// Request framing: a blank line and a separator, then the positive command number as a
		/// 16-bit value labelled with the concrete class name, then the subclass body.
		/// </summary>
		public sealed override void ByteSerialize(ByteSerializer oSerializer)
		{
			oSerializer.Newline();
			oSerializer.ByteDeserializeString("==================================================================");
			oSerializer.ByteSerialize(GetType().Name, (Int16)CommandNumber);

			SerializeRequest(oSerializer);

			oSerializer.Newline();
		}
		
		/// <summary>
		/// Each check below throws before the next field is read, so the order of reads must follow
		/// the wire layout exactly. A command mismatch or a bad length raises ProtocolException,
		/// and every Nak kind ends in an exception.
		/// </summary>
		public sealed override void ByteDeserialize(ByteSerializer oSerializer)
		{
            oSerializer.ByteDeserializeByte("Null01");
			oSerializer.ByteDeserializeByte("Null02");

			UInt16 iCommandNumber = oSerializer.ByteDeserializeUshort("Command");
			UInt16 desiredCommandNumber = (UInt16)((-1 * (Int32) CommandNumber)); // nak responses, as well as most ack responses, use negated command number
			if (iCommandNumber != desiredCommandNumber)
			{
                s_oLog.Debug(string.Format(@"Response command mismatch: received {0}, expected {1}", iCommandNumber, desiredCommandNumber));
                throw new ProtocolException();
			}

			// The length field is stored before any Nak handling, because ThrowM7100NakError
			// checks it.
			m_usDataLengthRead = oSerializer.ByteDeserializeUshort("DataLength");
			// Example: a 13-byte response has 6 header bytes, 1 ack byte, a 4-byte payload and a
			// 2-byte checksum, giving 13 - 8 = 5 = 1 + 4.
			m_usDataLengthCalc = (UInt16)(oSerializer.Stream.Length - 8);
			if (m_usDataLengthRead != m_usDataLengthCalc && !m_bSimulate)
			{
				s_oLog.Debug(string.Format(@"Data length mismatch: DataLengthRead: {0}, DataLengthCalc {1}", m_usDataLengthRead, m_usDataLengthCalc));
				throw new ProtocolException();
			}

			// Only Ack returns normally. Nak, retryable Nak and in-progress all throw, and the
			// Throw methods never return, so their break statements are not reached.
			byte iAckNakChar = oSerializer.ByteDeserializeByte("AckNakCharacter");
			switch (iAckNakChar)
			{
			    case Nak:
			        if (m_oInstrument.Capabilities.IsM7x00)
                        ThrowM7100NakError(oSerializer);
			        else
                        ThrowM4100NakError(oSerializer);

			        break;
                // A retryable Nak is decoded like a normal M7x00 NAK but flagged as retryable;
                // other instruments treat this byte as a protocol error.
                case Nak_Retryable:
                    if (m_oInstrument.Capabilities.IsM7x00)
                        ThrowM7100NakError(oSerializer, true);
                    else
                        throw new ProtocolException();

                    break;
                case AckInProgress:
                    if (m_oInstrument.Capabilities.IsM7x00)
                        throw new AckInProgressException();
                    else
                        throw new ProtocolException();
				// The subclass must consume exactly its payload, so the stream sits on the
				// checksum field when the position is recorded.
				case Ack:
					DeserializeResponse(oSerializer);

					// The checksum is the 16-bit wrapping sum of every byte from stream start up
					// to, but not including, the checksum field. Example: 00 00 FB FF 01 00 06
					// sums to 0x0201.
					long iChecksumIndex = oSerializer.Stream.Position;
					UInt16 iChecksumRead = oSerializer.ByteDeserializeUshort("Checksum");

					UInt16 iChecksumCalc = 0;
					// Rewinding re-reads the header and payload. Afterwards the stream is left
					// just before the checksum field.
					oSerializer.Stream.Position = 0;
					for (int i = 0; i < iChecksumIndex; ++i)
					{
						byte b = (byte) oSerializer.Stream.ReadByte();
						iChecksumCalc += b;
					}
					if (iChecksumRead != iChecksumCalc && !m_bSimulate)
					{
						s_oLog.Debug(string.Format(@"Checksum mismatch: received {0}, expected {1}", iChecksumCalc, iChecksumRead));
						throw new ProtocolException();
					}
					break;
				default:
					s_oLog.Debug(@"Ack not received");
					throw new ProtocolException();
			}
		}

		/// <summary>
		/// Decodes the single-word NAK. The low byte is the error code and the high byte is extra
		/// data. Example: 0x0A0D gives error 13 and data 10. Codes 11 to 14 read further fields to
		/// refine the message or fill the supplement. The method always ends by throwing
		/// NakException with the raw low-byte code.
		/// </summary>
		void ThrowM4100NakError(ByteSerializer oSerializer)
		{
			EM4kMsg eMsg = EM4kMsg.NoMessage;
			string sSupp = "";

			UInt16 iErrorAndData = oSerializer.ByteDeserializeUshort("NakErrorCode");
			int iError = (iErrorAndData & 0xFF);
			int iData = (iErrorAndData & 0xFF00) >> 8;

			switch (iError)
			{
				// Code 6, code 0, and any unlisted code map to NoMessage.
				case 1:
					eMsg = EM4kMsg.Nak_Invalid_Msg_Number;
					break;
				case 2:
					eMsg = EM4kMsg.Nak_Invalid_Msg_Length;
					break;
				case 3:
					eMsg = EM4kMsg.Nak_Unsupported_Msg;
					break;
				case 4:
					eMsg = EM4kMsg.Nak_Test_Running;
					break;
				case 5:
					eMsg = EM4kMsg.Nak_FLASH_No_Free_Space;
					break;
				case 6:
					eMsg = EM4kMsg.NoMessage;
					break;
				case 7:
					eMsg = EM4kMsg.Nak_FLASH_Not_Programmed;
					break;
				case 8:
					eMsg = EM4kMsg.Nak_FLASH_Not_Erased;
					break;
				case 9:
					eMsg = EM4kMsg.Nak_FLASH_Length_Error;
					break;
				case 10:
					eMsg = EM4kMsg.Nak_FLASH_Checksum_Error;
					break;
				case 11:
					eMsg = EM4kMsg.Nak_POST_Error;
					break;
                case 12:
					eMsg = EM4kMsg.Nak_Watchdog_Reset;
					break;
				case 13:
					eMsg = EM4kMsg.Nak_Invalid_Parameter;
					break;
				case 14:
					eMsg = EM4kMsg.Nak_Test_Not_Running;
					break;
				default:
					eMsg = EM4kMsg.NoMessage;
					break;
			}

			// For a POST error, a following signed word picks one of three specific POST messages;
			// any other value keeps the generic one.
			if (iError == 11) // POST
			{
				Int16 iPostData;

				iPostData = oSerializer.ByteDeserializeShort("POST Data");
				switch (iPostData)
				{
					case 1:
						eMsg = EM4kMsg.Nak_POST_Error1;
						break;
					case 2:
						eMsg = EM4kMsg.Nak_POST_Error2;
						break;
					case 3:
						eMsg = EM4kMsg.Nak_POST_Error3;
						break;
					default:
						eMsg = EM4kMsg.Nak_POST_Error;
						break;
				}
			}
			else if (iError == 12) // Watchdog reset
			{
				// Reads a fixed 64-character field and replaces every character outside the
				// printable ASCII range, space to tilde, with a space so the text can be
				// displayed.
				char[] reason = oSerializer.ByteDeserializeString("Watchdog Reset Data", 64).ToCharArray();
				for (int i = 0; i < reason.Length; i++)
				{
					if (reason[i] < ' ' || reason[i] > '~')
						reason[i] = ' ';
				}
				sSupp = new string(reason);
			}
			else if (iError == 13) // Invalid parameter
			{
				// The parameter error is carried as a signed word and passed on as its decimal
				// text.
				sSupp = oSerializer.ByteDeserializeShort("Parameter Error").ToString();
			}
			else if (iError == 14) // Test not running
			{
				// The message is replaced by the decoded safety reason, and the supplement stays
				// empty.
				eMsg = TestNotRunning(oSerializer);
			}
			else if (iError > 14)
			{
				// Unknown codes above 14 expose both bytes in hex. Example: 0x0310 gives "0x10,
				// 0x03". The high byte is only used here.
				sSupp = string.Format("0x{0:x2}, 0x{1:x2}", iError, iData);
			}

			throw new NakException(iError, eMsg, sSupp);
		}

		/// <summary>
		/// Picks a test-not-running reason. A nonzero masked safety word decides it by a fixed bit
		/// priority. Otherwise up to 20 following bytes are scanned, and the position of the first
		/// flagged byte chooses the reason. The number of bytes read from the stream therefore
		/// varies.
		/// </summary>
		EM4kMsg TestNotRunning(ByteSerializer oSerializer)
		{
			EM4kMsg eMsg = EM4kMsg.NoMessage;
			// Reading as unsigned into an Int32 keeps bit 15 from making the value negative.
			Int32 iReason = oSerializer.ByteDeserializeUshort("TestNotRunning Safety Data");

            // The mask keeps exactly the eleven bits (1, 2, 4, 6, 7, 10 to 15) tested below, so
            // any nonzero result matches one branch.
            iReason &= 0xfcd6;

            if (iReason > 0)
            {
                bool[] bSafetyCode16bit = new bool[16];

                // Fill the safety code array...
                for (int i = 0; i < 16; i++)
                {
                    // Index i holds bit i, least significant first. Example: 0x0804 sets indexes 2
                    // and 11, and index 11 wins because it is tested earlier.
                    bSafetyCode16bit[i] = 1 == (iReason & 0x01);
                    iReason >>= 1;
                }

                // Then, while respecting the priority list, pick a message...
                if (bSafetyCode16bit[0x07]) // 0x0080
                    eMsg = EM4kMsg.Tnr_Safety_Circuit_Low;
                else if (bSafetyCode16bit[0x0b]) // 0x0800
                    eMsg = EM4kMsg.Tnr_Safety_Switch_Disconnect;
                else if (bSafetyCode16bit[0x01]) // 0x0002
                    eMsg = EM4kMsg.Tnr_Safety_Switch1_Open;
                else if (bSafetyCode16bit[0x02]) // 0x0004
                    eMsg = EM4kMsg.Tnr_Safety_Switch2_Open;
                else if (bSafetyCode16bit[0x04]) // 0x0010
                    eMsg = EM4kMsg.Tnr_CalRef_Overvolt;
                else if (bSafetyCode16bit[0x06]) // 0x0040
                    eMsg = EM4kMsg.Tnr_Ground_Open;
                else if (bSafetyCode16bit[0x0a]) // 0x0400
                    eMsg = EM4kMsg.Tnr_Internal_Cable_Disconnect;
                else if (bSafetyCode16bit[0x0c]) // 0x1000
                    eMsg = EM4kMsg.Tnr_PowerAmp_Bad;
                else if (bSafetyCode16bit[0x0d]) // 0x2000
                    eMsg = EM4kMsg.Tnr_PowerAmp_Overcurrent;
                else if (bSafetyCode16bit[0x0e]) // 0x4000
                    eMsg = EM4kMsg.Tnr_PowerAmp_Supply_High;
                else if (bSafetyCode16bit[0x0f]) // 0x8000
                    eMsg = EM4kMsg.Tnr_PowerAmp_Supply_Low;

                // When the safety word decides the reason, the second block of bytes is not read
                // at all.
                return eMsg;
            }

            // Search for the 1st byte within the next 20 bytes whose low 3 bits are not zero
            Int32 reason2;
            // reason2 ends as the index of the first byte with any of its low three bits set, or
            // as 20 when none of the 20 bytes has them. Each byte up to that point is consumed.
            byte tempByte = 0;
            for (reason2 = 0; reason2 < 20; reason2++)
            {
                tempByte = oSerializer.ByteDeserializeByte("TestNotRunning Safety2 Byte");
                if ((tempByte & 0x07) != 0x00)
                    break;
            }
            // Index 2 is the only position whose low bits are decoded further. Example: bytes 00
            // 00 02 select Strobe_NoFlash.
            if (reason2 == 2)
            {
                if ((tempByte & 0x07) == 0x01)
                    eMsg = EM4kMsg.Tnr_Strobe_Unplugged;
                else if ((tempByte & 0x07) == 0x02)
                    eMsg = EM4kMsg.Tnr_Strobe_NoFlash;
                else
                    eMsg = EM4kMsg.Tnr_Strobe_Undefined;
            }
            else
            {
                switch (reason2)
                {
                    case 0:
                        eMsg = EM4kMsg.Tnr_Synchronization;
                        break;
                    case 1:
                        eMsg = EM4kMsg.Tnr_Phase_Lock;
                        break;
                    case 3:
                        eMsg = EM4kMsg.Tnr_Lead_Changed;
                        break;
                    case 4:
                        eMsg = EM4kMsg.Tnr_Safety_Switch_Not_Released;
                        break;
                    case 5:
                        eMsg = EM4kMsg.Tnr_Buffer_Overrun;
                        break;
                    case 6:
                        eMsg = EM4kMsg.Tnr_LV_Leads_Disconnect;
                        break;
                    case 7:
                        eMsg = EM4kMsg.Tnr_Overcurrent;
                        break;
                    case 8:
                        eMsg = EM4kMsg.Tnr_Amp_Overtemp;
                        break;
                    case 9:
                        eMsg = EM4kMsg.Tnr_Input_Current_Excess;
                        break;
                    case 10:
                        eMsg = EM4kMsg.Tnr_Transformer_Overtemp;
                        break;
                    case 11:
                        eMsg = EM4kMsg.Tnr_Controller_Stop;
                        break;
                    case 12:
                        eMsg = EM4kMsg.Tnr_Comm_Timeout;
                        break;
                    case 13:
                        eMsg = EM4kMsg.Tnr_Main_Ref_Overtemp;
                        break;
                    case 14:
                        eMsg = EM4kMsg.Tnr_Cal_Ref_Overtemp;
                        break;
                    case 15:
                        eMsg = EM4kMsg.Tnr_High_Volt_Excess;
                        break;
                    case 16:
                        eMsg = EM4kMsg.Tnr_Volt_Input_Saturated;
                        break;
                    case 17:
                        eMsg = EM4kMsg.Tnr_Request_Volt_Exceeeded;
                        break;
                    case 18:
                        eMsg = EM4kMsg.Tnr_Volt_Ramp_Problem;
                        break;
                    case 19:
                        eMsg = EM4kMsg.Tnr_Intermediate_Volt_Excess;
                        break;
                    // Reached when reason2 is 20, meaning no flagged byte was found.
                    default:
                        eMsg = EM4kMsg.Nak_Test_Not_Running;
                        break;
                }
            }

			return eMsg;
		}

        /// <summary>
        /// Decodes the multi-module M7x00 NAK and always throws NakException. Malformed packets
        /// raise it with error 0 and a specific bad-packet message. A valid payload is a count of
        /// used words, then 64 words: the major code, followed by groups of a module id (1 to 4)
        /// and that module's error words. Example: count 3 with words 0x0303, 0x0001, 0x0303 gives
        /// major 0x0303 and one module-1 error coded 0x303 with no supporting data.
        /// </summary>
        void ThrowM7100NakError(ByteSerializer oSerializer, bool bNAKCanBeRetried = false)
        {
            ILog oLog = LogManager.GetLogger("Obsaro.DtaInstrument.M7100NAK");
            Int16 iMajorErrorCode;
            Int16 iPayloadLength;
            List<M7100NakError> cNakErrors;

            // Relies on the length stored by ByteDeserialize; packets shorter than the full NAK
            // layout are rejected before any payload is read.
            if (m_usDataLengthRead < M7100_NAK_DATA_LENGTH)
            {
                oLog.Debug(string.Format("Bad NAK message.  Length should be >= {0}, was {1}.", M7100_NAK_DATA_LENGTH, m_usDataLengthRead));
                throw new NakException(0, EM4kMsg.NAK_BAD_WRONGPACKETLENGTH, string.Empty);
            }

            UInt16 iModuleId;
            
            // The count includes the major code word, so 1 means a major code with no module
            // entries. Values above 64 could not fit in the fixed array.
            iPayloadLength = oSerializer.ByteDeserializeShort("M7100 NAK Payload Length");
            // The payload after the payload length can be between 1 and 64
            if (iPayloadLength < 1 || iPayloadLength > 64) 
            {
                oLog.Debug(string.Format("The M7100 NAK Payload length, {0} is invalid.  It should be 1 to 64.", iPayloadLength));
                throw new NakException(0, EM4kMsg.NAK_BAD_NAKPAYLOAD, string.Empty);
            }
            
            // All 64 words are always read, whatever the count, so the checksum field always
            // follows the same 128 bytes.
            UInt16[] NakErrorArray = oSerializer.ByteDeserializeUshortArray("M7100 NAK Payload", 64);

            // Uses the same byte-sum checksum as the Ack path, but a mismatch is reported as a
            // NakException rather than a ProtocolException.
            long iChecksumIndex = oSerializer.Stream.Position;
            UInt16 iChecksumRead = oSerializer.ByteDeserializeUshort("Checksum");

            UInt16 iChecksumCalc = 0;
            oSerializer.Stream.Position = 0;
            for (int i = 0; i < iChecksumIndex; ++i)
            {
                byte b = (byte)oSerializer.Stream.ReadByte();
                iChecksumCalc += b;
            }
            if (iChecksumRead != iChecksumCalc && !m_bSimulate)
            {
                s_oLog.Debug(string.Format(@"Checksum mismatch: received {0}, expected {1}", iChecksumCalc, iChecksumRead));
                throw new NakException(0, EM4kMsg.NAK_BAD_PACKET_CHECKSUM, string.Empty);
            }

            Int16 iWordIndex = 0;
            iMajorErrorCode = (Int16)NakErrorArray[iWordIndex++];
            oLog.Debug(string.Format("NAK MajorErrorCode: 0x:{0:X4}", iMajorErrorCode));

            cNakErrors = new List<M7100NakError>();
            
            // Every pass of the outer loop reads one word as a module id, so the index always
            // advances and the loop ends at the word count.
            while (iWordIndex < iPayloadLength)
            {
                iModuleId = NakErrorArray[iWordIndex++];

                // if the ModuleId isn't valid, bail out
                if (iModuleId == 0 || iModuleId > 4)
                {
                    oLog.Debug(string.Format("Bad M7100 NAK Payload. Unexpected ModuleId: 0x{0:X4}", iModuleId));
                    throw new NakException(0, EM4kMsg.NAK_BAD_MODULEID, string.Empty);
                }

                // Read the errors of this module until the next ModuleId
                while (iWordIndex < iPayloadLength && NakErrorArray[iWordIndex] > 4)
                {
                    M7100NakError oNakError = new M7100NakError((Int16)iModuleId);
                    // The low 12 bits hold the code and the top 4 bits hold the number of
                    // supporting words that follow. Example: 0x2105 gives code 0x105 followed by
                    // two supporting words.
                    oNakError.NakErrorCode = (Int16)(NakErrorArray[iWordIndex] & 0x0FFF);

                    int iWordCount = (NakErrorArray[iWordIndex] & 0xF000) >> 12;

                    iWordIndex++;
                    Int32 j;

                    // Supporting words are cut off at the word count even if the code word asks
                    // for more.
                    for (j = 0; iWordIndex < (int)iPayloadLength && j < iWordCount; ++j)
                    {
                        oNakError.cSupportingData.Add((Int16)NakErrorArray[iWordIndex++]);
                    }

                    cNakErrors.Add(oNakError);
                }
            }

            // The collected entries are only logged; the exception carries just the major code.
            LogMajorCodeErrors(oLog, cNakErrors);

            EM4kMsg eMsg = GetNakMajorErrorCodeMessage(iMajorErrorCode);
            string sSupp = string.Empty;

            // When the major code has no matching message, its hex value is passed on as the
            // supplement.
            if (eMsg == EM4kMsg.NAK_UNKNOWN_ERR)
            {
                sSupp = string.Format("0x:{0:X4}", iMajorErrorCode);
            }

            // Firmware-image failures mark the instrument as needing a reboot before the exception
            // is thrown. The cast expects an M7x00Instrument, which matches the IsM7x00 check made
            // by both callers.
            if (eMsg == EM4kMsg.NAK_SPIDSP_BADFIRMWARE || eMsg == EM4kMsg.NAK_BAD_FWIMAGE)
            {
                ((M7x00Instrument)m_oInstrument).RebootRequired = true;
            }

            // Error holds the signed major code, and the retry flag comes from the caller.
            throw new NakException(iMajorErrorCode, eMsg, sSupp, bNAKCanBeRetried);
        }

        /// <summary>
        /// Writes one debug line per entry. The module is named through the localizer when it is a
        /// defined EM7ModuleID, or shown in hex otherwise. The code is read as a DTAE value and
        /// falls back to NAK_UNKNOWN_ERR. For NAK_FPFPGA_DATA_ERR, each supporting word also gets
        /// its decoded detail flags.
        /// </summary>
        void LogIntermediateCodeErrors(ILog oLog, List<M7100NakError> cNakErrors)
        {
            foreach (M7100NakError oNakError in cNakErrors)
            {
                string sModuleId = string.Empty;

                if (System.Enum.IsDefined(typeof(EM7ModuleID), (Int32)oNakError.ModuleId))
                {
                    EM7ModuleID eM7ModuleID = (EM7ModuleID)oNakError.ModuleId;
                    sModuleId = M4kInstrumentLib.Localizer.EnumString(typeof(EM7ModuleID), eM7ModuleID);
                }
                else
                {
                    sModuleId = string.Format("{0:X2}", oNakError.ModuleId);
                }

                DTAE eNakErrorCode = DTAE.NAK_UNKNOWN_ERR;
                if (System.Enum.IsDefined(typeof(DTAE), (Int32)oNakError.NakErrorCode))
                {
                    eNakErrorCode = (DTAE)oNakError.NakErrorCode;
                }

                string sError = string.Format("Module: {0}  ErrorCode: 0x{1:X3} [{2}]", sModuleId, oNakError.NakErrorCode, GetNakErrorCodeMessage(eNakErrorCode));

                string sSupporting = string.Empty;

                foreach (Int16 iSupportingCode in oNakError.cSupportingData)
                {
                    if (sSupporting.Length == 0)
                    {
                        sSupporting = "  Detail: ";
                    }
                    else
                    {
                        sSupporting += ", ";
                    }

                    sSupporting += string.Format("0x{0:X4}", iSupportingCode);

                    if (eNakErrorCode == DTAE.NAK_FPFPGA_DATA_ERR)
                    {
                        string sDetailMsg = GetDetailMessage(oNakError.ModuleId, iSupportingCode);
                        if (sDetailMsg.Length > 0)
                        {
                            sSupporting += string.Format(" [{0}]", sDetailMsg);
                        }
                    }
                }

                if (sSupporting.Length > 0)
                {
                    sError += "  " + sSupporting;
                }

                oLog.Debug(string.Format("M7100 NAK Error:  {0}", sError));
            }
        }

        /// <summary>
        /// Same line format as LogIntermediateCodeErrors, but the code is named with the raw
        /// MAJCODES member name, falling back to NAK_MCODE_UNUSED. Supporting words are listed in
        /// hex without detail decoding.
        /// </summary>
        void LogMajorCodeErrors(ILog oLog, List<M7100NakError> cNakErrors)
        {
            foreach (M7100NakError oNakError in cNakErrors)
            {
                string sModuleId = string.Empty;

                if (System.Enum.IsDefined(typeof(EM7ModuleID), (Int32)oNakError.ModuleId))
                {
                    EM7ModuleID eM7ModuleID = (EM7ModuleID)oNakError.ModuleId;
                    sModuleId = M4kInstrumentLib.Localizer.EnumString(typeof(EM7ModuleID), eM7ModuleID);
                }
                else
                {
                    sModuleId = string.Format("{0:X2}", oNakError.ModuleId);
                }

                // NakErrorCode is really MajorCode.  Despite the name.
                MAJCODES eMajorCode = MAJCODES.NAK_MCODE_UNUSED;
                if (System.Enum.IsDefined(typeof(MAJCODES), (Int32)oNakError.NakErrorCode))
                {
                    eMajorCode = (MAJCODES)oNakError.NakErrorCode;
                }

                string sError = string.Format("Module: {0}  ErrorCode: 0x{1:X3} [{2}]", sModuleId, oNakError.NakErrorCode, eMajorCode.ToString());

                string sSupporting = string.Empty;

                foreach (Int16 iSupportingCode in oNakError.cSupportingData)
                {
                    if (sSupporting.Length == 0)
                    {
                        sSupporting = "  Detail: ";
                    }
                    else
                    {
                        sSupporting += ", ";
                    }

                    sSupporting += string.Format("0x{0:X4}", iSupportingCode);
                }

                if (sSupporting.Length > 0)
                {
                    sError += "  " + sSupporting;
                }

                oLog.Debug(string.Format("M7100 NAK Error:  {0}", sError));
            }
        }

        /// <summary>
        /// Only the TOS module has detail decoding; other modules and undefined ids return an empty
        /// string. For each of the 16 bit positions it isolates that bit of the word, and when the
        /// result is a defined FPDETAIL value it appends the localized name, separated by commas.
        /// </summary>
        string GetDetailMessage(Int16 iModuleId, Int16 iSupportingCode) 
        {
            string sDetailMsg = string.Empty;

            if (System.Enum.IsDefined(typeof(EM7ModuleID), (Int32)iModuleId))
            {
                // Lets see if the detailed message is defined...
                EM7ModuleID eM7ModuleID = (EM7ModuleID)iModuleId;

                if (eM7ModuleID == EM7ModuleID.TOS)
                {
                    int iDetailBits = (int)iSupportingCode;
                    for (int i = 0; i < 16; i++)
                    {
                        int iBitTest = 1 << i;
                        int iBitValue = iDetailBits & iBitTest;
                        if (System.Enum.IsDefined(typeof(FPDETAIL), iBitValue))
                        {
                            FPDETAIL eFPDetail = (FPDETAIL)iBitValue;

                            if (sDetailMsg.Length > 0)
                                sDetailMsg += ", ";
                            sDetailMsg += M4kInstrumentLib.Localizer.EnumString(typeof(FPDETAIL), eFPDetail);
                        }
                    }
                }
            }

            return sDetailMsg;
        }


        /// <summary>
        /// Maps by name in two steps: the code must be a defined MAJCODES member, and that member's
        /// name must also be an EM4kMsg member name. Otherwise the result is NAK_UNKNOWN_ERR.
        /// </summary>
        EM4kMsg GetNakMajorErrorCodeMessage(Int16 MajorErrorCode)
        {
            EM4kMsg eMsg = EM4kMsg.NAK_UNKNOWN_ERR;

            if (System.Enum.IsDefined(typeof(MAJCODES), (Int32)MajorErrorCode))
            {
                // Lets see if the MajorErrorCode is defined...
                MAJCODES eMajorCode = (MAJCODES)MajorErrorCode;

                if (System.Enum.IsDefined(typeof(EM4kMsg), eMajorCode.ToString()))
                {
                    //M7100 instrument and error code are defined

                    eMsg = (EM4kMsg)System.Enum.Parse(typeof(EM4kMsg), eMajorCode.ToString());
                }
            }

            return eMsg;
        }

        /// <summary>
        /// Returns the localized text for a defined DTAE value, or a generic unknown-code string
        /// from the resources.
        /// </summary>
        string GetNakErrorCodeMessage(DTAE eNakErrorCode)
        {
            string sMessage = string.Empty;

            if (System.Enum.IsDefined(typeof(DTAE), eNakErrorCode))
            {
                sMessage = M4kInstrumentLib.Localizer.EnumString(typeof(DTAE), eNakErrorCode);
            }
            else
            {
                sMessage = SR.UnknownM7100NAKErrorCode;
            }

            return sMessage;
        }

        /// <summary>
        /// Builds a NAK payload in memory in the layout ThrowM7100NakError reads. It starts at the
        /// payload-length field, with no header or ack byte: 2 bytes of length, three 2-byte words
        /// and 122 bytes of padding, followed by a zero checksum.
        /// </summary>
        ByteSerializer SimulateM7100NakError()
        {
            MemoryStream oMemoryStream = new System.IO.MemoryStream();
            ByteSerializer oSerializer = new BelreLio.ByteSerializer(oMemoryStream);

            // PayLoad Length is 3 =>  the Major code, the Module Id and the module code consume 1 word each
            Int16 iPayloadLength = 3;
            oSerializer.ByteSerialize("Payload length", iPayloadLength);

            Int16 iMajorCode = 0x0303;
            oSerializer.ByteSerialize("Major code", iMajorCode);

            // Module Id is TOS (0x01) and nak code is 0x0303
            Int16 iModuleId = 0x01;
            oSerializer.ByteSerialize("Module Id", iModuleId);

            Int16 iNakCode = 0x0303;
            oSerializer.ByteSerialize("Module code", iNakCode);

            // 128 - 6 = 122
            byte[] padding = new byte[122];
            int i = 0;
            foreach (byte b in padding)
            {
                padding[i++] = 0x00;
            }
        
            oSerializer.ByteSerialize("Padding", padding);

            Int16 iChecksum = 0x0000;
            oSerializer.ByteSerialize("Checksum", iChecksum);

            // Rewound so a reader starts at the payload-length field.
            oMemoryStream.Seek(0, SeekOrigin.Begin);

            return oSerializer;
        }
	}
	/// <summary>
	/// Thrown for every decoded NAK. Error holds the low-byte code for single-word NAKs, the major
	/// code for M7x00 NAKs, or 0 for malformed M7x00 packets. Supplement holds any extra text, and
	/// CanBeRetried is true only for the retryable M7x00 Nak byte.
	/// </summary>
	public class NakException : Exception
	{
		int m_iError;
		EM4kMsg m_eMsg;
		string m_sSupplement;
        bool m_bCanBeRetried;

		public int Error { get { return m_iError; } }
		public EM4kMsg Msg { get { return m_eMsg; } }
		public string Supplement { get { return m_sSupplement; } }
        public bool CanBeRetried { get { return m_bCanBeRetried; } }

		public NakException(int iError, EM4kMsg eMsg, string sSupplement, bool bCanBeRetried = false)
		{
			m_iError = iError;
			m_eMsg = eMsg;
            m_sSupplement = sSupplement;
            m_bCanBeRetried = bCanBeRetried;
		}
	}
}
