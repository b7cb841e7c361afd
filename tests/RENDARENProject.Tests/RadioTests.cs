/*
 * Writes configurations to a radio and reads them back, through OperationDialog's worker run
 * directly on the test thread. StandinRadioFolder builds a temporary folder with an identity.txt
 * of model, ranges and password, and points STANDIN_RADIO at it until it is disposed. Dialog sets
 * the private fields that the dialog's Load and the main window would set, and Run invokes
 * WorkerDoWork and returns its bool result. Where a test needs it, WorkerCompleted is invoked
 * afterwards, as the BackgroundWorker would, to apply the outcome to the open document.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using Alerts;
using App;
using App.Options;
using MadWizard.WinUSBNet;
using Xunit;

namespace RENDARENProject.Tests
{
    /// <summary>
    /// A folder for the stand-in radio, named by STANDIN_RADIO while a test runs.
    /// </summary>
    internal sealed class StandinRadioFolder : IDisposable
    {
        /// <summary>
        /// The field name hides System.IO.Path inside this class, so the type is written out in
        /// full.
        /// </summary>
        public readonly string Path;

        public StandinRadioFolder(string model, string ranges, string password)
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "radio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            // File here is the method below, so the static class is named as System.IO.File.
            System.IO.File.WriteAllLines(File("identity.txt"), new string[]
            {
                "model=" + model, "ranges=" + ranges, "flags=0,0,0,0", "firmware=1.2.3.4",
                "display=00112233445566778899AABBCCDDEEFF", "password=" + password
            });
            // The variable is set only after identity.txt exists and is cleared in Dispose, before
            // the folder is deleted.
            Environment.SetEnvironmentVariable("STANDIN_RADIO", Path);
        }

        public string File(string name)
        {
            return System.IO.Path.Combine(Path, name);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("STANDIN_RADIO", null);
            Directory.Delete(Path, true);
        }
    }

    public class RadioTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        internal static USBInterface Connect()
        {
            USBInterface device;
            // The device is returned as FindDevice sets it; the test without a radio expects null.
            NameParser.FindDevice(null, out device);
            return device;
        }

        /// <summary>
        /// An OperationDialog in the given mode, set up as its Load and the main window leave it,
        /// with the password typed; the window itself is never shown.
        /// </summary>
        private static OperationDialog Dialog(BoolFlag mode, MeasurementStep step, string password)
        {
            OperationDialog dialog = new OperationDialog();
            dialog.SetMode(mode);
            typeof(OperationDialog).GetField("usbInterface", Private).SetValue(dialog, Connect());
            typeof(OperationDialog).GetField("password", Private).SetValue(dialog, password);
            if (step != null)
            {
                // Only a step given here is wrapped in a ConfigForm; reads with a null step keep
                // their result in receivedStep.
                typeof(OperationDialog).GetField("configForm", Private).SetValue(dialog, new ConfigForm(step));
            }
            return dialog;
        }

        private static bool Run(OperationDialog dialog)
        {
            DoWorkEventArgs e = new DoWorkEventArgs(null);
            typeof(OperationDialog).GetMethod("WorkerDoWork", Private).Invoke(dialog, new object[] { null, e });
            // DoWorkEventArgs is passed in so the result set by WorkerDoWork can be read back
            // after the call.
            return (bool)e.Result;
        }

        [Theory]
        [InlineData("PD880000", "400-480")]
        [InlineData("PD880UV0", "400-480,136-174")]
        public void ConfigurationWrittenToTheRadioReadsBackTheSame(string code, string ranges)
        {
            using (StandinRadioFolder radio = new StandinRadioFolder(code, ranges, "1234"))
            {
                MeasurementStep written = CodecTests.NewStep(ModelRegistry.FindByCode(code), true);
                written.GetSession().GetHeader().SetRadioId(100);
                written.GetSession().GetProfile().Label = "00112233445566778899AABBCCDDEEFF";
                // Inverts the default so that reading it back later shows the value travelled
                // through the radio and was not just left at its default.
                bool workAlone = !written.GetSession().GetScanSettings().GetLoneWorkerEnabled();
                written.GetSession().GetScanSettings().SetLoneWorkerEnabled(workAlone);
                foreach (Zone zone in written.GetSession().GetZones())
                {
                    zone.Name("Site");
                }
                // Serialized before the write, so later comparisons are against the records as
                // they were before the serial number changed.
                byte[] records = DocumentManager.SerializeDocument(written);

                OperationDialog write = Dialog(BoolFlag.WriteData, written, "1234");
                IncrementSerialBox serial = (IncrementSerialBox)typeof(OperationDialog).GetField("incrementCtl", Private).GetValue(write);
                serial.Bind(written.GetSession());
                Assert.True(Run(write));
                // Arguments are result true, no error and not cancelled, so WorkerCompleted
                // follows its success path.
                typeof(OperationDialog).GetMethod("WorkerCompleted", Private).Invoke(write, new object[] { null, new RunWorkerCompletedEventArgs(true, null, false) });
                Assert.Equal(records, File.ReadAllBytes(radio.File("records.bin")));
                // The serial file starts with 100, the id before the write, while the document now
                // holds 101.
                Assert.Equal("100", Encoding.ASCII.GetString(File.ReadAllBytes(radio.File("serial.bin")), 0, 3));
                Assert.Equal(101, written.GetSession().GetHeader().GetRadioId());

                OperationDialog read = Dialog(BoolFlag.ReadData, null, "1234");
                Assert.True(Run(read));
                MeasurementStep received = (MeasurementStep)typeof(OperationDialog).GetField("receivedStep", Private).GetValue(read);
                Assert.Equal(new Version(1, 2, 3, 4), received.GetSession().GetProfile().FirmwareVersion);
                Assert.Equal("00112233445566778899AABBCCDDEEFF", received.GetSession().GetProfile().Label);
                Assert.Equal(records, DocumentManager.SerializeDocument(received));

                MeasurementStep open = CodecTests.NewStep(ModelRegistry.FindByCode(code), true);
                OperationDialog into = Dialog(BoolFlag.ReadData, open, "1234");
                Assert.True(Run(into));
                // Reading into an open document changes that document's step, as the lone-worker
                // value shows.
                typeof(OperationDialog).GetMethod("WorkerCompleted", Private).Invoke(into, new object[] { null, new RunWorkerCompletedEventArgs(true, null, false) });
                Assert.Equal(workAlone, open.GetSession().GetScanSettings().GetLoneWorkerEnabled());
            }
        }

        [Theory]
        [InlineData("PD880000", "400-480", "4321")]
        [InlineData("DM980000", "400-480", "1234")]
        [InlineData("PD880000", "136-174", "1234")]
        public void WrongPasswordModelOrBandWritesNothing(string code, string ranges, string password)
        {
            using (StandinRadioFolder radio = new StandinRadioFolder(code, ranges, "1234"))
            {
                // The step is always PD880, so each case differs from a matching radio in one way:
                // a wrong password (4321), another model (DM980000) or another band (136-174).
                MeasurementStep step = CodecTests.NewStep(ModelRegistry.Pd880, true);
                Assert.False(Run(Dialog(BoolFlag.WriteData, step, password)));
                Assert.False(File.Exists(radio.File("records.bin")));
                // A read is tried only in the wrong-password case.
                if (password != "1234")
                {
                    Assert.False(Run(Dialog(BoolFlag.ReadData, null, password)));
                }
            }
        }

        [Fact]
        public void WithoutARadioNothingIsSent()
        {
            // No StandinRadioFolder is in use here, so no device is found and both write and read
            // return false.
            Assert.Null(Connect());
            Assert.False(Run(Dialog(BoolFlag.WriteData, CodecTests.NewStep(ModelRegistry.Pd880, true), "1234")));
            Assert.False(Run(Dialog(BoolFlag.ReadData, null, "1234")));
        }
    }
}
