/*
 * Round-trips configurations through DocumentManager's file format. EditedStep changes a new
 * step's password, radio id and zone names, TryPack turns it into file bytes, and Open reads them
 * back through OpenProtected. While that call is waiting, a timer fills in any password prompt
 * from a list of answers. The result codes the tests rely on are 1 when the file opened, 2 when a
 * prompt was cancelled and 0 when the file was refused.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Alerts;
using App;
using App.Options;
using Xunit;

namespace RENDARENProject.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Makes each edit visible in a round trip: a password, radio id 4321 and the name Depot on
        /// every zone.
        /// </summary>
        private static MeasurementStep EditedStep(string code, string password)
        {
            MeasurementStep step = CodecTests.NewStep(ModelRegistry.FindByCode(code), true);
            step.GetSession().GetHeader().SetPassword(password);
            step.GetSession().GetHeader().SetRadioId(4321);
            foreach (Zone zone in step.GetSession().GetZones())
            {
                zone.Name("Depot");
            }
            return step;
        }

        /// <summary>
        /// Answers each password prompt that OpenProtected shows with the next of the given
        /// passwords (null: cancel), and counts the prompts.
        /// </summary>
        private static int Open(byte[] data, string password, out MeasurementStep step, out int prompts, params string[] answers)
        {
            int asked = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is PasswordForm && form.Visible)
                        {
                            // Answers are used in order, one per prompt, so asked ends up holding
                            // the number of prompts shown.
                            string answer = answers[asked++];
                            ((TextBox)typeof(PasswordForm).GetField("txtPassword", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = answer;
                            // Setting DialogResult closes a form shown as a dialog, so
                            // OpenProtected goes on with OK and the typed text, or with Cancel
                            // when the answer is null.
                            form.DialogResult = answer == null ? DialogResult.Cancel : DialogResult.OK;
                            return;
                        }
                    }
                };
                timer.Start();
                int result = DocumentManager.OpenProtected(null, password, data, out step);
                // Read after OpenProtected returns, by which time every prompt has been answered.
                prompts = asked;
                return result;
            }
        }

        [Theory]
        [InlineData("PD880000")]
        [InlineData("PD880UV0")]
        public void SavedConfigurationOpensWithItsPassword(string code)
        {
            MeasurementStep saved = EditedStep(code, "1234");
            byte[] file;
            Assert.True(DocumentManager.TryPack(saved, out file));
            MeasurementStep opened;
            int prompts;
            Assert.Equal(1, Open(file, "1234", out opened, out prompts));
            // The password given matches the one saved, so the file opens without any prompt.
            Assert.Equal(0, prompts);
            Assert.Equal(code, opened.GetSession().GetProfile().Model.Code);
            Assert.Equal("1234", opened.GetSession().GetHeader().GetPassword());
            Assert.Equal(4321, opened.GetSession().GetHeader().GetRadioId());
            // Comparing the serialized records checks every setting, not only the fields asserted
            // above.
            Assert.Equal(DocumentManager.SerializeDocument(saved), DocumentManager.SerializeDocument(opened));
        }

        [Fact]
        public void WrongPasswordIsAskedAgainUntilRightOrCancelled()
        {
            byte[] file;
            Assert.True(DocumentManager.TryPack(EditedStep("DM980000", "pw"), out file));
            MeasurementStep opened;
            int prompts;
            // Traced: the given password bad fails, the first prompt gets worse and fails, and the
            // second gets pw and opens, so two prompts and result 1.
            Assert.Equal(1, Open(file, "bad", out opened, out prompts, "worse", "pw"));
            Assert.Equal(2, prompts);
            Assert.Equal("pw", opened.GetSession().GetHeader().GetPassword());
            // Cancelling the first prompt gives result 2 and leaves no step.
            Assert.Equal(2, Open(file, "bad", out opened, out prompts, (string)null));
            Assert.Null(opened);
        }

        [Fact]
        public void NoPasswordOpensWithoutAsking()
        {
            byte[] file;
            Assert.True(DocumentManager.TryPack(EditedStep("DM960000", string.Empty), out file));
            MeasurementStep opened;
            int prompts;
            // The saved password is empty, so a different password opens the file without a
            // prompt.
            Assert.Equal(1, Open(file, "other", out opened, out prompts));
            Assert.Equal(0, prompts);
        }

        [Fact]
        public void FilesThatAreNoConfigurationAreRefused()
        {
            byte[] file;
            Assert.True(DocumentManager.TryPack(EditedStep("PD880000", string.Empty), out file));
            MeasurementStep opened;
            int prompts;
            // Forty-eight zero bytes, as long as the header alone and with no body, are refused.
            Assert.Equal(0, Open(new byte[48], string.Empty, out opened, out prompts));
            byte[] signature = (byte[])file.Clone();
            // Flipping the first byte of an otherwise valid file is enough to have it refused.
            signature[0] ^= 0xFF;
            Assert.Equal(0, Open(signature, string.Empty, out opened, out prompts));
            // A body whose first record has lost its end byte.
            Crypto.SetKey(string.Empty);
            // The first 48 bytes are kept as they are; only the bytes after them are decrypted,
            // changed and encrypted again.
            byte[] body = new byte[file.Length - 48];
            Array.Copy(file, 48, body, 0, body.Length);
            body = Crypto.Decrypt(body);
            // The byte flipped sits 21 bytes plus the 16-bit value read at body offset 18 from the
            // start; a value of 10, for example, flips byte 31.
            body[16 + 5 + ByteConverter.ReadUInt16(body, 18)] ^= 0xFF;
            body = Crypto.Encrypt(body);
            byte[] damaged = new byte[48 + body.Length];
            Array.Copy(file, damaged, 48);
            body.CopyTo(damaged, 48);
            Assert.Equal(0, Open(damaged, string.Empty, out opened, out prompts));
        }
    }
}
