/*
 * Tests the configuration record encoding and the call-code rules. The round-trip tests build a
 * step for a model with defaults and serialize it into a stream of framed records. Frames splits
 * that stream again, and each frame is applied to a second step built without defaults before the
 * two are compared. The call-code tests check the code list, the normalizing of typed codes, and
 * packing a code into two bytes and back.
 */
using System.Collections.Generic;
using Alerts;
using App;
using App.Options;
using Configuration;
using Xunit;

namespace RENDARENProject.Tests
{
    public class CodecTests
    {
        /// <summary>
        /// Yields each registered model's code as a one-argument case, which the theory turns back
        /// into a model with FindByCode.
        /// </summary>
        public static IEnumerable<object[]> Models()
        {
            foreach (DeviceModel model in ModelRegistry.AllModels)
            {
                yield return new object[] { model.Code };
            }
        }

        /// <summary>
        /// defaults picks whether the step starts with the model's default configuration (true) or
        /// empty (false), which the round-trip tests use as the writer and reader side.
        /// </summary>
        internal static MeasurementStep NewStep(DeviceModel model, bool defaults)
        {
            // The encoders log, and the log is started by the main window first.
            Logger.StartLog();
            // Split-range models get the first range of both lists and other models their first
            // range only, so the step always starts with ranges taken from the model itself.
            VoltageRange[] ranges = model.UsesSplitRanges
                ? new VoltageRange[] { model.PrimaryRanges[0], model.SecondaryRanges[0] }
                : new VoltageRange[] { model.Ranges[0] };
            return MeasurementStep.Create(model, ranges, new byte[2], defaults);
        }

        /// <summary>
        /// Cuts a serialized record stream into frames: each frame's 16-bit payload length sits at
        /// offset 2, and six bytes of framing surround the payload. A length of 10, for example,
        /// makes a 16-byte frame, and the next frame starts 16 bytes on. A truncated last frame
        /// makes Array.Copy throw rather than yield a short frame.
        /// </summary>
        internal static List<byte[]> Frames(byte[] records)
        {
            List<byte[]> frames = new List<byte[]>();
            for (int offset = 0; offset < records.Length;)
            {
                byte[] frame = new byte[6 + ByteConverter.ReadUInt16(records, offset + 2)];
                System.Array.Copy(records, offset, frame, 0, frame.Length);
                frames.Add(frame);
                offset += frame.Length;
            }
            return frames;
        }

        /// <summary>
        /// A model's default configuration, encoded as a document's records and decoded into an
        /// empty configuration of the same model, encodes to the same records again.
        /// </summary>
        [Theory]
        [MemberData(nameof(Models))]
        public void DefaultConfigurationSurvivesEncodeAndDecode(string code)
        {
            DeviceModel model = ModelRegistry.FindByCode(code);
            MeasurementStep written = NewStep(model, true);
            byte[] records = DocumentManager.SerializeDocument(written);
            MeasurementStep read = NewStep(model, false);
            foreach (byte[] frame in Frames(records))
            {
                // Every record must be accepted; the message carries frame[4], the record's
                // opcode, to name the one that failed.
                Assert.True(Crypto.ApplyRecord(frame, read.GetSession()), "record " + frame[4]);
            }
            // Comparing whole byte streams checks every encoded field and the order of the records
            // at once.
            Assert.Equal(records, DocumentManager.SerializeDocument(read));
        }

        /// <summary>
        /// A scan list member above 255 comes back from the records whole.
        /// </summary>
        [Fact]
        public void ScanListMemberAboveByteSurvivesTheRecords()
        {
            MeasurementStep written = NewStep(ModelRegistry.Pd880, true);
            ScanChannel scan = new ScanChannel();
            Assert.True(written.GetSession().GetScanLists().Add(scan));
            // 300 does not fit in a byte, so a member stored in one byte would come back as 44
            // (300 - 256).
            scan.AddMember(300);
            MeasurementStep read = NewStep(ModelRegistry.Pd880, false);
            foreach (byte[] frame in Frames(DocumentManager.SerializeDocument(written)))
            {
                Assert.True(Crypto.ApplyRecord(frame, read.GetSession()), "record " + frame[4]);
            }
            Assert.Equal(300, read.GetSession().GetScanLists().FindByNumber(scan.GetId()).GetMemberAt(1));
        }

        [Fact]
        public void CallCodeRulesListAndNormalizeCodes()
        {
            string[] all = new ExtendedCallCodeRules().GetAllCodes();
            Assert.Equal(CallCodeRules.NoneValue, all[0]);
            Assert.Contains("67.0", all);
            Assert.Contains("D023N", all);
            Assert.Contains("D023I", all);
            Assert.DoesNotContain(CallCodeRules.NoneValue, new NonDigitalNonNoneSettings().GetAllCodes());

            CallCodeRules rules = new ExtendedCallCodeRules();
            // These cases show that letters are raised and digital numbers padded to three digits
            // (d7i gives D007I). Tones out of range become 60.0 or 260.0, while a tone with two
            // decimals or plain text gives the none value.
            Assert.Equal("D012N", rules.NormalizeCode("d12n"));
            Assert.Equal("D777N", rules.NormalizeCode("D18N"));
            Assert.Equal("D007I", rules.NormalizeCode("d7i"));
            Assert.Equal("60.0", rules.NormalizeCode("50"));
            Assert.Equal("260.0", rules.NormalizeCode("300"));
            Assert.Equal(CallCodeRules.NoneValue, rules.NormalizeCode("100.55"));
            Assert.Equal(CallCodeRules.NoneValue, rules.NormalizeCode("abc"));
        }

        [Fact]
        public void CallCodesPackIntoTwoBytesAndBack()
        {
            // The cases cover both digital suffixes, an analogue tone and the none value; each
            // must decode from offset 0 of its two bytes to the very same string.
            foreach (string code in new string[] { "D123N", "D754I", "88.5", CallCodeRules.NoneValue })
            {
                Assert.Equal(code, CallCodeRules.DecodeCode(CallCodeRules.EncodeCode(code), 0));
            }
        }
    }
}
