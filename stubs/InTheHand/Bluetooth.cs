// Stand-in for 32feet.NET Bluetooth (InTheHand.Net.dll: BluetoothClient, BluetoothDeviceInfo,
// BluetoothAddress, BluetoothService), as 010 and 019 MChannelBluetooth and 011's instrument panels
// call it. Bluetooth hardware cannot be had here: the client behaves as on a machine without a
// Bluetooth radio, it never connects (Connect fails with InvalidOperationException, the failure the
// channels handle). The SFRA instrument has the project's own simulator.
using System;
using System.Globalization;
using System.Net.Sockets;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    /// <summary>A 48-bit Bluetooth device address.</summary>
    public class BluetoothAddress
    {
        private readonly long m_lAddress;

        public BluetoothAddress(long lAddress)
        {
            m_lAddress = lAddress & 0xFFFFFFFFFFFFL;
        }

        public override string ToString()
        {
            return m_lAddress.ToString("X12", CultureInfo.InvariantCulture);
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        /// <summary>The RFCOMM protocol's service class id (Bluetooth base UUID, short id 0x0003).</summary>
        public static readonly Guid RFCommProtocol = new Guid("00000003-0000-1000-8000-00805F9B34FB");
    }
}

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        public BluetoothDeviceInfo(BluetoothAddress oAddress)
        {
            DeviceAddress = oAddress;
            DeviceName = oAddress.ToString();
        }

        public BluetoothAddress DeviceAddress { get; private set; }

        public string DeviceName { get; set; }
    }

    public class BluetoothClient : IDisposable
    {
        private BluetoothAddress m_oRemote;

        public bool Connected
        {
            get { return false; }
        }

        /// <summary>The device last asked for, by address (no name is ever read from a device).</summary>
        public string RemoteMachineName
        {
            get { return m_oRemote == null ? string.Empty : m_oRemote.ToString(); }
        }

        public void Connect(BluetoothAddress oAddress, Guid oService)
        {
            m_oRemote = oAddress;
            throw new InvalidOperationException("No Bluetooth radio is present on this machine.");
        }

        /// <summary>No radio: no device is ever in range.</summary>
        public BluetoothDeviceInfo[] DiscoverDevices()
        {
            return new BluetoothDeviceInfo[0];
        }

        public NetworkStream GetStream()
        {
            throw new InvalidOperationException("The Bluetooth client is not connected.");
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
