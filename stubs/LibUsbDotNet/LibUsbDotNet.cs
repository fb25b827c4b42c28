// Stand-in for LibUsbDotNet (LibUsbDotNet.dll), as 010 MChannelUsb calls it. USB instruments and
// their driver cannot be had here: a device registry entry opens no device (no libusb driver is
// installed), so no USB device is ever found or opened; the device and endpoint types are the
// shapes a driver would fill in.
using System;
using System.Collections.Generic;
using LibUsbDotNet.Main;

namespace LibUsbDotNet.Main
{
    public enum ErrorCode
    {
        None = 0
    }

    public enum ReadEndpointID : byte
    {
        Ep01 = 0x81
    }

    public enum WriteEndpointID : byte
    {
        Ep01 = 0x01
    }

    /// <summary>A USB device as the system lists it: ids, name and properties.</summary>
    public class UsbRegistry
    {
        private readonly Dictionary<string, object> m_cDeviceProperties = new Dictionary<string, object>();

        public int Vid { get; protected set; }

        public int Pid { get; protected set; }

        public string Name { get; protected set; }

        public Dictionary<string, object> DeviceProperties
        {
            get { return m_cDeviceProperties; }
        }

        /// <summary>No USB driver is installed here: no device opens.</summary>
        public bool Open(out UsbDevice oUsbDevice)
        {
            oUsbDevice = null;
            return false;
        }
    }

    /// <summary>Matches devices by vendor and product id.</summary>
    public class UsbDeviceFinder
    {
        private readonly int m_iVid;
        private readonly int m_iPid;

        public UsbDeviceFinder(int iVid, int iPid)
        {
            m_iVid = iVid;
            m_iPid = iPid;
        }

        public bool Check(UsbRegistry oRegistry)
        {
            return oRegistry != null && oRegistry.Vid == m_iVid && oRegistry.Pid == m_iPid;
        }
    }
}

namespace LibUsbDotNet
{
    public abstract class UsbDevice
    {
        public abstract bool IsOpen { get; }

        public abstract bool Close();

        public abstract UsbEndpointReader OpenEndpointReader(ReadEndpointID eEndpoint);

        public abstract UsbEndpointWriter OpenEndpointWriter(WriteEndpointID eEndpoint);

        /// <summary>Releases the USB library; nothing is held here.</summary>
        public static void Exit()
        {
        }
    }

    public abstract class UsbEndpointReader
    {
        public abstract ErrorCode Read(byte[] aBuffer, int iOffset, int iCount, int iTimeout, out int iTransferLength);

        public abstract bool Abort();

        public abstract bool Reset();
    }

    public abstract class UsbEndpointWriter
    {
        public abstract ErrorCode Write(byte[] aBuffer, int iOffset, int iCount, int iTimeout, out int iTransferLength);

        public abstract bool Abort();

        public abstract bool Reset();
    }
}

namespace LibUsbDotNet.LibUsb
{
    /// <summary>A whole USB device (not one interface of it), as a libusb driver exposes it.</summary>
    public interface IUsbDevice
    {
        bool ClaimInterface(int iInterface);

        bool SetConfiguration(byte bConfig);

        bool ReleaseInterface(int iInterface);

        bool ResetDevice();
    }
}
