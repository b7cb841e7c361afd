using System;
using System.IO;
using System.Security.Cryptography;
using Alerts;
using App.Options;

namespace App
{
    /// <summary>
    /// The cipher of configuration files and the hand-over of a record to the session section it
    /// belongs to. The key is the 16-byte FrameEncoder.HashStringToBytes of the password; blocks
    /// of 16 bytes, padded, so a wrong key shows as bad padding.
    /// </summary>
    internal static class Crypto
    {
        private static byte[] key = FrameEncoder.HashStringToBytes(string.Empty);

        public static void SetKey(string password)
        {
            key = FrameEncoder.HashStringToBytes(password);
        }

        public static byte[] Encrypt(byte[] data)
        {
            using (Aes aes = CreateCipher())
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Null when the data does not decrypt with the key that is set.
        /// </summary>
        public static byte[] Decrypt(byte[] data)
        {
            try
            {
                using (Aes aes = CreateCipher())
                using (ICryptoTransform transform = aes.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static Aes CreateCipher()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = key;
            aes.IV = new byte[16];
            return aes;
        }

        /// <summary>
        /// Decodes one framed record (see Packet.Frame) into its section of the session. False for
        /// a record it does not know or one the decoder refuses.
        /// </summary>
        public static bool ApplyRecord(byte[] frame, DeviceSession session)
        {
            byte version = frame[5];
            byte[] data = new byte[ByteConverter.ReadUInt16(frame, 6)];
            Array.Copy(frame, 8, data, 0, data.Length);
            switch ((Opcode)frame[4])
            {
                case Opcode.Label:
                    // An all-zero record is a configuration that had no display code: the one the
                    // session holds stays.
                    byte[] label = new byte[16];
                    Array.Copy(data, label, label.Length);
                    if (Array.Exists(label, b => b != 0))
                    {
                        session.GetProfile().Label = ByteConverter.BytesToHexString(label);
                    }
                    return version == 0;
                case Opcode.Settings:
                    return RecordDecoder.Decode(version, data, session.GetHeader());
                case Opcode.ChannelTable:
                    return RecordDecoder.Decode(version, data, session.GetZoneTable());
                case Opcode.ShortMessage:
                    return RecordDecoder.Decode(version, data, session.GetMessageBank());
                case Opcode.Flags:
                    return RecordDecoder.Decode(version, data, session.GetFlagHolder());
                case Opcode.EncryptKey:
                    return RecordDecoder.Decode(version, data, session.GetArc4Keys());
                case Opcode.LongEncryptKey:
                    return RecordDecoder.DecodeAlt(version, data, session.GetAesKeys());
                case Opcode.Zone:
                    return version == 0 && RecordDecoder.Decode(data, session.GetGeneralSettings());
                case Opcode.Gps:
                    return RecordDecoder.Decode(version, data, session.GetListOptions());
                case Opcode.Digital:
                    return RecordDecoder.Decode(version, data, session.GetChannelProfile());
                case Opcode.General:
                    return RecordDecoder.Decode(version, data, session.GetScanSettings());
                case Opcode.RedAlert:
                    return RecordDecoder.DecodeAlt(version, data, session.GetChannelProfile());
                case Opcode.Address:
                    return RecordDecoder.Decode(version, data, session.GetAddresses());
                case Opcode.AddressGroup:
                    return version == 0 && RecordDecoder.Decode(data, session.GetAddressGroups());
                case Opcode.RxGroup:
                    return RecordDecoder.Decode(version, data, session.GetRxGroups());
                case Opcode.ChannelNames:
                    return RecordDecoder.Decode(version, data, session.GetZones());
                case Opcode.ChannelRecord:
                    // A dual-band model checks each frequency against both bands, a single-band
                    // one clamps it into its one band.
                    return RecordDecoder.Decode(version, data, session.GetZones(), session.GetProfile().Model.UsesSplitRanges);
                case Opcode.ScanList:
                    return RecordDecoder.Decode(version, data, session.GetScanLists());
                case Opcode.Features:
                    return RecordDecoder.Decode(version, data, session.GetFeatureSettings());
                case Opcode.TimeZone:
                    return RecordDecoder.Decode(version, data, session.GetClockOptions());
                case Opcode.Beacon:
                    return RecordDecoder.Decode(version, data, session.GetScanOptions());
                case Opcode.RoamChannel:
                    return RecordDecoder.Decode(version, data, session.GetRoamChannels());
            }
            return false;
        }
    }
}
