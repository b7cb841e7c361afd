/*
 * Declares code enums, two sequential-layout structs for marshaling to unmanaged memory, and an
 * interface for a byte reader and writer. The using aliases give RW names to fixed-width .NET
 * integers, which the struct sizes depend on. Many enums reuse values under second names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using RWVal = System.Int32;
using RWUInt16 = System.UInt16;
using RWUByte = System.Byte;
using RWUInt32 = System.UInt32;
using RWShort = System.Int16;

namespace App
{
    /// <summary>
    /// Values jump from 3 to 101 and then to 10200, so a number in between casts to an unnamed
    /// ValueKind.
    /// </summary>
    enum ValueKind { Empty = 0, Bool = 1, Int = 2, Decimal = 3, Text = 101, Bytes = 102, Reference = 103, ArrayValue = 104, Dictionary = 105, Extended = 10200 }

    [StructLayout(LayoutKind.Sequential)]
    unsafe struct PageSetup
    {
        public RWUInt16 Left;
        public RWUInt16 Top;
        public RWUInt16 Right;
        public RWUInt16 Bottom;
        /// <summary>
        /// Marshaled as exactly 17 inline UInt16 values, so the unmanaged struct is 4 + 17 + 10 =
        /// 31 fields of 2 bytes, 62 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public RWUInt16 [] Labels;
        public RWUInt16 Scale;
        public RWUInt16 Columns;
        public RWUInt16 Rows;
        public RWUInt16 Margin;
        public RWUInt16 Header;
        public RWUInt16 Footer;
        public RWUInt16 Orientation;
        public RWUInt16 PaperSize;
        public RWUInt16 Copies;
        public RWUInt16 Quality;
    }

    unsafe interface IBinaryReader
    {
        bool Read3();
        bool IsOpen();
        bool Flush();

        bool Read2(out byte[] p0);
        bool ReadBlock(out byte[] p0, int p1);
        bool Write2(byte[] p0);
       
        bool WriteText(String p0);
    }

    /// <summary>
    /// Marshaled size is 12 bytes, not 10: the 4-byte int sets 4-byte alignment, so two padding
    /// bytes follow Reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    unsafe struct RecordHeader
    {
        public int Offset;
        public RWUInt16 Length;
        public RWUInt16 Flags;
        public RWUInt16 Reserved;
    }

    enum TokenType { Integer = 1, Float, Text, Boolean, Error, Empty, Date, Currency, Reference, Array, Formula, RangeRef, Name, Style, Binary, Null }
    /// <summary>
    /// Opcode01 to Opcode24 run 1 to 24, with Header to Beacon naming 1 to 23; OpenSession restarts
    /// at 0x40, so Identity is 0x41 and FileEnd 0x49, and CloseSession jumps to 0x4F.
    /// </summary>
    enum Opcode { Opcode01 = 1, Opcode02, Opcode03, Opcode04, Opcode05, Opcode06, Opcode07, Opcode08, Opcode09, Opcode10, Opcode11, Opcode12, Opcode13, Opcode14, Opcode15, Opcode16, Opcode17, Opcode18, Opcode19, Opcode20, Opcode21, Opcode22, Opcode23, Opcode24, Header = Opcode01, Label = Opcode02, Settings = Opcode03, ChannelTable = Opcode04, ShortMessage = Opcode05, Flags = Opcode06, EncryptKey = Opcode07, LongEncryptKey = Opcode08, Zone = Opcode09, Gps = Opcode10, Digital = Opcode11, General = Opcode12, RedAlert = Opcode13, Address = Opcode14, AddressGroup = Opcode15, RxGroup = Opcode16, ChannelNames = Opcode17, ChannelRecord = Opcode18, ScanList = Opcode19, RoamChannel = Opcode20, Features = Opcode21, TimeZone = Opcode22, Beacon = Opcode23, OpenSession = 0x40, Identity, DisplayCode, ReadBlock, WriteEnd, Serial, Erase, FileBegin, FileData, FileEnd, CloseSession = 0x4F }
    enum Alignment { Left = 0, Center, Right }
    /// <summary>
    /// Success to Aborted run 161 to 167; both LINK_CHECK names share 167 with Aborted.
    /// </summary>
    enum ResultCode { Success = 161, Partial, Conflict, Denied, Missing, Timeout, Aborted, CMD_00_S2C_REBOOT_OPERATION = 161, CMD_00_C2S_COMMAND = 162, CMD_05_S2C_DATA = 163, CMD_00_C2S_LINK_CHECK = 167, CMD_00_S2C_LINK_CHECK = 167 }
    enum StatusCode { Pending = 160, Running = 163, Failed = 167, CMD_60_S2C_UPDATE_MODE = 160, CMD_61_S2C_DATA = 167 }
    enum BoolFlag { Off = 0, On = 1, NormalPC = 1, RevPC = 2, WriteData = NormalPC, ReadData = RevPC }
    enum Visibility { Hidden = 0, Shown = 1 }
	
	enum AccessMode {Read = 1, Write, Append, Create, Truncate, Exclusive}
}
