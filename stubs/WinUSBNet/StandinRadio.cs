// The stand-in radio: a device, not rebuilt, that lets the program's radio code run. It is present
// only when the environment variable STANDIN_RADIO names an existing folder. Its identity comes
// from identity.txt there (model, ranges, flags, firmware, display, password lines); what the
// program writes is stored there (records.bin, serial.bin, fonts/) and is what a later read
// returns; an erase deletes records.bin and serial.bin. It answers the requests NameParser sends
// (codes in the README) and nothing more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MadWizard.WinUSBNet
{
    internal class StandinRadio
    {
        public const string DevicePath = @"\\?\usb#vid_efff&pid_ffff#standin#{a5dcbf10-6530-11d2-901f-00c04fb951ed}";

        private const byte StartByte = 0xAA;
        private const byte FrameByte = 0x01;
        private const byte EndByte = 0x55;
        private const int BlockSize = 512;

        private const byte OpenSession = 0x40;
        private const byte Identity = 0x41;
        private const byte DisplayCode = 0x42;
        private const byte ReadBlock = 0x43;
        private const byte WriteEnd = 0x44;
        private const byte Serial = 0x45;
        private const byte Erase = 0x46;
        private const byte FileBegin = 0x47;
        private const byte FileData = 0x48;
        private const byte FileEnd = 0x49;
        private const byte CloseSession = 0x4F;

        private const byte Ok = 0;
        private const byte WrongPassword = 1;
        private const byte Refused = 2;
        private const byte BadData = 3;

        private const byte NoSession = 0xFF;
        private const byte WriteMode = 2;

        private readonly string folder;
        private readonly List<byte> input = new List<byte>();
        private readonly Queue<byte[]> replies = new Queue<byte[]>();
        private byte[] reply;
        private int replyOffset;
        private byte session = NoSession;
        private List<byte> pendingRecords;
        private string fileName;
        private int fileSize;
        private List<byte> fileData;

        public static string Folder()
        {
            return Environment.GetEnvironmentVariable("STANDIN_RADIO");
        }

        public static bool IsPresent()
        {
            string folder = Folder();
            return !string.IsNullOrEmpty(folder) && Directory.Exists(folder);
        }

        public StandinRadio(string folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// Takes the bytes of the OUT pipe and answers every whole frame among them.
        /// </summary>
        public void Receive(byte[] data)
        {
            input.AddRange(data);
            while (input.Count >= 6)
            {
                int length = input[2] | (input[3] << 8);
                if (input[0] != StartByte || input[1] != FrameByte)
                {
                    input.Clear();
                    return;
                }
                if (input.Count < 6 + length)
                {
                    return;
                }
                byte[] frame = input.GetRange(0, 6 + length).ToArray();
                input.RemoveRange(0, frame.Length);
                replies.Enqueue(Answer(frame, length));
            }
        }

        /// <summary>
        /// Gives the next packet of the pending reply; 0 bytes after a reply that ended on a full
        /// packet, or when nothing is pending.
        /// </summary>
        public int Send(byte[] buffer, int packetSize)
        {
            if (reply == null)
            {
                if (replies.Count == 0)
                {
                    return 0;
                }
                reply = replies.Dequeue();
                replyOffset = 0;
            }
            int count = Math.Min(packetSize, reply.Length - replyOffset);
            Array.Copy(reply, replyOffset, buffer, 0, count);
            replyOffset += count;
            if (count < packetSize)
            {
                reply = null;
            }
            return count;
        }

        private byte[] Answer(byte[] frame, int length)
        {
            byte sum = 0;
            for (int i = 4; i < 4 + length; i++)
            {
                sum += frame[i];
            }
            if (length < 4 || frame[4 + length] != sum || frame[5 + length] != EndByte)
            {
                return Reply(0, BadData, null);
            }
            byte opcode = frame[4];
            byte[] payload = new byte[length - 4];
            Array.Copy(frame, 8, payload, 0, payload.Length);
            if (opcode == OpenSession)
            {
                return Open(payload);
            }
            if (session == NoSession)
            {
                return Reply(opcode, Refused, null);
            }
            switch (opcode)
            {
                case Identity:
                    return IdentityRecord();
                case DisplayCode:
                    return Reply(opcode, Ok, HexToBytes(Setting("display")));
                case ReadBlock:
                    return Block(payload[0] | (payload[1] << 8));
                case WriteEnd:
                    if (session != WriteMode || pendingRecords == null)
                    {
                        return Reply(opcode, Refused, null);
                    }
                    File.WriteAllBytes(Path.Combine(folder, "records.bin"), pendingRecords.ToArray());
                    pendingRecords = null;
                    return Reply(opcode, Ok, null);
                case Serial:
                    File.WriteAllBytes(Path.Combine(folder, "serial.bin"), payload);
                    return Reply(opcode, Ok, null);
                case Erase:
                    File.Delete(Path.Combine(folder, "records.bin"));
                    File.Delete(Path.Combine(folder, "serial.bin"));
                    return Reply(opcode, Ok, null);
                case FileBegin:
                    fileSize = payload[0] | (payload[1] << 8) | (payload[2] << 16) | (payload[3] << 24);
                    fileName = Path.GetFileName(Encoding.UTF8.GetString(payload, 4, payload.Length - 4));
                    fileData = new List<byte>();
                    return Reply(opcode, fileName.Length > 0 ? Ok : BadData, null);
                case FileData:
                    if (fileData == null)
                    {
                        return Reply(opcode, Refused, null);
                    }
                    fileData.AddRange(payload);
                    return Reply(opcode, Ok, null);
                case FileEnd:
                    return StoreFile();
                case CloseSession:
                    session = NoSession;
                    pendingRecords = null;
                    fileData = null;
                    return Reply(opcode, Ok, null);
            }
            if (opcode < OpenSession && session == WriteMode)
            {
                // A configuration record: kept as it came until the write ends.
                if (pendingRecords == null)
                {
                    pendingRecords = new List<byte>();
                }
                pendingRecords.AddRange(frame);
                return Reply(opcode, Ok, null);
            }
            return Reply(opcode, Refused, null);
        }

        private byte[] Open(byte[] payload)
        {
            string password = Encoding.ASCII.GetString(payload, 1, payload.Length - 1);
            if (password != Setting("password"))
            {
                session = NoSession;
                return Reply(OpenSession, WrongPassword, null);
            }
            session = payload[0];
            pendingRecords = null;
            return Reply(OpenSession, Ok, null);
        }

        /// <summary>
        /// The identity record as the header of a configuration file holds it: the 8-character
        /// model code, four flag bytes, each range's minimum and maximum (16 bits, low byte first), the firmware
        /// version's four numbers. Version 1 when there are two ranges.
        /// </summary>
        private byte[] IdentityRecord()
        {
            List<byte> record = new List<byte>();
            string[] ranges = Setting("ranges").Split(',');
            record.Add((byte)(ranges.Length - 1));
            record.AddRange(Encoding.ASCII.GetBytes(Setting("model").PadRight(8).Substring(0, 8)));
            foreach (string flag in Setting("flags").Split(','))
            {
                record.Add(byte.Parse(flag.Trim()));
            }
            foreach (string range in ranges)
            {
                foreach (string bound in range.Split('-'))
                {
                    int value = int.Parse(bound.Trim());
                    record.Add((byte)value);
                    record.Add((byte)(value >> 8));
                }
            }
            Version firmware = new Version(Setting("firmware"));
            record.AddRange(new byte[] { (byte)firmware.Major, (byte)firmware.Minor, (byte)firmware.Build, (byte)firmware.Revision });
            return Reply(Identity, Ok, record.ToArray());
        }

        private byte[] Block(int index)
        {
            string path = Path.Combine(folder, "records.bin");
            byte[] records = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
            int start = Math.Min(index * BlockSize, records.Length);
            int count = Math.Min(BlockSize, records.Length - start);
            byte[] block = new byte[count];
            Array.Copy(records, start, block, 0, count);
            return Reply(ReadBlock, Ok, block);
        }

        private byte[] StoreFile()
        {
            if (fileData == null || fileData.Count != fileSize)
            {
                fileData = null;
                return Reply(FileEnd, BadData, null);
            }
            string fonts = Path.Combine(folder, "fonts");
            Directory.CreateDirectory(fonts);
            File.WriteAllBytes(Path.Combine(fonts, fileName), fileData.ToArray());
            fileData = null;
            return Reply(FileEnd, Ok, null);
        }

        private string Setting(string key)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "identity.txt")))
            {
                int equals = line.IndexOf('=');
                if (equals > 0 && line.Substring(0, equals).Trim() == key)
                {
                    return line.Substring(equals + 1).Trim();
                }
            }
            return string.Empty;
        }

        private static byte[] HexToBytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// A reply frame in the program's framing: packet = opcode, version 0, payload length
        /// (low byte first), then the status byte and the data.
        /// </summary>
        private static byte[] Reply(byte opcode, byte status, byte[] data)
        {
            data = data ?? new byte[0];
            int length = 4 + 1 + data.Length;
            byte[] frame = new byte[6 + length];
            frame[0] = StartByte;
            frame[1] = FrameByte;
            frame[2] = (byte)length;
            frame[3] = (byte)(length >> 8);
            frame[4] = opcode;
            frame[5] = 0;
            frame[6] = (byte)(1 + data.Length);
            frame[7] = (byte)((1 + data.Length) >> 8);
            frame[8] = status;
            data.CopyTo(frame, 9);
            byte sum = 0;
            for (int i = 4; i < 4 + length; i++)
            {
                sum += frame[i];
            }
            frame[4 + length] = sum;
            frame[5 + length] = EndByte;
            return frame;
        }
    }
}
