/*
 * Converts the application's settings objects into fixed-size byte records. Each method allocates
 * a zero-filled array and writes fields at fixed offsets, so any byte it does not set stays zero.
 * Most Encode...Packet methods dispatch on a format version byte to one layout and return null for
 * any version they do not handle, so callers must check for null. Multi-bit fields are packed
 * through BitArray values and ByteConverter helpers, strings go in as ASCII or through the 32-byte
 * name converter, and numbers are cast to byte or short, keeping only their low bits. Some
 * encoders catch every exception and return the partly filled buffer, the two key encoders log it
 * and return null, and the rest let it reach the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using App;
using Alerts;
using RENDARENProject.BaseClass.Datas;
namespace App.Options
{
    /// <summary>
    /// Holds no state: every method builds a fresh array only from its arguments, so calls need no
    /// particular order and share no data.
    /// </summary>
    internal static class FrameEncoder
    {
        /// <summary>
        /// Split-range models get the 24-byte header with two range records; all others get the
        /// 20-byte form with one. Both forms put the firmware version in their last four bytes.
        /// </summary>
        internal static byte[] EncodeVersionedHeader(ModelSettings settings)
        {
            if (settings.Model.UsesSplitRanges)
            {
                return EncodeDualRangeHeader(settings);
            }
            return EncodeSingleRangeHeader(settings);
        }
        /// <summary>
        /// The 20 bytes are laid out as model code 0-7, status flags 8, mode flags 9, zero padding
        /// 10-11, first range record 12-15 and firmware version 16-19.
        /// </summary>
        private static byte[] EncodeSingleRangeHeader(ModelSettings settings)
        {
            byte[] buffer = new byte[20];
            int offset = 0;
            // Only 8 bytes are reserved for the ASCII model code, and a code longer than 20 bytes
            // makes CopyTo throw.
            System.Text.Encoding.ASCII.GetBytes(settings.Model.Code).CopyTo(buffer, offset);
            offset += 8;
            buffer[offset] = settings.StatusFlags;
            offset++;
            buffer[offset] = settings.ModeFlags;
            offset++;
            // Bytes 10-11 are skipped and stay zero.
            offset += 2;
            settings.Ranges[0].EncodeBytes().CopyTo(buffer, offset);
            offset += 4;
            // Each Version component is cast to byte, keeping its low 8 bits. An undefined Build
            // or Revision is -1 and is written as 255, so version 1.2 becomes 01 02 FF FF.
            buffer[offset] = (byte)settings.FirmwareVersion.Major;
            buffer[offset + 1] = (byte)settings.FirmwareVersion.Minor;
            buffer[offset + 2] = (byte)settings.FirmwareVersion.Build;
            buffer[offset + 3] = (byte)settings.FirmwareVersion.Revision;
            return buffer;
        }
        /// <summary>
        /// Uses the same layout as the single-range header, except that a second range record takes
        /// bytes 16-19. This pushes the firmware version to 20-23 and gives 24 bytes in all.
        /// </summary>
        private static byte[] EncodeDualRangeHeader(ModelSettings settings)
        {
            byte[] buffer = new byte[24];
            int offset = 0;
            System.Text.Encoding.ASCII.GetBytes(settings.Model.Code).CopyTo(buffer, offset);
            offset += 8;
            buffer[offset] = settings.StatusFlags;
            offset++;
            buffer[offset] = settings.ModeFlags;
            offset++;
            offset += 2;
            settings.Ranges[0].EncodeBytes().CopyTo(buffer, offset);
            offset += 4;
            settings.Ranges[1].EncodeBytes().CopyTo(buffer, offset);
            offset += 4;
            buffer[offset] = (byte)settings.FirmwareVersion.Major;
            buffer[offset + 1] = (byte)settings.FirmwareVersion.Minor;
            buffer[offset + 2] = (byte)settings.FirmwareVersion.Build;
            buffer[offset + 3] = (byte)settings.FirmwareVersion.Revision;
            return buffer;
        }
        /// <summary>
        /// Returns 160 bytes holding the hex-parsed bytes of text from offset 0. When parsing fails
        /// the record is all zeros rather than null, and a parse result longer than 160 bytes makes
        /// CopyTo throw.
        /// </summary>
        public static byte[] EncodeStringRecord(string text)
        {
            byte[] buffer = new byte[160];
            byte[] bytes;
            if (ByteConverter.TryParseHexBytes(text, out bytes))
                bytes.CopyTo(buffer, 0);
            return buffer;
        }
        /// <summary>
        /// Puts the ASCII text at offset 0 and the optional data block at offset 16 of a 160-byte
        /// record. The data is written second, so where a text longer than 16 bytes overlaps it,
        /// the data bytes remain. Null data leaves everything from 16 on holding only text or zero.
        /// </summary>
        public static byte[] EncodeStringWithData(string text, byte[] data)
        {
            byte[] buffer = new byte[160];
            System.Text.Encoding.ASCII.GetBytes(text).CopyTo(buffer, 0);
            if (data != null)
            {
                data.CopyTo(buffer, 16);
            }
            return buffer;
        }
        /// <summary>
        /// Produces a 16-byte key: the MD5 digest of the ASCII form of text, or a fixed built-in
        /// constant when text is null or empty. ASCII encoding replaces non-ASCII characters with
        /// '?', so strings that differ only in such characters hash the same.
        /// </summary>
        public static byte[] HashStringToBytes(string text)
        {
            byte[] buffer = new byte[16];
            byte[] bytes;
            if (string.IsNullOrEmpty(text))
            {
                // Null and empty input skip hashing and both map to the same fixed bytes.
                bytes = System.Convert.FromBase64String("Mz1P5tzyCsaTRqcTJ2l7ZQ==");
            }
            else
            {
                bytes = System.Text.Encoding.ASCII.GetBytes(text);
                // The using block disposes the provider right after hashing. ComputeHash returns
                // 16 bytes, which exactly fill the buffer.
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    bytes = md5.ComputeHash(bytes);
                }
            }
            bytes.CopyTo(buffer, 0);
            return buffer;
        }
        /// <summary>
        /// Each dispatcher below maps a version byte to a layout encoder. For this record only
        /// version 0 exists, and any other value returns null rather than throwing.
        /// </summary>
        internal static byte[] EncodeSettingsPacket(byte version, ColumnFormat format)
        {
            if (version == 0)
            {
                return EncodeSettings(format);
            }
            return null;
        }
        /// <summary>
        /// Version 0 selects the 126-byte table with 4 primary and 6 secondary range pairs, and
        /// version 1 selects the 122-byte table with 3 and 5. Any other version yields null.
        /// </summary>
        internal static byte[] EncodeChannelTablePacket(byte version, Alerts.ZoneTable table, Alerts.MeasurementStep step)
        {
            if (version == 0)
            {
                return EncodeChannelTableA(table, step);
            }
            else if (version == 1)
            {
                return EncodeChannelTableB(table, step);
            }
            return null;
        }
        internal static byte[] EncodeShortMessagePacket(byte version, RENDARENProject.BaseClass.Datas.ShortMessage message)
        {
            if (version == 0)
            {
                return EncodeShortMessage(message);
            }
            return null;
        }
        internal static byte[] EncodeContactPacket(byte version, FeatureSettings features)
        {
            if (version == 0)
            {
                return EncodeContact(features);
            }
            return null;
        }
        internal static byte[] EncodeDigitalPacket(byte version, ChannelProfile profile)
        {
            if (version == 0)
            {
                return EncodeDigitalSettings(profile);
            }
            return null;
        }
        internal static byte[] EncodeGeneralPacket(byte version, Alerts.ScanSettings settings)
        {
            if (version == 0)
            {
                return EncodeGeneralSettings(settings);
            }
            return null;
        }
        internal static byte[] EncodeZonePacket(byte version, Alerts.GeneralSettings settings)
        {
            if (version == 0)
            {
                return EncodeZoneSettings(settings);
            }
            return null;
        }
        internal static byte[] EncodeRedAlertPacket(byte version, RENDARENProject.BaseClass.Datas.DigitalRedAlert alert)
        {
            if (version == 0)
            {
                return EncodeRedAlert(alert);
            }
            return null;
        }
        /// <summary>
        /// The group collection is passed through so the address record can carry the address's
        /// group membership mask.
        /// </summary>
        public static byte[] EncodeAddressPacket(byte version, Address address, AddressGroupCollection groups)
        {
            if (version == 0)
            {
                return EncodeAddress(address, groups);
            }
            return null;
        }
        public static byte[] EncodeAddressGroupPacket(byte version, AddressGroup group)
        {
            if (version == 0)
            {
                return EncodeAddressGroup(group);
            }
            return null;
        }
        internal static byte[] EncodeRxGroupPacket(byte version, RENDARENProject.BaseClass.Datas.RxGroup group)
        {
            if (version == 0)
            {
                return EncodeRxGroup(group);
            }
            return null;
        }
        /// <summary>
        /// Version 0 gives the 172-byte record with two-byte priorities for up to 64 channels.
        /// Version 1 gives the 52-byte record with one-byte priorities for up to 16 channels.
        /// </summary>
        internal static byte[] EncodeChannelNamesPacket(byte version, Alerts.Zone zone, Alerts.MeasurementStep step)
        {
            if (version == 0)
            {
                return EncodeChannelNames(zone, step);
            }
            else if (version == 1)
            {
                return EncodeChannelNamesCompact(zone, step);
            }
            return null;
        }
        internal static byte[] EncodeChannelRecordPacket(byte version, Alerts.ChannelConfig channel)
        {
            if (version == 0)
            {
                return EncodeChannelRecord(channel);
            }
            return null;
        }
        internal static byte[] EncodeGpsPacket(byte version, ListOptions options)
        {
            if (version == 0)
            {
                return EncodeGps(options);
            }
            return null;
        }
        /// <summary>
        /// Version 0 uses the 75-byte layout with the member count at byte 1. Version 1 uses the
        /// 74-byte legacy layout with the count at byte 38.
        /// </summary>
        internal static byte[] EncodeScanListPacket(byte version, ScanChannel scan)
        {
            if (version == 0)
            {
                return EncodeScanList(scan);
            }
            else if (version == 1)
            {
                return EncodeScanListLegacy(scan);
            }
            return null;
        }
        internal static byte[] EncodeTimeZonePacket(byte version, ClockOptions options)
        {
            if (version == 0)
            {
                return EncodeTimeZone(options);
            }
            return null;
        }
        internal static byte[] EncodeBeaconPacket(byte version, ScanOptions options)
        {
            if (version == 0)
            {
                return EncodeBeacon(options);
            }
            return null;
        }
        internal static byte[] EncodeOptionsPacket(byte version, RoamChannel roam)
        {
            if (version == 0)
            {
                return EncodeOptions(roam);
            }
            return null;
        }
        /// <summary>
        /// Builds the 64-byte radio settings record, whose field order fixes the layout up to the
        /// clock fields at 55-63. Any exception stops encoding there, and the bytes not yet written
        /// stay zero with no signal to the caller.
        /// </summary>
        internal static byte[] EncodeSettings(ColumnFormat format)
        {
            byte[] buffer = new byte[64];
            try
            {
                byte[] bytes;
                int offset = 0;
                // The radio name takes bytes 0-31. A null conversion leaves them zero, but the offset
                // still advances.
                bytes = ByteConverter.StringToBytes32(format.GetRadioName());
                if (bytes != null)
                {
                    bytes.CopyTo(buffer, offset);
                }
                offset += 32;
                // Radio ID goes at 32-35 and repeater ID at 36-39, four bytes each.
                bytes = ByteConverter.IntToBytes(format.GetRadioId());
                bytes.CopyTo(buffer, offset);
                offset += 4;
                bytes = ByteConverter.IntToBytes(format.GetRepeaterId());
                bytes.CopyTo(buffer, offset);
                offset += 4;
                // The preamble and hang times are stored in coarse units with integer division. For
                // example, a preamble of 1200/240 = 5, and a hang time of 1750/500 = 3 because the
                // remainder is dropped.
                buffer[offset] = (byte)(format.GetTxPreambleDuration() / 240);
                offset++;
                buffer[offset] = (byte)(format.GetGroupCallHangTime() / 500);
                offset++;
                buffer[offset] = (byte)(format.GetPrivateCallHangTime() / 500);
                offset++;
                // Language code goes at 43, then the call-reject flag at 44 as bit 0 only.
                buffer[offset] = (byte)format.GetLanguage();
                offset++;
                // This one-byte scratch array is reused for every BitArray below. Each CopyTo
                // overwrites it fully because every BitArray here has exactly 8 bits.
                bytes = new byte[1];
                BitArray bitArray = new BitArray(8, false);
                bitArray[0] = format.GetRejectsUnknownCalls();
                bitArray.CopyTo(bytes, 0);
                buffer[offset] = bytes[0];
                offset++;
                // Offsets 45-46 hold the display index and precision. When not resizable, they
                // hold a fixed 0 and 5.
                if (format.GetIsBatterySaver())
                {
                    buffer[offset] = (byte)format.GetBatterySaverMode();
                    offset++;
                    buffer[offset] = (byte)format.GetBatterySaverDelay();
                    offset++;
                }
                else
                {
                    buffer[offset] = 0;
                    offset++;
                    buffer[offset] = 5;
                    offset++;
                }
                // LED-disabled flag goes at 47 as bit 0.
                bitArray = new BitArray(8, false);
                bitArray[0] = format.GetIsLedDisabled();
                bitArray.CopyTo(bytes, 0);
                buffer[offset] = bytes[0];
                offset++;
                bitArray = new BitArray(8, false);
                bitArray[0] = format.GetIsToneMuted();
                bitArray[1] = format.GetIsVoicePrompt();
                bitArray[2] = format.GetIsChannelFreeIndication();
                // A BitArray built from an int holds its 32 bits least significant first, so bits
                // 3-5 receive the low three bits of the talk permit tone. For example, tone 5
                // (binary 101) sets bits 3 and 5, adding 0x28 to byte 48.
                BitArray temp = new BitArray(new int[] { format.GetTalkPermitTone() });
                bitArray[3] = temp[0];
                bitArray[4] = temp[1];
                bitArray[5] = temp[2];
                bitArray.CopyTo(bytes, 0);
                buffer[offset] = bytes[0];
                offset++;
                // Low-battery alert interval goes at 49 in steps of 5, so 30 becomes 6; the cast
                // keeps only the low byte of the quotient.
                buffer[offset] = (byte)(format.GetLowBatteryAlertInterval() / 5);
                offset++;
                bitArray = new BitArray(8, false);
                bitArray[0] = format.GetIsVox();
                // Bit 0 holds hidden, and bits 1-7 hold value start minus one. Start 1 is stored
                // as 0.
                ByteConverter.SetBitsInArray(format.GetVoxLevel() - 1, 1, 7, ref bitArray);
                bitArray.CopyTo(bytes, 0);
                buffer[offset] = bytes[0];
                offset++;
                // Offset 51 holds the value end only when hidden. The value is (end-500)/500,
                // so 1500 becomes 2.
                if (format.GetIsVox())
                {
                    // A delay of 500 stores 0 and 2000 stores 3. A delay below 500 gives a
                    // negative quotient whose low byte is what gets stored.
                    buffer[offset] = (byte)((format.GetVoxDelay() - 500) / 500);
                    offset++;
                }
                else
                {
                    buffer[offset] = 0;
                    offset++;
                }
                // Bytes 52-54 are skipped and stay zero, and the clock fields follow at 55.
                offset += 3;
                // Time zone hours go at 55 and minutes at 56, each cast straight to byte. A
                // negative hour keeps its two's-complement low byte, so -5 becomes 251.
                buffer[offset] = (byte)format.GetTimeZoneHours();
                offset++;
                buffer[offset] = (byte)format.GetTimeZoneMinutes();
                offset++;
                // Year takes two bytes at 57-58, then month, day, hour, minute and second fill
                // 59-63, which ends the 64-byte record exactly.
                bytes = ByteConverter.ShortToBytes(format.GetYear());
                bytes.CopyTo(buffer, offset);
                offset += 2;
                buffer[offset] = (byte)format.GetMonth();
                offset++;
                buffer[offset] = (byte)format.GetDay();
                offset++;
                buffer[offset] = (byte)format.GetHour();
                offset++;
                buffer[offset] = (byte)format.GetMinute();
                offset++;
                buffer[offset] = (byte)format.GetSecond();
                offset++;
            }
            catch (Exception ex)
            {
            }
            return buffer;
        }
        /// <summary>
        /// Builds the 126-byte zone table: group total 0, channel total 1, four primary range pairs
        /// 2-9, six secondary pairs 10-21, six primary entries 22-57, ten secondary entries 58-117
        /// and four channel-map shorts 118-125. A list shorter than its loop count throws inside
        /// the try, leaving all later bytes zero.
        /// </summary>
        internal static byte[] EncodeChannelTableA(Alerts.ZoneTable table, Alerts.MeasurementStep step)
        {
            byte[] buffer = new byte[126];
            try
            {
                int offset = 0;
                buffer[offset] = (byte)table.GetGroupTotal();
                offset++;
                // Channel total is stored in units of 250 with the remainder dropped, so 1000 and
                // 1100 both become 4.
                buffer[offset] = (byte)(table.GetChannelTotal() / 250);
                offset++;
                for (int i = 0; i < 4; i++)
                {
                    // Each range pair is start then end, one byte each, at stride 2.
                    buffer[i * 2 + offset] = (byte)table.GetPrimaryChannels()[i].GetRangeStart();
                    buffer[i * 2 + offset + 1] = (byte)table.GetPrimaryChannels()[i].GetRangeEnd();
                }
                offset += 8;
                for (int i = 0; i < 6; i++)
                {
                    buffer[i * 2 + offset] = (byte)table.GetSecondaryChannels()[i].GetRangeStart();
                    buffer[i * 2 + offset + 1] = (byte)table.GetSecondaryChannels()[i].GetRangeEnd();
                }
                offset += 12;
                for (int i = 0; i < 6; i++)
                {
                    // Each 6-byte entry holds mode at +0, leaves +1 zero, puts the 16-bit channel
                    // index at +2..+3, type at +4 and power at +5.
                    buffer[i * 6 + offset] = (byte)table.GetPrimaryEntries()[i].GetChannelMode();
                    ByteConverter.ShortToBytes((short)table.GetPrimaryEntries()[i].GetChannelIndex()).CopyTo(buffer, i * 6 + offset + 2);
                    buffer[i * 6 + offset + 4] = (byte)table.GetPrimaryEntries()[i].GetChannelType();
                    buffer[i * 6 + offset + 5] = (byte)table.GetPrimaryEntries()[i].GetChannelPower();
                }
                offset += 36;
                for (int i = 0; i < 10; i++)
                {
                    buffer[i * 6 + offset] = (byte)table.GetSecondaryEntries()[i].GetChannelMode();
                    ByteConverter.ShortToBytes((short)table.GetSecondaryEntries()[i].GetChannelIndex()).CopyTo(buffer, i * 6 + offset + 2);
                    buffer[i * 6 + offset + 4] = (byte)table.GetSecondaryEntries()[i].GetChannelType();
                    buffer[i * 6 + offset + 5] = (byte)table.GetSecondaryEntries()[i].GetChannelPower();
                }
                offset += 60;
                for (int i = 0; i < 4; i++)
                {
                    // Only column 1 of each of the first four map rows is stored.
                    ByteConverter.ShortToBytes((short)table.GetChannelMap()[i, 1]).CopyTo(buffer, i * 2 + offset);
                }
                offset += 8;
            }
            catch (Exception ex)
            {
            }
            return buffer;
        }
        /// <summary>
        /// Same as the A table but with 3 primary and 5 secondary range pairs. The entries
        /// therefore start at 18 instead of 22, every later offset moves back by 4, and the record
        /// is 122 bytes.
        /// </summary>
        internal static byte[] EncodeChannelTableB(Alerts.ZoneTable table, Alerts.MeasurementStep step)
        {
            byte[] buffer = new byte[122];
            try
            {
                int offset = 0;
                buffer[offset] = (byte)table.GetGroupTotal();
                offset++;
                buffer[offset] = (byte)(table.GetChannelTotal() / 250);
                offset++;
                for (int i = 0; i < 3; i++)
                {
                    buffer[i * 2 + offset] = (byte)table.GetPrimaryChannels()[i].GetRangeStart();
                    buffer[i * 2 + offset + 1] = (byte)table.GetPrimaryChannels()[i].GetRangeEnd();
                }
                offset += 6;
                for (int i = 0; i < 5; i++)
                {
                    buffer[i * 2 + offset] = (byte)table.GetSecondaryChannels()[i].GetRangeStart();
                    buffer[i * 2 + offset + 1] = (byte)table.GetSecondaryChannels()[i].GetRangeEnd();
                }
                offset += 10;
                for (int i = 0; i < 6; i++)
                {
                    buffer[i * 6 + offset] = (byte)table.GetPrimaryEntries()[i].GetChannelMode();
                    ByteConverter.ShortToBytes((short)table.GetPrimaryEntries()[i].GetChannelIndex()).CopyTo(buffer, i * 6 + offset + 2);
                    buffer[i * 6 + offset + 4] = (byte)table.GetPrimaryEntries()[i].GetChannelType();
                    buffer[i * 6 + offset + 5] = (byte)table.GetPrimaryEntries()[i].GetChannelPower();
                }
                offset += 36;
                for (int i = 0; i < 10; i++)
                {
                    buffer[i * 6 + offset] = (byte)table.GetSecondaryEntries()[i].GetChannelMode();
                    ByteConverter.ShortToBytes((short)table.GetSecondaryEntries()[i].GetChannelIndex()).CopyTo(buffer, i * 6 + offset + 2);
                    buffer[i * 6 + offset + 4] = (byte)table.GetSecondaryEntries()[i].GetChannelType();
                    buffer[i * 6 + offset + 5] = (byte)table.GetSecondaryEntries()[i].GetChannelPower();
                }
                offset += 60;
                for (int i = 0; i < 4; i++)
                {
                    ByteConverter.ShortToBytes((short)table.GetChannelMap()[i, 1]).CopyTo(buffer, i * 2 + offset);
                }
                offset += 8;
            }
            catch (Exception ex)
            {
            }
            return buffer;
        }
        /// <summary>
        /// Produces 513 bytes: message ID at 0 and the text converted to 512 bytes at 1-512. A null
        /// conversion leaves the text area zero, and exceptions are caught so the caller still gets
        /// a buffer.
        /// </summary>
        internal static byte[] EncodeShortMessage(ShortMessage message)
        {
            byte[] buffer = new byte[513];
            try
            {
                buffer[0] = (byte)message.ID;
                byte[] bytes = ByteConverter.UnicodeToBytes(message.Text, 512);
                if (bytes != null)
                {
                    bytes.CopyTo(buffer, 1);
                }
            }
            catch (Exception ex)
            {
            }
            return buffer;
        }
        /// <summary>
        /// Returns one byte whose bit 0 carries the holder's flag and whose other seven bits are
        /// clear. An exception leaves the byte zero.
        /// </summary>
        internal static byte[] EncodeFlagPacket(byte version, FlagHolder holder)
        {
            byte[] buffer = new byte[1];
            try
            {
                ByteConverter.BitArrayToBytes(new BitArray(8, false) { [0] = holder.GetFlag() }).CopyTo(buffer, 0);
            }
            catch (Exception ex)
            {
            }
            return buffer;
        }
        /// <summary>
        /// Produces 44 bytes: ID 0, key ID 1, the ASCII key from 2 with 10 bytes before the name,
        /// and the name at 12-43. An empty key or name leaves its area zero. On any exception, such
        /// as a converted field too large for the buffer, the error is logged and null is returned
        /// instead of a buffer.
        /// </summary>
        internal static byte[] EncodeEncryptKeyPacket(byte version, EncryptData data)
        {
            try
            {
                byte[] buffer = new byte[44];
                buffer[0] = (byte)data.ID;
                buffer[1] = (byte)data.KeyID;
                if (!string.IsNullOrEmpty(data.Key))
                {
                    ByteConverter.AsciiToBytes(data.Key).CopyTo(buffer, 2);
                }
                if (!string.IsNullOrEmpty(data.Name))
                {
                    ByteConverter.StringToBytes32(data.Name).CopyTo(buffer, 12);
                }
                return buffer;
            }
             catch (Exception ex)
            {
                Logger.WriteEntry(ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// The longer variant is 98 bytes: the key area grows to 64 bytes (2-65) and the name moves
        /// to 66-97. Errors are logged and turned into null in the same way.
        /// </summary>
        internal static byte[] EncodeEncryptKeyLongPacket(byte version, EncryptData data)
        {
            try
            {
                byte[] buffer = new byte[98];
                buffer[0] = (byte)data.ID;
                buffer[1] = (byte)data.KeyID;
                if (!string.IsNullOrEmpty(data.Key))
                {
                    ByteConverter.AsciiToBytes(data.Key).CopyTo(buffer, 2);
                }
                if (!string.IsNullOrEmpty(data.Name))
                {
                    ByteConverter.StringToBytes32(data.Name).CopyTo(buffer, 66);
                }
                return buffer;
            }
            catch (Exception ex)
            {
                Logger.WriteEntry(ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Produces 38 bytes: byte 0 zero, GPS flags 1, control center ID 2-5, key tone 6, squelch
        /// 7, report interval 8-9, query command 10-34, then one flag byte each for recording 35,
        /// Bluetooth 36 and noise reduction 37. Nothing here catches exceptions, so they reach the
        /// caller.
        /// </summary>
        internal static byte[] EncodeZoneSettings(Alerts.GeneralSettings settings)
        {
            int offset = 0;
            byte[] buffer = new byte[38];
            // Byte 0 is skipped and stays zero.
            offset++;
            // Bit 1 is set when the GPS mode is nonzero.
            ByteConverter.BitArrayToBytes(new BitArray(8)
            {
                [0] = settings.GetGpsEnabled(),
                [1] = System.Convert.ToBoolean(settings.GetGpsMode())
            }).CopyTo(buffer, offset);
            offset++;
            ByteConverter.IntToBytes(settings.GetControlCenterId()).CopyTo(buffer, offset);
            offset = offset + 4;
            buffer[offset] = (byte)settings.GetKeyToneLevel();
            offset++;
            buffer[offset] = (byte)settings.GetSquelchLevel();
            offset++;
            // The report interval sits at offset 8. The query command starts at 10 and reserves 25
            // bytes (10-34).
            ByteConverter.IntToBytes((int)(ushort)settings.GetReportInterval()).CopyTo(buffer, offset);
            offset = offset + 2;
            // The command is ASCII-encoded. A null or empty command leaves 10-34 zero, and one
            // longer than 28 bytes makes CopyTo throw.
            if (!string.IsNullOrEmpty(settings.GetQueryCommand()))
            {
                System.Text.Encoding.ASCII.GetBytes(settings.GetQueryCommand()).CopyTo(buffer, offset);
            }
            offset += 25;
            ByteConverter.BitArrayToBytes(new BitArray(8)
            {
                [0] = settings.GetRecordingEnabled()
            }).CopyTo(buffer, offset);
            offset++;
            // Bluetooth enable goes in bit 0 and PTT hold in bit 1 of byte 36.
            ByteConverter.BitArrayToBytes(new BitArray(8)
            {
                [0] = settings.GetBluetoothEnabled(),
                [1] = settings.GetBluetoothPttHold()
            }).CopyTo(buffer, offset);
            offset++;
            ByteConverter.BitArrayToBytes(new BitArray(8)
            {
                [0] = settings.GetNoiseReductionEnabled()
            }).CopyTo(buffer, offset);
            offset++;
            return buffer;
        }
        /// <summary>
        /// Builds the 41-byte feature record from 8-, 16- and 32-bit flag groups written in a fixed
        /// order. Offsets run: setting bytes 0-2, flag word 3-4, text 5-16, flag groups 17-31, a
        /// 32-bit group at 32-35 and another from 36. Flag numbers do not follow bit order, and any
        /// bit not assigned stays zero, so a change must keep each flag on its own bit.
        /// </summary>
        internal static byte[] EncodeContact(FeatureSettings features)
        {
            byte[] buffer = new byte[41];
            int offset = 0;
            // IntSetting1, IntSetting3 and IntSetting2 are written in that order, not by number.
            buffer[offset] = (byte)features.IntSetting1;
            offset++;
            buffer[offset] = (byte)features.IntSetting3;
            offset++;
            buffer[offset] = (byte)features.IntSetting2;
            offset++;
            BitArray bitArray = new BitArray(16);
            bitArray[0] = features.Flag1;
            // IntSetting5 fills bits 1-2 and IntSetting6 bits 3-4, two bits each, so only values
            // 0-3 fit.
            ByteConverter.SetBitsInArray(features.IntSetting5, 1, 2, ref bitArray);
            ByteConverter.SetBitsInArray(features.IntSetting6, 3, 2, ref bitArray);
            bitArray[5] = features.Flag78;
            // Flag2 at bit 8 lands in the second byte of this 16-bit group; bits 6-7 and 9-15 stay
            // zero.
            bitArray[8] = features.Flag2;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset += 2;
            // TextSetting is written as ASCII from offset 5, with 12 bytes reserved by the two
            // 6-byte advances below.
            if (!string.IsNullOrEmpty(features.TextSetting))
            {
                System.Text.Encoding.ASCII.GetBytes(features.TextSetting).CopyTo(buffer, offset);
            }
            offset += 6;
            offset += 6;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag3;
            bitArray[1] = features.Flag4;
            bitArray[2] = features.Flag5;
            bitArray[3] = features.Flag24;
            bitArray[4] = features.Flag10;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(16);
            bitArray[0] = features.Flag23;
            bitArray[1] = features.Flag12;
            bitArray[2] = features.Flag6;
            bitArray[3] = features.Flag13;
            bitArray[5] = features.Flag7;
            bitArray[6] = features.Flag25;
            bitArray[7] = features.Flag28;
            bitArray[8] = features.Flag27;
            bitArray[9] = features.Flag26;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset += 2;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag16;
            bitArray[1] = features.Flag17;
            bitArray[2] = features.Flag18;
            bitArray[3] = features.Flag19;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            // Byte 21 is skipped and stays zero.
            offset++;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag38;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag29;
            bitArray[1] = features.Flag30;
            bitArray[2] = features.Flag31;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag39;
            bitArray[1] = features.Flag40;
            bitArray[2] = features.Flag41;
            bitArray[3] = features.Flag42;
            bitArray[4] = features.Flag43;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(16);
            bitArray[0] = features.Flag44;
            bitArray[1] = features.Flag45;
            bitArray[2] = features.Flag46;
            bitArray[3] = features.Flag47;
            bitArray[4] = features.Flag48;
            bitArray[5] = features.Flag49;
            bitArray[8] = features.Flag51;
            bitArray[9] = features.Flag52;
            bitArray[10] = features.Flag53;
            bitArray[11] = features.Flag54;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset += 2;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag65;
            bitArray[1] = features.Flag66;
            bitArray[2] = features.Flag67;
            bitArray[3] = features.Flag68;
            bitArray[4] = features.Flag69;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag55;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag56;
            bitArray[1] = features.Flag57;
            bitArray[2] = features.Flag58;
            bitArray[3] = features.Flag59;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag60;
            bitArray[1] = features.Flag61;
            bitArray[2] = features.Flag62;
            bitArray[3] = features.Flag63;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8);
            bitArray[0] = features.Flag64;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            // In this 32-bit group, bits 16, 18-23 and 25-31 stay zero; Flag72 sits alone at bit
            // 24.
            bitArray = new BitArray(32);
            bitArray[0] = features.Flag70;
            bitArray[1] = features.Flag71;
            bitArray[2] = features.Flag73;
            bitArray[3] = features.Flag74;
            bitArray[4] = features.Flag83;
            bitArray[5] = features.Flag76;
            bitArray[6] = features.Flag77;
            bitArray[7] = features.Flag85;
            bitArray[8] = features.Flag81;
            bitArray[9] = features.Flag82;
            bitArray[10] = features.Flag105;
            bitArray[11] = features.Flag90;
            bitArray[12] = features.Flag86;
            bitArray[13] = features.Flag89;
            bitArray[14] = features.Flag106;
            bitArray[15] = features.Flag107;
            bitArray[17] = features.Flag108;
            bitArray[24] = features.Flag72;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset += 4;
            // In this second 32-bit group, bits 1, 7, 10-15, 18, 22-26 and 28-31 stay zero.
            bitArray = new BitArray(32);
            bitArray[0] = features.Flag92;
            bitArray[2] = features.Flag75;
            bitArray[3] = features.Flag93;
            bitArray[4] = features.Flag94;
            bitArray[5] = features.Flag96;
            bitArray[6] = features.Flag95;
            bitArray[8] = features.Flag84;
            bitArray[9] = features.Flag99;
            bitArray[16] = features.Flag101;
            bitArray[17] = features.Flag102;
            bitArray[19] = features.Flag100;
            bitArray[20] = features.Flag104;
            bitArray[21] = features.Flag109;
            bitArray[27] = features.Flag110;
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset += 3;
            return buffer;
        }
        /// <summary>
        /// Writes only bytes 0-2 of a 20-byte record: four flags in bits 0-3 of byte 0, name length
        /// at 1 and page size at 2. Bytes 3-19 stay zero.
        /// </summary>
        internal static byte[] EncodeDigitalSettings(ChannelProfile profile)
        {
            int offset = 0;
            byte[] buffer = new byte[20];
            ByteConverter.BitArrayToBytes(new BitArray(8)
            {
                [0] = profile.GetLocked(),
                [1] = profile.GetReadOnly(),
                [2] = profile.GetShowNames(),
                [3] = profile.GetShowNumbers()
            }).CopyTo(buffer, offset);
            offset++;
            buffer[offset] = (byte)profile.GetNameLength();
            offset++;
            buffer[offset] = (byte)profile.GetPageSize();
            offset++;
            return buffer;
        }
        /// <summary>
        /// 8 bytes. Byte 7 packs the man-down pre-alert time in bits 0-3 (0-15), trigger tilt in bits
        /// 4-5 and trigger type in bits 6-7 (each 0-3).
        /// </summary>
        internal static byte[] EncodeGeneralSettings(Alerts.ScanSettings settings)
        {
            int offset = 0;
            byte[] buffer = new byte[8];
            // Bytes 0-6 hold one value each: lone-worker enable (0 or 1), response time, reminder
            // time, response, man-down enable (0 or 1), entry delay and exit delay.
            buffer[offset] = System.Convert.ToByte(settings.GetLoneWorkerEnabled());
            offset++;
            buffer[offset] = (byte)settings.GetLoneWorkerResponseTime();
            offset++;
            buffer[offset] = (byte)settings.GetLoneWorkerReminderTime();
            offset++;
            buffer[offset] = (byte)settings.GetLoneWorkerResponse();
            offset++;
            buffer[offset] = System.Convert.ToByte(settings.GetManDownEnabled());
            offset++;
            buffer[offset] = (byte)settings.GetManDownEntryDelay();
            offset++;
            buffer[offset] = (byte)settings.GetManDownExitDelay();
            offset++;
            BitArray bitArray = new BitArray(8);
            // For example, pre-alert 10, tilt 2 and type 1 pack to 10 + (2 << 4) + (1 << 6) = 106.
            ByteConverter.SetBitsInArray(settings.GetManDownPreAlertTime(), 0, 4, ref bitArray);
            ByteConverter.SetBitsInArray(settings.GetManDownTriggerTilt(), 4, 2, ref bitArray);
            ByteConverter.SetBitsInArray(settings.GetManDownTriggerType(), 6, 2, ref bitArray);
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            return buffer;
        }
        /// <summary>
        /// Produces 41 bytes: ID 0, type 1, mode 2, revert channel 3-4, impolite retries 5, polite
        /// retries 6, hot-mic duration 7, GPS flag 8 and name 9-40. Unlike the 40-byte legacy form,
        /// polite retries are stored unchanged and a GPS byte comes before the name.
        /// </summary>
        internal static byte[] EncodeRedAlert(DigitalRedAlert alert)
        {
            byte[] buffer = new byte[41];
            int offset = 0;
            buffer[offset] = (byte)alert.ID;
            offset++;
            buffer[offset] = (byte)alert.AlertType;
            offset++;
            buffer[offset] = (byte)alert.Mode;
            offset++;
            byte[] temp = new byte[2];
            // The revert channel is written to the log before it is encoded.
            Logger.WriteEntry(string.Format("encode 回复信道:{0}", alert.RevertChannel));
            // The short cast keeps the low 16 bits, so 40000 is stored with the same bits as
            // -25536.
            temp = ByteConverter.ShortToBytes((short)alert.RevertChannel);
            temp.CopyTo(buffer, offset);
            offset += 2;
            buffer[offset] = (byte)alert.ImpoliteRetries;
            offset++;
            int retries = alert.PoliteRetries;
            buffer[offset] = (byte)retries;
            offset++;
            buffer[offset] = (byte)alert.HotMicDuration;
            offset++;
            ByteConverter.BitArrayToBytes(new BitArray(8)
            {
                [0] = alert.GPSSend
            }).CopyTo(buffer, offset);
            offset++;
            temp = ByteConverter.StringToBytes32(alert.Name);
            if (temp != null)
            {
                temp.CopyTo(buffer, offset);
            }
            return buffer;
        }
        /// <summary>
        /// Produces 43 bytes: ID 0-1, call type 2, byte 3 zero, group membership mask 4-7, name
        /// 8-39 and number 40-42. Nothing here catches exceptions.
        /// </summary>
        public static byte[] EncodeAddress(Address address, AddressGroupCollection groups)
        {
            byte[] buffer = new byte[43];

            int offset = 0;
            byte[] temp; 
            temp = ByteConverter.ShortToBytes((short)address.ID);
            temp.CopyTo(buffer, offset);
            offset += 2;

            buffer[offset] = (byte)address.GetCallType();
            offset = offset + 1;
            offset = offset + 1;

            // Bit i is set when group i contains this address's ID. The mask has 32 bits, so a
            // match in a group at index 32 or above makes the BitArray indexer throw
            // ArgumentOutOfRangeException.
            BitArray bitArray = new BitArray(32, false);
            int count = groups.Count;
            for (int i = 0; i < count; i++)
            {
                if (groups[i].FindByID(address.ID))
                {
                    bitArray[i] = true;
                }
            }
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset += 4;
            temp = ByteConverter.StringToBytes32(address.Name);
            if (temp != null)
            {
                temp.CopyTo(buffer, offset);
            }
            offset += 32;
            temp = ByteConverter.IntToBytes(address.Number);
            // Only the first three bytes of the integer encoding are kept, which fills the record
            // to its last byte.
            Buffer.BlockCopy(temp, 0, buffer, offset, 3);
            return buffer;
        }
        /// <summary>
        /// Produces 34 bytes: 16-bit ID at 0-1 and the 32-byte name at 2-33. A null name conversion
        /// leaves the name area zero.
        /// </summary>
        public static byte[] EncodeAddressGroup(AddressGroup group)
        {
            byte[] buffer = new byte[34];
            byte[] bytes;
            int iIndex = 0;
            bytes = ByteConverter.ShortToBytes((short)group.ID);
            bytes.CopyTo(buffer, iIndex);
            iIndex += 2;
            bytes = ByteConverter.StringToBytes32(group.Name);
            if (bytes != null)
            {
                bytes.CopyTo(buffer, iIndex);
            }
            return buffer;
        }
        /// <summary>
        /// Produces 68 bytes: ID 0-1, member count 2, byte 3 zero, two-byte member IDs 4-35 and
        /// name 36-67.
        /// </summary>
        internal static byte[] EncodeRxGroup(RENDARENProject.BaseClass.Datas.RxGroup group)
        {
            int offset = 0;
            byte[] buffer = new byte[68];
            // The ushort cast limits the ID to 0-65535 before it is widened back to int for
            // IntToBytes.
            byte[] bytes = ByteConverter.IntToBytes((int)(ushort)group.ID);
            bytes.CopyTo(buffer, offset);
            offset = offset + 2;
            // The count is written after the ID copy, so it keeps byte 2 whatever that copy spans.
            // The byte cast keeps only the low 8 bits of the count.
            buffer[offset] = (byte)group.Count;
            offset = offset + 1;
            offset = offset + 1;
            // Member j goes at 4 + 2j, so the sixteenth member (j = 15) ends at byte 35, just
            // before the name.
            for (int j = 0; j < group.Count; j++)
            {
                bytes = ByteConverter.ShortToBytes((short)group[j]);
                bytes.CopyTo(buffer, offset + j * 2);
            }
            offset = offset + 32;
            bytes = ByteConverter.StringToBytes32(group.Name);
            if (bytes != null)
            {
                bytes.CopyTo(buffer, offset);
            }
            return buffer;
        }
        /// <summary>
        /// Produces 172 bytes: zone number 0-1, active flag 2, byte 3 zero, name 4-35, a 64-bit
        /// presence mask 36-43 and a two-byte priority slot per channel at 44-171. Errors are
        /// logged with the stack trace, and the partly filled buffer is still returned.
        /// </summary>
        internal static byte[] EncodeChannelNames(Alerts.Zone zone, Alerts.MeasurementStep step)
        {
            byte[] buffer = new byte[172];
            try
            {
                int offset = 0;
                byte[] bytes = ByteConverter.IntToBytes((int)(ushort)zone.Number());
                bytes.CopyTo(buffer, offset);
                offset = offset + 2;
                // The active flag goes at 2 as 0 or 1, and advancing by two leaves byte 3 zero.
                buffer[offset] = System.Convert.ToByte(zone.IsActive());
                offset = offset + 2;
                bytes = ByteConverter.StringToBytes32(zone.Name());
                if (bytes != null)
                    bytes.CopyTo(buffer, offset);
                offset = offset + 32;
                // The mask position is saved so the mask can be written after the loop, once every
                // present channel has set its bit.
                int maskOffset = offset;
                BitArray bitArray = new BitArray(64);
                offset = offset + 1 * 8;
                // Channels are looked up by 1-based index k + 1 but recorded at bit k and slot 44
                // + 2k. With channels 1 and 3 present, bits 0 and 2 are set and priorities land at
                // 44-45 and 48-49. Absent channels leave their bit and slot zero, and a present
                // channel past 64 throws on the mask index, which is then logged.
                for (int k = 0; k < step.GetRule().GetLevel14(); k++)
                {
                    ChannelConfig temp = zone.Channels().FindByIndex(k + 1);
                    if (temp != null)
                    {
                        bitArray[k] = true;
                        bytes = ByteConverter.ShortToBytes((short)temp.Priority());
                        bytes.CopyTo(buffer, k * 2 + offset);
                    }
                }
                bytes = ByteConverter.BitArrayToBytes(bitArray);
                bytes.CopyTo(buffer, maskOffset);
            }
            catch (Exception ex)
            {
                App.Logger.WriteEntry(ex.ToString());
                App.Logger.WriteEntry(ex.StackTrace);
            }
            return buffer;
        }
        /// <summary>
        /// 70 bytes: priority 0-1, category 2-3, kind 4, max level 5, flags 6, power/squelch 7, rx/tx
        /// frequencies 8-15, digital fields 16-27, analog fields 28-35, timeout 36, TOT rekey delay 37,
        /// label 38-69.
        /// </summary>
        internal static byte[] EncodeChannelRecord(Alerts.ChannelConfig channel)
        {
            byte[] buffer = new byte[70];
            byte[] bytes;
            int offset = 0;
            // The ushort casts cut priority and category number to 16 bits. Each later field is
            // written after the copy before it, so each keeps its own byte.
            bytes = ByteConverter.IntToBytes((int)(ushort)channel.Priority());
            bytes.CopyTo(buffer, offset);
            offset = offset + 2;
            bytes = ByteConverter.IntToBytes((int)(ushort)channel.ActiveCategory().Number());
            bytes.CopyTo(buffer, offset);
            offset = offset + 2;
            buffer[offset] = (byte)channel.Kind();
            offset++;
            buffer[offset] = (byte)channel.MaxLevel();
            offset++;
            BitArray bitArray = new BitArray(8, false);


            // Flag byte 6 uses bits 0-5, and bits 6-7 stay zero.
            bitArray[0] = channel.IsOpen();
            bitArray[1] = channel.IsAutoScan();
            bitArray[2] = channel.IsReceiveOnly();
            bitArray[3] = channel.IsIpSiteConnect();
            bitArray[4] = channel.IsAutoRoam();
            bitArray[5] = channel.AllowsTalkaround();

            bytes = ByteConverter.BitArrayToBytes(bitArray);
            bytes.CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8, false);
            // Power level goes in the low nibble and squelch level in the high nibble, each 0-15.
            ByteConverter.SetBitsInArray(channel.PowerLevel(), 0, 4, ref bitArray);
            ByteConverter.SetBitsInArray(channel.SquelchLevel(), 4, 4, ref bitArray);
            bytes = ByteConverter.BitArrayToBytes(bitArray);
            bytes.CopyTo(buffer, offset);
            offset++;
            // Frequencies in MHz are stored as integer Hz, so 438.5 becomes 438500000. The
            // decimal-to-int cast drops fractions of a hertz and throws OverflowException above
            // about 2147 MHz; this method does not catch it.
            bytes = ByteConverter.IntToBytes((int)(channel.RxFrequency() * new decimal(1000000)));
            bytes.CopyTo(buffer, offset);
            offset = offset + 4;
            bytes = ByteConverter.IntToBytes((int)(channel.TxFrequency() * new decimal(1000000)));
            bytes.CopyTo(buffer, offset);
            offset = offset + 4;
            // These lengths must equal the sizes of the arrays EncodeDigitalFields and
            // EncodeAnalogFields return (12 and 8). Only then does every branch leave the offset
            // at 36 for the timeout byte.
            int digitalFieldsLength = 12;
            int analogFieldsLength = 8;
            // Analog channels leave 16-27 zero and fill 28-35. Digital channels fill 16-27 and
            // leave 28-35 zero. Any other kind fills both.
            if (channel.Kind() == Anchor.Analog)
            {
                offset += digitalFieldsLength;
                bytes = EncodeAnalogFields(channel);
                bytes.CopyTo(buffer, offset);
                offset += bytes.Length;
            }
            else if (channel.Kind() == Anchor.Digital)
            {
                bytes = EncodeDigitalFields(channel);
                bytes.CopyTo(buffer, offset);
                offset += bytes.Length;
                offset += analogFieldsLength;
            }
            else
            {
                bytes = EncodeDigitalFields(channel);
                bytes.CopyTo(buffer, offset);
                offset += bytes.Length;
                bytes = EncodeAnalogFields(channel);
                bytes.CopyTo(buffer, offset);
                offset += bytes.Length;
            }
            // Timeout is stored in steps of 15, truncated, so 60 and 70 both become 4.
            buffer[offset] = (byte)(channel.Timeout() / 15);
            offset++;
            buffer[offset] = (byte)channel.TotRekeyDelay();
            offset++;
            bytes = ByteConverter.StringToBytes32(channel.Label());
            if (bytes != null)
            {
                bytes.CopyTo(buffer, offset);
            }
            return buffer;
        }
        /// <summary>
        /// Produces 12 bytes: color code 0, slot byte 1, call byte 2, mode byte 3, byte 4 zero,
        /// message byte 5, encryption byte 6, key ID 7, receive group list 8, default contact 9-10
        /// and emergency system 11.
        /// </summary>
        private static byte[] EncodeDigitalFields(Alerts.ChannelConfig channel)
        {
            byte[] buffer = new byte[12];
            int offset = 0;
            buffer[offset] = (byte)channel.ColorCode();
            offset++;
            BitArray bitArray = new BitArray(8, false);
            // Byte 1 holds time slot in bits 0-1, pseudo-trunk slot 2-3, the dual-slot direct flag
            // 4, slot align 5-6 and priority interrupt 7. The two-bit fields take values 0-3.
            ByteConverter.SetBitsInArray(channel.TimeSlot(), 0, 2, ref bitArray);
            ByteConverter.SetBitsInArray(channel.PseudoTrunkTxSlot(), 2, 2, ref bitArray);
            bitArray[4] = channel.IsDualSlotDirectMode();
            ByteConverter.SetBitsInArray(channel.SlotAlign(), 5, 2, ref bitArray);
            bitArray[7] = channel.IsPriorityInterrupt();
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8, false);
            // Byte 2 holds voice priority in bits 0-1, emergency alarm indication 2, alarm ack 3,
            // emergency call indication 4, admit criteria 5-6 and confirmed private call 7.
            ByteConverter.SetBitsInArray(channel.VoicePriority(), 0, 2, ref bitArray);
            bitArray[2] = channel.IsEmergencyAlarmIndication();
            bitArray[3] = channel.IsEmergencyAlarmAck();
            bitArray[4] = channel.IsEmergencyCallIndication();
            ByteConverter.SetBitsInArray(channel.AdmitCriteria(), 5, 2, ref bitArray);
            bitArray[7] = channel.IsConfirmedPrivateCall();
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            // Byte 3 holds direct mode, duplex and single-frequency repeater in bits 0-2, and the
            // byte after it is skipped.
            bitArray = new BitArray(8, false);
            bitArray[0] = channel.IsDirectMode();
            bitArray[1] = channel.IsDuplex();
            bitArray[2] = channel.IsSingleFrequencyRepeater();
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            offset++;
            bitArray = new BitArray(8, false);
            // Only bit 2 of byte 5 is used.
            bitArray[2] = channel.IsUnconfirmedPrivateMessage();
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8, false);
            bitArray[0] = channel.IsEncrypted();
            // Bit 1 of byte 6 stays zero, and the algorithm takes three bits (0-7) at 2-4.
            ByteConverter.SetBitsInArray(channel.EncryptAlgorithm(), 2, 3, ref bitArray);
            bitArray[5] = channel.IsEncryptEncode();
            bitArray[6] = channel.IsEncryptDecode();
            bitArray[7] = channel.IsEncryptSms();
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            buffer[offset] = (byte)channel.EncryptKeyId();
            offset++;
            buffer[offset] = (byte)channel.RxGroupListId();
            offset++;
            // The short cast cuts the default contact to 16 bits.
            ByteConverter.ShortToBytes((short)channel.DefaultContactId()).CopyTo(buffer, offset);
            offset += 2;
            buffer[offset] = (byte)channel.EmergencySystemId();
            offset++;
            return buffer;
        }
        /// <summary>
        /// Produces 8 bytes: bandwidth flag 0, tail/plosive/voice byte 1, bytes 2-3 zero, decode
        /// code 4-5 and encode code 6-7. Both codes are converted by CallCodeRules.EncodeCode.
        /// </summary>
        private static byte[] EncodeAnalogFields(Alerts.ChannelConfig channel)
        {
            byte[] buffer = new byte[8];
            int offset = 0;
            BitArray bitArray = new BitArray(8, false);
            // Any nonzero bandwidth value sets bit 0, so only a two-way choice survives.
            bitArray[0] = System.Convert.ToBoolean(channel.Bandwidth());
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            bitArray = new BitArray(8, false);
            bitArray[0] = System.Convert.ToBoolean(channel.IsTailElimination());
            // Byte 1 holds tail elimination in bit 0, tail tone 1-2, plosive 3-4 and voice rule
            // 5-6, and bit 7 stays zero.
            ByteConverter.SetBitsInArray(channel.TailTone(), 1, 2, ref bitArray);
            ByteConverter.SetBitsInArray(channel.Plosive(), 3, 2, ref bitArray);
            ByteConverter.SetBitsInArray(channel.VoiceRule(), 5, 2, ref bitArray);
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, offset);
            offset++;
            offset += 2;
            // The decode code comes before the encode code.
            Alerts.CallCodeRules.EncodeCode(channel.DecodeCode()).CopyTo(buffer, offset);
            offset += 2;
            Alerts.CallCodeRules.EncodeCode(channel.EncodeCode()).CopyTo(buffer, offset);
            offset += 2;
            return buffer;
        }
        /// <summary>
        /// Produces two bytes: the buffer size in units of 500, truncated so 2000 and 2400 both
        /// become 4, then the auto-flush flag.
        /// </summary>
        internal static byte[] EncodeGps(ListOptions options)
        {
            return new byte[]
            {
                (byte)(options.GetBufferSize() / 500),
                ByteConverter.BoolToByte(options.GetAutoFlush())
            };
        }
        /// <summary>
        /// Produces 75 bytes: ID 0, member count 1, member IDs 2-33, receive channel 34-35,
        /// transmit channel 36-37, byte 38 zero, weight 39, flags 40, selected channel 41-42 and
        /// name 43-74.
        /// </summary>
        internal static byte[] EncodeScanList(ScanChannel scan)
        {
            byte[] buffer = new byte[75];
            int offset = 0;
            buffer[offset] = (byte)scan.GetId();
            offset++;
            buffer[offset] = (byte)scan.GetMemberCount();
            offset++;
            for (int j = 0; j < scan.GetMemberCount(); j++)
            {
                // Each member is stored as two bytes, at stride 2, so at most 16 members
                // fit in 2-33.
                ByteConverter.ShortToBytes((short)scan.GetMemberAt(j)).CopyTo(buffer, offset + j * 2);
            }
            offset += 32;
            byte[] bytes = ByteConverter.ShortToBytes((short)scan.GetRxChannelId());
            bytes.CopyTo(buffer, offset);
            offset += 2;
            bytes = ByteConverter.ShortToBytes((short)scan.GetTxChannelId());
            bytes.CopyTo(buffer, offset);
            offset += 2;
            offset++;
            // Weight is stored doubled, so 3 is stored as 6.
            buffer[offset] = (byte)(scan.GetWeight() * 2);
            offset++;
            BitArray bitArray = new BitArray(8, false);
            // The flag byte holds enabled in bit 2 and priority in bits 3-4; bits 0-1 and 5-7 stay
            // zero.
            bitArray[2] = scan.IsEnabled();
            ByteConverter.SetBitsInArray(scan.GetPriority(), 3, 2, ref bitArray);
            bytes = ByteConverter.BitArrayToBytes(bitArray);
            bytes.CopyTo(buffer, offset);
            offset++;
            bytes = ByteConverter.ShortToBytes((short)scan.GetSelectedChannelId());
            bytes.CopyTo(buffer, offset);
            offset += 2;
            bytes = ByteConverter.StringToBytes32(scan.GetName());
            if (bytes != null)
            {
                bytes.CopyTo(buffer, offset);
            }
            return buffer;
        }
        /// <summary>
        /// Produces 35 bytes: a 32-bit word at 0-3 packs the UTC offset, priority and style flags,
        /// then rows 4-7, margin 8, spacing 9 and the ASCII label 10-34. Nothing here catches
        /// exceptions.
        /// </summary>
        internal static byte[] EncodeTimeZone(ClockOptions options)
        {
            byte[] buffer = new byte[35];
            byte[] bytes;
            BitArray bitArray = new BitArray(32, false);
            // Hours and minutes are stored as magnitudes, with the sign in bit 24. For UTC-03:30,
            // TimeSpan gives Hours -3 and Minutes -30, stored as 3 and 30 with bit 24 clear;
            // UTC+00:00 sets bit 24.
            ByteConverter.SetBitsInArray(Math.Abs(options.GetTimeZone().BaseUtcOffset.Hours), 0, 8, ref bitArray);
            ByteConverter.SetBitsInArray(Math.Abs(options.GetTimeZone().BaseUtcOffset.Minutes), 8, 8, ref bitArray);
            ByteConverter.SetBitsInArray(options.GetPriority(), 16, 8, ref bitArray);
            // BaseUtcOffset is the standard offset without daylight saving, so the encoded value
            // does not change with the season.
            bitArray[24] = options.GetTimeZone().BaseUtcOffset.TotalHours >= 0.0;
            // Style 0 sets neither bit, 1 sets bit 25, and 2 sets bits 25 and 26.
            bitArray[25] = (options.GetStyle() > 0);
            bitArray[26] = (options.GetStyle() == 2);
            bytes = ByteConverter.BitArrayToBytes(bitArray);
            bytes.CopyTo(buffer, 0);
            // Rows are copied at 4 before margin and spacing are written at 8 and 9, so those two
            // bytes keep their own values.
            bytes = ByteConverter.IntToBytes(options.GetRows());
            bytes.CopyTo(buffer, 4);
            buffer[8] = (byte)options.GetMargin();
            buffer[9] = (byte)options.GetSpacing();
            // A null label makes GetBytes throw, and a label longer than 25 ASCII bytes makes
            // CopyTo throw.
            bytes = System.Text.Encoding.ASCII.GetBytes(options.GetLabel());
            if (bytes != null)
            {
                bytes.CopyTo(buffer, 10);
            }
            return buffer;
        }
        /// <summary>
        /// Produces two bytes: the enabled flag, then the retry count.
        /// </summary>
        internal static byte[] EncodeBeacon(ScanOptions options)
        {
            return new byte[]
        {
            ByteConverter.BoolToByte(options.IsEnabled()),
            (byte)options.GetRetryCount()
        };
        }
        /// <summary>
        /// Produces 71 bytes: ID 0, flag byte 1 (skip, lock and priority in bits 0-2), sort order
        /// 2, pause time 3-4, squelch 5, member count 6, member IDs 7-38 and name 39-70.
        /// </summary>
        internal static byte[] EncodeOptions(RoamChannel roam)
        {
            byte[] buffer = new byte[71];
            byte[] bytes;

            int offset = 0;
            buffer[offset] = (byte)roam.GetId();
            offset = offset + 1;
            bytes = ByteConverter.BitArrayToBytes(new BitArray(8, false)
            {
                [0] = roam.IsSkipped(),
                [1] = roam.IsLocked(),
                [2] = roam.IsPriority()
            });
            bytes.CopyTo(buffer, offset);
            offset = offset + 1;
            buffer[offset] = (byte)roam.GetSortOrder();
            offset = offset + 1;
            bytes = ByteConverter.IntToBytes(roam.GetPauseTime());
            bytes.CopyTo(buffer, offset);
            offset = offset + 2;
            // Squelch is stored as its magnitude, so -8 and 8 both become 8. It is written after
            // the pause copy, so byte 5 holds squelch whatever that copy spans.
            buffer[offset] = (byte)Math.Abs(roam.GetSquelchLevel());
            offset = offset + 1;
            buffer[offset] = (byte)roam.GetMemberCount();
            offset = offset + 1;
            // Member i goes at 7 + 2i, so the sixteenth member ends at 38, just before the name.
            for (int i = 0; i < roam.GetMemberCount(); i++)
            {
                bytes = ByteConverter.ShortToBytes((short)roam.GetMemberAt(i));
                bytes.CopyTo(buffer, i * 2 + offset);
            }
            offset = offset + 32;
            bytes = ByteConverter.StringToBytes32(roam.GetName());
            if (bytes != null)
            {
                bytes.CopyTo(buffer, offset);
            }
            return buffer;
        }
        /// <summary>
        /// Produces six bytes: IntSetting1 at 0 and a 40-bit flag set at 1-5. Bit positions follow
        /// their own order, not EncodeContact's groups: Flag98 is bit 29 while Flag97 is bit 30,
        /// bit 2 is unassigned, and bits 37-39 stay zero.
        /// </summary>
        internal static byte[] EncodeContactCompact(FeatureSettings features)
        {
            byte[] buffer = new byte[6];
            buffer[0] = (byte)features.IntSetting1;
            ByteConverter.BitArrayToBytes(new BitArray(40)
            {
                [0] = features.Flag44,
                [1] = features.Flag7,
                [3] = features.Flag24,
                [4] = features.Flag25,
                [5] = features.Flag28,
                [6] = features.Flag27,
                [7] = features.Flag26,
                [8] = features.Flag30,
                [9] = features.Flag31,
                [10] = features.Flag66,
                [11] = features.Flag67,
                [12] = features.Flag68,
                [13] = features.Flag73,
                [14] = features.Flag74,
                [15] = features.Flag75,
                [16] = features.Flag76,
                [17] = features.Flag81,
                [18] = features.Flag82,
                [19] = features.Flag83,
                [20] = features.Flag84,
                [21] = features.Flag89,
                [22] = features.Flag85,
                [23] = features.Flag86,
                [24] = features.Flag92,
                [25] = features.Flag93,
                [26] = features.Flag94,
                [27] = features.Flag95,
                [28] = features.Flag96,
                [29] = features.Flag98,
                [30] = features.Flag97,
                [31] = features.Flag100,
                [32] = features.Flag101,
                [33] = features.Flag102,
                [34] = features.Flag103,
                [35] = features.Flag104,
                [36] = features.Flag105
            }).CopyTo(buffer, 1);
            return buffer;
        }
        /// <summary>
        /// Produces 52 bytes: zone number as one byte at 0, name 1-32, a 16-bit presence mask
        /// 33-34, one priority byte per channel 35-50 and the active flag at 51.
        /// </summary>
        internal static byte[] EncodeChannelNamesCompact(Alerts.Zone zone, Alerts.MeasurementStep step)
        {
            byte[] buffer = new byte[52];
            buffer[0] = (byte)zone.Number();
            byte[] bytes = ByteConverter.StringToBytes32(zone.Name());
            if (bytes != null)
            {
                bytes.CopyTo(buffer, 1);
            }
            BitArray bitArray = new BitArray(16, false);
            // Bit i and byte 35 + i belong to channel index i + 1, and priorities keep only their
            // low 8 bits. The mask has 16 bits, so a present channel at index 17 or more makes the
            // BitArray indexer throw ArgumentOutOfRangeException.
            for (int i = 0; i < step.GetRule().GetLevel14(); i++)
            {
                ChannelConfig temp = zone.Channels().FindByIndex(i + 1);
                if (temp != null)
                {
                    bitArray[i] = true;
                    buffer[i + 35] = (byte)temp.Priority();
                }
            }
            bytes = ByteConverter.BitArrayToBytes(bitArray);
            bytes.CopyTo(buffer, 33);
            // The active flag is written last, at 51.
            buffer[51] = ByteConverter.BoolToByte(zone.IsActive());
            return buffer;
        }
        /// <summary>
        /// Produces 12 bytes: one value per byte at 0-10 in the order written, and byte 11 packing
        /// scan limit in bits 0-3 (0-15), poll interval 4-5 and buffer depth 6-7 (0-3 each).
        /// </summary>
        internal static byte[] EncodeDigitalSettingsLegacy(ChannelProfile profile)
        {
            byte[] buffer = new byte[12];
            buffer[0] = ByteConverter.BoolToByte(profile.GetLocked());
            buffer[1] = ByteConverter.BoolToByte(profile.GetReadOnly());
            buffer[2] = ByteConverter.BoolToByte(profile.GetAutoNumber());
            buffer[3] = (byte)profile.GetNameLength();
            buffer[4] = ByteConverter.BoolToByte(profile.GetSortByName());
            buffer[5] = (byte)profile.GetDisplayWidth();
            buffer[6] = (byte)profile.GetDisplayHeight();
            buffer[7] = (byte)profile.GetTimeout();
            buffer[8] = ByteConverter.BoolToByte(profile.GetVerifyOnWrite());
            buffer[9] = (byte)profile.GetRetryCount();
            buffer[10] = (byte)profile.GetRetryDelay();
            BitArray bitArray = new BitArray(8, false);
            ByteConverter.SetBitsInArray(profile.GetScanLimit(), 0, 4, ref bitArray);
            ByteConverter.SetBitsInArray(profile.GetPollInterval(), 4, 2, ref bitArray);
            ByteConverter.SetBitsInArray(profile.GetBufferDepth(), 6, 2, ref bitArray);
            ByteConverter.BitArrayToBytes(bitArray).CopyTo(buffer, 11);
            return buffer;
        }
        /// <summary>
        /// Produces 40 bytes: ID 0, type 1, mode 2, revert channel 3-4, impolite retries 5, polite
        /// retries 6, hot-mic duration 7 and name 8-39. This form has no GPS byte.
        /// </summary>
        internal static byte[] EncodeRedAlertLegacy(RENDARENProject.BaseClass.Datas.DigitalRedAlert alert)
        {
            byte[] buffer = new byte[40];
            buffer[0] = (byte)alert.ID;
            buffer[1] = (byte)alert.AlertType;
            buffer[2] = (byte)alert.Mode;
            Logger.WriteEntry(string.Format("encode 回复信道:{0}", alert.RevertChannel));
            byte[] temp = ByteConverter.IntToBytes(alert.RevertChannel);
            temp.CopyTo(buffer, 3);
            // The impolite count is written at 5 after the revert-channel copy at 3, so it keeps
            // byte 5 whatever that copy spans.
            buffer[5] = (byte)alert.ImpoliteRetries;
            int retries = alert.PoliteRetries;
            // A polite retry count of 15 is stored as 255, and every other value as is, so 14
            // stays 14.
            if (retries == 15)
                retries = byte.MaxValue;
            buffer[6] = (byte)retries;
            buffer[7] = (byte)alert.HotMicDuration;
            temp = ByteConverter.StringToBytes32(alert.Name);
            if (temp != null)
            {
                temp.CopyTo(buffer, 8);
            }
            return buffer;
        }
        /// <summary>
        /// Produces 74 bytes: ID 0, member IDs at stride 2 from 1 (16 slots, 1-32), receive channel
        /// 33, transmit channel 35, hold time 37, member count 38, enabled 39, selected channel 40
        /// and name 42-73. Each field is written after the one before it, so a later field keeps
        /// its own bytes.
        /// </summary>
        internal static byte[] EncodeScanListLegacy(ScanChannel scan)
        {
            byte[] buffer = new byte[74];
            buffer[0] = (byte)scan.GetId();
            byte[] temp;
            for (int i = 0; i < scan.GetMemberCount(); i++)
            {
                temp = ByteConverter.IntToBytes(scan.GetMemberAt(i));
                temp.CopyTo(buffer, 1 + i * 2);
            }
            temp = ByteConverter.IntToBytes(scan.GetRxChannelId());
            temp.CopyTo(buffer, 33);
            temp = ByteConverter.IntToBytes(scan.GetTxChannelId());
            temp.CopyTo(buffer, 35);
            // Hold time is stored in units of 250, truncated, so 1000 and 1200 both become 4.
            buffer[37] = (byte)(scan.GetHoldMs() / 250);
            buffer[38] = (byte)scan.GetMemberCount();
            // Unlike the 75-byte layout, the member count follows the member list, and the enabled
            // flag takes a whole byte.
            buffer[39] = ByteConverter.BoolToByte(scan.IsEnabled());
            temp = ByteConverter.IntToBytes(scan.GetSelectedChannelId());
            temp.CopyTo(buffer, 40);
            temp = ByteConverter.StringToBytes32(scan.GetName());
            if (temp != null)
            {
                temp.CopyTo(buffer, 42);
            }
            return buffer;
        }
    }
}
