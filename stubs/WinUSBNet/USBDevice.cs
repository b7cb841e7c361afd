// Stand-in for the MadWizard.WinUSBNet library's device classes: only the members the program
// calls. The one device it can list and open is the stand-in radio (StandinRadio.cs).
using System;
using System.IO;

namespace MadWizard.WinUSBNet
{
    public class USBDeviceInfo
    {
        internal USBDeviceInfo(string devicePath)
        {
            DevicePath = devicePath;
        }

        public string DevicePath { get; private set; }
    }

    public class USBDevice : IDisposable
    {
        private StandinRadio radio;

        /// <summary>
        /// Lists the devices of an interface class: the stand-in radio when it is present.
        /// </summary>
        public static USBDeviceInfo[] GetDevices(Guid guid)
        {
            if (StandinRadio.IsPresent())
            {
                return new USBDeviceInfo[] { new USBDeviceInfo(StandinRadio.DevicePath) };
            }
            return new USBDeviceInfo[0];
        }

        public USBDevice(USBDeviceInfo deviceInfo)
        {
            if (deviceInfo.DevicePath != StandinRadio.DevicePath || !StandinRadio.IsPresent())
            {
                throw new IOException("The device is not connected.");
            }
            radio = new StandinRadio(StandinRadio.Folder());
            Interfaces = new USBInterface[] { new USBInterface(this) };
        }

        public USBInterface[] Interfaces { get; private set; }

        internal StandinRadio Radio
        {
            get
            {
                if (radio == null)
                {
                    throw new ObjectDisposedException("USBDevice");
                }
                return radio;
            }
        }

        public void Dispose()
        {
            radio = null;
        }
    }

    public class USBInterface
    {
        internal USBInterface(USBDevice device)
        {
            Device = device;
            InPipe = new USBPipe(device, true);
            OutPipe = new USBPipe(device, false);
        }

        public USBDevice Device { get; private set; }

        public USBPipe InPipe { get; private set; }

        public USBPipe OutPipe { get; private set; }
    }

    /// <summary>
    /// A bulk pipe: writes hand the bytes to the radio, reads take its reply in packets of at
    /// most 64 bytes, a zero-length one after a reply that fills its last packet.
    /// </summary>
    public class USBPipe
    {
        private const int PacketSize = 64;
        private readonly USBDevice device;
        private readonly bool isIn;

        internal USBPipe(USBDevice device, bool isIn)
        {
            this.device = device;
            this.isIn = isIn;
        }

        public void Write(byte[] buffer)
        {
            Write(buffer, 0, buffer.Length);
        }

        public void Write(byte[] buffer, int offset, int length)
        {
            if (isIn)
            {
                throw new NotSupportedException("An IN pipe cannot be written.");
            }
            if (length > 0)
            {
                byte[] data = new byte[length];
                Array.Copy(buffer, offset, data, 0, length);
                device.Radio.Receive(data);
            }
        }

        public int Read(byte[] buffer)
        {
            if (!isIn)
            {
                throw new NotSupportedException("An OUT pipe cannot be read.");
            }
            return device.Radio.Send(buffer, Math.Min(buffer.Length, PacketSize));
        }
    }
}
