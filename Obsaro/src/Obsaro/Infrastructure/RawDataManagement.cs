using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Drawing;
using Obsaro.Util;
using CysaRo.LocalizedStrings;

namespace Obsaro.Infrastructure
{
    /// <summary>
    /// Contains helper functions to manage raw datagram data
    /// </summary>
    public sealed class RawDataManagement
    {
        private const BindingFlags AllFields = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Prevent construction of object because all methods are static
        /// </summary>
        private RawDataManagement ()
        {
        }

        /// <summary>
        /// Serialize a structure into a byte array
        /// </summary>
        /// 
        /// <remarks>
        /// This method returns a pre-allocated buffer containing a raw 
        /// representation of the structure. The buffer may be transmitted over the 
        /// network, but may require byte ordering conversions to be portable across 
        /// platforms.
        /// </remarks>
        public static byte[] RawSerialize(object instanceToSerialize)
        {
            //Marshal type to and from native  
            int rawsize = Marshal.SizeOf(instanceToSerialize);
            // Sized from the marshalled layout, which can differ from the managed size.
            IntPtr unmanagededmemory = Marshal.AllocHGlobal(rawsize);
            // false: the fresh buffer holds no earlier structure, so nothing is destroyed first.
            Marshal.StructureToPtr(instanceToSerialize, unmanagededmemory, false);
            byte[] rawdatas = new byte[rawsize];
            Marshal.Copy(unmanagededmemory, rawdatas, 0, rawsize);
            // Freed after the copy; an exception in the steps above would skip this.
            Marshal.FreeHGlobal(unmanagededmemory);
            return rawdatas;
        }
        
        /// <summary>
        /// Deserialize a structure object from a byte array
        /// </summary>
        /// 
        /// <remarks>
        /// This method returns new structure created from the contents of the byte 
        /// array passed into the method. Because of byte ordering differences between 
        /// big and little endian architectures this byte array may require conversion 
        /// before calling this method to create the original structure. This function 
        /// assumes the byte array passed in contains a serialized representation of an 
        /// instance of the structure type being requested.
        /// </remarks>
        public static object RawDeserialize(byte[] rawData, Type typeToCreate)
        {
            //Marshal type to and from native
            int sourceSize = Marshal.SizeOf(typeToCreate);
            int valueSize = sourceSize;
            // Short input is tolerated: only the available bytes are copied and the rest of the
            // buffer is left as AllocHGlobal returns it, not zeroed.
            if (sourceSize > rawData.Length)
                valueSize = rawData.Length;
            IntPtr unmanagedMemory = Marshal.AllocHGlobal(sourceSize);
            // Longer input is cut at the structure size; extra bytes are ignored.
            Marshal.Copy(rawData, 0, unmanagedMemory, valueSize);
            object retobj = Marshal.PtrToStructure(unmanagedMemory, typeToCreate);
            Marshal.FreeHGlobal(unmanagedMemory);
            return retobj;
        }

        /// <summary>
        /// Everything we write to the IED is in little Endian order.
        /// But we read packets that are big Endian.
        /// Thus we need to flip the structure after deserializing it.
        /// This method supports arrays of signed and unsigned 16 bit values and
        /// signed and unsigned 16, 32 and 64 bit values.
        /// Other types can be added as needed.
        /// </summary>
        public static object EndianFlip(object instanceToFlip)
        {
            string strVarType;

            //Get the type fields of myobject
            FieldInfo[] myfields = instanceToFlip.GetType().GetFields(AllFields);
            // Every field is flipped, including private and static fields; types not listed here,
            // such as byte and int or long arrays, are left as they are.
            for (int i=myfields.GetLowerBound(0); i<=myfields.GetUpperBound(0); i++)
            {
                strVarType = myfields[i].FieldType.FullName;

                //The generic swap algorithm is (a & 0xFF) << 8 | (a & 0xFF00) >> 8
                if ( string.Compare(strVarType, "System.UInt16[]", true, CultureInfo.InvariantCulture)==0)
                {
                    //Flip unsigned word array
                    ushort aUshortSource;
                    var aUshortValue = (ushort[])myfields[i].GetValue(instanceToFlip);
                    for(int j=aUshortValue.GetLowerBound(0); j<=aUshortValue.GetUpperBound(0);j++)
                    {
                        aUshortSource = (ushort)aUshortValue.GetValue(j);
                        // Example: 0x1234 becomes 0x3412.
                        aUshortSource = (ushort)(((aUshortSource & 0xFF) << 8)  +  ((aUshortSource & 0xFF00) >> 8)  );
                        aUshortValue.SetValue(aUshortSource, j);
                    }
                    // The array is changed in place; writing it back matters mainly for boxed
                    // structs.
                    myfields[i].SetValue(instanceToFlip, aUshortValue);

                }
                else if ( string.Compare(strVarType, "System.Int16[]", true, CultureInfo.InvariantCulture)==0)
                {
                    //Flip signed word array
                    short aShortSource;
                    var aShortValue = (short[])myfields[i].GetValue(instanceToFlip);
                    for(int j=aShortValue.GetLowerBound(0); j<=aShortValue.GetUpperBound(0);j++)
                    {
                        aShortSource = (short)aShortValue.GetValue(j);
                        // The bit operations promote to int, so the cast back to short drops the
                        // high bits.
                        aShortSource = (short)(((aShortSource & 0xFF) << 8)  +  ((aShortSource & 0xFF00) >> 8)  );
                        aShortValue.SetValue(aShortSource, j);
                    }
                    myfields[i].SetValue(instanceToFlip, aShortValue);

                }
                else if ( string.Compare(strVarType, "System.UInt16", true, CultureInfo.InvariantCulture)==0)
                {
                    //handle unsigned 16bit
                    ushort aUshortSource;
                    aUshortSource = (ushort)myfields[i].GetValue(instanceToFlip);
                    aUshortSource = (ushort)(((aUshortSource & 0xFF) << 8)  +  ((aUshortSource & 0xFF00) >> 8)  );
                    myfields[i].SetValue(instanceToFlip, aUshortSource);
                }
                else if ( string.Compare(strVarType, "System.Int16", true, CultureInfo.InvariantCulture)==0)
                {
                    //handle signed 16bit
                    short aShortSource;
                    aShortSource = (short)myfields[i].GetValue(instanceToFlip);
                    aShortSource = (short)(((aShortSource & 0xFF) << 8)  +  ((aShortSource & 0xFF00) >> 8)  );
                    myfields[i].SetValue(instanceToFlip, aShortSource);
                }
                else if ( string.Compare(strVarType, "System.UInt32", true, CultureInfo.InvariantCulture)==0)
                {
                    //handle unsigned 32bit
                    uint aUintSource;
                    aUintSource = (uint)myfields[i].GetValue(instanceToFlip);
                    // Example: 0x11223344 becomes 0x44332211.
                    aUintSource = ( ((aUintSource & 0x000000FF) << 24 ) + ((aUintSource & 0x0000FF00) << 8 ) + 
                        ((aUintSource & 0x00FF0000) >> 8 ) + ((aUintSource & 0xFF000000) >> 24 ) );
                    myfields[i].SetValue(instanceToFlip, aUintSource);
                }
                else if ( string.Compare(strVarType, "System.Int32", true, CultureInfo.InvariantCulture)==0)
                {
                    //handle signed 32bit
                    int intSource;
                    intSource = (int)myfields[i].GetValue(instanceToFlip);
                    intSource = (int)(((intSource & 0x000000FF) << 24 ) + ((intSource & 0x0000FF00) << 8 ) + 
                        ((intSource & 0x00FF0000) >> 8 ) + ((intSource & 0xFF000000) >> 24 ) );
                    myfields[i].SetValue(instanceToFlip, intSource);
                }
                else if ( string.Compare(strVarType, "System.UInt64", true, CultureInfo.InvariantCulture)==0)
                {
                    //handle unsigned 64bit
                    ulong aUlongSource;
                    aUlongSource = (ulong)myfields[i].GetValue(instanceToFlip);
                    aUlongSource = ( 
                        ( (aUlongSource & 0x00000000000000FF) << 56 ) + 
                        ( (aUlongSource & 0x000000000000FF00) << 40 ) + 
                        ( (aUlongSource & 0x0000000000FF0000) << 24 ) + 
                        ( (aUlongSource & 0x00000000FF000000) << 8  ) + 
                        ( (aUlongSource & 0x000000FF00000000) >> 8  ) + 
                        ( (aUlongSource & 0x0000FF0000000000) >> 24 ) + 
                        ( (aUlongSource & 0x00FF000000000000) >> 40 ) + 
                        ( (aUlongSource & 0xFF00000000000000) >> 56 )
                        );
                    myfields[i].SetValue(instanceToFlip, aUlongSource);
                }
                else if ( string.Compare(strVarType, "System.Int64", true, CultureInfo.InvariantCulture)==0)
                {
                    //handle signed 64bit
                    long aLongSource;
                    aLongSource = (long)myfields[i].GetValue(instanceToFlip);

                    // unchecked so casting between long and ulong keeps the bit pattern when the
                    // sign bit is set.
                    unchecked
                    {
                        ulong aUlongSource;
                        // Swap bytes
                        aUlongSource = (ulong)aLongSource;
                        aUlongSource = ((aUlongSource & 0x00000000000000FF) << 56) +
                                       ((aUlongSource & 0x000000000000FF00) << 40) +
                                       ((aUlongSource & 0x0000000000FF0000) << 24) +
                                       ((aUlongSource & 0x00000000FF000000) << 8) +
                                       ((aUlongSource & 0x000000FF00000000) >> 8) +
                                       ((aUlongSource & 0x0000FF0000000000) >> 24) +
                                       ((aUlongSource & 0x00FF000000000000) >> 40) +
                                       ((aUlongSource & 0xFF00000000000000) >> 56);
                        aLongSource = (long)aUlongSource;
                    }

                    myfields[i].SetValue(instanceToFlip, aLongSource);
                }
            }
            // For a struct this is the boxed copy that was changed; callers must use this value.
            return instanceToFlip;
        }

        /// <summary>
        /// Log formatted fields for analysis to log4net
        /// </summary>
        public static void LogFields(object instanceToLog)
        {
            log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

            string strVarType, strVarName, strVarValue;

            //Get the type fields of myobject
            FieldInfo[] myfields = instanceToLog.GetType().GetFields(AllFields);
            for (int i=myfields.GetLowerBound(0); i<=myfields.GetUpperBound(0); i++)
            {
                //Get the full field type description
                strVarType = myfields[i].FieldType.FullName;
                //Get the field name
                strVarName = myfields[i].Name;
                //Get the field value as a string
                strVarValue = myfields[i].GetValue(instanceToLog).ToString();

                //strVarType is FULL namespace
                //strVarName is LOCAL namespace
                StringBuilder aStringBuilder = new StringBuilder(512);
                // These tests let any type other than Int16[] print its ToString; the Byte[] hex
                // dump below is then added after that text.
                if (string.Compare(strVarType, "System.Int16[]", true, CultureInfo.InvariantCulture)!=0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0} : {1} = {2}", strVarType, strVarName, strVarValue);
                else if (string.Compare(strVarType, "System.Byte[]", true, CultureInfo.InvariantCulture)!=0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0} : {1} = {2}", strVarType, strVarName, strVarValue);
                else
                {
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0} : {1} = ", strVarType, strVarName);
                }

                // Scalars get a hex form after the decimal value so byte order can be checked in
                // the log.
                if ( string.Compare(strVarType, "System.Byte", true, CultureInfo.InvariantCulture)==0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " 0x{0:X2}", myfields[i].GetValue(instanceToLog));
                else if ( string.Compare(strVarType, "System.UInt16", true, CultureInfo.InvariantCulture)==0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " 0x{0:X4}", myfields[i].GetValue(instanceToLog));
                else if ( string.Compare(strVarType, "System.Int16", true, CultureInfo.InvariantCulture)==0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " 0x{0:X4}", myfields[i].GetValue(instanceToLog));
                else if ( string.Compare(strVarType, "System.UInt32", true, CultureInfo.InvariantCulture)==0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " 0x{0:X8}", myfields[i].GetValue(instanceToLog));
                else if ( string.Compare(strVarType, "System.Int32", true, CultureInfo.InvariantCulture)==0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " 0x{0:X8}", myfields[i].GetValue(instanceToLog));
                else if ( string.Compare(strVarType, "System.UInt64", true, CultureInfo.InvariantCulture)==0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " 0x{0:X16}", myfields[i].GetValue(instanceToLog));
                else if ( string.Compare(strVarType, "System.Int64", true, CultureInfo.InvariantCulture)==0)
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " 0x{0:X16}", myfields[i].GetValue(instanceToLog));
                else if ( string.Compare(strVarType, "System.Byte[]", true, CultureInfo.InvariantCulture)==0)
                {
                    byte[] bytesArray=(byte[])myfields[i].GetValue(instanceToLog);
                    aStringBuilder.AppendFormat(" 0x");
                    //hexdump
                    foreach(byte aByte in bytesArray)
                        aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0:X2}", aByte);
                    //printable
                    aStringBuilder.AppendFormat(CultureInfo.InvariantCulture, " {0}", ByteArrayToPrintableString(bytesArray));
                }

                //Log it
                log.Debug (aStringBuilder.ToString());
            }
        }

        /// <summary>
        /// Remove non-printable characters
        /// </summary>
        public static string ByteArrayToString(byte[] byteArray)
        {
            StringBuilder S = new StringBuilder(byteArray.Length);
            foreach (byte aByte in byteArray)
                if (aByte!=0)
                    S.Append((char)aByte);

            return S.ToString();
        }

        /// <summary>
        /// Convert <paramref name="stringValue"/> to a byte array and return it.
        /// </summary>
        /// <param name="stringValue"></param>
        /// <returns></returns>
        public static byte[] StringToByteArray(string stringValue)
        {
            if (stringValue == null) return null;
            // ASCII encoding turns non-ASCII characters into '?'.
            return System.Text.Encoding.ASCII.GetBytes(stringValue);
        }

        /// <summary>
        /// Copies a string into a byte array of a given length. If the string length is
        /// shorter than the destination array then the remaining bytes are set to 0.
        /// <para>If the string length is longer than the destination array then the 
        /// string value is truncated, just like a strcpy().</para>
        /// </summary>
        /// <param name="stringValue">String value to copy</param>
        /// <param name="length">Length of byte array to create</param>
        /// <returns>Byte array of the specified length</returns>
        public static byte[] StringCopyToByteArray(string stringValue, int length)
        {
            // Zero-filled by default, so short strings are padded with 0 bytes.
            var aByteArray = new byte[length];
            if (stringValue != null)
                System.Text.Encoding.ASCII.GetBytes(stringValue, 0, Math.Min(stringValue.Length, length), aByteArray, 0);
            return aByteArray;
        }

        /// <summary>
        /// Simple regular expression s/\W/./ for a byte array
        /// </summary>
        public static string ByteArrayToPrintableString(byte[] byteArray)
        {
            string sByteArray = ByteArrayToString(byteArray);
            //1.Find all matches.
            const string pattern = @"[^a-zA-Z\d]";
            //2.Specify the replacement string.
            return Regex.Replace(sByteArray, pattern, ".");
        }
        
        /// <summary>
        /// Return the value of a field in a class
        /// </summary>
        public static object GetFieldValue(object instance, string fieldName)
        {
            object returnValue;
            var myType = instance.GetType();
            FieldInfo myField = myType.GetField (fieldName, AllFields);

            // Fields are looked up as instance, static, public and non-public, by exact name.
            if (myField!=null)
                returnValue = myField.GetValue(instance);
            else
            {
                var myException = new System.InvalidOperationException(
                    string.Format(SR.INVALID_FIELD, myType.FullName, fieldName));
                //OOP exception - log it no exception handler should catch this
                log4net.ILog log = log4net.LogManager.GetLogger (MethodBase.GetCurrentMethod().DeclaringType);
                log.Error (myException.ToString());
                throw myException;
            }
            //Return it
            return returnValue;
        }

        /// <summary>
        /// Deserializes a structure from raw data, flips its byte order and logs its fields.
        /// </summary>
        /// <returns>a struct of the type passed in</returns>
        public static object ExtractStructure(byte[] rawData, Type typeToCreate)
        {
            // Order matters: bytes are marshalled first, then each field is swapped from big to
            // little endian, then logged.
            var value = RawDataManagement.EndianFlip(RawDataManagement.RawDeserialize(rawData, typeToCreate));
            RawDataManagement.LogFields(value);
            return value;
        }

        /// <summary>
        /// Serialize <paramref name="color"/> into a string
        /// </summary>
        /// <param name="color">The color to serialize</param>
        /// <returns>The <paramref name="color"/> serialized into a string</returns>
        public static string SerializeColor(Color color)
        {
            // Example: opaque red is written as "255:255:0:0".
            return string.Format("{0}:{1}:{2}:{3}", color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Deserialize <paramref name="color"/> into a color
        /// </summary>
        /// <param name="color">The serialized color</param>
        /// <returns>The deserialized color</returns>
        public static Color DeserializeColor(string color)
        {
            // Null or text without exactly four parts gives opaque white.
            byte a = 255, r = 255, g = 255, b = 255;

            if (color != null)
            {
                var aParts = color.Split(':');
                if (aParts.Length == 4)
                {
                    // Parts that are not numbers from 0 to 255 make byte.Parse throw; the current
                    // culture is used.
                    a = byte.Parse(aParts[0]);
                    r = byte.Parse(aParts[1]);
                    g = byte.Parse(aParts[2]);
                    b = byte.Parse(aParts[3]);
                }
            }

            return Color.FromArgb(a, r, g, b);
        }
    }
}
