using System;
using BelreLio;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using LibUsbDotNet.LibUsb;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// USB channel to the instrument. It owns the device handle and one writer and one reader on
    /// endpoint 1. Each outgoing frame gets a two-byte header in front and a 16-bit checksum after
    /// it.
    /// </summary>
    public class MChannelUsb : MChannelBase
    {
        public string UsbAddress
        {
            get { return m_sAddress; }
            set { m_sAddress = value; }
        }

        public UsbRegistry UsbRegistry
        {
            get { return m_oUsbRegistry; }
        }

        public UsbDevice UsbDevice
        {
            get
            {
                return m_oUsbDevice;
            }
        }

        public MChannelUsb(UsbRegistry oUsbRegistry, string sDefaultAddress,
            int iMaxDataPacketSize, int iMaxCommFailureRetries, int iDefaultChannelTimeout)
        {
            // When the registry reports a physical object name, it replaces the caller's default,
            // so ToString and FormatComSettings show the address of the actual device.
            if (oUsbRegistry.DeviceProperties.ContainsKey("PhysicalDeviceObjectName"))
                sDefaultAddress = (String)oUsbRegistry.DeviceProperties["PhysicalDeviceObjectName"];
            UsbAddress = sDefaultAddress;
            m_oUsbRegistry = oUsbRegistry;
            SetReadTimeOut(iDefaultChannelTimeout);
            // Buffers hold a full data packet plus 128 bytes for framing; a packet size of 512
            // gives 640-byte buffers. A payload plus its four framing bytes must fit within this
            // size.
            MaxMessageSize = iMaxDataPacketSize + 128;
            MaxCommFailureRetries = iMaxCommFailureRetries;

            _OutBuffer = new byte[MaxMessageSize];
            _InBuffer = new byte[MaxMessageSize];
        }
        public static bool CheckForUsb(UsbRegistry oRegistry)
        {
            return s_oFinder.Check(oRegistry);
        }

        public override string ToString()
        {
        
            String Result = String.Empty;
            if ((UsbRegistry != null))
                Result = UsbAddress;
            return Result;
        }
        /// <summary>
        /// CheckForUsb accepts only devices matching this vendor and product ID pair.
        /// </summary>
        static UsbDeviceFinder s_oFinder = new UsbDeviceFinder(0x1635, 0x0200);
        private UsbRegistry m_oUsbRegistry;
        private UsbDevice m_oUsbDevice;
        private UsbEndpointWriter m_oWriter;
        private UsbEndpointReader m_oReader;
        private string m_sAddress;
        /// <summary>
        /// In simulation nothing is opened and the channel state is left unchanged. The device
        /// handle is opened once; later calls reuse it and only reopen and reset the endpoints.
        /// </summary>
        public override void Open()
        {
            if (Simulate)
                return;
            if (m_oUsbDevice == null)
            {
                m_oUsbRegistry.Open(out m_oUsbDevice);
                if (m_oUsbDevice != null)
                {
                    // Interface claiming and configuration apply only to devices exposing
                    // IUsbDevice; for other device types these steps are skipped.
                    IUsbDevice oWholeUsbDevice = (m_oUsbDevice as IUsbDevice);
                    if (oWholeUsbDevice != null)
                    {
                        oWholeUsbDevice.ClaimInterface(1);
                        oWholeUsbDevice.SetConfiguration(3);
                    }
                }
            }
            if (m_oUsbDevice != null)
            {
                m_oWriter = m_oUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep01);
                m_oReader = m_oUsbDevice.OpenEndpointReader(ReadEndpointID.Ep01);

                // Both endpoints are reset to drop stale transfers before the channel reports
                // Opened.
                ResetEndPointReader();
                ResetEndpointWriter();

                // The state becomes Opened only if the registry produced a device; otherwise it
                // stays as it was.
                CurrentChannelState = ChannelState.Opened;
            }
        }

        /// <summary>
        /// Pending transfers are aborted before the interface is released and the device reset, so
        /// no read or write is outstanding when the handle closes.
        /// </summary>
        public override void Close()
        {

            if (Simulate)
                return;

            if (m_oUsbDevice != null)
            {
                if (m_oUsbDevice.IsOpen)
                {
                    AbortEndPointReader();
                    AbortEndPointWriter();

                    IUsbDevice oWholeUsbDevice = (m_oUsbDevice as IUsbDevice);
                    if (oWholeUsbDevice != null)
                    {
                        oWholeUsbDevice.ReleaseInterface(1);
                        oWholeUsbDevice.ResetDevice();
                    }
                    m_oUsbDevice.Close();
                }
            }
            // The handle and state are cleared even when the device was not open, so the next Open
            // starts again from the registry.
            m_oUsbDevice = null;
            CurrentChannelState = ChannelState.Closed;

            // UsbDevice.Exit is static and library-wide, not tied to this channel's device.
            UsbDevice.Exit();
        }

        public override Byte[] Read()
        {
            CheckDisposed();

            // A closed device is reported the same way as a read that returns no bytes.
            if (!DeviceIsOpen())
                throw new ReadTimeoutException();

            String ErrorMessage = String.Empty;
            int iBytesRead = 0;
            // Exceptions from the reader are caught here. Only the byte count decides the outcome,
            // so a failed read surfaces as the timeout below.
            try
            {
                m_oReader.Read(_InBuffer, 0, _InBuffer.Length, m_ReadTimeOutTime, out iBytesRead);
            }
            catch (Exception ex)
            {
                String sMsg = ex.Message;
            }

            // Bytes read set to zero indicates timeout
            if (iBytesRead == 0)
            {
                LogHelper.Throw(new ReadTimeoutException(), this);
            }

            // Allocate our return block to correct size
            byte[] ResponseData = new Byte[iBytesRead];
            // _InBuffer is reused by every read, so the caller gets its own copy sized to the
            // bytes received.
            Array.Copy(_InBuffer, ResponseData, iBytesRead);

            // Log received data
            LogReceivedData(ResponseData);

            // Notify listeners
            if (iBytesRead != 0)
            {
                FireMessageReceived();
            }
            return ResponseData;
        }

        // There exists a fairly pervasive "zero-packet" issue with the USB drivers in Windows.  When the number of
        // bytes transfered is a multiple of the HOST "packet size", a zero-byte packet is inserted immediately after
        // the last packet which contains your data.  This does not affect your data, but occasionally causes an
        // unexpected time out on the transfer.  The fix is to pad your data so it is not a multiple of the HOST
        // "packet size". This requires some changes to both our client and instrument code.  Instead, the USB 
        // driver dependent code is modified to insert 2 null bytes at the beginning of the packet.
        public override void Write(Byte[] dataToWrite)
        {
            CheckDisposed();

            // A closed device is reported with the same timeout exception that Read uses.
            if (!DeviceIsOpen())
                throw new ReadTimeoutException();

            // Frame layout: two header bytes, the payload, then the 16-bit sum of the payload
            // bytes only. The header is not included in the sum.
            int iByteCount = 0;
            ushort usCheckSum = 0;
            _OutBuffer[iByteCount++] = _ZeroHeader[0];
            _OutBuffer[iByteCount++] = _ZeroHeader[1];

            foreach (byte bData in dataToWrite)
            {
                _OutBuffer[iByteCount++] = bData;
                // Addition wraps modulo 65536. A payload of FF FF 03 sums to 0x0201 and is sent as
                // 01 02.
                usCheckSum += bData;
            }

            // Checksum is sent least significant byte first
            byte bCheckSumHigh = (byte)(usCheckSum >> 8);
            byte bCheckSumLow = (byte)usCheckSum;
            _OutBuffer[iByteCount++] = bCheckSumLow;
            _OutBuffer[iByteCount++] = bCheckSumHigh;

            ErrorCode eErrorCode = ErrorCode.None;
            bool bWriteFailed = false;
            try
            {
                int iBytesWritten = 0;
                // Writes use a fixed 2000 ms timeout, independent of the read timeout. Exceptions
                // are caught, and a failed transfer is reported before the frame is logged.
                eErrorCode = m_oWriter.Write(_OutBuffer, 0, iByteCount, 2000, out iBytesWritten);
            }
            catch (Exception ex)
            {
                String sMsg = String.Format("{0} ErrorCode:{1}", ex.Message, (int)eErrorCode);
                bWriteFailed = true;
            }

            if (bWriteFailed || eErrorCode != ErrorCode.None)
            {
                LogHelper.Throw(new ReadTimeoutException(), this);
            }

            // Log sent data
            LogSentData(_OutBuffer, iByteCount);
        }

        public override string FormatComSettings()
        {
            return ToString();
        }

        public bool ResetEndpointWriter()
        {
            return m_oWriter.Reset();
        }

        public bool ResetEndPointReader()
        {
            return m_oReader.Reset();
        }

        public bool AbortEndPointWriter()
        {
            return m_oWriter.Abort();
        }

        public bool AbortEndPointReader()
        {
            return m_oReader.Abort();
        }

        private bool DeviceIsOpen()
        {
            return m_oUsbDevice != null && m_oUsbDevice.IsOpen;
        }
    }
}
