/*
 * Runs the firmware update window end to end against the folder named by STANDIN_HID, which holds
 * what the update window reaches. Update shows the window, sets the image file, presses Start, and
 * closes each message box it finds from a timer until a stop test holds. It returns the box texts
 * in the order they appeared. The tests then check those texts, the firmware.bin that ends up in
 * the folder, and the bootloader.log it writes to. Folder and Image build a fresh folder and a
 * file of random bytes for each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App;
using Xunit;

namespace RENDARENProject.Tests
{
    /// <summary>
    /// The firmware update window against the stand-in HID bootloader (STANDIN_HID).
    /// </summary>
    public class FirmwareTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Opens the update window, picks the file, presses Start and closes each message box it
        /// shows, until done() holds; returns the boxes' texts.
        /// </summary>
        private static List<string> Update(string device, string file, Func<bool> done)
        {
            // Set before the window is created and cleared in finally, so the window sees the
            // folder for this run only.
            Environment.SetEnvironmentVariable("STANDIN_HID", device);
            List<string> messages = new List<string>();
            FirmwareUpdateForm form = new FirmwareUpdateForm();
            try
            {
                form.Show();
                Application.DoEvents();
                ((PortSelector)typeof(FirmwareUpdateForm).GetField("portSelector", Private).GetValue(form)).SetSelectedFile(file);
                UsbUpdateControl update = (UsbUpdateControl)typeof(FirmwareUpdateForm).GetField("usbUpdate", Private).GetValue(form);
                Button start = (Button)typeof(UsbUpdateControl).GetField("btn_Start", Private).GetValue(update);
                // Start must be enabled once the file is set, or the click below would do nothing.
                Assert.True(start.Enabled);
                using (Timer timer = new Timer())
                {
                    timer.Interval = 100;
                    timer.Tick += delegate
                    {
                        // Any open form with a private msgbox_text field counts as a message box.
                        // A snapshot list is walked rather than OpenForms itself.
                        foreach (Form box in new List<Form>(Application.OpenForms.Cast()))
                        {
                            FieldInfo text = box.GetType().GetField("msgbox_text", Private);
                            if (text != null && box.Visible && !box.Disposing)
                            {
                                messages.Add((string)text.GetValue(box));
                                // The close is posted with BeginInvoke, so it runs after this tick
                                // returns rather than in the middle of the loop.
                                box.BeginInvoke(new MethodInvoker(box.Close));
                            }
                        }
                    };
                    timer.Start();
                    start.PerformClick();
                    Stopwatch clock = Stopwatch.StartNew();
                    // Waits until at least one box has been seen and done() holds, or until 60
                    // seconds pass. With done always true, the first box ends the wait.
                    while (!(messages.Count > 0 && done()) && clock.Elapsed.TotalSeconds < 60)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    // The device's reading thread may still show a box after the last step.
                    for (int i = 0; i < 50; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                }
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("STANDIN_HID", null);
            }
            return messages;
        }

        private static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "hid-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string Image(string folder, int length)
        {
            byte[] image = new byte[length];
            // Seeding with the length makes the bytes depend only on the length, so a rerun with
            // 5000 bytes writes the same image.
            new Random(length).NextBytes(image);
            string path = Path.Combine(folder, "radio.ufw");
            File.WriteAllBytes(path, image);
            return path;
        }

        private static bool Ended(string device)
        {
            string log = Path.Combine(device, "bootloader.log");
            // The update counts as finished when the log's last text, trailing whitespace removed,
            // ends with end.
            return File.Exists(log) && File.ReadAllText(log).TrimEnd().EndsWith("end");
        }

        /// <summary>
        /// The image goes to the bootloader whole: it holds the file from its fifth byte on, as
        /// many bytes as the write announced.
        /// </summary>
        [Fact]
        public void FirmwareFileReachesTheBootloader()
        {
            string device = Folder();
            string file = Image(device, 5000);
            List<string> messages = Update(device, file, () => Ended(device));
            // A successful run shows exactly one box, the text of message 785.
            Assert.Equal(new string[] { Localization.Translate(785) }, messages.ToArray());
            byte[] sent = File.ReadAllBytes(file);
            byte[] held = File.ReadAllBytes(Path.Combine(device, "firmware.bin"));
            Assert.Equal(sent.Length, held.Length);
            // The first four bytes of the file are skipped. For 5000 bytes, held[0] must equal
            // sent[4] and held[4995] must equal sent[4999]; the last four bytes of held are not
            // compared.
            for (int i = 4; i < sent.Length; i++)
            {
                Assert.Equal(sent[i], held[i - 4]);
            }
            Directory.Delete(device, true);
        }

        [Fact]
        public void RefusedEraseEndsInTheFailureMessage()
        {
            string device = Folder();
            // A refuse file holding erase is set in the folder before the update starts.
            File.WriteAllText(Path.Combine(device, "refuse"), "erase");
            List<string> messages = Update(device, Image(device, 3000), () => true);
            Assert.Equal(new string[] { Localization.Translate(784) }, messages.ToArray());
            // After the refusal no firmware.bin exists, so no image bytes were kept.
            Assert.False(File.Exists(Path.Combine(device, "firmware.bin")));
            Directory.Delete(device, true);
        }

        [Fact]
        public void MissingFileIsToldAndNothingSent()
        {
            string device = Folder();
            // The path is never created, so the window reports message 790 and nothing reaches the
            // folder.
            List<string> messages = Update(device, Path.Combine(device, "missing.ufw"), () => true);
            Assert.Equal(new string[] { Localization.Translate(790) }, messages.ToArray());
            Assert.False(File.Exists(Path.Combine(device, "firmware.bin")));
            Directory.Delete(device, true);
        }
    }

    internal static class FormCollectionExtensions
    {
        /// <summary>
        /// FormCollection is not generic, so this yields its items as Form; LINQ's Cast would need
        /// a type argument, so the call Cast() with none resolves here.
        /// </summary>
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
            {
                yield return form;
            }
        }
    }
}
