using System;
using System.Linq;
using System.Text;
using log4net;
using Obsaro.DtaCommon;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// helper class to return system hardware and version information
    /// </summary>
    public class SystemInfo {
        /// <summary>
        /// get PiC major and minor firmware version numbers
        /// </summary>
        /// <param name="oChannel">communication channel</param>
        /// <param name="iMajor">major version number</param>
        /// <param name="iMinor">minor version number</param>
        public static void ReadPpcInfo(IChannel oChannel, out uint iMajor, out uint iMinor) {
            // Holds the four 32-bit words read from locations 98, 100, 102 and 104; the first is a
            // marker, the next two are the version and the last holds the checksum.
            uint[] aHeader = new uint[4];

            int j = 0;
            // Both outputs start at zero, so a missing marker or a failed checksum leaves major
            // and minor version at 0.
            iMinor = iMajor = (uint)j;

            // Simulated channels report version 3.6040 and never touch the instrument.
            if (oChannel.IsSimulated()) {
                iMajor = 3;
                iMinor = 6040;
                return;
            }

            //
            // attempt to retrieve information from new area.
            // 
            j = 0;
            ReadInt oReqInt;
            // Four reads step by 2, giving i = 98, 100, 102, 104; this works because each 32-bit
            // value spans two 16-bit locations.
            for (short i = 98; i <= 104; i += 2) {
                oReqInt = new ReadInt(2, 0, i);
                oReqInt.Execute(oChannel, 0);
                aHeader[j++] = oReqInt.iValue;
            }

            //
            // new location has data.  Parse it.
            // 
            if(aHeader[0] == 0xA5F05A0F) {
                uint iCRC = 0;
                // The checksum is the sum of both 16-bit halves of the marker, major and minor
                // words, truncated to 16 bits. For example, halves 0xA5F0, 0x5A0F, 0x0000, 0x0003,
                // 0x0000 and 0x1798 add up to 0x117A2, which is 0x17A2 after truncation.
                for (int k = 0; k < 3; k++)   // sum all but checksum value
                {
                    iCRC += (aHeader[k] >> 16);
                    iCRC += (aHeader[k] & 0x0ffff);
                }

                // Only the low half of the fourth word is compared; its high half is ignored.
                ushort iCRCGiven = (ushort)(aHeader[3] & 0x0ffff);
                if ((ushort)iCRC == iCRCGiven) {
                    iMajor = aHeader[1];
                    iMinor = aHeader[2];
                    return;
                }
            }
            
        }

        /// <summary>
        /// get M4 instrument type
        /// </summary>
        /// <param name="oChannel">communication channel for interface</param>
        /// <param name="eType">M4 instrument type</param>
        public static void ReadInstrumentType(IChannel oChannel, out EInstrument eType) {
            // Any nonzero value at location 105 is taken as INSTR_M4U, and only zero means
            // INSTR_M4I.
            eType = EInstrument.INSTR_M4I;

            if (oChannel.IsSimulated()) {
                eType = EInstrument.INSTR_M4U;              
            } else {
                ReadShort oReadShort = new ReadShort(2, 0, 105);
                oReadShort.Execute(oChannel, 0);
                eType = oReadShort.iValue == 0 ? EInstrument.INSTR_M4I : EInstrument.INSTR_M4U;
            }
        }

        /// <summary>
        /// read serial number
        /// </summary>
        /// <param name="oChannel">communication class for instrument</param>
        /// <param name="iSerialNum">serial number</param>
        public static void ReadSerialNumber(IChannel oChannel, out uint iSerialNum) {
            iSerialNum = 0;
            if (oChannel.IsSimulated()) {
                iSerialNum = 1234567;
            } else {
                ReadInt oReadInt = new ReadInt(0, 0, 52);
                oReadInt.Execute(oChannel);
                iSerialNum = oReadInt.iValue;
            }
        }

        /// <summary>
        /// read the transformer serial numberfrom the PUC
        /// </summary>
        /// <param name="oChannel">communication channel for this M4</param>
        /// <param name="sSerialNumber">serial number from transformer</param>
        public static void ReadTransformerSerialNumber(IChannel oChannel, out string sSerialNumber) {
            // 256 is maximum it can hold, we only read at most 59
            short[] aEepromVals = new short[256];
            // The checksum is computed by ReadContents but is not used here.
            short iChkSum;
            short iSlot = 0;
            short iSubSlot = 0;
            // This reads all 256 words from slot 0, subslot 0, even though only a few are needed
            // for the serial number.
            ReadContents(oChannel, iSlot, iSubSlot, aEepromVals, out iChkSum);
            EepromBlock oBlk = new EepromBlock(aEepromVals);
            // The string starts at location 40 with length 8; its padding is trimmed away.
            sSerialNumber = oBlk.ReadString(40, 8);
            sSerialNumber = sSerialNumber.Trim();
        }

        /// <summary>
        /// get FW application name and version
        /// </summary>
        /// <param name="oChannel">communication channel for M4</param>
        /// <param name="sRevision">FW eversion expressed as string</param>
        public static void ReadAppInfo(IChannel oChannel, out string sRevision) {
            // This is not simulated locally; the protocol base decides how to respond in simulated
            // mode.
            ReadAppInfo oReadReq = new ReadAppInfo();
            oReadReq.Execute(oChannel);
            M4K_APPL_ID oAppId = oReadReq.ApplId;
            sRevision = oAppId.sRevision;
        }

        /// <summary>
        /// retrieve pickup version and build numbers
        /// </summary>
        /// <param name="oChannel">communication channel for M4</param>
        /// <param name="iVersion">version number</param>
        /// <param name="iBuild">build number</param>
        public static void ReadPucID(IChannel oChannel, out int iVersion, out int iBuild) {
            ReadPucId oRead = new ReadPucId();
            oRead.Execute(oChannel);
            iVersion = oRead.Version;
            iBuild = oRead.Build;
        }


        /// <summary>
        /// get calibration data revision code (M4150 or M4151)
        /// </summary>
        /// <param name="oChannel">Communication channel for M4</param>
        /// <param name="eRevision">system revision board</param>
        public static void ReadCalDataRevision(IChannel oChannel, out ECalibrationBoard eRevision) {
            // The -1 default is never used on its own, because every path either returns or
            // assigns iValue first.
            int iValue = -1;

            if (oChannel.IsSimulated()) {
                eRevision = ECalibrationBoard.M4150;
                return;
            } else {
                ReadShort oReadShort = new ReadShort(0, 3, 50);
                oReadShort.Execute(oChannel);
                // return value is divided by 20
                iValue = (int)oReadShort.iValue / 20;
            }

            if (iValue == 0) {
                eRevision = ECalibrationBoard.M4150;
                return;
            }

            if (iValue == 1) {
                eRevision = ECalibrationBoard.M4151;
                return;
            }

            eRevision = ECalibrationBoard.NONE;
        }

    
        /// <summary>
        /// read calibration board serial number
        /// </summary>
        /// <param name="oChannel">Communication channel for M4</param>
        /// <param name="sSerialNum">calibration board serial number</param>        
        public static void ReadCalBoardSerial(IChannel oChannel, out string sSerialNum) {
            if (oChannel.IsSimulated()) {
                sSerialNum = "112233";
            } else {
                ReadInt oReadInt = new ReadInt(0, 3, 27);
                oReadInt.Execute(oChannel);
                // The serial number is formatted as an unsigned decimal with no padding.
                sSerialNum = string.Format("{0}", oReadInt.iValue);
            }
        }
    
        /// <summary>
        /// retrieve system coefficients
        /// </summary>
        /// <param name="oChannel">communication channel for M4</param>
        /// <param name="bFactory">true for factory coefficients, false for field coefficients</param>
        /// <param name="iRevision">revision number of coefficients</param>
        /// <param name="fGainCoeffs">array of gain coefficients</param>
        /// <param name="fPhaseCoeffs">array of phase coefficients</param>
        public static void ReadSysCoeffs(IChannel oChannel, 
                                        bool bFactory, 
                                        out short iRevision,
                                        Single[] fGainCoeffs, 
                                        Single[] fPhaseCoeffs) {

            // Both arrays must hold exactly 10 elements, because the instrument layout holds ten
            // coefficient pairs.
            if (fGainCoeffs.Length != 10 ||
                    fPhaseCoeffs.Length != 10) {
                throw new Exception("ReadSysCoeffs: array length error");
            }

            //
            // default values in case we're simulated
            // 
            int i = 0;
            // The arrays are filled before the simulated check, so simulated callers get 10.0 in
            // every slot and revision 1031.
            for (; i < 10; i++) {
                fGainCoeffs[i] = 10.0f;
                fPhaseCoeffs[i] = 10.0f;
            }

            if (oChannel.IsSimulated()) {
                iRevision = 1031;
                return;
            }

            // Factory coefficients start at location 64 and field coefficients start at 164; the
            // revision word sits at the base of each block.
            short iLoc = (short)(bFactory ? 64 : 164);
            ReadShort oReadRevision = new ReadShort(0, 0, iLoc);
            oReadRevision.Execute(oChannel);
            iRevision = (short)oReadRevision.iValue;

            // read gain values
            i = 0;
            for (; i < 10; i++) {
                // Gain i is read from base + 24 + 4i, so the factory gains are at 88, 92 and on up
                // to 124.
                ReadFloat oRead32 = new ReadFloat(0, 0, (short)(iLoc + 24 + i * 4));
                oRead32.Execute(oChannel);
                fGainCoeffs[i] = oRead32.fValue;
            }

            // read phase coefficients
            i = 0;
            for (; i < 10; i++) {
                // Phase i is read from base + 26 + 4i, which sits two locations after gain i, so
                // gains and phases alternate within each 4-location stride.
                ReadFloat oRead32 = new ReadFloat(0, 0, (short)(iLoc + 26 + i * 4));
                oRead32.Execute(oChannel);
                fPhaseCoeffs[i] = oRead32.fValue;
            }
        }

        /// <summary>
        /// read complete contents of a module EEPROM
        /// </summary>
        /// <param name="oChannel"></param>
        /// <param name="iSlot"></param>
        /// <param name="iSubSlot"></param>
        /// <param name="aEepromVals"></param>
        /// <param name="iChkSum"></param>
        public static void ReadContents(IChannel oChannel, 
                                        short iSlot,
                                        short iSubSlot, 
                                        short[] aEepromVals, 
                                        out short iChkSum) {
            int ixWord = 0;
            iChkSum = 0;

            // The array must hold exactly 256 words, which is 8 reads of 32 words each.
            if (aEepromVals.Length != 256) {
                throw new Exception("ReadContents invalid array length");
            }

            Read32 oRead;
            for (int i = 0; i < 8; i++) {
                // Each Read32 pulls 32 words starting at i*32, covering locations 0 to 255 in
                // order.
                oRead = new Read32(iSlot, iSubSlot, (short) (i * 32));
                oRead.Execute(oChannel);
                for (int j = 0; j < 32; j++) {
                    aEepromVals[ixWord++] = oRead.aValue[j];
                    // The checksum is a 16-bit wrapping sum of all 256 words; overflow wraps
                    // silently in the short cast.
                    iChkSum = (short)(iChkSum + oRead.aValue[j]);
                }
            }
        }

        /// <summary>
        /// write contents of a module EEPROM
        /// </summary>
        /// <param name="oChannel"></param>
        /// <param name="iSlot"></param>
        /// <param name="iSubSlot"></param>
        /// <param name="aEepromVals"></param>
        public static void WriteContents(IChannel oChannel, 
                                        short iSlot,
                                        short iSubSlot, 
                                        short[] aEepromVals) {

            int ixWord = 0;
            // One 32-word buffer is reused for each block; every Write32 is executed before the
            // buffer is overwritten for the next block.
            short[] aTempVals = new short[32];

            if (aEepromVals.Length != 256) {
                throw new Exception("WriteContents invalid array length");
            }

            // This writes eight 32-word blocks in ascending order at offsets 0, 32, and so on up
            // to 224.
            for (int i = 0; i < 8; i++) {
                for (int j = 0; j < 32; j++) {
                    aTempVals[j] = aEepromVals[ixWord++];
                }

                Write32 oWrite = new Write32(iSlot, iSubSlot, (short)(32 * i), aTempVals);
                oWrite.Execute(oChannel);
            }
        }


        /// <summary>
        /// retrieve the part number of the module
        /// </summary>
        /// <param name="oChannel">communication class for instrument</param>
        /// <param name="slot">subslot number</param>
        /// <param name="sPartNum">part number as string</param>
        public static void ReadPartNumber(IChannel oChannel, short slot, out string sPartNum) {
            byte[] aByte;            
            char[] aChar = new char[4];

            ReadShort oReadShort = new ReadShort(slot, 0, 5);
            oReadShort.Execute(oChannel);
            // Each 16-bit word gives two ASCII characters in BitConverter byte order, low byte
            // first on little-endian hosts.
            aByte = BitConverter.GetBytes(oReadShort.iValue);
            aChar[0] = (char)aByte[0];
            aChar[1] = (char)aByte[1];

            // Locations 5 and 6 together give a 4-character part number, and no trimming is done.
            ReadShort oReadShort2 = new ReadShort(slot, 0, 6);
            oReadShort2.Execute(oChannel);
            aByte = BitConverter.GetBytes(oReadShort2.iValue);
            aChar[2] = (char)aByte[0];
            aChar[3] = (char)aByte[1];

            sPartNum = new string(aChar);
        }

        
    }
}
