/*
 * Finds a USB device interface through SetupAPI by matching fixed VID/PID text in its device path,
 * and exchanges command and response packets through a WinUSBNet interface. FindWinUsbDevice
 * stores the matched path. Open turns a path into a file handle and wraps it in a stream, a reader
 * and a writer, which Close2 releases. Write and Read work in 64-byte packets and mark the end of
 * a transfer with a short or zero-length packet, so each side relies on the other keeping that
 * rule.
 */
#region

using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

#endregion

namespace App
{
    internal class WinUsbDevice
    {
        /// <summary>
        /// Starts as the constructor's "#VID_xxxx&amp;PID_xxxx#" pattern and is replaced by the
        /// real path once FindWinUsbDevice finds a match.
        /// </summary>
        private String devicePath = null;

        public String GetDevicePath()
        {
            return devicePath;
        }

        private void SetDevicePath(String value)
        {
            devicePath = value;
        }

        [DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
        static extern SafeFileHandle CreateFile(string lpFileName, uint dwDesiredAccess,
                                                uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes,
                                                IntPtr hTemplateFile);

        const int MAX_DEVICES = 64;
        public static Guid WinUsbInterfaceGuid = new Guid("{a5dcbf10-6530-11d2-901f-00c04fb951ed}");
        /// <summary>
        /// These only shape the constructor's pattern; IsAcceptableVIDPID matches against its own
        /// fixed text.
        /// </summary>
        public static int VendorId = 0xEFFF;
        public static int ProductId = 0xFFFF;
        private SafeFileHandle m_USBHandle = null;
        private FileStream m_FileStream = null;
        private BinaryWriter m_w = null;
        private BinaryReader m_r = null;

        public WinUsbDevice()
        {
            // X4 writes each id as four uppercase hex digits, so 0xEFFF becomes "EFFF".
            SetDevicePath(String.Format(@"#VID_{0:X4}&PID_{1:X4}#", VendorId, ProductId));
        }

        public Boolean FindWinUsbDevice()
        {
            string DevicePath = null;
            // This local class GUID, not WinUsbInterfaceGuid, drives both the device list and its
            // enumeration.
            Guid classGuid = new Guid("{88bae032-5a81-49f0-bc3d-a4ff138216d6}");
            IntPtr hDevInfo =
                WinUsbNative.SetupDiGetClassDevs(
                ref classGuid,
                0,
                IntPtr.Zero,
                NativeConstants.DeviceInfoFlags.Present | NativeConstants.DeviceInfoFlags.DeviceInterface);

            if (hDevInfo != IntPtr.Zero)
            {
                WinUsbNative.DeviceInterfaceData deviceInterfaceData = new WinUsbNative.DeviceInterfaceData();
                deviceInterfaceData.Reserved = IntPtr.Zero;
                deviceInterfaceData.Flags = 0;
                deviceInterfaceData.Size = Marshal.SizeOf(deviceInterfaceData);

                // Walks at most MAX_DEVICES interfaces; the first index that
                // SetupDiEnumDeviceInterfaces cannot return ends the search with false.
                for (UInt32 i = 0; i < MAX_DEVICES; i++)
                {
                    if (WinUsbNative.SetupDiEnumDeviceInterfaces(
                        hDevInfo,
                        IntPtr.Zero,
                        ref classGuid,
                        i,
                        ref deviceInterfaceData) == false)
                    {
                        return false;
                    }

                    // The first call passes no buffer and only reports, in size, how many bytes
                    // the detail data needs.
                    int size = 0;
                    WinUsbNative.SetupDiGetDeviceInterfaceDetail(
                        hDevInfo,
                        ref deviceInterfaceData,
                        IntPtr.Zero,
                        0,
                        ref size,
                        null);

                    IntPtr detailDataBuffer = Marshal.AllocHGlobal(size);
                    WinUsbNative.DetailSizeHeader detailData = new WinUsbNative.DetailSizeHeader();
                    // The header's size field is set to the 6-byte marshaled size of
                    // DetailSizeHeader, a 4-byte int plus a 2-byte short under 2-byte packing, and
                    // written to the buffer's start before the second call.
                    detailData.Size = Marshal.SizeOf(typeof(WinUsbNative.DetailSizeHeader));

                    Marshal.StructureToPtr(detailData, detailDataBuffer, false);

                    if (WinUsbNative.SetupDiGetDeviceInterfaceDetail(
                        hDevInfo,
                        ref deviceInterfaceData,
                        detailDataBuffer,
                        size,
                        ref size,
                        null))
                    {
                        // The device path string starts 4 bytes in, right after the size field.
                        // The pointer is widened to 64 bits before the offset is added.
                        DevicePath = Marshal.PtrToStringAuto(new IntPtr(detailDataBuffer.ToInt64() + 4));
                        // Only a matching path is kept; the buffer is freed on both the matching
                        // and the non-matching paths.
                        if (IsAcceptableVIDPID(DevicePath))
                        {
                            SetDevicePath(DevicePath);
                            Marshal.FreeHGlobal(detailDataBuffer);
                            return true;
                        }
                    }
                    Marshal.FreeHGlobal(detailDataBuffer);
                }
            }
            return false;
        }

        /// <summary>
        /// Searches for "VID_EFFF&amp;PID_FFFF" anywhere in the path, ignoring case; a null path
        /// throws inside the try and yields false.
        /// </summary>
        private Boolean IsAcceptableVIDPID(String devicePath)
        {
            try
            {
                String vid = "VID_EFFF";
                String pid = "PID_FFFF";
                String comboVIDPID = String.Format("{0}&{1}", vid, pid);

                if (devicePath.IndexOf(comboVIDPID, StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// On failure the invalid handle stays in m_USBHandle and no streams are created, so Close2
        /// only closes that handle.
        /// </summary>
        public Boolean Open(String pDevPath)
        {
            m_USBHandle = GetHandle(pDevPath);

            if (m_USBHandle.IsInvalid == false)
            {
                // The stream wraps the handle from GetHandle.
                m_FileStream = new FileStream(m_USBHandle, FileAccess.ReadWrite);
                // Writer and reader share one stream, and closing either also closes that stream.
                m_w = new BinaryWriter(m_FileStream);
                m_r = new BinaryReader(m_FileStream);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends through the WinUSBNet interface's OUT pipe, not through the handle from Open.
        /// </summary>
        public void Write(byte[] cmd, MadWizard.WinUSBNet.USBInterface dev)
        {
            dev.OutPipe.Write(cmd);
            if (cmd.Length % 64 == 0) //由于设备端OUT端点有64字节的缓冲区，因此需要多传一个零长度包，使之成为短包。
            {
                // A 128-byte command gets one extra zero-length write, while a 100-byte command
                // already ends in a short packet; the two-byte array only serves as a buffer,
                // since the count is 0.
                byte[] cmdzlp = { 0, 0 };
                dev.OutPipe.Write(cmdzlp, 0, 0);
            }
        }

        /// <summary>
        /// Collects 64-byte reads until a read returns nothing or leaves the total off a 64-byte
        /// boundary. For example, 64 then 10 bytes stop at 74, and 64 bytes then a zero-length
        /// packet stop at 64. The whole response must fit in the 600-byte buffer.
        /// </summary>
        public byte[] Read(MadWizard.WinUSBNet.USBInterface dev)
        {
            byte[] temp = new byte[600];
            int toIndex = 0;
            do
            {
                byte[] rsp = new byte[64];
                int n = dev.InPipe.Read(rsp);
                if (n <= 0)
                    break;
                Buffer.BlockCopy(rsp, 0, temp, toIndex, n);
                toIndex += n;
            } while (toIndex % 64 == 0);

            if (toIndex > 0)
            {
                byte[] rspByte = new byte[toIndex];
                Buffer.BlockCopy(temp, 0, rspByte, 0, toIndex);
                return rspByte;
            }
            else
            {
                // Null means the first read returned nothing.
                return null;
            }
        }

        /// <summary>
        /// Closes writer, reader, stream and then handle; the null checks allow a call before Open
        /// or after a failed Open.
        /// </summary>
        public void Close2()
        {
            if (m_w != null)
                m_w.Close();

            if (m_r != null)
                m_r.Close();
            if (m_FileStream != null)
                m_FileStream.Close();
            if (m_USBHandle != null)
                m_USBHandle.Close();
        }

        /// <summary>
        /// Opens only an existing device (OPEN_EXISTING) with share mode 0, which requests
        /// exclusive access.
        /// </summary>
        private SafeFileHandle GetHandle(string myPath)
        {
            return CreateFile(
                myPath,
                3,
                0,
                IntPtr.Zero,
                3,  //OPEN_EXISTING = 3;
                0,
                IntPtr.Zero);
        }

    }

    /// <summary>
    /// Flag values passed to SetupDiGetClassDevs and combined with |, plus pipe type numbers.
    /// </summary>
    class NativeConstants
    {
        public enum DeviceInfoFlags
        {
            Default = 0x00000001,
            Present = 0x00000002,
            AllClasses = 0x00000004,
            Profile = 0x00000008,
            DeviceInterface = 0x00000010,
        }

        public enum PipeType
        {
            Control = 0,
            Isochronous = 1,
            Bulk = 2,
            Interrupt = 3,
            Reserved4 = 4,
            Reserved5 = 5,
        }
    }
}
