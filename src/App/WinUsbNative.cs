/*
 * Declares the native entry points used for USB access: WinUSB pipe reads and writes, SetupAPI
 * device interface enumeration and user32 device-change registration, with the structures they
 * marshal. StructLayout and pack values fix each layout so the managed sizes match what the native
 * calls read. RegisterDeviceInterface is the one method with a body; it fills a broadcast filter
 * and registers a window for notifications about one interface class.
 */
#region

using System;
using System.Runtime.InteropServices;

#endregion

namespace App
{
    internal class WinUsbNative
    {
        /// <summary>
        /// These equal the literal 5 and the flags 0 used in RegisterDeviceInterface.
        /// </summary>
        protected const int DeviceTypeInterface = 5;
        protected const int NotifyWindowHandle = 0;

        /// <summary>
        /// With Pack 1 and Unicode the marshaled size is 4 + 4 + 4 + 16 + 512 = 540 bytes, since
        /// the 256-char name takes two bytes per char.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class DeviceBroadcastFilter
        {
            public int Size;
            public int DeviceType;
            public int Reserved;
            public Guid ClassGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Name;
        }

        /// <summary>
        /// Size starts at the class's own marshaled size, 4 + 16 + 4 + 4 = 28 bytes; the device
        /// search passes null for this parameter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DeviceInterfaceDetail
        {
            public int Size = Marshal.SizeOf(typeof(DeviceInterfaceDetail));
            public Guid ClassGuid = Guid.Empty;
            public int Reserved;
            public int Flags;
        }

        /// <summary>
        /// Initialize yields the interface handle that the pipe calls take; Free releases it.
        /// </summary>
        [DllImport("winusb.dll", EntryPoint = "WinUsb_Initialize", SetLastError = true)]
        public static extern bool WinUsb_Initialize(IntPtr DeviceHandle, ref IntPtr InterfaceHandle);

        [DllImport("winusb.dll", EntryPoint = "WinUsb_Free", SetLastError = true)]
        public static extern bool WinUsb_Free(IntPtr InterfaceHandle);

        /// <summary>
        /// LengthTransferred receives the byte count actually moved; IntPtr.Zero for Overlapped
        /// makes the call synchronous.
        /// </summary>
        [DllImport("winusb.dll", EntryPoint = "WinUsb_ReadPipe", SetLastError = true)]
        public static extern bool WinUsb_ReadPipe(IntPtr InterfaceHandle, byte PipeID, byte[] Buffer, UInt32 BufferLength, ref UInt32 LengthTransferred, IntPtr Overlapped);

        [DllImport("winusb.dll", EntryPoint = "WinUsb_WritePipe", SetLastError = true)]
        public static extern bool WinUsb_WritePipe(IntPtr InterfaceHandle, byte PipeID, byte[] Buffer, UInt32 BufferLength, ref UInt32 LengthTransferred, IntPtr Overlapped);

        // SetupDiGetClassDevs function declaration
        [DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevs", SetLastError = true)]
        public static extern IntPtr SetupDiGetClassDevs(
            ref Guid ClassGuid,
            UInt32 Enumerator,
            IntPtr hwndParent,
            NativeConstants.DeviceInfoFlags Flags);

        // SetupDiEnumDeviceInterfaces function declaration
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetupDiEnumDeviceInterfaces(
            IntPtr hDevInfo,
            IntPtr devInfo,
            ref Guid interfaceClassGuid,
            UInt32 memberIndex,
            ref DeviceInterfaceData deviceInterfaceData);

        // SetupDiGetDeviceInterfaceDetail function declaration
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetupDiGetDeviceInterfaceDetail
        (IntPtr hDevInfo,
            ref DeviceInterfaceData deviceInterfaceData,
            IntPtr deviceInterfaceDetailData,
            Int32 deviceInterfaceDetailDataSize,
            ref Int32 requiredSize,
            DeviceInterfaceDetail deviceInfoData);

        // RegisterDeviceNotification function declaration
        [DllImport("user32.dll", SetLastError = true)]
        protected static extern IntPtr RegisterDeviceNotification(
            IntPtr hWnd,
            DeviceBroadcastFilter deviceInterface,
            uint Flags);

        /// <summary>
        /// Flags 0 means handle is a window handle; the returned notification handle is zero if
        /// registration fails.
        /// </summary>
        public static IntPtr RegisterDeviceInterface(IntPtr handle, Guid guid)
        {
            DeviceBroadcastFilter devBroadcastDeviceInterface = new DeviceBroadcastFilter();
            int num = Marshal.SizeOf(devBroadcastDeviceInterface);
            devBroadcastDeviceInterface.Size = num;
            devBroadcastDeviceInterface.ClassGuid = guid;
            // 5 selects device-interface notifications.
            devBroadcastDeviceInterface.DeviceType = 5;
            devBroadcastDeviceInterface.Reserved = 0;
            return RegisterDeviceNotification(handle, devBroadcastDeviceInterface, 0u);
        }

        /// <summary>
        /// Callers set Size to Marshal.SizeOf of this struct before enumerating; with the pointer
        /// field that is 28 bytes in a 32-bit process and 32 in a 64-bit one.
        /// </summary>
        public struct DeviceInterfaceData
        {
            public Int32 Size;
            public Guid InterfaceClassGuid;
            public Int32 Flags;
            public IntPtr Reserved;
        }

        /// <summary>
        /// Describes only the leading size field of the detail data; with 2-byte packing it
        /// marshals to 6 bytes, the value written into the buffer's first four bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        internal struct DetailSizeHeader
        {
            internal int Size;
            internal short Padding;
        }
    }
}
