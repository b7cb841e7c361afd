using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alerts;
using App.Options;
using MadWizard.WinUSBNet;

namespace App
{
    /// <summary>
    /// The radio link. Every request is one record frame (Packet.Build, Packet.Frame) sent over
    /// WinUsbDevice; the radio answers with a frame of the same opcode whose payload is a status
    /// byte (0 when done) and the data asked for.
    /// </summary>
    internal static class NameParser
    {
        private const byte SessionMode = 0;
        private const byte ReadMode = 1;
        private const byte WriteMode = 2;

        /// <summary>
        /// Records are read back in blocks of this size; a shorter block is the last.
        /// </summary>
        private const int BlockSize = 512;

        private static readonly WinUsbDevice link = new WinUsbDevice();

        private static string password = string.Empty;

        /// <summary>
        /// Opens the first radio on the bus. False, with a null interface, when there is none.
        /// </summary>
        public static bool FindDevice(Form owner, out USBInterface device)
        {
            device = null;
            try
            {
                foreach (USBDeviceInfo info in USBDevice.GetDevices(WinUsbDevice.WinUsbInterfaceGuid))
                {
                    if (MatchesDevicePath(info.DevicePath))
                    {
                        device = new USBDevice(info).Interfaces[0];
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteEntry(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// A radio's path holds the vendor and product ids of WinUsbDevice, in any case.
        /// </summary>
        public static bool MatchesDevicePath(string devicePath)
        {
            return devicePath != null && devicePath.IndexOf(link.GetDevicePath(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The communication password the next session is opened with, at most 8 characters.
        /// </summary>
        public static void SetPassword(string value)
        {
            password = value ?? string.Empty;
        }

        public static bool CheckPassword(USBInterface device)
        {
            return OpenSession(device);
        }

        public static bool OpenSession(USBInterface device)
        {
            return Open(device, SessionMode);
        }

        public static bool OpenReadSession(USBInterface device)
        {
            return Open(device, ReadMode);
        }

        public static bool OpenWriteSession(USBInterface device)
        {
            return Open(device, WriteMode);
        }

        private static bool Open(USBInterface device, byte mode)
        {
            List<byte> payload = new List<byte>();
            payload.Add(mode);
            payload.AddRange(System.Text.Encoding.ASCII.GetBytes(password));
            return Request(device, Opcode.OpenSession, payload.ToArray()) != null;
        }

        /// <summary>
        /// The radio's identity record, the same record a file's header holds: version 0 for one
        /// range, 1 for two.
        /// </summary>
        public static ModelSettings ReadIdentity(USBInterface device)
        {
            byte[] reply = Request(device, Opcode.Identity, new byte[0]);
            if (reply == null || reply.Length < 1)
            {
                return null;
            }
            byte[] record = new byte[reply.Length - 1];
            Array.Copy(reply, 1, record, 0, record.Length);
            ModelSettings settings;
            return RecordDecoder.Decode(reply[0], record, out settings) ? settings : null;
        }

        /// <summary>
        /// The display code, shown as hex; the radio sends as many code bytes as it holds.
        /// </summary>
        public static bool ReadDisplayCode(USBInterface device, out string code, bool anyLength)
        {
            byte[] reply = Request(device, Opcode.DisplayCode, new byte[0]);
            code = ByteConverter.BytesToHexString(reply) ?? string.Empty;
            return reply != null;
        }

        /// <summary>
        /// Reads the records the radio holds, applies each to the session, and attaches the
        /// session to the step. The session is closed either way.
        /// </summary>
        public static bool ReadProject(Form owner, MeasurementStep step, DeviceSession session, USBInterface device)
        {
            try
            {
                List<byte> records = new List<byte>();
                byte[] block;
                int index = 0;
                do
                {
                    block = Request(device, Opcode.ReadBlock, ByteConverter.ShortToBytes((short)index++));
                    if (block == null)
                    {
                        return false;
                    }
                    records.AddRange(block);
                }
                while (block.Length == BlockSize);
                foreach (byte[] frame in SplitFrames(records.ToArray()))
                {
                    if (frame == null || !Crypto.ApplyRecord(frame, session))
                    {
                        return false;
                    }
                }
                step.SetSession(session);
                return true;
            }
            finally
            {
                CloseSession(device);
            }
        }

        /// <summary>
        /// Sends the step's records as DocumentManager serializes them and has the radio keep them
        /// once all have arrived. The session is closed either way.
        /// </summary>
        public static bool WriteProject(Form owner, MeasurementStep step, ModelSettings identity, USBInterface device, bool verify)
        {
            try
            {
                byte[] records = DocumentManager.SerializeDocument(step);
                if (records == null)
                {
                    return false;
                }
                foreach (byte[] frame in SplitFrames(records))
                {
                    if (frame == null || Exchange(device, frame) == null)
                    {
                        return false;
                    }
                }
                return Request(device, Opcode.WriteEnd, new byte[0]) != null;
            }
            finally
            {
                CloseSession(device);
            }
        }

        /// <summary>
        /// Writes the serial text with its data block in the session that is open, then closes it.
        /// </summary>
        public static bool WriteSerialFile(string serial, byte[] data, USBInterface device)
        {
            try
            {
                return Request(device, Opcode.Serial, FrameEncoder.EncodeStringWithData(serial, data)) != null;
            }
            finally
            {
                CloseSession(device);
            }
        }

        /// <summary>
        /// Clears the configuration the radio holds.
        /// </summary>
        public static bool EraseProject(USBInterface device)
        {
            return Request(device, Opcode.Erase, new byte[0]) != null;
        }

        public static void CloseSession(USBInterface device)
        {
            Request(device, Opcode.CloseSession, new byte[0]);
        }

        /// <summary>
        /// Sends one request and returns the data of its answer, or null when the radio refused it
        /// or the answer is not one.
        /// </summary>
        internal static byte[] Request(USBInterface device, Opcode opcode, byte[] payload)
        {
            return Exchange(device, Packet.Frame(Markers.FrameByte(), Packet.Build(opcode, 0, payload)));
        }

        private static byte[] Exchange(USBInterface device, byte[] frame)
        {
            if (device == null)
            {
                return null;
            }
            link.Write(frame, device);
            byte[] reply = link.Read(device);
            List<byte[]> frames = reply == null ? null : SplitFrames(reply);
            if (frames == null || frames.Count != 1 || frames[0] == null || frames[0][4] != frame[4] || frames[0].Length < 11 || frames[0][8] != 0)
            {
                return null;
            }
            byte[] data = new byte[frames[0].Length - 11];
            Array.Copy(frames[0], 9, data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// Cuts a run of frames into single frames, checked as DocumentManager.LoadRecords checks
        /// them; a null entry stands for a frame that is not one.
        /// </summary>
        private static List<byte[]> SplitFrames(byte[] data)
        {
            List<byte[]> frames = new List<byte[]>();
            int offset = 0;
            while (offset + 6 <= data.Length)
            {
                int length = ByteConverter.ReadUInt16(data, offset + 2);
                if (data[offset] != Markers.StartByte() || data[offset + 1] != Markers.FrameByte() || offset + 6 + length > data.Length || data[offset + 5 + length] != Markers.EndByte())
                {
                    frames.Add(null);
                    break;
                }
                byte[] frame = new byte[6 + length];
                Array.Copy(data, offset, frame, 0, frame.Length);
                frames.Add(frame);
                offset += frame.Length;
            }
            return frames;
        }

        /// <summary>
        /// Splits a name into its number and the rest, so that "CH9" sorts before "CH10": a name
        /// that starts with digits gives those digits, any other name the digits it ends with.
        /// The rest goes to text. A name without digits gives null, which Convert.ToInt32 reads
        /// as 0.
        /// </summary>
        public static string IsStartWithDigit(string name, out string text)
        {
            name = name ?? string.Empty;
            int start = 0;
            int end = name.Length;
            if (end > 0 && char.IsDigit(name[0]))
            {
                while (start < end && char.IsDigit(name[start]))
                {
                    start++;
                }
                text = name.Substring(start);
                return name.Substring(0, start);
            }
            while (end > 0 && char.IsDigit(name[end - 1]))
            {
                end--;
            }
            text = name.Substring(0, end);
            return end < name.Length ? name.Substring(end) : null;
        }
    }
}
