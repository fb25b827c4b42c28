/*
 * Keeps an in-memory image of a 256-word EEPROM block as a 512-byte buffer, lets callers write and
 * read shorts, ints, floats and byte strings at word offsets, and folds the buffer back into the
 * word array with a checksum. Store calls change only the byte buffer; the caller's array, which
 * the block holds by reference, changes only when Commit runs.
 */
using System;
using System.Text;

using log4net;

namespace Obsaro.DtaInstrument
{
	class EepromBlock
	{
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(EepromBlock));

		private byte[]		aBytes = new byte[512];
		
		private Int16[]		aEepromVals;

		/// <summary>
		/// Requires exactly 256 words and splits each into two bytes in BitConverter's order, so
		/// word n occupies bytes 2n and 2n+1.
		/// </summary>
		public EepromBlock(Int16[] aVals)
		{
			if (aVals.Length != 256)
			{
				throw new Exception("EepromBlock  invalid length");
			}
			aEepromVals = aVals;
			int iByteIndex = 0;
			foreach (Int16 iVal in aEepromVals)
			{
				Byte[] aValBytes = BitConverter.GetBytes(iVal);
				aBytes[iByteIndex++] = aValBytes[0];
				aBytes[iByteIndex++] = aValBytes[1]; 
			}
		}

		private void LogArray(char ch)
		{
			for (int i=0; i<16; i++)
			{
				string sRow = new string(ch, 1);
				for (int j=0; j<16; j++)
				{
					sRow += String.Format("{0:X4}", (UInt16)aEepromVals[(16*i) + j]);
				}
				s_oLog.Debug(sRow);
			}
		}

		public void Store(int loc, Int16 val)
		{
			int iByteIndex = loc * 2;
			foreach (Byte bByte in BitConverter.GetBytes(val))
			{
				aBytes[iByteIndex++] = bByte;
			}
		}

		public void Store(int loc, int val)
		{
			int iByteIndex = loc * 2;
			foreach(Byte bByte in BitConverter.GetBytes(val))
			{
				aBytes[iByteIndex++] = bByte;
			}
		}

		public void Store(int loc, float val)
		{
			int iByteIndex = loc * 2;
			foreach(Byte bByte in BitConverter.GetBytes(val))
			{
				aBytes[iByteIndex++] = bByte;
			}
		}
		
		/// <summary>
		/// Writes one byte per character, the first byte BitConverter gives for that char, and adds
		/// no terminator.
		/// </summary>
		public void Store(int loc, string val)
		{
			int iByteIndex = loc * 2;

			foreach(char chChar in val.ToCharArray())
			{
				Byte[] aCharBytes = BitConverter.GetBytes(chChar);
				aBytes[iByteIndex++] = aCharBytes[0];
			}
		}
		
		public Int16 ReadShort(int loc)
		{
			int iByteIndex = loc * 2;
			return BitConverter.ToInt16(aBytes, iByteIndex);
		}

		public int ReadInt(int loc)
		{
			int iByteIndex = loc * 2;
			return BitConverter.ToInt32(aBytes, iByteIndex);
		}

		public float ReadFloat(int loc)
		{
			int iByteIndex = loc * 2;
			return BitConverter.ToSingle(aBytes, iByteIndex);
		}

		/// <summary>
		/// Reads length bytes starting at byte 2*loc and skips zero bytes, so zero padding never
		/// reaches the returned string.
		/// </summary>
		public string ReadString(int loc, int length)
		{
			StringBuilder oBuffer = new StringBuilder();
			int iByteIndex = loc * 2; 
			for (int i=0; i<length; i++)
			{
				if (aBytes[iByteIndex] != 0)
				{
					oBuffer.Append((char)aBytes[iByteIndex]);
				}
				iByteIndex++;
			}
			return oBuffer.ToString().TrimEnd(new Char[0]);
		}

		/// <summary>
		/// Copies words 0 to 254 back from the buffer and stores their negated sum in word 255, so
		/// all 256 words add to zero in 16 bits; words summing to 300 give a checksum word of -300.
		/// </summary>
		public void Commit()
		{
			int iChecksum = 0;
			{
				for (int i=0; i<255; i++)
				{
					Int16 data = ReadShort(i);
					aEepromVals[i] = data;
					iChecksum += data;
				}
			}
			iChecksum *= -1;
			aEepromVals[255] = (Int16)iChecksum;
		}
	}
}
