using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using log4net;

namespace BelreLio
{
  /// <summary>
  /// This class provides the common code and utilities required to serialize
  /// and deserialize between a stream of bytes (encapsulated in a Stream
  /// object) and .NET objects.
  /// </summary>
  public class ByteSerializer
  {
    #region instance variables and accessors

    /// <summary>
    /// A buffer suitable for converting real data to bytes.
    /// </summary>
    private readonly byte[] m_abBuffer = new byte[8];

    /// <summary>
    /// The Stream object holding the serialized data.
    /// </summary>
    private readonly Stream m_oStream;

    /// <summary>
    /// The Stream object holding the serialized data.
    /// </summary>
    public Stream Stream
    {
      get
      {
        return m_oStream;
      }
    }

    /// <summary>
    /// If true, high-order bytes come first in serialized objects.
    /// </summary>
    private readonly bool m_bHighByteFirst;

    /// <summary>
    /// The character to use for padding variable-length strings with
    /// fixed-length byte field.
    /// </summary>
    private readonly char m_cStringPad;

    /// <summary>
    /// The log4net indention level.
    /// </summary>
    private int m_iIndent = 0;

    /// <summary>
    /// Spaces - indent by two spaces per indention level.
    /// </summary>
    private string m_sIndent = string.Empty;

    #endregion

    #region constructors

    /// <summary>
    /// Construct a new ByteSerializer object with the specified Stream.
    /// If bHighByteFirst is true, then the high-order by of numeric values
    /// is serialized before the low-order bytes. cStringPad is the character
    /// to use for padding variable-length strings into fixed-length byte fields.
    /// </summary>
    public ByteSerializer(Stream oStream, bool bHighByteFirst, char cStringPad)
    {
      // The stream is held, not owned. Nothing in this class closes or disposes it.
      m_oStream = oStream;
      m_bHighByteFirst = bHighByteFirst;
      m_cStringPad = cStringPad;
    }

    /// <summary>
    /// Equivalent to ByteSerializer(Stream, false, ' ').
    /// </summary>
    public ByteSerializer(Stream oStream) : this(oStream, false, ' ')
    {
    }

    #endregion

    #region log4net-related methods

    /// <summary>
    /// Increase log4net indentation of debug messages.
    /// </summary>
    public void Indent()
    {
      // The pre-increment makes the first Indent produce two spaces. Indent and Outdent must stay
      // paired, because a negative level makes the string constructor throw.
      m_sIndent = new string(' ', 2 * ++m_iIndent);
    }

    /// <summary>
    /// Decrease log4net indentation of debug messages.
    /// </summary>
    public void Outdent()
    {
      // Every Outdent must follow a matching Indent. Going below zero throws
      // ArgumentOutOfRangeException here.
      m_sIndent = new string(' ', 2 * --m_iIndent);
    }

    /// <summary>
    /// Generate a log4net new-line on the next debug message.
    /// </summary>
    public void Newline()
    {
      // This fixed logger name is shared with LogSerialize and LogDeserialize, so a single log4net
      // setting controls all serializer output.
      ILog oLog = LogManager.GetLogger("Obsaro.Util.ByteSerializer");
      oLog.Debug(string.Empty);
    }

    /// <summary>
    /// Log an item with the correct level of indentation for the
    /// serializer.
    /// </summary>
    /// <param name="sFormat"></param>
    /// <param name="aoArgs"></param>
    public void LogSerialize(string sFormat, params object[] aoArgs)
    {
      ILog oLog = LogManager.GetLogger("Obsaro.Util.ByteSerializer");
      if (oLog.IsDebugEnabled)
      {
        // ">" marks data being written and "<" marks data being read. The prefix is joined onto
        // sFormat, so braces in sFormat act as format placeholders.
        oLog.DebugFormat(">" + m_sIndent + sFormat, aoArgs);
      }
    }

    /// <summary>
    /// Output binary data in hexadecimal to the log.
    /// </summary>
    /// <param name="sName"></param>
    /// <param name="abData"></param>
    private void LogByteData(string sName, byte[] abData)
    {
      int iLength = abData.Length;
      LogSerialize("{0}[{1}]:", sName, iLength);
      // The dump uses 32 bytes per log line. For example, 70 bytes give lines of 32, 32 and 6
      // bytes. An empty array logs only the header line.
      for (int i = 0; i < Math.Ceiling((double)iLength / 32); i++)
      {
        StringBuilder oLogLine = new StringBuilder();
        for (int j = i * 32; j < ((i + 1) * 32) && (j < iLength); j++)
        {
          oLogLine.AppendFormat("{0:X2} ", abData[j]);
        }
        LogSerialize(oLogLine.ToString());
      }
    }

    #endregion

    #region generic serialize routines

    /// <summary>
    /// Serialize a string.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="s">The string to serialize.</param>
    public void ByteSerialize(string sName, string s)
    {
      // Only the log text has NULs trimmed. The written bytes keep them. A null string throws here
      // before anything is written.
      LogSerialize("{0}: {1}", sName, s.Trim('\0'));

      foreach (char chData in s)
      {
        // Each char is cut to its low 8 bits, so only chars 0x00-0xFF round-trip through
        // ByteDeserializeString.
        m_oStream.WriteByte((byte)chData);
      }
    }

    /// <summary>
    /// Serialize an eight-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="i">The value to serialize.</param>
    public void ByteSerialize(string sName, long i)
    {
      ByteSerializeNumeric(sName, i, 8);
    }

    /// <summary>
    /// Serialize an eight-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="i">The value to serialize.</param>
    public void ByteSerialize(string sName, ulong i)
    {
      // The cast keeps the 64-bit pattern. For example, ulong.MaxValue is written as eight 0xFF
      // bytes.
      ByteSerializeNumeric(sName, (long)i, 8);
    }

    /// <summary>
    /// Serialize a two-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="i">The value to serialize.</param>
    public void ByteSerialize(string sName, short i)
    {
      ByteSerializeNumeric(sName, i, 2);
    }

    /// <summary>
    /// Serialize a two-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="i">The value to serialize.</param>
    public void ByteSerialize(string sName, ushort i)
    {
      ByteSerializeNumeric(sName, i, 2);
    }

    /// <summary>
    /// Serialize a four-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="i">The value to serialize.</param>
    public void ByteSerialize(string sName, int i)
    {
      ByteSerializeNumeric(sName, i, 4);
    }

    /// <summary>
    /// Serialize a four-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="i">integer to write</param>
    public void ByteSerialize(string sName, uint i)
    {
      // The uint widens to long without sign extension, so 0xFFFFFFFF is written as four 0xFF
      // bytes.
      ByteSerializeNumeric(sName, i, 4);
    }

    /// <summary>
    /// Serialize a real number (8-byte double).
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="d">The value to serialize.</param>
    public void ByteSerialize(string sName, double d)
    {
      LogSerialize("{0}: {1}", sName, d);
      // BitConverter uses host byte order. ByteSerializeReal reverses the bytes for
      // high-byte-first output, which assumes a little-endian host.
      ByteSerializeReal(BitConverter.GetBytes(d));
    }

    /// <summary>
    /// Serialize a real number (4-byte float).
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="f">The value to serialize.</param>
    public void ByteSerialize(string sName, float f)
    {
      LogSerialize("{0}: {1}", sName, f);
      ByteSerializeReal(BitConverter.GetBytes(f));
    }

    /// <summary>
    /// Serialize a boolean value.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="b">The value to serialize.</param>
    public void ByteSerialize(string sName, bool b)
    {
      // A bool is written as two bytes, 01 00 or 00 01 depending on byte order. The null name
      // suppresses the numeric log line, so only the true/false line appears, after the write.
      ByteSerializeNumeric(null, b ? 0x01 : 0x00, 2);
      LogSerialize("{0}: {1}", sName, b);
    }

    /// <summary>
    /// Serialize an eight-bit byte.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="bData">The value to serialize.</param>
    public void ByteSerialize(string sName, byte bData)
    {
      LogSerialize("{0}: {1:X2}", sName, bData);
      m_oStream.WriteByte(bData);
    }

    /// <summary>
    /// Serialize an arbitrary-length byte array.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="abData">The data to serialize.</param>
    public void ByteSerialize(string sName, byte[] abData)
    {
      LogByteData(sName, abData);
      // The array is written as-is, with no length prefix and no byte-order change.
      m_oStream.Write(abData, 0, abData.Length);
    }
    
    /// <summary>
    /// Serialize an integer numeric type according to the
    /// current specified byte ordering and padding.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="l">The value to serialize.</param>
    /// <param name="iBytes">Normally the size of the integer type.  Can be used
    /// with ints and longs to "chop" the value off to a smaller byte size at
    /// serialization.</param>
    private void ByteSerializeNumeric(string sName, long l, int iBytes)
    {
      // A null name means the caller logs the value itself.
      if (sName != null)
      {
        LogSerialize("{0}: {1} (length {2})", sName, l, iBytes);
      }

      if (m_bHighByteFirst)
      {
        // The post-decrement leaves iBytes one lower inside the loop, so 4 bytes shift by 24, 16,
        // 8 and 0. For example, 0x12345678 is written as 12 34 56 78. Only the low iBytes bytes
        // are emitted; any higher bytes of l are dropped.
        while (iBytes-- > 0)
        {
          m_oStream.WriteByte((byte)((l >> (8 * iBytes)) & 0xFF));
        }
      }
      else
      {
        // Low-first order emits the lowest byte and then shifts, so 0x12345678 is written as 78 56
        // 34 12.
        while (iBytes-- > 0)
        {
          m_oStream.WriteByte((byte)(l & 0xFF));
          l >>= 8;
        }
      }
    }

    /// <summary>
    /// Serialize a value used in converting real numbers to bytes. This is
    /// mostly just used to handle endienness.
    /// </summary>
    /// <param name="abData">The value to serialize.</param>
    private void ByteSerializeReal(byte[] abData)
    {
      if (m_bHighByteFirst)
      {
        // The array is reversed in place. Each caller passes a fresh array from GetBytes.
        Array.Reverse(abData);
      }
      m_oStream.Write(abData, 0, abData.Length);
    }

    /// <summary>
    /// Serializes a heterogenetic list of data, named and typed by passing in
    /// the type and value of the data to serialize and then the serializer
    /// calls the appropriate Bytexxx method.
    /// </summary>
    /// <param name="aoObjects">name(string)-data pairs</param>
    public void ByteSerializeAllNamed(params object[] aoObjects)
    {
      // Arguments must be name/value pairs. An odd count throws before any byte is written.
      if ((aoObjects.Length % 2) != 0)
      {
        throw new Exception("Odd number of arguments to ByteSerializeAllNamed");
      }
      for (int i = 0; i < (aoObjects.Length / 2); i++)
      {
        // Each even slot must be a string name, or the cast throws. Each value goes through the
        // object overload for type dispatch.
        ByteSerialize((string)aoObjects[2 * i], aoObjects[(2 * i) + 1]);
      }
    }

    /// <summary>
    /// Generic serialization routine.  Compositional or collection
    /// objects will be recursed as appropriate to serialize their
    /// component objects in the  passed instance object will directly
    /// serialize.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="o">The data to serialize.</param>
    public void ByteSerialize(string sName, object o)
    {
      // The order of these tests matters. IByteSerializable comes first so a type that is also a
      // collection serializes itself. byte[] comes before ICollection so arrays are written and
      // logged as one block instead of byte by byte.
      if (o is IByteSerializable)
      {
        LogSerialize("{0}: {1}", sName, o.GetType().Name);
        Indent();
        ((IByteSerializable)o).ByteSerialize(this);
        Outdent();
      }
      else if (o is byte[])
      {
        ByteSerialize(sName, (byte[])o);
      }
      else if (o is ICollection)
      {
        // Collections get no count prefix; only the elements are written. Elements are named
        // "name[0]", "name[1]" and so on.
        int i = 0;
        Indent();
        foreach (object oElement in (ICollection)o)
        {
          ByteSerialize(string.Format("{0}[{1}]", sName, i++), oElement);
        }
        Outdent();
      }
      else if (o is byte)
      {
        ByteSerialize(sName, (byte)o);
      }
      else if (o is string)
      {
        ByteSerialize(sName, (string)o);
      }
      else if (o is int)
      {
        ByteSerialize(sName, (int)o);
      }
      else if (o is uint)
      {
        ByteSerialize(sName, (uint)o);
      }
      else if (o is short)
      {
        ByteSerialize(sName, (short)o);
      }
      else if (o is ushort)
      {
        ByteSerialize(sName, (ushort)o);
      }
      else if (o is long)
      {
        ByteSerialize(sName, (long)o);
      }
      else if (o is ulong)
      {
        ByteSerialize(sName, (ulong)o);
      }
      else if (o is bool)
      {
        ByteSerialize(sName, (bool)o);
      }
      else if (o is double)
      {
        ByteSerialize(sName, (double)o);
      }
      else if (o is float)
      {
        ByteSerialize(sName, (float)o);
      }
      else if (o is Enum)
      {
        // Unboxing to int requires an int-backed enum. Only the low 16 bits are then written, as a
        // two-byte value.
        short iValue = (short)(int)o;
        ByteSerialize(null, iValue);
        Type type = o.GetType();
        LogSerialize("{0} ({1}): {2} ({3})", sName, type.Name,
             Enum.GetName(type, o), iValue);
      }
      else
      {
        // A null value fails every type test and also ends here.
        throw new ArgumentException("Unknown type: " + o.GetType());
      }
    }

    #endregion

    #region specialized serialization helper methods

    /// <summary>
    /// Truncates or pads the supplied string to a fixed length,
    /// as required for fixed-byte fields.
    /// </summary>
    /// <param name="s">The string that will be serialized.</param>
    /// <param name="iLength">The length of the byte field to serialize into.</param>
    /// <returns></returns>
    public string PadString(string s, int iLength)
    {
      // A null string is treated as empty and so becomes all pad characters.
      if (s == null)
      {
        s = "";
      }
      if (s.Length > iLength)
      {
        // Longer strings are cut and shorter ones padded. For example, with length 4, "ABCDEF"
        // becomes "ABCD" and "AB" becomes "AB" plus two pad characters.
        return s.Substring(0, iLength);
      }
      return s.PadRight(iLength, m_cStringPad);
    }

    /// <summary>
    /// Pads each item in the supplied array to a fixed length,
    /// as required for fixed-length field arrays.
    /// </summary>
    /// <param name="oList">The array of strings that wills be serialized</param>
    /// <param name="iLength">The length of the byte fields to serialize into.</param>
    /// <returns></returns>
    public string[] PadStringArray(ICollection oList, int iLength)
    {
      string[] aPadded = new string[oList.Count];
      int iCount = 0;
      // Every element must be a string, or the foreach cast throws. Null elements become all
      // padding.
      foreach (string s in oList)
      {
        aPadded[iCount++] = PadString(s, iLength);
      }
      return aPadded;
    }

    /// <summary>
    /// Pads the supplied list to a specified length using nulls. Used for
    /// serializing fixed-length structs from lists.
    /// </summary>
    /// <param name="oList">The list of objects to serialize.</param>
    /// <param name="iLength">The target length of the list (as in a field length).</param>
    /// <returns></returns>
    public object[] PadList(IList oList, int iLength)
    {
      if (oList.Count > iLength)
      {
        throw new ArgumentException("List too long");
      }
      // Slots past the end of oList stay null.
      object[] aPadded = new object[iLength];
      int i;
      for (i = 0; i < oList.Count; i++)
      {
        aPadded[i] = oList[i];
      }
      for (; i < iLength; i++)
      {
        aPadded[i] = null;
      }
      return aPadded;
    }

    /// <summary>
    /// Nibble-packs a byte-swatted array of nibbles (e.g. one binary-bit
    /// 0x00 or 0x01 per byte) to nibble-packed bytes. (e.g. 0x02 will
    /// be transferred as 0x20).  Accounts for the current setting of
    /// m_bHighByteFirst.
    /// </summary>
    /// <param name="abNibbles">Array of nibbles to pack.</param>
    /// <returns></returns>
    public byte[] PackNibbles(byte[] abNibbles)
    {
      int iNibbles = abNibbles.Length;
      // Two nibbles go into each byte, so the output is (n + 1) / 2 bytes. For example, 3 nibbles
      // give 2 bytes, and the last high half is zero.
      byte[] abPacked = new byte[(iNibbles + 1) / 2];
      for (int i = 0; i < iNibbles; i += 2)
      {
        // Only the low four bits of each input byte are kept. With high-byte-first order, {0x01,
        // 0x02} packs to 0x12; otherwise it packs to 0x21.
        byte bLowNibble = (byte)(abNibbles[i] & 0x0F);
        byte bHighNibble = (byte)((i + 1) < iNibbles ? abNibbles[i + 1] & 0x0F : 0x00);
        byte bPacked;
        if (m_bHighByteFirst)
        {
          bPacked = (byte)((bLowNibble << 4) | bHighNibble);
        }
        else
        {
          bPacked = (byte)((bHighNibble << 4) | bLowNibble);
        }
        abPacked[i / 2] = bPacked;
      }
      return abPacked;
    }

    #endregion

    #region log4net deserialize debugging methods.

    /// <summary>
    /// Log an item with the correct level of indentation for the
    /// serializer.
    /// </summary>
    /// <param name="sFormat"></param>
    /// <param name="aoArgs"></param>
    public void LogDeserialize(string sFormat, params object[] aoArgs)
    {
      ILog oLog = LogManager.GetLogger("Obsaro.Util.ByteSerializer");
      if (oLog.IsDebugEnabled)
      {
        oLog.DebugFormat("<" + m_sIndent + sFormat, aoArgs);
      }
    }

    #endregion

    #region generic deserialize methods

    /// <summary>
    /// Deserialize a single byte.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns></returns>
    public byte ByteDeserializeByte(string sName)
    {
      // At end of stream ReadByte returns -1, and the cast turns that into 0xFF without raising an
      // error.
      byte bValue = (byte)m_oStream.ReadByte();
      if (sName != null)
      {
        LogDeserialize("{0}: {1:X2}", sName, bValue);
      }
      return bValue;
    }

    /// <summary>
    /// Deserialize a string of the specified length.  Strips any
    /// unwanted trailing end-of-line chars (0x00).
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iBytes">The length of the byte field to deserialize from.</param>
    /// <returns></returns>
    public string ByteDeserializeString(string sName, int iBytes)
    {
      StringBuilder s = new StringBuilder();
      // NUL bytes are skipped wherever they occur, not only at the end. Trailing whitespace,
      // including space padding, is then trimmed.
      while (iBytes-- > 0)
      {
        int c = m_oStream.ReadByte();
        if (c != 0x00)
        {
          s.Append((char)c);
        }
      }
      string sResult = s.ToString().TrimEnd();
      if (sName != null)
      {
        LogDeserialize("{0}: {1}", sName, sResult);
      }
      return sResult;
    }
    
    /// <summary>
    /// Deserialize a null-terminated string of the specified length.
    /// Strops any unwanted additional chars from the buffer, but leaves
    /// the read stream intact.  This is used for zero-terminated strings
    /// passing back in fixed-length fields from some MPC products.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iBytes">The length of the byte field to deserialize from.</param>
    /// <returns></returns>
    public string ByteDeserializeNullTerminatedString(string sName, int iBytes)
    {
      StringBuilder s = new StringBuilder();
      // The field end is computed before reading, so the stream lands on the next field wherever
      // the NUL falls. This requires a seekable stream.
      long lEnd = m_oStream.Position + iBytes;

      while (iBytes-- > 0)
      {
        int iByte = m_oStream.ReadByte();
        if (iByte == 0x00)
        {
          break;
        }
        s.Append((char)iByte);
      }
      // Eat rest of field
      m_oStream.Position = lEnd;

      string sResult = s.ToString().TrimEnd();
      if (sName != null)
      {
        LogDeserialize("{0}: {1}", sName, sResult);
      }
      return sResult;
    }

    /// <summary>
    /// Deserialize a string that is preceded by a single byte describing
    /// its length.  Strips any unwanted trailing end-of-line chars (0x00).
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns></returns>
    public string ByteDeserializeString(string sName)
    {
      // The length prefix is one byte, 0-255. At end of stream, ReadByte gives -1, which reads
      // nothing and returns an empty string.
      int iBytes = m_oStream.ReadByte();
      return ByteDeserializeString(sName, iBytes);
    }

    /// <summary>
    /// Deserialize a two-part structure composed the by byte length
    /// of a byte array followed by a byte array.  Byte ordering
    /// of the array is preserved.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The length of the byte field to deserialize from.</param>
    /// <returns></returns>
    public byte[] ByteDeserializeByteArray(string sName, int iLength)
    {
      byte[] abData = new byte[iLength];
      for (int i = 0; i < iLength; i++)
      {
        abData[i] = ByteDeserializeByte(null);
      }
      if (sName != null)
      {
        LogByteData(sName, abData);
      }
      return abData;
    }

    /// <summary>
    /// Deserialize a two-part structure composed the by byte length
    /// of a two byte array followed by a byte array.  Byte ordering
    /// of the array is preserved.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The length of the short array to deserialize from.</param>
    public short[] ByteDeserializeShortArray(string sName, int iLength)
    {
      short[] aiData = new short[iLength];
      // Element names are built only when sName is non-null, so unnamed arrays log nothing per
      // element.
      Indent();
      for (int i = 0; i < iLength; i++)
      {
        aiData[i] = ByteDeserializeShort(
             sName == null ? null : string.Format("{0}[{1}]", sName, i));
      }
      Outdent();
      return aiData;
    }

    /// <summary>
    /// Deserialize a two-part structure composed the by byte length
    /// of a two byte array followed by a byte array.  Byte ordering
    /// of the array is preserved.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    public short[] ByteDeserializeShortArray(string sName)
    {
      // The count is a signed two-byte value. When sName is null, the label is just " length", so
      // the count is always logged. A negative count makes the array allocation throw.
      int iLength = ByteDeserializeShort(sName + " length");
      return ByteDeserializeShortArray(sName, iLength);
    }

    /// <summary>
    /// Deserialize a fixed length ushort array. 
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The length of the ushort array to deserialize from.</param>
    public UInt16[] ByteDeserializeUshortArray(string sName, int iLength)
    {
      UInt16[] aiData = new UInt16[iLength];
      Indent();
      for (int i = 0; i < iLength; i++)
      {
        aiData[i] = ByteDeserializeUshort(
             sName == null ? null : string.Format("{0}[{1}]", sName, i));
      }
      Outdent();
      return aiData;
    }

    /// <summary>
    /// Deserialize a two-part structure composed the by byte length
    /// of a four byte array followed by a byte array.  Byte ordering
    /// of the array is preserved.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The length of the int array to deserialize from.</param>
    public int[] ByteDeserializeIntArray(string sName, int iLength)
    {
      int[] aiData = new int[iLength];
      Indent();
      for (int i = 0; i < iLength; i++)
      {
        aiData[i] = ByteDeserializeInt(
             sName == null ? null: string.Format("{0}[{1}]", sName, i));
      }
      Outdent();
      return aiData;
    }

    /// <summary>
    /// Deserialize a two-part structure composed the by byte length
    /// of a four byte array followed by a byte array.  Byte ordering
    /// of the array is preserved.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    public int[] ByteDeserializeIntArray(string sName)
    {
      // The count prefix is two bytes, even though the elements are four bytes each.
      int iLength = ByteDeserializeShort(sName + " length");
      return ByteDeserializeIntArray(sName, iLength);
    }

    /// <summary>
    /// Deserialize a fixed length uint array. 
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The length of the uint array to deserialize from.</param>
    public UInt32[] ByteDeserializeUintArray(string sName, int iLength)
    {
      UInt32[] aiData = new UInt32[iLength];
      Indent();
      for (int i = 0; i < iLength; i++)
      {
        aiData[i] = ByteDeserializeUint(
             sName == null ? null : string.Format("{0}[{1}]", sName, i));
      }
      Outdent();
      return aiData;
    }

    /// <summary>
    /// Deserialize a fixed length long array. 
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The length of the long array to deserialize from.</param>
    public long[] ByteDeserializeLongArray(string sName, int iLength)
    {
      long[] aiData = new long[iLength];
      Indent();
      for (int i = 0; i < iLength; i++)
      {
        aiData[i] = ByteDeserializeLong(
             sName == null ? null : string.Format("{0}[{1}]", sName, i));
      }
      Outdent();
      return aiData;
    }

    /// <summary>
    /// Deserialize a prefixed length long array.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized eight-byte integer.</returns>
    public long[] ByteDeserializeLongArray(string sName)
    {
      // The count prefix is two bytes, even though the elements are eight bytes each.
      int iLength = ByteDeserializeShort(sName + " length");
      return ByteDeserializeLongArray(sName, iLength);
    }

    /// <summary>
    /// Deserialize a four-byte float array. 
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The length of the float array to deserialize from.</param>
    public float[] ByteDeserializeFloatArray(string sName, int iLength)
    {
      float[] af = new float[iLength];
      Indent();
      for (int i = 0; i < iLength; i++)
      {
        af[i] = ByteDeserializeFloat(
             sName == null ? null : string.Format("{0}[{1}]", sName, i));
      }
      Outdent();
      return af;
    }

    /// <summary>
    /// Deserialize a two-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized two-byte integer.</returns>
    public short ByteDeserializeShort(string sName)
    {
      short iValue = (short)ByteDeserializeNumeric(2);
      if (sName != null)
      {
        LogDeserialize("{0}: {1} (short)", sName, iValue);
      }
      return iValue;
    }

    /// <summary>
    /// Deserialize a two-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized two-byte integer.</returns>
    public ushort ByteDeserializeUshort(string sName)
    {
      ushort iValue = (ushort)ByteDeserializeNumeric(2);
      if (sName != null)
      {
        LogDeserialize("{0}: {1} (ushort)", sName, iValue);
      }
      return iValue;
    }

    /// <summary>
    /// Deserialize a four-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized four-byte integer.</returns>
    public int ByteDeserializeInt(string sName)
    {
      int iValue = (int)ByteDeserializeNumeric(4);
      if (sName != null)
      {
        LogDeserialize("{0}: {1} (int)", sName, iValue);
      }
      return iValue;
    }

    /// <summary>
    /// Deserialize a four-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized four-byte integer.</returns>
    public uint ByteDeserializeUint(string sName)
    {
      uint iValue = (uint)ByteDeserializeNumeric(4);
      if (sName != null)
      {
        LogDeserialize("{0}: {1} (uint)", sName, iValue);
      }
      return iValue;
    }

    /// <summary>
    /// Deserialize an eight-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized eight-byte integer.</returns>
    public long ByteDeserializeLong(string sName)
    {
      long lValue = ByteDeserializeNumeric(8);
      if (sName != null)
      {
        LogDeserialize("{0}: {1} (long)", sName, lValue);
      }
      return lValue;
    }

    /// <summary>
    /// Deserialize an eight-byte integer.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized eight-byte integer.</returns>
    public ulong ByteDeserializeUlong(string sName)
    {
      ulong lValue = (ulong)ByteDeserializeNumeric(8);
      if (sName != null)
      {
        LogDeserialize("{0}: {1} (ulong)", sName, lValue);
      }
      return lValue;
    }

    /// <summary>
    /// Deserialize an IEEE-754 eight-byte double.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized real number.</returns>
    public double ByteDeserializeDouble(string sName)
    {
      // Get bytes
      m_oStream.Read(m_abBuffer, 0, 8);

      // Pre-convert reverse
      if (m_bHighByteFirst)
      {
        // The reverse turns high-byte-first data back into host order for BitConverter. m_abBuffer
        // is shared by every call, so one instance must not be read from two threads at once.
        Array.Reverse(m_abBuffer, 0, 8);
      }

      double d = BitConverter.ToDouble(m_abBuffer, 0);
      if (sName != null)
      {
        LogDeserialize("{0}: {1}", sName, d);
      }
      return d;
    }

    /// <summary>
    /// Deserialize an IEEE-754 four-byte float.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized real value.</returns>
    public float ByteDeserializeFloat(string sName)
    {
      // Get bytes
      m_oStream.Read(m_abBuffer, 0, 4);

      // Pre-convert reverse
      if (m_bHighByteFirst)
      {
        // Only the first four buffer bytes are reversed and converted. The last four are left over
        // from earlier reads and are ignored.
        Array.Reverse(m_abBuffer, 0, 4);
      }

      float f = BitConverter.ToSingle(m_abBuffer, 0);
      if (sName != null)
      {
        LogDeserialize("{0}: {1}", sName, f);
      }
      return f;
    }

    /// <summary>
    /// Deserialize a two-byte boolean encapsuluated value.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized boolean.</returns>
    public bool ByteDeserializeBool(string sName)
    {
      // Any nonzero two-byte value counts as true.
      bool bValue = ByteDeserializeNumeric(2) != 0;
      if (sName != null)
      {
        LogDeserialize("{0}: {1}", sName, bValue);
      }
      return bValue;
    }

    /// <summary>
    /// Deserialize a four-byte boolean encapsuluated value.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>The deserialized boolean.</returns>
    public bool ByteDeserializeWideBool(string sName)
    {
      // This is the four-byte form of ByteDeserializeBool; any nonzero value counts as true.
      bool bValue = ByteDeserializeNumeric(4) != 0;
      if (sName != null)
      {
        LogDeserialize("{0}: {1}", sName, bValue);
      }
      return bValue;
    }

    /// <summary>
    /// A subroutine supporting the numeric buffering and deserialize routines that
    /// deserializes from the stream using the current byte order and chars per
    /// variable settings.
    /// </summary>
    /// <param name="iBytes">The number of bytes to read</param>
    /// <returns></returns>
    private long ByteDeserializeNumeric(int iBytes)
    {
      // May need to read high-order chars first
      long lValue = 0;
      int i = iBytes;
      if (m_bHighByteFirst)
      {
        // Shift-then-add builds the value without sign extension. For example, FF FE reads as
        // 65534, and the short cast in ByteDeserializeShort turns that into -2.
        while (i-- > 0)
        {
          lValue <<= 8;
          lValue += m_oStream.ReadByte();
        }
      }
      else
      {
        // Each byte is shifted left by 0, 8, 16 and so on. For example, 34 12 reads as 0x1234.
        // With 8 bytes, the last byte lands in the sign bit of the long.
        int iPad = 0;
        while (i-- > 0)
        {
          long lRead = m_oStream.ReadByte();
          lValue += lRead << iPad;
          iPad += 8;
        }
      }
      return lValue;
    }

    /// <summary>
    /// Deserialize a short value and convert to an enum.
    /// </summary>
    /// <typeparam name="E">The enum type of the value.</typeparam>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>An enum value.</returns>
    public E ByteDeserializeShortEnum<E>(string sName)
    {
      Type type = typeof(E);
      // Enum.GetName returns null for a value with no name, which logs as empty text. ToObject
      // still accepts such a value.
      short iValue = ByteDeserializeShort(null);
      if (sName != null)
      {
        LogDeserialize("{0} ({1}): {2} ({3})", sName, type.Name,
	  Enum.GetName(type, iValue), iValue);
      }

      // The short is passed to Enum.ToObject, which produces E with that value.
      return (E)Enum.ToObject(type, iValue);
    }

    /// <summary>
    /// Deserialize an int value and convert to an enum.
    /// </summary>
    /// <typeparam name="E">The enum type of the value.</typeparam>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns></returns>
    public E ByteDeserializeIntEnum<E>(string sName)
    {
      Type type = typeof(E);
      int iValue = ByteDeserializeInt(null);
      if (sName != null)
      {
        LogDeserialize("{0} ({1}): {2} ({3})", sName, type.Name,
	  Enum.GetName(type, iValue), iValue);
      }

      return (E)Enum.ToObject(type, iValue);
    }

    /// <summary>
    /// Deserialize an object of the specified type.
    /// </summary>
    /// <typeparam name="E">The type of object to deserialize.  Must implement IByteSerializable.</typeparam>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>An instance of the object.</returns>
    public E ByteDeserializeObject<E>(string sName) where E : IByteSerializable, new()
    {
      // The instance is created and logged by its runtime type before any bytes are read. It then
      // fills itself from the stream.
      E eRet = new E();
      if (sName != null)
      {
        LogDeserialize("{0}: {1}", sName, eRet.GetType().Name);
      }

      Indent();
      // Now do the real data
      eRet.ByteDeserialize(this);
      Outdent();
      return eRet;
    }

    /// <summary>
    /// Deserialize an array of objects of the specified type.
    /// </summary>
    /// <typeparam name="E">The type of object to deserialize.  Must implement IByteSerializable.</typeparam>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The length of the array to deserialize from.</param>
    /// <returns>An array of instances of the object.</returns>
    public E[] ByteDeserializeArray<E>(string sName, int iLength) where E : IByteSerializable, new()
    {
      E[] aoRet = new E[iLength];
      Indent();
      for (int i = 0; i < iLength; i++)
      {
        aoRet[i] = ByteDeserializeObject<E>(
            sName == null ? null : string.Format("{0}[{1}]", sName, i));
      }
      Outdent();
      return aoRet;
    }

    /// <summary>
    /// Deserialize an array of objects of the specified type.
    /// </summary>
    /// <typeparam name="E">The type of object to deserialize.  Must implement IByteSerializable.</typeparam>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <returns>An array of instances of the object.</returns>
    public E[] ByteDeserializeArray<E>(string sName) where E : IByteSerializable, new()
    {
      int iLength = ByteDeserializeShort(sName + " length");
      // The element count is read as a two-byte prefix.
      return ByteDeserializeArray<E>(sName, iLength);
    }

    /// <summary>
    /// Derranges an array of bytes that are packed with nibbles (e.g. 0x20)
    /// to an array of swatted bytes (e.g. 0x02).  Can never have an
    /// unused nibble (0x0), so returns exact nibble count.
    /// </summary>
    /// <param name="sName">An optional data name that will appear in debug logs.</param>
    /// <param name="iLength">The number of nibbles to deserialize.</param>
    /// <returns></returns>
    public byte[] ByteDeserializeNibbles(string sName, int iLength)
    {
      // (n + 1) / 2 packed bytes are read. For an odd count, half of the last byte is dropped.
      // Which half comes first depends on m_bHighByteFirst.
      int iFields = (iLength + 1) / 2;
      byte[] abPacked = ByteDeserializeByteArray(sName, iFields);
      byte[] abUnpacked = new byte[iLength];
      for (int i = 0; i < iFields; i++)
      {
        byte bHighNibble = (byte)((abPacked[i] >> 4) & 0x0F);
        byte bLowNibble = (byte)(abPacked[i] & 0x0F);
        abUnpacked[2 * i] = m_bHighByteFirst ? bHighNibble : bLowNibble;
        if ((2 * i + 1) < iLength)
        {
          abUnpacked[2 * i + 1] = m_bHighByteFirst ? bLowNibble : bHighNibble;
        }
      }
      return abUnpacked;
    }

    /// <summary>
    /// Checks at the end of a deserialize session that the
    /// length of the serialized data is the same as the length
    /// of the stream.
    /// </summary>
    public void DeserializeDone()
    {
      // Call this after the last field. It needs a stream that supports Length and throws if any
      // bytes remain unread.
      if (m_oStream.Position != m_oStream.Length)
      {
        throw new Exception("Unread bytes in deserialized stream.");        
      }
    }

    #endregion
  }
}
