using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alerts;
using App;
using App.Options;
using Xunit;

namespace RENDARENProject.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Binding flags for the private instance fields and methods that the tests set and call by
        /// reflection.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A resource file: "RIF" and a zero byte, four version numbers, the data's length, the
        /// data.
        /// </summary>
        private static string Rif(string folder, string name, int length, int damage = 0)
        {
            List<byte> bytes = new List<byte>(new byte[] { 0x52, 0x49, 0x46, 0x00, 1, 2, 0, 7 });
            // damage makes the stored length exceed the data written: length 30 with damage 1
            // records 31 while only 30 bytes follow, which the tests expect to be rejected.
            bytes.AddRange(App.Options.ByteConverter.IntToBytes(length + damage));
            for (int i = 0; i < length; i++)
            {
                // Each data byte depends on the index and the name's length (the cast wraps above
                // 255), so files of different names hold different bytes and a mixed-up copy fails
                // the byte comparison.
                bytes.Add((byte)(i * 7 + name.Length));
            }
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, bytes.ToArray());
            return path;
        }

        /// <summary>
        /// Runs the import synchronously on the test thread with the connection, password, file
        /// list and failure dictionary placed in the window's private fields. It returns the
        /// worker's result, and failed is the same dictionary the window was given.
        /// </summary>
        private static bool Import(string password, List<string> files, out Dictionary<string, string> failed)
        {
            DeviceWindow window = new DeviceWindow();
            typeof(DeviceWindow).GetField("usbInterface", Private).SetValue(window, RadioTests.Connect());
            ((TextBox)typeof(DeviceWindow).GetField("passwordTextBox", Private).GetValue(window)).Text = password;
            ((List<string>)typeof(DeviceWindow).GetField("importFiles", Private).GetValue(window)).AddRange(files);
            failed = new Dictionary<string, string>();
            typeof(DeviceWindow).GetField("failedFiles", Private).SetValue(window, failed);
            // A BackgroundWorker throws on ReportProgress when WorkerReportsProgress is false, so
            // this is set before the worker is handed to the import method.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            DoWorkEventArgs e = new DoWorkEventArgs(null);
            typeof(DeviceWindow).GetMethod("ImportWorker_DoWork", Private).Invoke(window, new object[] { worker, e });
            // The import method reports its outcome through e.Result, which must hold a bool or
            // this cast throws.
            return (bool)e.Result;
        }

        [Fact]
        public void ImportedFontFilesAreWhatTheRadioHolds()
        {
            using (StandinRadioFolder radio = new StandinRadioFolder("PD880000", "400-480", "1234"))
            {
                string a = Rif(radio.Path, "a.rif", 1300);
                string b = Rif(radio.Path, "b.rif", 20);
                string c = Rif(radio.Path, "c.rif", 600);
                string bad = Rif(radio.Path, "bad.rif", 30, 1);
                string list = Path.Combine(radio.Path, "pack" + FontLibrary.ListExtension);
                // c.rif reaches the import only through this list, and the trailing empty line
                // must yield no file, since the radio ends up holding exactly three.
                File.WriteAllLines(list, new string[] { "c.rif", string.Empty });
                List<string> files = new List<string> { a, b };
                files.AddRange(FontLibrary.GetListEntries(list, false));
                files.Add(bad);

                Dictionary<string, string> failed;
                // The import as a whole reports false because of bad.rif, yet the three whole
                // files are still stored.
                Assert.False(Import("1234", files, out failed));
                List<string> held = new List<string>(Directory.GetFiles(radio.File("fonts")));
                held.Sort();
                Assert.Equal(new string[] { "a.rif", "b.rif", "c.rif" }, held.ConvertAll(Path.GetFileName).ToArray());
                foreach (string file in new string[] { a, b, c })
                {
                    Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(radio.File("fonts"), Path.GetFileName(file))));
                }
                // failed is keyed by FontLibrary.GetFileName of the path and holds the damaged
                // file alone.
                Assert.Equal(new string[] { FontLibrary.GetFileName(bad) }, new List<string>(failed.Keys).ToArray());

                // Importing one whole file alone reports true, so the false above comes from the
                // damaged file.
                Assert.True(Import("1234", new List<string> { a }, out failed));
            }
        }

        [Fact]
        public void ImportWithAWrongPasswordSendsNothing()
        {
            using (StandinRadioFolder radio = new StandinRadioFolder("PD880000", "400-480", "1234"))
            {
                Dictionary<string, string> failed;
                Assert.False(Import("9999", new List<string> { Rif(radio.Path, "a.rif", 10) }, out failed));
                // A wrong password leaves no session, so the radio never even creates its fonts
                // folder.
                Assert.False(Directory.Exists(radio.File("fonts")));
            }
        }

        [Fact]
        public void OnlyWholeResourceFilesAndListsOfThemAreValid()
        {
            // A fresh folder for each run, deleted in the finally block, holds files that need no
            // radio.
            string folder = Path.Combine(Path.GetTempPath(), "rif-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string good = Rif(folder, "good.rif", 10);
                string[] info;
                Assert.True(FontLibrary.TryGetFileInfo(good, out info));
                Assert.Equal("1.2.0.7", info[1]);
                Assert.True(FontLibrary.IsValidFile(good));
                // A header length one above the data, as damage 1 gives, makes an otherwise
                // well-formed file invalid.
                Assert.False(FontLibrary.IsValidFile(Rif(folder, "long.rif", 10, 1)));
                string magic = Path.Combine(folder, "magic.rif");
                File.WriteAllBytes(magic, Encoding.ASCII.GetBytes("NOT A RESOURCE FILE"));
                Assert.False(FontLibrary.IsValidFile(magic));
                Assert.False(FontLibrary.IsValidFile(Path.Combine(folder, "missing.rif")));

                string list = Path.Combine(folder, "ok" + FontLibrary.ListExtension);
                File.WriteAllLines(list, new string[] { "good.rif" });
                Assert.True(FontLibrary.IsValidFile(list));
                string broken = Path.Combine(folder, "broken" + FontLibrary.ListExtension);
                File.WriteAllLines(broken, new string[] { "good.rif", "missing.rif" });
                // A list that names a missing file is invalid even though its other entry is a
                // good file.
                Assert.False(FontLibrary.IsValidFile(broken));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Runs the erase form's worker method directly with a fresh connection and the given
        /// password, and returns the bool it leaves in e.Result.
        /// </summary>
        private static bool Erase(string password)
        {
            EraseDeviceForm form = new EraseDeviceForm();
            typeof(EraseDeviceForm).GetField("usbInterface", Private).SetValue(form, RadioTests.Connect());
            typeof(EraseDeviceForm).GetField("password", Private).SetValue(form, password);
            DoWorkEventArgs e = new DoWorkEventArgs(null);
            typeof(EraseDeviceForm).GetMethod("WorkerDoWork", Private).Invoke(form, new object[] { null, e });
            return (bool)e.Result;
        }

        [Fact]
        public void EraseClearsTheWrittenConfiguration()
        {
            using (StandinRadioFolder radio = new StandinRadioFolder("PD880000", "400-480", "1234"))
            {
                // The password set here is the one that OpenWriteSession then sends to the radio.
                NameParser.SetPassword("1234");
                MadWizard.WinUSBNet.USBInterface device = RadioTests.Connect();
                Assert.True(NameParser.OpenWriteSession(device));
                MeasurementStep step = CodecTests.NewStep(ModelRegistry.Pd880, true);
                // Writing the default configuration makes the radio store records.bin, which the
                // erase must then remove.
                Assert.True(NameParser.WriteProject(null, step, null, device, false));
                Assert.True(File.Exists(radio.File("records.bin")));

                // A wrong password must fail and leave the records in place.
                Assert.False(Erase("4321"));
                Assert.True(File.Exists(radio.File("records.bin")));
                Assert.True(Erase("1234"));
                Assert.False(File.Exists(radio.File("records.bin")));
            }
            // Once the radio folder has been disposed, even the right password no longer erases
            // successfully, so erase depends on the radio being there.
            Assert.False(Erase("1234"));
        }
    }
}
