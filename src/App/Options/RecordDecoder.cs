/*
 * Turns fixed-layout byte records into settings and collection objects by reading each field at a
 * known byte offset. The version-taking overloads pick a layout decoder from the version byte and
 * return false for versions they do not handle, usually without reading the data at all. Most
 * decoders walk a running `start` or `offset` cursor that advances by each field's width, so
 * inserting, removing or resizing a read shifts every later field. Collection decoders look up an
 * item by the id in the record's first bytes, create and add one if it is missing, then overwrite
 * its fields, so decoding the same record twice updates that item instead of adding a second one.
 * A false result means the model code was unknown, a required leading member code was missing or a
 * sentinel member code was met; only the two model decoders catch exceptions.
 */
using Alerts;
using RENDARENProject.BaseClass.Datas;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App.Options
{
    /// <summary>
    /// Holds no state of its own: every method writes only into the object it is given or the out
    /// parameter it creates, so calls can come in any order.
    /// </summary>
    internal static class RecordDecoder
    {
        /// <summary>
        /// Any nonzero version, not just 1, selects the two-range layout, and only version 0
        /// selects the single-range one; for example version 2 goes to DecodeAlt like version 1.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, out ModelSettings target)
        {
            bool result;
            if (version != 0)
            {
                result = RecordDecoder.DecodeAlt(data, out target);
            }
            else
            {
                result = RecordDecoder.Decode(data, out target);
            }
            return result;
        }
        /// <summary>
        /// Version 0 layout: bytes 0-7 hold the model code, 8-11 four flag bytes, 12-15 one voltage
        /// range as two 16-bit values, and 16-19 the four firmware version parts, so the record
        /// needs at least 20 bytes.
        /// </summary>
        internal static bool Decode(byte[] data, out ModelSettings target)
        {
            bool result;
            try
            {
                // The 8-byte code must match a registry entry; an unknown code returns false with
                // target null and reads nothing else from the record.
                DeviceModel model = ModelRegistry.FindByCode(Encoding.ASCII.GetString(data, 0, 8));
                if (model != null)
                {
                    target = new ModelSettings(model);
                    target.StatusFlags = data[8];
                    target.ModeFlags = data[9];
                    target.ControlFlags = data[10];
                    target.OptionFlags = data[11];
                    // The minimum is read from bytes 12-13 and the maximum from 14-15, and both
                    // become the single entry of Ranges.
                    int min = ByteConverter.ReadUInt16(data, 12);
                    int max = ByteConverter.ReadUInt16(data, 14);
                    target.Ranges = new VoltageRange[]
                    {
                    new VoltageRange(min, max)
                    };
                    // Each version part comes from one byte, so each lies in 0-255; for example
                    // bytes 1, 2, 0, 5 give version 1.2.0.5.
                    target.FirmwareVersion = new Version((int)data[16], (int)data[17], (int)data[18], (int)data[19]);
                    result = true;
                }
                else
                {
                    target = null;
                    result = false;
                }
            }
            catch
            {
                // Any exception, including reading past the end of a short array, ends here as a
                // false result with target null, so callers never see the exception.
                target = null;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Same as the version 0 layout up to byte 15, but a second voltage range sits at 16-19 and
        /// pushes the firmware bytes to 20-23, so this record needs at least 24 bytes.
        /// </summary>
        internal static bool DecodeAlt(byte[] data, out ModelSettings target)
        {
            bool result;
            try
            {
                DeviceModel model = ModelRegistry.FindByCode(Encoding.ASCII.GetString(data, 0, 8));
                if (model != null)
                {
                    target = new ModelSettings(model);
                    target.StatusFlags = data[8];
                    target.ModeFlags = data[9];
                    target.ControlFlags = data[10];
                    target.OptionFlags = data[11];
                    int min = ByteConverter.ReadUInt16(data, 12);
                    int max = ByteConverter.ReadUInt16(data, 14);
                    int min2 = ByteConverter.ReadUInt16(data, 16);
                    int max2 = ByteConverter.ReadUInt16(data, 18);
                    // Range order follows byte order: the first entry comes from bytes 12-15 and
                    // the second from bytes 16-19.
                    target.Ranges = new VoltageRange[]
                    {
                    new VoltageRange(min, max),
                    new VoltageRange(min2, max2)
                    };
                    target.FirmwareVersion = new Version((int)data[20], (int)data[21], (int)data[22], (int)data[23]);
                    result = true;
                }
                else
                {
                    target = null;
                    result = false;
                }
            }
            catch
            {
                target = null;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// The &amp;&amp; stops at a nonzero version, so the layout decoder runs only for version 0
        /// and target is left as it was for any other version.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, ColumnFormat target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }
        /// <summary>
        /// Version 0 reads four primary and six secondary channel ranges, version 1 three and five,
        /// and every other version returns false without reading the data.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, ZoneTable target)
        {
            bool result;
            if (version != 0)
            {
                result = (version == 1 && RecordDecoder.DecodeAlt(data, target));
            }
            else
            {
                result = RecordDecoder.Decode(data, target);
            }
            return result;
        }
        /// <summary>
        /// Only version 0 is decoded; an unknown message index inside the record still returns
        /// false from the layout decoder.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, MessageBank target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }
        internal static bool Decode(byte version, byte[] data, FeatureSettings target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }
        internal static bool Decode(byte version, byte[] data, ChannelProfile target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }
        internal static bool Decode(byte version, byte[] data, ScanSettings target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }
        /// <summary>
        /// Version 0 reads the alert record whose flag byte precedes the name, version 1 the
        /// compact record whose name starts at byte 8, and any other version returns false.
        /// </summary>
        internal static bool DecodeAlt(byte version, byte[] data, ChannelProfile target)
        {
            bool result;
            if (version != 0)
            {
                result = (version == 1 && RecordDecoder.DecodeCompact(data, target));
            }
            else
            {
                result = RecordDecoder.DecodeAlt(data, target);
            }
            return result;
        }
        /// <summary>
        /// Only version 0 is handled; the record both adds the address when missing and records its
        /// group memberships.
        /// </summary>
        public static bool Decode(byte version, byte[] data, AddressCollection target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }
        internal static bool Decode(byte version, byte[] data, RxGroupCollection target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }

        /// <summary>
        /// Version 0 reads zones with a 16-bit number and 64 channel slots, version 1 zones with a
        /// one-byte number and 16 slots; other versions return false.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, ZoneCollection target)
        {
            bool result;
            if (version != 0)
            {
                result = (version == 1 && RecordDecoder.DecodeAlt(data, target));
            }
            else
            {
                result = RecordDecoder.Decode(data, target);
            }
            return result;
        }

        /// <summary>
        /// Decodes one channel record for an existing zone; bounded is passed through to the new
        /// channel before any field is read.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, ZoneCollection target, bool bounded)
        {
            return version == 0 && RecordDecoder.Decode(data, target, bounded);
        }

        internal static bool Decode(byte version, byte[] data, ListOptions target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }

        /// <summary>
        /// Version 0 reads the layout with a weight and priority bits, version 1 the layout that
        /// requires a leading reserved member and has a hold time; other versions return false.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, EntryCollection target)
        {
            bool result;
            if (version != 0)
            {
                result = (version == 1 && RecordDecoder.DecodeAlt(data, target));
            }
            else
            {
                result = RecordDecoder.Decode(data, target);
            }
            return result;
        }

        internal static bool Decode(byte version, byte[] data, ClockOptions target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }

        internal static bool Decode(byte version, byte[] data, ScanOptions target)
        {
            return version == 0 && RecordDecoder.Decode(data, target);
        }

        /// <summary>
        /// Version 0 reads the DecodeAlt layout, which carries skip, lock, priority, sort order and
        /// pause time, and version 1 reads the shorter Decode layout with a hold time; other
        /// versions return false.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, RoamChannelList target)
        {
            bool result;
            if (version != 0)
            {
                result = (version == 1 && RecordDecoder.Decode(data, target));
            }
            else
            {
                result = RecordDecoder.DecodeAlt(data, target);
            }
            return result;
        }

        /// <summary>
        /// Layout: byte 0 id, byte 1 member count, byte 2 squelch, byte 3 hold time, bytes 4-35
        /// sixteen 16-bit member slots, and bytes 36-67 the name.
        /// </summary>
        internal static bool Decode(byte[] data, RoamChannelList target)
        {
            int id = (int)data[0];
            RoamChannel roamChannel = target.FindById(id);
            // A missing entry is added before any member is checked, so a false result can still
            // leave a new entry in target with only its id, name and squelch set.
            if (roamChannel == null)
            {
                roamChannel = new RoamChannel();
                roamChannel.SetId(id);
                target.TryAdd(roamChannel);
            }
            // The name and squelch are written before the first member check, so even a record
            // that returns false updates them on an existing entry.
            roamChannel.SetName(ByteConverter.BytesToString(data, 36, 32));
            // The byte is cast to short and forced negative, so any stored value 0-255 becomes 0
            // to -255; for example 12 gives -12.
            roamChannel.SetSquelchLevel(-1 * Math.Abs((short)data[2]));
            int member = ByteConverter.ReadUInt16(data, 4);
            bool result;
            // Slot 0 at bytes 4-5 must hold ReservedCodeA; any other value returns false and
            // leaves the hold time and member list unchanged.
            if (member != ChannelConfig.ReservedCodeA())
            {
                result = false;
            }
            else
            {
                roamChannel.AddMember(ChannelConfig.ReservedCodeA());
                roamChannel.SetHoldTime((int)data[3]);
                // Slots 1-15 are read only while i is below the count in byte 1, so a count of 0
                // or 1 adds only the reserved member; for example a count of 3 reads slots 1 and 2
                // at bytes 6 and 8.
                for (int i = 1; i < 16; i++)
                {
                    if (i >= (int)data[1])
                    {
                        break;
                    }
                    member = ByteConverter.ReadUInt16(data, i * 2 + 4);
                    // A MaxCode entry within the counted slots stops the decode with false, and
                    // the members added before it stay on the entry.
                    if (member == ChannelConfig.MaxCode())
                    {
                        return false;
                    }
                    roamChannel.AddMember(member);
                }
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Walks a 64-byte record: a 32-byte radio name, two 32-bit ids, then mostly one-byte
        /// fields, ending with a date and time; each read is followed by a cursor advance equal to
        /// its width.
        /// </summary>
        internal static bool Decode(byte[] data, ColumnFormat target)
        {
            int start = 0;
            target.SetRadioName(ByteConverter.BytesToString(data, start, 32));
            start += 32;
            target.SetRadioId(ByteConverter.ReadInt32(data, start));
            start += 4;
            target.SetRepeaterId(ByteConverter.ReadInt32(data, start));
            start += 4;
            // The time bytes are scaled: the preamble by 240, the hang times by 500. For example, a
            // group call hang time byte of 3 gives 1500.
            target.SetTxPreambleDuration((int)(data[start])*(int)240);
            start++;
            target.SetGroupCallHangTime((int)(data[start])*(int)500);
            start++;
            target.SetPrivateCallHangTime((int)(data[start])*(int)500);
            start++;
            // The language byte is stored as-is, 0-255, with no check against a list.
            target.SetLanguage((int)data[start]);
            start++;
            // Only bit 0 of this byte is used; the other seven bits are ignored.
            BitArray BitArray = ByteConverter.ReadBitArray(data, start, 1);
            target.SetRejectsUnknownCalls(BitArray[0]);
            start++;
            // A zero byte means no battery saver. Its mode and delay then fall back to 0 and
            // 5, and the two-byte pair is still skipped so later fields stay aligned.
            if (data[start] == 0)
            {
                target.SetIsBatterySaver(false);
                target.SetBatterySaverMode(0);
                target.SetBatterySaverDelay(5);
                start += 2;

            }
            else
            {
                // A nonzero first byte is itself the battery saver mode, so the mode is never 0
                // while the saver is on, and the next byte is the delay.
                target.SetIsBatterySaver(true);
                target.SetBatterySaverMode((int)data[start]);
                start++;
                target.SetBatterySaverDelay((int)data[start]);
                start++;
            }
            // Bit 0 of this byte is the LED setting; the next byte packs three flags and the talk
            // permit tone.
            BitArray = ByteConverter.ReadBitArray(data, start, 1);
            target.SetIsLedDisabled(BitArray[0]);
            start++;
            BitArray = ByteConverter.ReadBitArray(data, start, 1);
            target.SetIsToneMuted(BitArray[0]);
            target.SetIsVoicePrompt(BitArray[1]);
            target.SetIsChannelFreeIndication(BitArray[2]);
            // Bits 3-5 of this byte are packed into the low bits of a new byte to form a 0-7
            // talk permit tone value. For example, bits 3 and 5 set gives 5.
            BitArray BitArray2 = new BitArray(8, false);
            BitArray2[0] = BitArray[3];
            BitArray2[1] = BitArray[4];
            BitArray2[2] = BitArray[5];
            byte[] array = new byte[1];
            BitArray2.CopyTo(array, 0);
            target.SetTalkPermitTone((int)array[0]);
            start++;
            // The interval byte is scaled by 5; for example 6 gives 30.
            target.SetLowBatteryAlertInterval((int)(data[start])*5);
            start++;
            // Bit 0 of this byte turns VOX on and bits 1-7 hold its level.
            BitArray = ByteConverter.ReadBitArray(data, start, 1);
            target.SetIsVox(BitArray[0]);
            // Seven bits hold the VOX level stored minus one, so 0 gives 1 and 127 gives 128.
            target.SetVoxLevel(ByteConverter.GetBitsFromArray(BitArray, 1, 7) + 1);
            // Each decode writes the level to the log, after the plus-one adjustment.
            Logger.WriteEntry(string.Format("decode voxLvl:{0}", target.GetVoxLevel()));
            start++;
            // The VOX delay byte is stored minus one in units of 500. For example, 0 gives 500 and 3
            // gives 2000.
            target.SetVoxDelay(((int)data[start] + 1) * 500);
            start++;
            // Three bytes after the VOX delay are skipped.
            start += 3;
            // The time zone hours and minutes are raw bytes, with no sign and no range check.
            target.SetTimeZoneHours((int)data[start]);
            start++;
            target.SetTimeZoneMinutes((int)data[start]);
            start++;
            // The year is a 16-bit value cast to short, then month, day, hour, minute and second
            // take one byte each, with no calendar check.
            target.SetYear((short)ByteConverter.ReadUInt16(data, start));
            start += 2;
            target.SetMonth((short)data[start]);
            start++;
            target.SetDay((short)data[start]);
            start++;
            target.SetHour((short)data[start]);
            start++;
            target.SetMinute((short)data[start]);
            start++;
            target.SetSecond((short)data[start]);
            start++;
            // Returns true once all 64 bytes are read; a shorter array throws out of this method.
            return true;
        }
        /// <summary>
        /// Version 0 layout: byte 0 group total, byte 1 channel total, 8 bytes of four primary
        /// ranges, 12 bytes of six secondary ranges, six and ten 6-byte entries, then four 16-bit
        /// map values, 126 bytes in all.
        /// </summary>
        internal static bool Decode(byte[] data, ZoneTable target)
        {
            int start = 0;
            target.SetGroupTotal((int)data[start]);
            start++;
            // The channel total byte is in units of 250; for example 4 gives 1000.
            target.SetChannelTotal(((int)data[start])*250);
            start++;
            // Range i takes its start from byte start+2i and its end from start+2i+1; for example
            // range 3 reads bytes 8 and 9.
            for (int i = 0; i < 4; i++)
            {
                target.GetPrimaryChannels()[i].SetRangeStart((int)data[i * 2 + start]);
                target.GetPrimaryChannels()[i].SetRangeEnd((int)data[i * 2 + start + 1]);
            }
            start += 8;
            for (int i = 0; i < 6; i++)
            {
                target.GetSecondaryChannels()[i].SetRangeStart((int)data[i * 2 + start]);
                target.GetSecondaryChannels()[i].SetRangeEnd((int)data[i * 2 + start + 1]);
            }
            start += 12;
            for (int i = 0; i < 6; i++)
            {
                // Each entry is 6 bytes: mode at +0, a 16-bit channel index at +2, type at +4 and
                // power at +5, with byte +1 not read; for example entry 2 starts at start+12.
                target.GetPrimaryEntries()[i].SetChannelMode((Severity)((int)data[i * 6 + start]));
                target.GetPrimaryEntries()[i].SetChannelIndex((int)ByteConverter.ReadUInt16(data, i * 6 + start + 2));
                target.GetPrimaryEntries()[i].SetChannelType((Direction)((int)data[i * 6 + start + 4]));
                target.GetPrimaryEntries()[i].SetChannelPower((int)data[i * 6 + start + 5]);
            }
            start += 36;
            for (int i = 0; i < 10; i++)
            {
                target.GetSecondaryEntries()[i].SetChannelMode((Severity)((int)data[i * 6 + start]));
                target.GetSecondaryEntries()[i].SetChannelIndex((int)ByteConverter.ReadUInt16(data, i * 6 + start + 2));
                target.GetSecondaryEntries()[i].SetChannelType((Direction)((int)data[i * 6 + start + 4]));
                target.GetSecondaryEntries()[i].SetChannelPower((int)data[i * 6 + start + 5]);
            }
            start += 60;
            for (int i = 0; i < 4; i++)
            {
                // Only column 1 of each of the four map rows is written; the other columns keep
                // whatever they held.
                target.GetChannelMap()[i, 1] = ByteConverter.ReadUInt16(data, i * 2 + start);
            }
            start += 8;
            // Always returns true; the arrays in target must already hold at least four primary
            // ranges, six secondary ranges, six and ten entries and four map rows, or indexing
            // throws.
            return true;
        }
        /// <summary>
        /// Version 1 layout: three primary and five secondary ranges take 6 and 10 bytes instead of
        /// 8 and 12, so every later field sits 4 bytes earlier than in version 0 and the record is
        /// 122 bytes.
        /// </summary>
        internal static bool DecodeAlt(byte[] data, ZoneTable target)
        {
            int start = 0;
            target.SetGroupTotal((int)data[start]);
            start++;
            target.SetChannelTotal(((int)data[start])*250);
            start++;
            // Only ranges 0-2 are set here; primary range 3 and secondary range 5 in target keep
            // their old values.
            for (int i = 0; i < 3; i++)
            {
                target.GetPrimaryChannels()[i].SetRangeStart((int)data[i * 2 + start]);
                target.GetPrimaryChannels()[i].SetRangeEnd((int)data[i * 2 + start + 1]);
            }
            start += 6;
            for (int i = 0; i < 5; i++)
            {
                target.GetSecondaryChannels()[i].SetRangeStart((int)data[i * 2 + start]);
                target.GetSecondaryChannels()[i].SetRangeEnd((int)data[i * 2 + start + 1]);
            }
            start += 10;
            for (int i = 0; i < 6; i++)
            {
                target.GetPrimaryEntries()[i].SetChannelMode((Severity)((int)data[i * 6 + start]));
                target.GetPrimaryEntries()[i].SetChannelIndex((int)ByteConverter.ReadUInt16(data, i * 6 + start + 2));
                target.GetPrimaryEntries()[i].SetChannelType((Direction)((int)data[i * 6 + start + 4]));
                target.GetPrimaryEntries()[i].SetChannelPower((int)data[i * 6 + start + 5]);
            }
            start += 36;
            for (int i = 0; i < 10; i++)
            {
                target.GetSecondaryEntries()[i].SetChannelMode((Severity)((int)data[i * 6 + start]));
                target.GetSecondaryEntries()[i].SetChannelIndex((int)ByteConverter.ReadUInt16(data, i * 6 + start + 2));
                target.GetSecondaryEntries()[i].SetChannelType((Direction)((int)data[i * 6 + start + 4]));
                target.GetSecondaryEntries()[i].SetChannelPower((int)data[i * 6 + start + 5]);
            }
            start += 60;
            for (int i = 0; i < 4; i++)
            {
                target.GetChannelMap()[i, 1] = ByteConverter.ReadUInt16(data, i * 2 + start);
            }
            start += 8;
            return true;
        }
        /// <summary>
        /// Byte 0 picks the message by index and bytes 1-512 hold its text; an index with no
        /// message returns false and changes nothing.
        /// </summary>
        internal static bool Decode(byte[] data, MessageBank target)
        {
            ShortMessage shortMessage = target.GetMessage((int)data[0]);
            bool result;
            if (shortMessage != null)
            {
                shortMessage.Text = ByteConverter.BytesToString(data, 1, 512);
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// The version argument is not examined, and only bit 0 of byte 0 is read.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, FlagHolder target)
        {
            BitArray bitArray = ByteConverter.ReadBitArray(data, 0, 1);
            target.SetFlag(bitArray[0]);
            return true;
        }
        /// <summary>
        /// Layout: byte 0 id, byte 1 key id, bytes 2-11 a 10-character ASCII key and bytes 12-43
        /// the name; a new entry is built with 10 and added before its fields are set.
        /// </summary>
        internal static bool Decode(byte version, byte[] data, EncryptDataList target)
        {
            EncryptData encryptData = target.FindById((int)data[0]);
            if (encryptData == null)
            {
                encryptData = new EncryptData(10);
                encryptData.ID = data[0];
                target.AddItem(encryptData);
            }
            encryptData.KeyID = data[1];
            // The key is read as exactly 10 ASCII characters, zero bytes included, with no
            // trimming.
            encryptData.Key = Encoding.ASCII.GetString(data, 2, 10);
            encryptData.Name = ByteConverter.BytesToString(data, 12, 32);
            return true;
        }
        /// <summary>
        /// Same shape as the 10-byte key record, but the key spans bytes 2-65 and the name 66-97,
        /// and a new entry is built with 64.
        /// </summary>
        internal static bool DecodeAlt(byte version, byte[] data, EncryptDataList target)
        {
            EncryptData encryptData = target.FindById((int)data[0]);
            if (encryptData == null)
            {
                encryptData = new EncryptData(64);
                encryptData.ID = data[0];
                target.AddItem(encryptData);
            }
            encryptData.KeyID = data[1];
            encryptData.Key = Encoding.ASCII.GetString(data, 2, 64);
            encryptData.Name = ByteConverter.BytesToString(data, 66, 32);
            return true;
        }

        /// <summary>
        /// Layout: byte 0 skipped, byte 1 GPS bits, 2-5 control center id, 6 key tone, 7 squelch,
        /// 8-9 report interval, 10-34 query command, then one flag byte each for recording,
        /// Bluetooth and noise reduction, 38 bytes in all.
        /// </summary>
        internal static bool Decode(byte[] data, GeneralSettings target)
        {
            int start = 0;
            // Byte 0 is stepped over without being read.
            start++;
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.SetGpsEnabled(bitArray[0]);
            // Only the on/off bit survives, so the mode is stored as 0 or 1.
            target.SetGpsMode(bitArray[1] ? 1 : 0);
            target.SetControlCenterId(ByteConverter.ReadInt32(data, start));
            start += 4;
            target.SetKeyToneLevel((int)data[start]);
            start++;
            target.SetSquelchLevel((int)data[start]);
            start++;
            target.SetReportInterval((int)ByteConverter.ReadUInt16(data, start));
            start += 2;
            // The query command is a fixed 25 ASCII bytes with no trimming.
            target.SetQueryCommand(Encoding.ASCII.GetString(data, start, 25));
            start += 25;
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.SetRecordingEnabled(bitArray[0]);
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            // Bit 0 of this byte is Bluetooth on and bit 1 is PTT hold; the remaining bits are
            // ignored.
            target.SetBluetoothEnabled(bitArray[0]);
            target.SetBluetoothPttHold(bitArray[1]);
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.SetNoiseReductionEnabled(bitArray[0]);
            return true;
        }

        /// <summary>
        /// Walks a 40-byte record of three plain bytes, packed bit fields, a 6-byte text field and
        /// further flag groups; each ReadBitArray call is followed by a cursor advance equal to its
        /// byte count.
        /// </summary>
        internal static bool Decode(byte[] data, FeatureSettings target)
        {
            int start = 0;
            target.IntSetting1 = (int)data[start];
            start++;
            // The second byte goes to IntSetting3 and the third to IntSetting2, so the property
            // numbers do not follow byte order.
            target.IntSetting3 = (int)data[start];
            start++;
            target.IntSetting2 = (int)data[start];
            start++;
            // From these two bytes bit 0 is Flag1, bits 1-2 and 3-4 give two values of 0-3, bit 5
            // is Flag78 and index 8 is Flag2; indices 6, 7 and 9-15 are not read.
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 2);
            start += 2;
            target.Flag1 = bitArray[0];
            target.IntSetting5 = ByteConverter.GetBitsFromArray(bitArray, 1, 2);
            target.IntSetting6 = ByteConverter.GetBitsFromArray(bitArray, 3, 2);
            target.Flag78 = bitArray[5];
            target.Flag2 = bitArray[8];
            byte[] array = new byte[6];
            Buffer.BlockCopy(data, start, array, 0, 6);
            start += 6;
            // Six zero bytes make TextSetting null rather than a string of zero characters; if any
            // byte is nonzero, all six bytes, trailing zeros included, become the string.
            if (array[0] + array[1] + array[2] + array[3] + array[4] + array[5] == 0)
            {
                target.TextSetting = null;
            }
            else
            {
                target.TextSetting = Encoding.ASCII.GetString(array);
            }
            Buffer.BlockCopy(data, start, array, 0, 6);
            start += 6;
            // These three bytes give 14 flags from indices 0-4, 8-11 and 13-17; indices 5-7, 12
            // and 18-23 are not read.
            bitArray = ByteConverter.ReadBitArray(data, start, 3);
            start += 3;
            target.Flag3 = bitArray[0];
            target.Flag4 = bitArray[1];
            target.Flag5 = bitArray[2];
            target.Flag24 = bitArray[3];
            target.Flag10 = bitArray[4];
            target.Flag23 = bitArray[8];
            target.Flag12 = bitArray[9];
            target.Flag6 = bitArray[10];
            target.Flag13 = bitArray[11];
            target.Flag7 = bitArray[13];
            target.Flag25 = bitArray[14];
            target.Flag28 = bitArray[15];
            target.Flag27 = bitArray[16];
            target.Flag26 = bitArray[17];
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.Flag16 = bitArray[0];
            target.Flag17 = bitArray[1];
            target.Flag18 = bitArray[2];
            target.Flag19 = bitArray[3];
            // This byte is skipped, so the next flag group is read from the following byte.
            start++;
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.Flag38 = bitArray[0];
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.Flag29 = bitArray[0];
            target.Flag30 = bitArray[1];
            target.Flag31 = bitArray[2];
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.Flag39 = bitArray[0];
            target.Flag40 = bitArray[1];
            target.Flag41 = bitArray[2];
            target.Flag42 = bitArray[3];
            target.Flag43 = bitArray[4];
            bitArray = ByteConverter.ReadBitArray(data, start, 2);
            start += 2;
            target.Flag44 = bitArray[0];
            target.Flag45 = bitArray[1];
            target.Flag46 = bitArray[2];
            target.Flag47 = bitArray[3];
            target.Flag48 = bitArray[4];
            target.Flag49 = bitArray[5];
            target.Flag51 = bitArray[8];
            target.Flag52 = bitArray[9];
            target.Flag53 = bitArray[10];
            target.Flag54 = bitArray[11];
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.Flag65 = bitArray[0];
            target.Flag66 = bitArray[1];
            target.Flag67 = bitArray[2];
            target.Flag68 = bitArray[3];
            target.Flag69 = bitArray[4];
            bitArray = ByteConverter.ReadBitArray(data, start, 3);
            start += 3;
            target.Flag55 = bitArray[0];
            target.Flag56 = bitArray[8];
            target.Flag57 = bitArray[9];
            target.Flag58 = bitArray[10];
            target.Flag59 = bitArray[11];
            target.Flag60 = bitArray[16];
            target.Flag61 = bitArray[17];
            target.Flag62 = bitArray[18];
            target.Flag63 = bitArray[19];
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.Flag64 = bitArray[0];
            // From these four bytes indices 0-15, 17 and 24 are read; the rest are ignored.
            bitArray = ByteConverter.ReadBitArray(data, start, 4);
            start += 4;
            target.Flag70 = bitArray[0];
            target.Flag71 = bitArray[1];
            target.Flag73 = bitArray[2];
            target.Flag74 = bitArray[3];
            target.Flag83 = bitArray[4];
            target.Flag76 = bitArray[5];
            target.Flag77 = bitArray[6];
            target.Flag85 = bitArray[7];
            target.Flag81 = bitArray[8];
            target.Flag82 = bitArray[9];
            target.Flag105 = bitArray[10];
            target.Flag90 = bitArray[11];
            target.Flag86 = bitArray[12];
            target.Flag89 = bitArray[13];
            target.Flag106 = bitArray[14];
            target.Flag107 = bitArray[15];
            target.Flag108 = bitArray[17];
            target.Flag72 = bitArray[24];
            bitArray = ByteConverter.ReadBitArray(data, start, 4);
            start += 4;
            target.Flag92 = bitArray[0];
            target.Flag75 = bitArray[2];
            target.Flag93 = bitArray[3];
            target.Flag94 = bitArray[4];
            target.Flag96 = bitArray[5];
            target.Flag95 = bitArray[6];
            target.Flag84 = bitArray[8];
            target.Flag99 = bitArray[9];
            target.Flag101 = bitArray[16];
            target.Flag102 = bitArray[17];
            target.Flag100 = bitArray[19];
            target.Flag104 = bitArray[20];
            target.Flag109 = bitArray[21];
            target.Flag110 = bitArray[27];
            // Always returns true after consuming 40 bytes.
            return true;
        }
        /// <summary>
        /// Byte 0 holds four flags in bits 0-3, byte 1 the name length and byte 2 the page size.
        /// </summary>
        internal static bool Decode(byte[] data, ChannelProfile target)
        {
            int start = 0;
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.SetLocked(bitArray[0]);
            target.SetReadOnly(bitArray[1]);
            target.SetShowNames(bitArray[2]);
            target.SetShowNumbers(bitArray[3]);
            target.SetNameLength((int)data[start]);
            start++;
            target.SetPageSize((int)data[start]);
            start++;
            return true;
        }
        /// <summary>
        /// Bytes 0-6 hold lone worker and man down settings one byte each; Convert.ToBoolean makes
        /// any nonzero byte true.
        /// </summary>
        internal static bool Decode(byte[] data, ScanSettings target)
        {
            int start = 0;
            target.SetLoneWorkerEnabled(Convert.ToBoolean(data[start]));
            start++;
            target.SetLoneWorkerResponseTime((int)data[start]);
            start++;
            target.SetLoneWorkerReminderTime((int)data[start]);
            start++;
            target.SetLoneWorkerResponse((int)data[start]);
            start++;
            target.SetManDownEnabled(Convert.ToBoolean(data[start]));
            start++;
            target.SetManDownEntryDelay((int)data[start]);
            start++;
            target.SetManDownExitDelay((int)data[start]);
            start++;
            // Byte 7 packs three values: bits 0-3 give the pre-alert time 0-15, bits 4-5 the tilt
            // 0-3 and bits 6-7 the trigger type 0-3.
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.SetManDownPreAlertTime(ByteConverter.GetBitsFromArray(bitArray, 0, 4));
            target.SetManDownTriggerTilt(ByteConverter.GetBitsFromArray(bitArray, 4, 2));
            target.SetManDownTriggerType(ByteConverter.GetBitsFromArray(bitArray, 6, 2));
            return true;
        }
        /// <summary>
        /// Alert record: byte 0 id, 1 type, 2 mode, 3-4 revert channel, 5 impolite retries, 6
        /// polite retries, 7 hot mic duration, 8 GPS flag in bit 0, and 9-40 the name; a missing
        /// alert is created and added first.
        /// </summary>
        internal static bool DecodeAlt(byte[] data, ChannelProfile target)
        {
            int id = (int)data[0];
            DigitalRedAlert  digitalRedAlert = target.FindAlertById(id);
            if (digitalRedAlert == null)
            {
                digitalRedAlert = new DigitalRedAlert();
                digitalRedAlert.ID = id;
                target.AddAlert(digitalRedAlert);
            }
            int offset = 1;
            digitalRedAlert.AlertType = data[offset];
            offset++;
            digitalRedAlert.Mode = data[offset];
            offset++;
            digitalRedAlert.RevertChannel = ByteConverter.ReadUInt16(data, offset);
            // The revert channel is written to the log on every decode.
            Logger.WriteEntry(string.Format("decode 回复信道:{0}", digitalRedAlert.RevertChannel));
            offset += 2;
            digitalRedAlert.ImpoliteRetries = (int)data[offset];
            offset++;
            int politeRetries = (int)data[offset];
            // The polite retries byte is stored unchanged here, unlike the compact layout, which
            // turns 255 into 15.
            digitalRedAlert.PoliteRetries = politeRetries;
            offset++;
            digitalRedAlert.HotMicDuration = (int)data[offset];
            offset++;
            BitArray bitArray = ByteConverter.ReadBitArray(data, offset, 1);
            digitalRedAlert.GPSSend = bitArray[0];
            offset++;
            digitalRedAlert.Name = ByteConverter.BytesToString(data, offset, 32);
            return true;
        }
        /// <summary>
        /// Layout: bytes 0-1 id, byte 2 group type, byte 3 skipped, bytes 4-7 a 32-bit membership
        /// mask, 8-39 the name and 40-42 a 3-byte number.
        /// </summary>
        public static bool Decode(byte[] data, AddressCollection target)
        {
            int key = ByteConverter.ReadUInt16(data, 0);
            Address address = target.FindById(Anchor.SingleReCall, key);
            int offset = 2;
            Layer group = (Layer)data[offset];
            offset++;
            // The group type from byte 2 is used only when the address is created; an existing
            // address keeps its own.
            if(address==null)
            {
                address = target.CreateAddress(Anchor.SingleReCall, group);
                address.ID = key;
                target.Add(address);
            }
            offset++;
            BitArray bitArray = ByteConverter.ReadBitArray(data, offset, 4);
            offset += 4;
            // Each set bit i adds i to GroupID, and the list is not cleared here first; for
            // example a mask with bits 0 and 5 set adds 0 and 5.
            for (int i = 0; i < 32; i++)
            {
                if (bitArray[i])
                {
                    address.GroupID.Add(i);
                }
            }
            address.Name = ByteConverter.BytesToString(data, offset, 32);
            offset += 32;
            address.Number = ByteConverter.ReadIntOfLength(data, offset, 3);
            return true;
        }
        /// <summary>
        /// Bytes 0-1 give the group id and bytes 2-33 its name; a missing group is created and
        /// added before the name is set.
        /// </summary>
        public static bool Decode(byte[] data, AddressGroupCollection target)
        {
            int key = ByteConverter.ReadUInt16(data, 0);
            AddressGroup addressGroup = target.Find(key);
            if (addressGroup == null)
            {
                addressGroup = new AddressGroup();
                addressGroup.ID = key;
                target.Add(addressGroup);
            }
            addressGroup.Name = ByteConverter.BytesToString(data, 2, 32);
            return true;
        }
        /// <summary>
        /// Layout: bytes 0-1 id, byte 2 member count, byte 3 skipped, 16-bit members from byte 4,
        /// and the name at bytes 36-67.
        /// </summary>
        internal static bool Decode(byte[] data, RxGroupCollection target)
        {
            int start = 0;
            int id = ByteConverter.ReadUInt16(data, start);
            start += 2;
            RxGroup RxGroup = target.FindById(id);
            if (RxGroup == null)
            {
                RxGroup = new RxGroup();
                RxGroup.ID = id;
                target.TryAdd(RxGroup);
            }
            int count = (int)data[start];
            start++;
            start++;
            // Reads at most the smaller of the member count and GetMaxMembers; for example a count
            // of 2 reads the members at bytes 4 and 6.
            for (int i = 0; i < target.GetMaxMembers(); i++)
            {
                if (i >= count)
                {
                    break;
                }
                int member = ByteConverter.ReadUInt16(data, start + i * 2);
                // Address.MaxId in a counted slot returns false, leaving the members already added
                // and the name unchanged.
                if (member == Address.MaxId())
                {
                    return false;
                }
                RxGroup.AddMember(member);
            }
            // The cursor jumps a fixed 32 bytes past the first member, whatever the count, so the
            // name always starts at byte 36.
            start += 32;
            RxGroup.Name = ByteConverter.BytesToString(data, start, 32);
            return true;
        }

        /// <summary>
        /// Version 0 layout: bytes 0-1 zone number, 2-3 skipped, 4-35 name, 36-43 a 64-bit slot
        /// mask, then 64 16-bit channel numbers at 44-171, all read whatever the mask says.
        /// </summary>
        internal static bool Decode(byte[] data, ZoneCollection target)
        {
            int start = 0;
            int number = ByteConverter.ReadUInt16(data, start);
            start += 2;
            Zone zone = target.ZoneByNumber(number);
            if (zone == null)
            {
                zone = new Zone();
                zone.Number(number);
                target.AddZone(zone);
            }
            start += 2;
            zone.Name(ByteConverter.BytesToString(data, start, 32));
            start += 32;
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 8);
            start += 8;
            // For a set slot, a channel number not yet in the collection gets a new channel in
            // this zone; a number already in this zone returns false; a number found elsewhere is
            // left as it is.
            for (int i = 0; i < 64; i++)
            {
                number = ByteConverter.ReadUInt16(data, i * 2 + start);
                if (bitArray[i])
                {
                    ChannelConfig channel = target.ChannelByNumber(number);
                    if (channel == null)
                    {
                        channel = new ChannelConfig();
                        channel.Priority(number);
                        // MinLevel holds the 1-based slot position, so slot 0 gives 1; the channel
                        // record decoder later copies it onto the channel that replaces this one.
                        channel.MinLevel(i + 1);
                        zone.Channels().AddChannel(channel);
                    }
                    else if (zone.Channels().HasNumber(number))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a fresh channel from one 70-byte record and swaps it into its zone: bytes 0-1
        /// channel number, 2-3 zone number, 4 kind, 5 max level, 6 flags, 7 power and squelch, 8-15
        /// frequencies, 16-35 a kind-specific block, 36 timeout, 37 rekey delay, 38-69 label.
        /// </summary>
        internal static bool Decode(byte[] data, ZoneCollection target, bool bounded)
        {
            ChannelConfig channel = new ChannelConfig();
            channel.Bounded(bounded);
            int start = 0;
            int allIndex = ByteConverter.ReadUInt16(data, start);
            channel.Priority(allIndex);
            start += 2;
            int groupID = ByteConverter.ReadUInt16(data, start);
            start += 2;
            // Kind bytes 0-3 map to the four call kinds; any other value falls back to
            // SingleReCall, the same as 0.
            switch (data[start])
            {
                case 0:
                    channel.Kind(Anchor.SingleReCall);
                    break;
                case 1:
                    channel.Kind(Anchor.GroupReCall);
                    break;
                case 2:
                    channel.Kind(Anchor.AllCall);
                    break;
                case 3:
                    channel.Kind(Anchor.Whisper);
                    break;
                default:
                    channel.Kind(Anchor.SingleReCall);
                    break;
            }
            start++;
            channel.MaxLevel((int)data[start]);
            start++;
            BitArray bitArray2 = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            channel.IsOpen(bitArray2[0]);
            channel.IsAutoScan(bitArray2[1]);
            channel.IsReceiveOnly(bitArray2[2]);
            channel.IsIpSiteConnect(bitArray2[3]);
            channel.IsAutoRoam(bitArray2[4]);
            channel.AllowsTalkaround(bitArray2[5]);
            bitArray2 = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            // Byte 7 splits into power level in bits 0-3 and squelch level in bits 4-7, each 0-15.
            channel.PowerLevel(ByteConverter.GetBitsFromArray(bitArray2, 0, 4));
            channel.SquelchLevel(ByteConverter.GetBitsFromArray(bitArray2, 4, 4));
            // RxFrequency and TxFrequency are stored as integers in millionths. For example, 1500000 gives
            // 1.5.
            channel.RxFrequency(ByteConverter.ReadInt32(data, start) / (decimal)1000000);
            start += 4;
            channel.TxFrequency(ByteConverter.ReadInt32(data, start) / (decimal)1000000);
            start += 4;
            int size;
            byte[] block;
            // Each branch moves the cursor 20 bytes past byte 16, so the timeout is always read at
            // byte 36: GroupReCall skips 12 bytes and reads an 8-byte block at 28, SingleReCall
            // reads a 12-byte block at 16 and skips 8, and the other kinds read both blocks.
            if (channel.Kind() == Anchor.GroupReCall)
            {
                start += 12;
                size = 8;
                block = new byte[size];
                Buffer.BlockCopy(data, start, block, 0, size);
                RecordDecoder.DecodeAlt(block, channel);
                start += size;
            }
            else if (channel.Kind() == Anchor.SingleReCall)
            {
                size = 12;
                block = new byte[size];
                Buffer.BlockCopy(data, start, block, 0, size);
                RecordDecoder.Decode(block, channel);
                start += size;
                start += 8;
            }
            else
            {
                size = 12;
                block = new byte[size];
                Buffer.BlockCopy(data, start, block, 0, size);
                RecordDecoder.Decode(block, channel);
                start += size;
                size = 8;
                block = new byte[size];
                Buffer.BlockCopy(data, start, block, 0, size);
                RecordDecoder.DecodeAlt(block, channel);
                start += size;
            }
            // The timeout byte is scaled by 15; for example 4 gives 60.
            channel.Timeout((int)(data[start])*(int)15);
            start++;
            channel.TotRekeyDelay((int)data[start]);
            start++;
            channel.Label(ByteConverter.BytesToString(data, start, 32));
            // Only the first zone whose number equals bytes 2-3 is changed; the existing channel's
            // MinLevel is copied over before the replacement, and if no zone matches, the new
            // channel is dropped while the method still returns true.
            foreach (Zone zone in target)
            {
                if (zone.Number() == groupID)
                {
                    ChannelConfig existing = zone.Channels().FindByNumber(allIndex);
                    channel.MinLevel(existing.MinLevel());
                    zone.Channels().ReplaceChannel(existing, channel);
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the 12-byte digital block: byte 0 color code, 1-3 packed slot, priority and mode
        /// bits, byte 4 skipped, 5-6 message and encryption bits, 7 key id, 8 RX group list, 9-10
        /// default contact and 11 emergency system.
        /// </summary>
        private static bool Decode(byte[] data, ChannelConfig target)
        {
            int start = 0;
            target.ColorCode((int)data[start]);
            start++;
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            // Byte 1 splits into bits 0-1 time slot, 2-3 pseudo trunk slot, 4 dual slot, 5-6 slot
            // alignment and 7 priority interrupt.
            target.TimeSlot(ByteConverter.GetBitsFromArray(bitArray, 0, 2));
            target.PseudoTrunkTxSlot(ByteConverter.GetBitsFromArray(bitArray, 2, 2));
            target.IsDualSlotDirectMode(bitArray[4]);
            target.SlotAlign(ByteConverter.GetBitsFromArray(bitArray, 5, 2));
            target.IsPriorityInterrupt(bitArray[7]);
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.VoicePriority(ByteConverter.GetBitsFromArray(bitArray, 0, 2));
            target.IsEmergencyAlarmIndication(bitArray[2]);
            target.IsEmergencyAlarmAck(bitArray[3]);
            target.IsEmergencyCallIndication(bitArray[4]);
            target.AdmitCriteria(ByteConverter.GetBitsFromArray(bitArray, 5, 2));
            target.IsConfirmedPrivateCall(bitArray[7]);
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.IsDirectMode(bitArray[0]);
            target.IsDuplex(bitArray[1]);
            target.IsSingleFrequencyRepeater(bitArray[2]);
            // Byte 4 is skipped, so the next read takes byte 5, of which only bit 2 is used.
            start++;
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.IsUnconfirmedPrivateMessage(bitArray[2]);
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.IsEncrypted(bitArray[0]);
            // Bits 2-4 of byte 6 give the algorithm 0-7; bit 1 is not read.
            target.EncryptAlgorithm(ByteConverter.GetBitsFromArray(bitArray, 2, 3));
            target.IsEncryptEncode(bitArray[5]);
            target.IsEncryptDecode(bitArray[6]);
            target.IsEncryptSms(bitArray[7]);
            target.EncryptKeyId((int)data[start]);
            start++;
            target.RxGroupListId((int)data[start]);
            start++;
            target.DefaultContactId((int)ByteConverter.ReadUInt16(data, start));
            start += 2;
            target.EmergencySystemId((int)data[start]);
            return true;
        }
        /// <summary>
        /// Reads the 8-byte analog block: byte 0 bit 0 is the bandwidth, byte 1 holds tail and
        /// voice bits, bytes 2-3 are skipped, and bytes 4-5 and 6-7 are passed to CallCodeRules for
        /// the decode and encode codes.
        /// </summary>
        private static bool DecodeAlt(byte[] data, ChannelConfig target)
        {
            int start = 0;
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.Bandwidth(ByteConverter.GetBitsFromArray(bitArray, 0, 1));
            bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            target.IsTailElimination(bitArray[0]);
            target.TailTone(ByteConverter.GetBitsFromArray(bitArray, 1, 2));
            target.Plosive(ByteConverter.GetBitsFromArray(bitArray, 3, 2));
            target.VoiceRule(ByteConverter.GetBitsFromArray(bitArray, 5, 2));
            start += 2;
            target.DecodeCode(CallCodeRules.DecodeCode(data, start));
            start += 2;
            target.EncodeCode(CallCodeRules.DecodeCode(data, start));
            start += 2;
            return true;
        }
        internal static bool Decode(byte[] data, ListOptions target)
        {
            // The buffer size byte is scaled by 500; for example 3 gives 1500.
            target.SetBufferSize((int)(data[0])*(int)500);
            target.SetAutoFlush(ByteConverter.ByteToBool(data[1]));
            return true;
        }
        /// <summary>
        /// Version 0 layout: byte 0 entry number, byte 1 member count, member slots from byte 2, RX
        /// and TX ids at 34-37, byte 38 skipped, weight at 39, flags at 40, selected channel at
        /// 41-42, name at 43-74.
        /// </summary>
        internal static bool Decode(byte[] data, EntryCollection target)
        {
            int start = 0;
            int number = (int)data[start];
            start++;
            ScanChannel scanChannel = target.FindByNumber(number);
            if (scanChannel == null)
            {
                scanChannel = new ScanChannel();
                scanChannel.SetId(number);
                target.Add(scanChannel);
            }
            int count = (int)data[start];
            start++;
            // Slot i is read at 2+2i, so the loop starts at byte 4 and slot 0 at bytes 2-3 is
            // never read; a count of 0 or 1 adds no members.
            for (int i = 1; i < 16; i++)
            {
                if (i >= count)
                {
                    break;
                }
                number = ByteConverter.ReadUInt16(data, start + i * 2);
                // Any member other than MaxCode is added; MaxCode returns false with earlier
                // members kept and the later fields left unchanged.
                if (number != ChannelConfig.MaxCode())
                {
                    scanChannel.AddMember(number);
                }
                else
                {
                    return false;
                }
            }
            start += 32;
            scanChannel.SetRxChannelId((int)ByteConverter.ReadUInt16(data, start));
            start += 2;
            scanChannel.SetTxChannelId((int)ByteConverter.ReadUInt16(data, start));
            start += 2;
            start++;
            // The weight byte is halved into a decimal; for example 5 gives 2.5.
            scanChannel.SetWeight(data[start] / 2.0m);
            start++;
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            // Bit 2 of byte 40 is the enabled flag and bits 3-4 the priority 0-3; bits 0-1 and 5-7
            // are not read.
            scanChannel.SetEnabled(bitArray[2]);
            scanChannel.SetPriority(ByteConverter.GetBitsFromArray(bitArray, 3, 2));
            scanChannel.SetSelectedChannelId((int)ByteConverter.ReadUInt16(data, start));
            start += 2;
            scanChannel.SetName(ByteConverter.BytesToString(data, start, 32));
            return true;
        }
        /// <summary>
        /// Bytes 0-3 are read as one bit array: bits 0-7 hours, 8-15 minutes, 16-23 priority, 24
        /// the sign and 25-26 the style; then bytes 4-7 rows, 8 margin, 9 spacing and 10-34 the
        /// label.
        /// </summary>
        internal static bool Decode(byte[] data, ClockOptions target)
        {
            BitArray BitArray = ByteConverter.ReadBitArray(data, 0, 4);
            target.SetPriority(ByteConverter.GetBitsFromArray(BitArray, 16, 8));
            // The zone is the one of the stored offset at that index of the system list, whose
            // low byte alone is stored; a zone not in the list comes back as one of its offset.
            TimeSpan offset = new TimeSpan(ByteConverter.GetBitsFromArray(BitArray, 0, 8), ByteConverter.GetBitsFromArray(BitArray, 8, 8), 0);
            // A set bit 24 keeps the offset positive and a clear one negates it; for example hours
            // 5, minutes 30 and a clear bit 24 give -05:30.
            offset = BitArray[24] ? offset : offset.Negate();
            System.Collections.ObjectModel.ReadOnlyCollection<TimeZoneInfo> zones = TimeZoneInfo.GetSystemTimeZones();
            // The custom zone is set first as a fallback and named from the offset's text; for
            // example +05:30 gives "UTC05:30:00".
            target.SetTimeZone(TimeZoneInfo.CreateCustomTimeZone("UTC" + offset, offset, "UTC" + offset, "UTC" + offset));
            // Only indices Priority, Priority+256 and so on are checked, and the first whose base
            // offset equals the decoded one replaces the fallback; for example priority 3 with
            // fewer than 259 system zones checks only zones[3].
            for (int i = target.GetPriority(); i < zones.Count; i += 256)
            {
                if (zones[i].BaseUtcOffset == offset)
                {
                    target.SetTimeZone(zones[i]);
                    break;
                }
            }
            // Bit 25 clear gives style 0 whatever bit 26 holds; bit 25 set gives 2 when bit 26 is
            // set and 1 when it is clear.
            if (BitArray[25])
            {
                if (BitArray[26])
                {
                    target.SetStyle(2);
                }
                else
                {
                    target.SetStyle(1);
                }
            }
            else
            {
                target.SetStyle(0);
            }
            target.SetRows(ByteConverter.ReadInt32(data, 4));
            target.SetMargin((int)data[8]);
            target.SetSpacing((int)data[9]);
            // The label is 25 ASCII bytes read as-is, with no trimming.
            target.SetLabel(Encoding.ASCII.GetString(data, 10, 25));
            return true;
        }
        internal static bool Decode(byte[] data, ScanOptions target)
        {
            // Byte 0 is the enabled flag and byte 1 the retry count.
            target.SetEnabled(ByteConverter.ByteToBool(data[0]));
            target.SetRetryCount((int)data[1]);
            return true;
        }
        /// <summary>
        /// Layout: byte 0 id, 1 flags, 2 sort order, 3-4 pause time, 5 squelch, 6 member count,
        /// 7-38 sixteen 16-bit member slots, and 39-70 the name.
        /// </summary>
        internal static bool DecodeAlt(byte[] data, RoamChannelList target)
        {
            int start = 0;
            int id = (int)data[start];
            start++;
            RoamChannel roamChannel = target.FindById(id);
            if (roamChannel == null)
            {
                roamChannel = new RoamChannel();
                roamChannel.SetId(id);
                target.TryAdd(roamChannel);
            }
            BitArray bitArray = ByteConverter.ReadBitArray(data, start, 1);
            start++;
            // Bits 0-2 of byte 1 give the skip, lock and priority flags; the other bits are
            // ignored.
            roamChannel.SetSkipped(bitArray[0]);
            roamChannel.SetLocked(bitArray[1]);
            roamChannel.SetPriority(bitArray[2]);
            roamChannel.SetSortOrder((int)data[start]);
            start++;
            roamChannel.SetPauseTime(ByteConverter.ReadUInt16(data, start));
            start += 2;
            roamChannel.SetSquelchLevel(-1 * Math.Abs((short)data[start]));
            start++;
            int count = (int)data[start];
            start++;
            int member = ByteConverter.ReadUInt16(data, start);
            // Slot 0 at bytes 7-8 must hold ReservedCodeA; any other value returns false after the
            // flags, sort order, pause time and squelch are already set.
            if (member != ChannelConfig.ReservedCodeA())
            {
                return false;
            }
            roamChannel.AddMember(ChannelConfig.ReservedCodeA());
            // Slots 1-15 are read at 7+2i while i is below the count; for example a count of 2
            // reads only the slot at bytes 9-10.
            for (int i = 1; i < 16; i++)
            {
                if (i >= count)
                {
                    break;
                }
                member = ByteConverter.ReadUInt16(data, i * 2 + start);
                if (member == ChannelConfig.MaxCode())
                {
                    return false;
                }
                roamChannel.AddMember(member);
            }
            // The cursor jumps 32 bytes past the first slot whatever the count, so the name always
            // starts at byte 39.
            start += 32;
            roamChannel.SetName(ByteConverter.BytesToString(data, start, 32));
            return true;
        }

        /// <summary>
        /// Byte 0 is IntSetting1 and bytes 1-5 are one bit array; indices 0-1 and 3-36 are read,
        /// while index 2 and 37-39 are not.
        /// </summary>
        internal static bool DecodeAlt(byte[] data, FeatureSettings target)
        {
            target.IntSetting1 = (int)data[0];
            BitArray bitArray = ByteConverter.ReadBitArray(data, 1, 5);
            target.Flag44 = bitArray[0];
            target.Flag7 = bitArray[1];
            target.Flag24 = bitArray[3];
            target.Flag25 = bitArray[4];
            target.Flag28 = bitArray[5];
            target.Flag27 = bitArray[6];
            target.Flag26 = bitArray[7];
            target.Flag30 = bitArray[8];
            target.Flag31 = bitArray[9];
            target.Flag66 = bitArray[10];
            target.Flag67 = bitArray[11];
            target.Flag68 = bitArray[12];
            target.Flag73 = bitArray[13];
            target.Flag74 = bitArray[14];
            target.Flag75 = bitArray[15];
            target.Flag76 = bitArray[16];
            target.Flag81 = bitArray[17];
            target.Flag82 = bitArray[18];
            target.Flag83 = bitArray[19];
            target.Flag84 = bitArray[20];
            target.Flag89 = bitArray[21];
            target.Flag85 = bitArray[22];
            target.Flag86 = bitArray[23];
            target.Flag92 = bitArray[24];
            target.Flag93 = bitArray[25];
            target.Flag94 = bitArray[26];
            target.Flag95 = bitArray[27];
            target.Flag96 = bitArray[28];
            target.Flag98 = bitArray[29];
            target.Flag97 = bitArray[30];
            target.Flag100 = bitArray[31];
            target.Flag101 = bitArray[32];
            target.Flag102 = bitArray[33];
            target.Flag103 = bitArray[34];
            target.Flag104 = bitArray[35];
            target.Flag105 = bitArray[36];
            return true;
        }
        /// <summary>
        /// Bytes 0-10 each hold one value, read as plain integers or through ByteToBool, and byte
        /// 11 packs scan limit, poll interval and buffer depth.
        /// </summary>
        internal static bool DecodeBasic(byte[] data, ChannelProfile target)
        {
            target.SetLocked(ByteConverter.ByteToBool(data[0]));
            target.SetReadOnly(ByteConverter.ByteToBool(data[1]));
            target.SetAutoNumber(ByteConverter.ByteToBool(data[2]));
            target.SetNameLength((int)data[3]);
            target.SetSortByName(ByteConverter.ByteToBool(data[4]));
            target.SetDisplayWidth((int)data[5]);
            target.SetDisplayHeight((int)data[6]);
            target.SetTimeout((int)data[7]);
            target.SetVerifyOnWrite(ByteConverter.ByteToBool(data[8]));
            target.SetRetryCount((int)data[9]);
            target.SetRetryDelay((int)data[10]);
            // Byte 11 splits into bits 0-3 scan limit 0-15, bits 4-5 poll interval 0-3 and bits
            // 6-7 buffer depth 0-3.
            BitArray bitArray = ByteConverter.ReadBitArray(data, 11, 1);
            target.SetScanLimit(ByteConverter.GetBitsFromArray(bitArray, 0, 4));
            target.SetPollInterval(ByteConverter.GetBitsFromArray(bitArray, 4, 2));
            target.SetBufferDepth(ByteConverter.GetBitsFromArray(bitArray, 6, 2));
            return true;
        }
        /// <summary>
        /// Version 1 layout: byte 0 zone number, 1-32 name, 33-34 a 16-slot mask, and 35-50
        /// one-byte channel numbers, with an optional active flag at byte 51.
        /// </summary>
        internal static bool DecodeAlt(byte[] data, ZoneCollection target)
        {
            int number = (int)data[0];
            Zone zone = target.ZoneByNumber(number);
            if (zone == null)
            {
                zone = new Zone();
                zone.Number(number);
                // The active flag is set only when a zone is created; a record shorter than 52
                // bytes makes the new zone inactive, and an existing zone keeps its flag.
                if (data.Length < 52)
                {
                    zone.IsActive(false);
                }
                else
                {
                    zone.IsActive(ByteConverter.ByteToBool(data[51]));
                }
                target.AddZoneChecked(zone, true);
            }
            zone.Name(ByteConverter.BytesToString(data, 1, 32));
            BitArray bitArray = ByteConverter.ReadBitArray(data, 33, 2);
            // Slot i takes its channel number from byte 35+i, so numbers here are 0-255; set slots
            // are handled the same way as in the 64-slot layout, with MinLevel i+1.
            for (int i = 0; i < 16; i++)
            {
                number = (int)data[i + 35];
                if (bitArray[i])
                {
                    ChannelConfig channel = target.ChannelByNumber(number);
                    if (channel == null)
                    {
                        channel = new ChannelConfig();
                        channel.Priority(number);
                        channel.MinLevel(i + 1);
                        zone.Channels().AddChannel(channel);
                    }
                    else if (zone.Channels().HasNumber(number))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Fixed-offset alert record: byte 0 id, 1 type, 2 mode, 3-4 revert channel, 5 impolite
        /// retries, 6 polite retries, 7 hot mic duration and 8-39 the name, with no GPS byte.
        /// </summary>
        internal static bool DecodeCompact(byte[] data, ChannelProfile target)
        {
            int id = (int)data[0];
            DigitalRedAlert digitalRedAlert = target.FindAlertById(id);
            if (digitalRedAlert == null)
            {
                digitalRedAlert = new DigitalRedAlert();
                digitalRedAlert.ID = id;
                target.AddAlert(digitalRedAlert);
            }
            digitalRedAlert.AlertType = data[1];
            digitalRedAlert.Mode = data[2];
            digitalRedAlert.RevertChannel = ByteConverter.ReadUInt16(data, 3);
           Logger.WriteEntry(string.Format("decode 回复信道:{0}", digitalRedAlert.RevertChannel));
            digitalRedAlert.ImpoliteRetries = (int)data[5];
            int politeRetries = (int)data[6];
            // A polite retries byte of 255 is stored as 15; any other value is kept, so 254 stays
            // 254.
            if (politeRetries == 255)
            {
                politeRetries = 15;
            }
            digitalRedAlert.PoliteRetries = politeRetries;
            digitalRedAlert.HotMicDuration = (int)data[7];
            digitalRedAlert.Name = ByteConverter.BytesToString(data, 8, 32);
            return true;
        }
        /// <summary>
        /// Version 1 layout: byte 0 entry number, 1-32 member slots, 33-34 RX id, 35 TX id, 37 hold
        /// time, 38 member count, 39 enabled, 40-41 selected channel and 42-73 the name; byte 36 is
        /// not read.
        /// </summary>
        internal static bool DecodeAlt(byte[] data, EntryCollection target)
        {
            int number = (int)data[0];
            ScanChannel scanChannel = target.FindByNumber(number);
            if (scanChannel == null)
            {
                scanChannel = new ScanChannel();
                scanChannel.SetId(number);
                target.Add(scanChannel);
            }
            // Slot 0 at bytes 1-2 must hold ReservedCodeA; otherwise the method returns false and
            // only a newly created entry is left behind.
            if (ByteConverter.ReadUInt16(data, 1) != ChannelConfig.ReservedCodeA())
            {
                return false;
            }
            scanChannel.AddMember(ChannelConfig.ReservedCodeA());
            // Slot i is read at 1+2i while i is below the count in byte 38; for example a count of
            // 3 reads slots 1 and 2 at bytes 3 and 5.
            for (int i = 1; i < 16; i++)
            {
                if (i >= (int)data[38])
                {
                    break;
                }
                number = ByteConverter.ReadUInt16(data, 1 + i * 2);
                if (number != ChannelConfig.MaxCode())
                {
                    scanChannel.AddMember(number);
                }
                else
                {
                    return false;
                }
            }
            scanChannel.SetRxChannelId((int)ByteConverter.ReadUInt16(data, 33));
            scanChannel.SetTxChannelId((int)data[35]);
            // The hold byte is in units of 250; for example 4 gives 1000.
            scanChannel.SetHoldMs((int)(data[37])*(int)250);
            scanChannel.SetEnabled(ByteConverter.ByteToBool(data[39]));
            scanChannel.SetSelectedChannelId((int)ByteConverter.ReadUInt16(data, 40));
            scanChannel.SetName(ByteConverter.BytesToString(data, 42, 32));
            return true;
        }
    }
}
