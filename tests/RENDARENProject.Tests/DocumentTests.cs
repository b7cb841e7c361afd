/*
 * Drives the main window through its private handlers and fields, reached by reflection, and
 * checks which document windows it ends up with. Each test builds a shown MainForm with Main and
 * closes it in a finally block. NewFile starts a Windows Forms timer before it clicks File > New.
 * While the model dialog is open, the timer's ticks find the dialog, pick the model and press OK.
 * The new window is then read back as the active MDI child.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alerts;
using App;
using App.Options;
using Xunit;

namespace RENDARENProject.Tests
{
    /// <summary>
    /// The main window's documents: File > New, File > Open and the Window menu.
    /// </summary>
    public class DocumentTests
    {
        /// <summary>
        /// Private instance members, the kind most reflection lookups in this class ask for.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Calls a private MainForm event handler by name with a null sender and EventArgs.Empty,
        /// so the handler must not rely on its sender.
        /// </summary>
        private static void Click(MainForm main, string handler)
        {
            typeof(MainForm).GetMethod(handler, Private).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// File > New as the main window does it, the model dialog answered with OK on the model.
        /// </summary>
        private static ConfigForm NewFile(MainForm main, DeviceModel model)
        {
            using (Timer timer = new Timer())
            {
                // Ticks run on the UI thread, so they can reach the dialog only while
                // NewFile_Click keeps messages flowing, as a modal dialog does.
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // Only a visible ModelSelectDialog is answered, and the handler returns
                        // after the first one it finds; ticks that find none do nothing.
                        if (form is ModelSelectDialog && form.Visible)
                        {
                            ((ModelSetControl)typeof(ModelSelectDialog).GetField("modelSet", Private).GetValue(form)).SelectModel(model);
                            ((Button)typeof(ModelSelectDialog).GetField("btnOK", Private).GetValue(form)).PerformClick();
                            return;
                        }
                    }
                };
                timer.Start();
                Click(main, "NewFile_Click");
            }
            // The timer has been disposed by now, so no later tick answers another dialog; the
            // window just created is taken to be the active MDI child.
            return (ConfigForm)main.ActiveMdiChild;
        }

        private static MainForm Main()
        {
            MainForm main = new MainForm();
            main.Show();
            // Processes the messages queued by Show, so the window is fully shown before a test
            // reads its menus.
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void NewFileOpensAWindowOfTheChosenModel()
        {
            MainForm main = Main();
            try
            {
                ConfigForm child = NewFile(main, ModelRegistry.Dm9600);
                Assert.Same(main, child.MdiParent);
                Assert.Equal(ModelRegistry.Dm9600.Code, child.Project().GetSession().GetProfile().Model.Code);
                // Only the prefix is checked, the model name followed by a hyphen; whatever comes
                // after the hyphen is left open.
                Assert.StartsWith(ModelRegistry.Dm9600.Name + "-", child.Text);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void WindowMenuShowsWhileTwoDocumentsAreOpen()
        {
            MainForm main = Main();
            try
            {
                ToolStripMenuItem windows = (ToolStripMenuItem)typeof(MainForm).GetField("menuWindows", Private).GetValue(main);
                ConfigForm first = NewFile(main, ModelRegistry.Dm9600);
                // With one document open the Window menu stays hidden; with three open it is
                // shown.
                Assert.False(windows.Visible);
                NewFile(main, ModelRegistry.Dm9600);
                ConfigForm third = NewFile(main, ModelRegistry.Dm9600);
                Assert.True(windows.Visible);
                third.Close();
                // DoEvents lets the close finish before the check: two documents are left, so the
                // menu stays; after the next close one is left and the menu hides.
                Application.DoEvents();
                Assert.True(windows.Visible);
                first.Close();
                Application.DoEvents();
                Assert.False(windows.Visible);
            }
            finally
            {
                main.Close();
            }
        }

        /// <summary>
        /// A file opened twice beside the font-pack window: the second open brings back the
        /// window of the first, and Write stays off while the font-pack window is open.
        /// </summary>
        [Fact]
        public void OpenFileTwiceBesideTheFontWindowKeepsOneWindow()
        {
            MainForm main = Main();
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + PathHelper.GetDataExtension());
            try
            {
                byte[] data;
                // TryPack turns a fresh PD880UV step into the bytes of a saved file, and the same
                // bytes are both written to the path and handed to LoadDocument.
                Assert.True(DocumentManager.TryPack(CodecTests.NewStep(ModelRegistry.Pd880uv, true), out data));
                File.WriteAllBytes(path, data);
                Click(main, "FontPack_Click");
                // LoadDocument is static, so it is looked up with NonPublic | Static rather than
                // with Private.
                MethodInfo load = typeof(DocumentManager).GetMethod("LoadDocument", BindingFlags.NonPublic | BindingFlags.Static);
                Assert.Equal(1, load.Invoke(null, new object[] { main, data, path }));
                Assert.Equal(1, load.Invoke(null, new object[] { main, data, path }));
                // Only ConfigForm children are counted, so the second load must have reused the
                // first window instead of adding one.
                Assert.Single(main.MdiChildren.OfType<ConfigForm>());
                Application.DoEvents();
                Assert.False(((ToolStripMenuItem)typeof(MainForm).GetField("menuWrite", Private).GetValue(main)).Enabled);
            }
            finally
            {
                main.Close();
                // The temporary file is deleted only after the window that loaded it has closed.
                File.Delete(path);
            }
        }
    }
}
