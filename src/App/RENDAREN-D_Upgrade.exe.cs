/*
 * A Windows Forms firmware upgrade tool together with the USB HID and serial plumbing it uses.
 * FirmwareUpdateForm clears an extraction folder under the startup path, hands it to its
 * UsbUpdateControl, and reacts to that control's start, status and finish callbacks.
 * UsbDeviceWatcher finds a matching HID interface through SetupAPI and opens it for overlapped
 * I/O. It then chains asynchronous report reads and raises DataReceivedEventArgs for each accepted
 * report. PacketCodec and Packet build and check CRC-16 framed commands and responses, SerialLink
 * offers the same kind of byte exchange over a serial port, and SettingsLoader fills caller
 * variables from key=value lines. KnownDevices is shared by every watcher, so a device path one
 * watcher has claimed is passed over by later scans.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace App
{
    /// <summary>
    /// Holds a string list created in the constructor; the query methods below return fixed values
    /// and do not look at that list.
    /// </summary>
    internal class ItemStore
    {
        const int MaxItems = 10;

        public List<string> Items;

        public ItemStore()
        {
            Init();
        }

        /// <summary>
        /// Reports whether allocating the list succeeded, but the constructor discards that result.
        /// </summary>
        private bool Init()
        {
            try
            {
                Items = new List<string>();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Always returns true; CanStart likewise returns true and IsBlocked returns false, so
        /// callers learn nothing about state from them.
        /// </summary>
        public bool IsAvailable()
        {
            return true;
        }

        public bool CanStart()
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool IsBlocked()
        {
            return false;
        }
    }
}

namespace App
{
    /// <summary>
    /// Log goes through Console, so in a windowed process its lines are only visible after a
    /// console is attached, for example by calling AllocConsole.
    /// </summary>
    class ConsoleHelper
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern bool AllocConsole();
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern bool FreeConsole();

        public static void Log(string e)
        {
            Console.WriteLine(e);
        }
    }

}

namespace App
{
    /// <summary>
    /// A process-wide list of device paths already claimed by FindDevice; a path found here is
    /// passed over, so a later scan moves on to the next matching interface.
    /// </summary>
    class KnownDevices
    {
        static public List<string> DeviceNames = new List<string>();
    }

}

namespace App
{
    /// <summary>
    /// Hosts the file selector above the USB update control in a single-column table and wires the
    /// update control's callbacks to this form.
    /// </summary>
    internal class FirmwareUpdateForm : Form
    {
        /// <summary>
        /// The extraction folder under the startup path, assigned in PrepareTempDir and handed to
        /// usbUpdate as its first file path.
        /// </summary>
        private string tempDir;
        /// <summary>
        /// The file chosen in portSelector, captured when a start is requested and read by
        /// ExtractUpdate.
        /// </summary>
        private string filePath;
        string versionText;
        bool enabled;
        FileStream logStream;
        StreamWriter logWriter;
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PortSelector portSelector;
        private UsbUpdateControl usbUpdate;
        public FirmwareUpdateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PrepareTempDir must run before RegisterHandlers, because RegisterHandlers passes tempDir
        /// to usbUpdate and would otherwise pass null.
        /// </summary>
        void FirmwareUpdateForm_Load(object e, System.EventArgs m)
        {
            this.Text = Localization.Translate(549);

            PrepareTempDir();
            RegisterHandlers();
            LoadFiles();
        }

        void FirmwareUpdateForm_FormClosed(object e, System.Windows.Forms.FormClosedEventArgs m)
        {
        }

        /// <summary>
        /// FileMode.Create truncates any existing log file; nothing is written to it here.
        /// </summary>
        void OpenLog()
        {
            string path = string.Format("{0}\\log", Application.StartupPath);
            logStream = new FileStream(path, FileMode.Create);
            logWriter = new StreamWriter(logStream);
        }

        private void OnLog(object e)
        {

        }

        private void OnButtonClick(object e, System.EventArgs m)
        {

        }

        /// <summary>
        /// If the folder exists, it is deleted recursively and recreated empty; if it does not
        /// exist, nothing is created here, and ExtractUpdate creates it later.
        /// </summary>
        void PrepareTempDir()
        {
            tempDir = Application.StartupPath + "\\tmpZipfile";

            if (Directory.Exists(tempDir))
            {
                Directory.Delete(tempDir, true);

                Directory.CreateDirectory(tempDir);
            }
        }

        /// <summary>
        /// Any exception is swallowed, so handlers added before the failure stay registered and the
        /// remaining ones are skipped.
        /// </summary>
        void RegisterHandlers()
        {
            try
            {
                usbUpdate.SetFilePath(tempDir);

                usbUpdate.AddStartRequestedHandler(new UsbUpdateControl.StartRequestedHandler(OnStartRequested));

                usbUpdate.AddStatusTextHandler(new UsbUpdateControl.StatusTextHandler(OnStatusText));

                usbUpdate.AddFinishedHandler(new UsbUpdateControl.FinishedHandler(OnFinished));

                usbUpdate.AddLogHandler(new UsbUpdateControl.LogHandler(OnLog));
            }
            catch
            {

            }
        }

        /// <summary>
        /// A missing file turns auto reconnect off, clears the selection and shows a message. An
        /// existing file turns auto reconnect on and points usbUpdate at that file instead of
        /// tempDir. File.Exists returns false for a null or empty path, so an empty selection takes
        /// the first branch.
        /// </summary>
        void OnStartRequested()
        {
            try
            {
                filePath = portSelector.GetSelectedFile();

                if (!File.Exists(filePath))
                {
                    usbUpdate.SetAutoReconnect(false);
                    portSelector.SetSelectedFile("");

                    System.Windows.Forms.MessageBox.Show(Localization.Translate(790));
                }
                else
                {
                    usbUpdate.SetAutoReconnect(true);
                    usbUpdate.SetFilePath(filePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The cast comes before the delete, so a non-string argument throws InvalidCastException
        /// and the folder is kept; a null argument casts without error.
        /// </summary>
        void OnCleanup(object e)
        {
            try
            {
                string tmp_write = (string)e;

                Directory.Delete(tempDir, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Failures such as a missing folder or locked files are silently ignored.
        /// </summary>
        void DeleteTempDir()
        {
            try
            {
                Directory.Delete(tempDir, true);
            }
            catch
            {
            }
        }

        void LoadFiles()
        {
            ResetFlag();
        }

        void ResetFlag()
        {
            enabled = true;
            enabled = false;
        }

        void OnStatusClick(object e, System.EventArgs m)
        {

        }

        void ShowHelp()
        {

        }

        /// <summary>
        /// ServiceNotification shows the box on the active desktop rather than as a child of this
        /// form. After it is closed, the same cast-then-delete sequence as in OnCleanup runs.
        /// </summary>
        void OnStatusText(object e)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show(Localization.Translate(785), "Upgrade", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);

                string tmp_write = (string)e;

                Directory.Delete(tempDir, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// If showing the message throws, the exception text is shown in a plain message box
        /// instead.
        /// </summary>
        void OnFinished()
        {
            try
            {
                System.Windows.Forms.MessageBox.Show(Localization.Translate(784), "Upgrade", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Makes sure tempDir exists and is empty, then extracts filePath into it. Any exception
        /// gives false. With the StreamCopier.Extract shown, the result is true whenever the folder
        /// step succeeds.
        /// </summary>
        bool ExtractUpdate()
        {
            try
            {
                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }
                else
                {
                    Directory.Delete(tempDir, true);
                    Directory.CreateDirectory(tempDir);
                }

                StreamCopier copier = new StreamCopier();
                return copier.Extract(filePath, tempDir);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places portSelector in row 0 and usbUpdate in row 1 of a table that fills a fixed
        /// 465x123 client area, and seeds both controls with null file paths. It also hooks Load,
        /// which is where the temp folder and handlers get set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.usbUpdate = new UsbUpdateControl();
            this.portSelector = new PortSelector();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.usbUpdate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.portSelector, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(465, 123);
            this.tableLayoutPanel1.TabIndex = 0;

            //
            // usbUpdate
            //
            this.usbUpdate.SetAutoReconnect(true);
            this.usbUpdate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.usbUpdate.Location = new System.Drawing.Point(3, 44);
            this.usbUpdate.Name = "usbUpdate";
            this.usbUpdate.Size = new System.Drawing.Size(441, 60);
            this.usbUpdate.TabIndex = 1;
            this.usbUpdate.SetFilePath(null);
            //
            // cbxSubCtrl1
            //
            this.portSelector.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.portSelector.Location = new System.Drawing.Point(3, 3);
            this.portSelector.Name = "cbxSubCtrl1";
            this.portSelector.SetSelectedFile(null);
            this.portSelector.Size = new System.Drawing.Size(441, 35);
            this.portSelector.TabIndex = 0;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 123);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Upgrade Tool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirmwareUpdateForm_FormClosed);
            this.Load += new System.EventHandler(this.FirmwareUpdateForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


    }

}

namespace App
{
    /// <summary>
    /// Extract and ExtractStream return true without using their arguments; only CopyStream touches
    /// stream data.
    /// </summary>
    class StreamCopier
    {
        const long BufferSize = 4096;

        public StreamCopier()
        {

        }

        public bool Extract(string e, string m)
        {

            return true;
        }

        public bool ExtractStream(System.IO.Stream e, string m)
        {

            return true;
        }

        void CopyStream(System.IO.Stream source, System.IO.Stream target)
        {
            // The buffer is the source length capped at 4096 bytes, so a 1000-byte source gets a
            // 1000-byte buffer; reading Length requires a seekable stream.
            long chunk = source.Length < 4096 ? source.Length : 4096;
            byte[] buf = new byte[chunk];
            int size = 0;

            long total = 0;

            while (size != 0)
            {

                size = source.Read(buf, 0, buf.Length);
                target.Write(buf, 0, size);
                total += chunk;
            }


        }
    }

}

namespace App
{
    /// <summary>
    /// Scans for a device as soon as it is constructed, so IsConnected and DevicePath already hold
    /// the scan result when the constructor returns.
    /// </summary>
    class UsbDeviceWatcher
    {
        NativeMethods native = new NativeMethods();

        public UsbDeviceWatcher()
        {
            FindDevice();
        }

        /// <summary>
        /// hidGuid was filled by the constructor's scan, so the notification filter registers for
        /// the HID interface class; the host window must pass its messages to HandleDeviceChange.
        /// </summary>
        public void SetWindowHandle(System.IntPtr e)
        {
            notifyHandle = NativeMethods.RegisterNotification(e, hidGuid);
            windowHandle = e;
        }

        /// <summary>
        /// Only WM_DEVICECHANGE is handled. An arrival rescans and raises arrived if connected is
        /// set. A removal clears devicePath and raises removed, leaving connected as it is. With no
        /// subscriber, the delegate call throws and the catch absorbs it.
        /// </summary>
        public void HandleDeviceChange(ref Message e)
        {
            try
            {
                if (e.Msg != NativeMethods.DeviceChangeMessages.WmDeviceChange)
                {
                    return;
                }

                // The event code travels in WParam; all other codes fall through the switch
                // without action.
                switch ((uint)e.WParam.ToInt32())
                {
                    case NativeMethods.DeviceChangeMessages.DeviceArrival:
                        {
                            FindDevice();

                            if (connected)
                            {
                                arrived(); //调用外部回调
                            }

                            break;
                        }
                    case NativeMethods.DeviceChangeMessages.DeviceRemoveComplete:
                        {
                            devicePath = null;
                            removed(); //调用外部回调
                            break;
                        }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A handle of -1 is the Windows invalid-handle value, and it gives false. The stream is
        /// built with ownsHandle false, so closing the FileStream does not close the native handle.
        /// </summary>
        public bool Open(string e)
        {
            System.IntPtr handle = native.OpenDevice(e);

            if (handle == new IntPtr(-1))
            {
                return false;
            }

            RecordHeader attributes;
            native.GetAttributes(handle, out attributes);

            IntPtr preparsedData;
            native.GetPreparsedData(handle, out preparsedData);

            PageSetup caps;
            native.GetCaps(preparsedData, out caps);
            native.FreePreparsedData(preparsedData);

            // The lengths come from the Bottom and Right fields of the caps structure; inputLength
            // sizes every read buffer and the FileStream buffer.
            this.outputLength = caps.Bottom;
            this.inputLength = caps.Right;

            // Passing true for async matches the overlapped flag used in OpenDevice, which
            // BeginRead needs for true asynchronous reads.
            deviceStream = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), System.IO.FileAccess.ReadWrite, inputLength, true);

            //  顺序读操作，启动第一次异步I/O
            BeginReadReport();
            return true;
        }

        /// <summary>
        /// Each read gets a fresh buffer, passed as the async state so the callback sees that same
        /// array. A throw here is swallowed and the read chain stops.
        /// </summary>
        private void BeginReadReport()
        {
            try
            {
                byte[] report = new byte[inputLength];
                deviceStream.BeginRead(report, 0, inputLength, this.ReadCallback, report);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so subscribers must marshal to the UI thread themselves.
        /// Every outcome except an IOException starts the next read, which keeps a single read
        /// outstanding at a time.
        /// </summary>
        void ReadCallback(System.IAsyncResult e)
        {
            byte[] report = (byte[])e.AsyncState;
            try
            {

                int received = deviceStream.EndRead(e);
                // Twelve bytes is the fixed header, and reports shorter than that are dropped.
                if (received < 12)
                {
                    BeginReadReport();
                    return;
                }
                // Byte 7 holds the word count plus one. For example, 3 gives 8 payload bytes at
                // offsets 12 to 19 and needs at least 20 received bytes; a value of 0 gives -4 and
                // is rejected.
                int length = ((report[7] - 1) * 4);
                if (length < 0 || length > received - 12)
                {
                    BeginReadReport();
                    return;
                }
                byte[] payload = new byte[length];

                // Bytes 8 to 11 are formatted from highest to lowest offset, so 01 02 03 04
                // becomes "04030201".
                string id = string.Format("{0:x2}{1:x2}{2:x2}{3:x2}", report[11], report[10], report[9], report[8]);
                for (int i = 0; i < length; i++)
                {
                    payload[i] = report[12 + i];
                }

                // Byte 0 becomes Type and byte 4 becomes Flags.
                DataReceivedEventArgs args = new DataReceivedEventArgs(report[0], report[4], id, payload);

                OnDataReceived(args); //调用外部回调

                BeginReadReport();
            }
            catch (IOException)
            {
                //USB线拔出引发对线程资源的释放

                EventArgs args = new EventArgs();
                OnDisconnected(args); //调用外部回调

                Close();
            }
        }

        /// <summary>
        /// Exceptions thrown by subscribers are swallowed, so one failing handler does not stop the
        /// read chain.
        /// </summary>
        protected virtual void OnDataReceived(EventArgs e)
        {
            try
            {
                if (dataReceived != null)
                {
                    dataReceived(this, e);
                }
            }
            catch
            {
            }
        }


        protected virtual void OnDisconnected(EventArgs e)
        {
            try
            {
                if (disconnected != null)
                {
                    disconnected(this, e);
                }
            }
            catch
            {
            }
        }

        public void Close()
        {
            try
            {
                deviceStream.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each interface, the detail size is first requested with a null buffer, then the
        /// detail is read into a buffer of that size. The scan returns true on the first match not
        /// yet in KnownDevices.
        /// </summary>
        private bool FindDevice()
        {
            string path = null;

            // hidGuid is reset and refilled on every scan; SetWindowHandle and the enumeration
            // both reuse this field.
            hidGuid = Guid.Empty;
            native.GetHidGuid(ref hidGuid);

            IntPtr deviceInfo = native.GetClassDevices(hidGuid);
            if (deviceInfo != System.IntPtr.Zero)
            {
                NativeMethods.DeviceInterfaceData interfaceData;

                interfaceData = new NativeMethods.DeviceInterfaceData();
                interfaceData.Size = Marshal.SizeOf(interfaceData);

                // Up to 64 interfaces are visited; EnumInterfaces returning false, as at the end
                // of the list, ends the scan with false.
                for (uint index = 0; index < 64; index++)
                {
                    if ((native.EnumInterfaces(deviceInfo, ref hidGuid, index, ref interfaceData)) == false)
                    {
                        return false;
                    }

                    int size = 0;

                    native.GetInterfaceDetail(deviceInfo, ref interfaceData, System.IntPtr.Zero, ref size);

                    IntPtr detailData = Marshal.AllocHGlobal(size);
                    NativeMethods.DetailHeader header = new NativeMethods.DetailHeader();

                    // cbSize is set from DetailHeader's marshalled size, an int plus a short
                    // packed to 2, which is 6 bytes.
                    header.Size = Marshal.SizeOf(typeof(NativeMethods.DetailHeader));

                    Marshal.StructureToPtr(header, detailData, false);

                    if ((native.GetInterfaceDetail(deviceInfo, ref interfaceData, detailData, ref size)) == true)
                    {
                        // The device path starts right after the 4-byte cbSize field.
                        path = Marshal.PtrToStringAuto((IntPtr)((long)detailData + 4));

                        bool matches = IsTargetDevice(path);

                        ConsoleHelper.Log(path);
                        ConsoleHelper.Log(index.ToString());


                        if (matches)
                        {
                            ConsoleHelper.Log("true");
                            devicePath = path;
                            connected = true;

                            // devicePath and connected are set even when the path is already
                            // listed; in that case the loop just moves on to the next interface.
                            if (KnownDevices.DeviceNames.IndexOf(devicePath) == -1)
                            {
                                KnownDevices.DeviceNames.Add(devicePath);

                                native.DestroyDeviceInfoList(deviceInfo);
                                return true;
                            }
                        }
                    }
                    ConsoleHelper.Log("false");
                    Marshal.FreeHGlobal(detailData);
                }
            }

            native.DestroyDeviceInfoList(deviceInfo);
            return false;
        }

        /// <summary>
        /// OpenOrCreate starts writing at the beginning without truncating, so each call overwrites
        /// the file's leading bytes. ASCII encoding turns non-ASCII characters into '?'.
        /// </summary>
        void WriteLogFile(string e)
        {
            using (FileStream fd = new FileStream(string.Format("{0}\\log", Application.StartupPath), FileMode.OpenOrCreate))
            {
                StreamWriter sr = new StreamWriter(fd, System.Text.Encoding.ASCII);

                sr.WriteLine(e);

                sr.Flush();
                sr.Close();
            }
        }

        /// <summary>
        /// Produces two uppercase hex digits per byte, so {0x0A, 0xFF} becomes "0AFF"; a null array
        /// gives an empty string.
        /// </summary>
        internal static string ToHexString(byte[] e)
        {
            string text = String.Empty;

            if (e != null)
            {
                for (int i = 0; i < e.Length; i++)
                {
                    text += e[i].ToString("X2");
                }
            }

            return text;
        }

        /// <summary>
        /// On failure the stream is closed, so later writes and reads fail until Open is called
        /// again.
        /// </summary>
        internal bool Write(byte[] e)
        {
            try
            {
                deviceStream.Write(e, 0, e.Length);
                return true;
            }
            catch
            {
                deviceStream.Close();

                return false;
            }

        }

        /// <summary>
        /// Matches when the vendor&amp;product token appears anywhere in the path, ignoring case. A
        /// null path throws inside the try and gives false.
        /// </summary>
        bool IsTargetDevice(string e)
        {
            try
            {
                string vendor = "VID_A5A5";
                string product = "PID_5A5A";

                string ids = string.Format("{0}&{1}", vendor, product);

                if (e.IndexOf(ids, StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    return true;
                }


                return false;
            }

            catch
            {
            }

            return false;
        }
        public delegate void ArrivedCallback();

        public delegate void RemovedCallback();

        /// <summary>
        /// A lock-free add: if another thread changed the field between the read and
        /// CompareExchange, the loop retries with the newer value. Combining with null yields the
        /// new delegate itself.
        /// </summary>
        public void AddArrived(ArrivedCallback e)
        {
            ArrivedCallback current = arrived;

            ArrivedCallback previous;
            do
            {
                previous = current;
                ArrivedCallback combined = (ArrivedCallback)Delegate.Combine(previous, e);

                current = System.Threading.Interlocked.CompareExchange(ref arrived, combined, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Delegate.Remove drops the last matching entry, and removing the only one leaves the
        /// field null, so later direct calls throw.
        /// </summary>
        public void RemoveArrived(ArrivedCallback e)
        {
            ArrivedCallback current = arrived;

            ArrivedCallback previous;
            do
            {
                previous = current;
                ArrivedCallback combined = (ArrivedCallback)Delegate.Remove(previous, e);

                current = System.Threading.Interlocked.CompareExchange(ref arrived, combined, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Invoked directly by HandleDeviceChange on device arrival, with no null check.
        /// </summary>
        ArrivedCallback arrived;

        public void AddRemoved(RemovedCallback e)
        {
            RemovedCallback current = removed;

            RemovedCallback previous;
            do
            {
                previous = current;
                RemovedCallback combined = (RemovedCallback)Delegate.Combine(previous, e);

                current = System.Threading.Interlocked.CompareExchange(ref removed, combined, previous);
            } while (current != previous);
        }

        public void RemoveRemoved(RemovedCallback e)
        {
            RemovedCallback current = removed;

            RemovedCallback previous;
            do
            {
                previous = current;
                RemovedCallback combined = (RemovedCallback)Delegate.Remove(previous, e);

                current = System.Threading.Interlocked.CompareExchange(ref removed, combined, previous);
            } while (current != previous);
        }

        RemovedCallback removed;

        /// <summary>
        /// Uses the same compare-exchange retry as AddArrived, applied to the handler raised for
        /// each accepted report.
        /// </summary>
        public void AddDataReceived(EventHandler e)
        {
            EventHandler current = dataReceived;

            EventHandler previous;
            do
            {
                previous = current;
                EventHandler combined = (EventHandler)Delegate.Combine(previous, e);

                current = System.Threading.Interlocked.CompareExchange(ref dataReceived, combined, previous);
            } while (current != previous);
        }

        public void RemoveDataReceived(EventHandler e)
        {
            EventHandler current = dataReceived;

            EventHandler previous;
            do
            {
                previous = current;
                EventHandler combined = (EventHandler)Delegate.Remove(previous, e);

                current = System.Threading.Interlocked.CompareExchange(ref dataReceived, combined, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Uses the same retry pattern, applied to the handler raised when a read throws
        /// IOException.
        /// </summary>
        public void AddDisconnected(EventHandler e)
        {
            EventHandler current = disconnected;

            EventHandler previous;
            do
            {
                previous = current;
                EventHandler combined = (EventHandler)Delegate.Combine(previous, e);

                current = System.Threading.Interlocked.CompareExchange(ref disconnected, combined, previous);
            } while (current != previous);
        }

        public void RemoveDisconnected(EventHandler e)
        {
            EventHandler current = disconnected;

            EventHandler previous;
            do
            {
                previous = current;
                EventHandler combined = (EventHandler)Delegate.Remove(previous, e);

                current = System.Threading.Interlocked.CompareExchange(ref disconnected, combined, previous);
            } while (current != previous);
        }

        private EventHandler dataReceived;

        private EventHandler disconnected;

        /// <summary>
        /// The handle returned when the window registered for device notifications.
        /// </summary>
        IntPtr notifyHandle;

        Guid hidGuid;

        IntPtr windowHandle;

        int outputLength;

        /// <summary>
        /// Set in Open and used as both the report buffer length and the byte count for each
        /// BeginRead.
        /// </summary>
        int inputLength;

        FileStream deviceStream;

        const int MaxDevices = 64;

        /// <summary>
        /// Set to true by FindDevice on a match; otherwise changed only through IsConnected(bool).
        /// </summary>
        bool connected;
        string devicePath;

        /// <summary>
        /// Each getter and setter pair shares one name and is told apart by its parameter list.
        /// </summary>
        public string DevicePath()
        {
            return devicePath;
        }

        public void DevicePath(string e)
        {
            devicePath = e;
        }

        public bool IsConnected()
        {
            return connected;
        }

        public void IsConnected(bool e)
        {
            connected = e;
        }
    }

}

namespace App
{
    /// <summary>
    /// Carries the fields ReadCallback cuts from a report: offsets 0 and 4, the id from bytes 8 to
    /// 11, and the payload starting at 12.
    /// </summary>
    class DataReceivedEventArgs : EventArgs
    {

        public readonly byte Type;

        public readonly byte Flags;

        public readonly string Id;

        public readonly byte[] Payload;

        public DataReceivedEventArgs(byte type, byte flags, string id, byte[] payload)
        {
            Type = type;
            Flags = flags;
            Id = id;
            Payload = payload;
        }
    }
}

namespace App
{
    /// <summary>
    /// The ClassDeviceFlags values are the SetupDiGetClassDevs selection bits; GetClassDevices
    /// combines DeviceInterface with Present.
    /// </summary>
    class DeviceEnums
    {
        public enum ClassDeviceFlags
        {
            Default = 0x00000001,
            Present = 0x00000002,
            AllClasses = 0x00000004,
            Profile = 0x00000008,
            DeviceInterface = 0x00000010
        }

        public enum ReadStage : int
        {
            Idle = 0,
            Start = 1,
            Header = 2,
            Body = 3,
            Footer = 4,
            Complete = 5
        }
    }

}

namespace App
{
    /// <summary>
    /// Thin P/Invoke wrappers. Those from GetAttributes to FreePreparsedData return nothing, so
    /// callers read the out values without a success flag.
    /// </summary>
    class NativeMethods
    {
        /// <summary>
        /// The device-type code written into the notification filter by RegisterNotification.
        /// </summary>
        protected const int DeviceInterfaceType = 5;
        protected const int DefaultNotifyFlags = 0;
        [DllImport("hid.dll")]
        private static extern void HidD_GetHidGuid(ref Guid hidGuid);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, uint enumerator, IntPtr parent, DeviceEnums.ClassDeviceFlags flags);
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool SetupDiEnumDeviceInterfaces(IntPtr deviceInfoSet, IntPtr deviceInfoData, ref Guid interfaceClassGuid, uint memberIndex, ref DeviceInterfaceData interfaceData);
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref DeviceInterfaceData interfaceData, IntPtr detailData, int detailDataSize, ref int requiredSize, DeviceDetailData deviceInfoData);
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateFile(string fileName, uint desiredAccess, uint shareMode, uint securityAttributes, uint creationDisposition, uint flagsAndAttributes, int templateFile);
        /// <summary>
        /// The WM_DEVICECHANGE message number and the device-event codes carried in its WParam.
        /// </summary>
        public static class DeviceChangeMessages
        {
            public const uint WmDeviceChange = 0x00000219;
            public const uint DeviceArrival = 0x00008000;
            public const uint QueryRemove = 0x00008001;
            public const uint QueryRemoveFailed = 0x00008002;
            public const uint RemovePending = 0x00008003;
            public const uint DeviceRemoveComplete = 0x00008004;
            public const uint DeviceRemoveCancelled = 0x00008005;
            public const uint DeviceNotifyHandle = 0x7;
        }

        [DllImport("user32.dll", SetLastError = true)]
        protected static extern IntPtr RegisterDeviceNotification(IntPtr recipient, DeviceNotificationFilter filter, uint flags);

        private static class CreationDisposition
        {
            public const uint CreateNew = 0x0001;
            public const uint CreateAlways = 0x0002;
            public const uint OpenExisting = 0x0003;
            public const uint OpenAlways = 0x0004;
            public const uint TruncateExisting = 0x0005;
        }
        [DllImport("hid.dll")]
        private static extern bool HidD_GetAttributes(IntPtr device, out RecordHeader attributes);
        [DllImport("hid.dll")]
        private static extern bool HidD_GetPreparsedData(IntPtr device, out IntPtr preparsedData);
        [DllImport("hid.dll")]
        private static extern uint HidP_GetCaps(IntPtr preparsedData, out PageSetup capabilities);
        [DllImport("hid.dll")]
        private static extern bool HidD_FreePreparsedData(IntPtr preparsedData);
        private static class FileFlags
        {
            public const uint WriteThrough = 0x80000000;

            public const uint Overlapped = 0x40000000;

            public const uint NoBuffering = 0x20000000;

            public const uint RandomAccess = 0x10000000;

            public const uint SequentialScan = 0x08000000;

            public const uint DeleteOnClose = 0x04000000;

            public const uint BackupSemantics = 0x02000000;

            public const uint OpenPosix = 0x01000000;

            public const uint OpenReparsePoint = 0x00200000;

            public const uint OpenNoRecall = 0x00100000;

            public const uint FirstPipeInstance = 0x00080000;
        }

        private static class GenericAccess
        {
            public const uint GenericRead = 0x80000000;
            public const uint GenericWrite = 0x40000000;
            public const uint GenericExecute = 0x20000000;
            public const uint GenericAll = 0x10000000;
        }

        /// <summary>
        /// Only ever passed as null in GetInterfaceDetail.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DeviceDetailData
        {
            public int Size = Marshal.SizeOf(typeof(DeviceDetailData));
            public Guid ClassGuid = Guid.Empty;
            public int Reserved = 0;
            public int Extra = 0;
        }

        /// <summary>
        /// Packed to 1 with a 256-character inline name; RegisterNotification sets Size from this
        /// marshalled layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class DeviceNotificationFilter
        {
            public int Size;
            public int DeviceType;
            public int Reserved;
            public Guid ClassGuid;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string DeviceName;
        }

        /// <summary>
        /// Size must be set before enumeration; FindDevice sets it once and reuses the struct
        /// across indices.
        /// </summary>
        public struct DeviceInterfaceData
        {
            public int Size;
            public Guid InterfaceClassGuid;
            public int Flags;
            public int Reserved;
        }

        internal void GetHidGuid(ref Guid e)
        {
            HidD_GetHidGuid(ref e);
        }

        internal IntPtr GetClassDevices(Guid e)
        {
            return SetupDiGetClassDevs(ref e, 0, IntPtr.Zero, (DeviceEnums.ClassDeviceFlags.DeviceInterface | DeviceEnums.ClassDeviceFlags.Present));
        }

        internal bool EnumInterfaces(IntPtr e, ref Guid m, uint x, ref DeviceInterfaceData y)
        {
            return SetupDiEnumDeviceInterfaces(e, IntPtr.Zero, ref m, x, ref y);

        }

        /// <summary>
        /// y serves as both the buffer size going in and the required size coming out, so a first
        /// call with a zero buffer reports the size needed.
        /// </summary>
        internal bool GetInterfaceDetail(IntPtr e, ref DeviceInterfaceData m, IntPtr x, ref int y)
        {
            return SetupDiGetDeviceInterfaceDetail(e, ref m, x, y, ref y, null);
        }

        internal void DestroyDeviceInfoList(IntPtr e)
        {
            SetupDiDestroyDeviceInfoList(e);
        }

        /// <summary>
        /// Requests read and write access with share mode 0, which is exclusive, opens only an
        /// existing device, and uses overlapped I/O. Failure returns the invalid handle value
        /// checked in Open.
        /// </summary>
        internal IntPtr OpenDevice(string e)
        {
            return CreateFile(e,
                GenericAccess.GenericRead | GenericAccess.GenericWrite,
                0,
                0,
                CreationDisposition.OpenExisting,
                FileFlags.Overlapped,
                0);
        }


        internal void GetAttributes(IntPtr e, out RecordHeader m)
        {
            HidD_GetAttributes(e, out m);
        }
        internal void GetPreparsedData(IntPtr e, out IntPtr m)
        {
            HidD_GetPreparsedData(e, out m);
        }
        internal void GetCaps(IntPtr e, out PageSetup m)
        {
            HidP_GetCaps(e, out m);
        }

        internal void FreePreparsedData(IntPtr e)
        {
            HidD_FreePreparsedData(e);
        }

        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        internal struct DetailHeader
        {
            internal int Size;
            internal short Reserved;
        }

        /// <summary>
        /// Flags 0 names a window handle as the recipient, so notifications arrive as window
        /// messages.
        /// </summary>
        public static IntPtr RegisterNotification(IntPtr e, Guid m)
        {
            NativeMethods.DeviceNotificationFilter x = new NativeMethods.DeviceNotificationFilter();
            x.Size = Marshal.SizeOf(x);
            x.ClassGuid = m;
            x.DeviceType = DeviceInterfaceType;
            x.Reserved = 0;

            return RegisterDeviceNotification(e, x, 0);
        }

    }
}

namespace App
{
    /// <summary>
    /// Frame layout: byte 0 is the start byte, byte 1 the command, bytes 2 and 3 the content length
    /// low then high, byte 4 zero, byte 5 the sequence, bytes 6 and 7 the CRC low then high, and
    /// the content from byte 8.
    /// </summary>
    class PacketCodec
    {
        public const byte StartByte = 0x5A;
        /// <summary>
        /// Shared by all callers and only read here; BuildPacket stamps its low byte into offset 5.
        /// </summary>
        public static int Sequence = 0;
        const int MESSAGE_LEN = 8;              //命令的长度字节
        const int HEAD_CHECK_START = 6;         //检验校验值得开始
        public static byte[] BuildPacket(ResultCode cmd_type, byte[] content)
        {
            try
            {

                // Null content gives a two-byte packet with no length field and no CRC.
                if (content == null)
                {
                    byte[] buffer1 = { StartByte, (byte)cmd_type };
                    return buffer1;
                }

                byte[] message = new byte[content.Length + MESSAGE_LEN];
                int index = 0;
                message[index] = StartByte;
                index++;
                message[index] = (byte)cmd_type;
                index++;
                // A content length of 300 is stored as 0x2C, 0x01.
                message[index] = unchecked((byte)content.Length);
                index++;
                message[index] = unchecked((byte)((content.Length & 0x0000ff00) >> 8));
                index++;
                message[index] = 0x00;
                index++;

                message[index] = unchecked((byte)(Sequence % 256));
                index = MESSAGE_LEN;
                content.CopyTo(message, index);

                // The CRC field is excluded by ComputeCrc, so it doesn't matter that bytes 6 and 7
                // are still zero here. A 3-byte content gives an 11-byte message and a 9-byte CRC
                // input.
                int tmp_checksum = ComputeCrc(message);
                index = HEAD_CHECK_START;
                message[index++] = unchecked((byte)tmp_checksum);
                message[index++] = unchecked((byte)((tmp_checksum & 0x0000ff00) >> 8));
                return message;
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Returns a fixed 10-byte frame in the same layout, with its CRC already filled in.
        /// </summary>
        public static byte[] GetPollCommand()
        {
            byte[] buffer1 = { StartByte, 0xA7, 0x00, 0x00, 0x01, 0x50, 0x00, 0x00, 0x29, 0xAE };

            return buffer1;
        }

        /// <summary>
        /// Drops bytes 6 and 7 and runs the CRC over the rest. A message shorter than 8 bytes makes
        /// the array size or copy arguments invalid and throws.
        /// </summary>
        public static int ComputeCrc(byte[] message)
        {
            byte[] tmp_message = new byte[(message.Length - 2)];
            Buffer.BlockCopy(message, 0, tmp_message, 0, HEAD_CHECK_START);
            Buffer.BlockCopy(message, MESSAGE_LEN, tmp_message, HEAD_CHECK_START, message.Length - MESSAGE_LEN);
            return CRC16_CaculateOneFrame(tmp_message);
        }

        /// <summary>
        /// MSB-first CRC-16 with polynomial 0x1021, initial value 0 and no final XOR. crc is never
        /// masked, so bits above 16 pile up, but they never feed back and callers only use the low
        /// 16 bits.
        /// </summary>
        private static int CRC16_CaculateOneFrame(byte[] pFrame)
        {
            int size = pFrame.Length;
            int i, j;
            int crc = 0;


            for (i = 0; i < size; i++)
            {
                int visal = pFrame[i];
                crc ^= visal << 8;
                for (j = 0; j < 8; j++)
                {
                    int tmp = crc << 1;
                    if ((crc & 0x8000) == 0x8000)
                    {
                        tmp ^= 0x1021;
                    }
                    crc = tmp;
                }
            }

            return crc;
        }

        /// <summary>
        /// With flag set, the CRC covers everything except the last two bytes and is compared with
        /// them, low byte first. Otherwise the header-layout CRC is compared with bytes 6 and 7.
        /// </summary>
        public static bool VerifyPacket(byte[] message, bool flag = false)
        {

            int tmp_checksum = 0;
            int tmp_index = 0;

            if (flag)
            {
                byte[] tmp_message = new byte[(message.Length - 2)];
                Buffer.BlockCopy(message, 0, tmp_message, 0, message.Length - 2);
                tmp_checksum = CRC16_CaculateOneFrame(tmp_message);
                tmp_index = (message.Length - 2);
            }
            else //crc16
            {
                tmp_checksum = ComputeCrc(message);
                tmp_index = HEAD_CHECK_START;
            }

            if (((byte)tmp_checksum == message[tmp_index])
          && ((byte)((tmp_checksum & 0x0000ff00) >> 8) == message[(tmp_index + 1)]))
            {
                return true;
            }
            return false;

        }
    }
}
namespace App
{
    class Packet
    {
        /// <summary>
        /// A record packet: opcode, version, payload length (ByteConverter order), then the payload.
        /// </summary>
        public static byte[] Build(Opcode opcode, byte version, byte[] payload)
        {
            // Byte order of the length comes from Options.ByteConverter; the length is cast to
            // short before conversion.
            byte[] packet = new byte[4 + payload.Length];
            packet[0] = (byte)opcode;
            packet[1] = version;
            Options.ByteConverter.ShortToBytes((short)payload.Length).CopyTo(packet, 2);
            payload.CopyTo(packet, 4);
            return packet;
        }

        /// <summary>
        /// Start byte, frame byte, packet length n (ByteConverter order), the packet, the low byte of the
        /// packet's sum, end byte: 6 + n bytes, as DocumentManager.LoadRecords reads them.
        /// </summary>
        public static byte[] Frame(byte frameByte, byte[] packet)
        {
            byte[] frame = new byte[6 + packet.Length];
            byte sum = 0;
            frame[0] = Markers.StartByte();
            frame[1] = frameByte;
            Options.ByteConverter.ShortToBytes((short)packet.Length).CopyTo(frame, 2);
            packet.CopyTo(frame, 4);
            foreach (byte b in packet)
            {
                // sum is a byte and wraps modulo 256, so 0xF0 plus 0x20 stores 0x10.
                sum += b;
            }
            frame[4 + packet.Length] = sum;
            frame[5 + packet.Length] = Markers.EndByte();
            return frame;
        }

        public ResultCode Command;
        public StatusCode Status;
        public int WordCount;
        public int Result;

        //存放返回的内容,由于返回的长度不确定需要由外部提取
        public byte[] Data;

        private const int MESSAGE_LEN = 8;
        private const int HEAD_CHECK_LEN = 2;
        private const int WORD_COUNT_INDEX = 11;
        public Packet()
        {

        }
        /// <summary>
        /// A failed check leaves Command, Status and Data at their defaults and sets Result to
        /// HEAD_CHECK_LEN, which is 2. The basic form fills only Command.
        /// </summary>
        public Packet(byte[] message, bool basic = false)
        {
            if (!PacketCodec.VerifyPacket(message, basic))
            {
                Result = HEAD_CHECK_LEN;
                return;
            }
            //对类变量赋值
            Command = (ResultCode)message[1];
            if (!basic)
            {
                ParasMsg(message);
            }

        }


        /// <summary>
        /// True only when the first two bytes are 0x5A then 0xA1.
        /// </summary>
        private bool IsNotIntHead(byte[] rspMsg)
        {
            if (rspMsg[0] == 0x5A && rspMsg[1] == 0xA1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Status comes from byte 8, WordCount is byte 11 minus one, and Result is a little-endian
        /// int from bytes 12 to 15. Data is sized from bytes 2 and 3, but only WordCount times 4
        /// bytes are copied from offset 16. For example, byte 11 = 3 copies 8 bytes, and BlockCopy
        /// throws if that exceeds the message or Data.
        /// </summary>
        private void ParasMsg(byte[] rspmessage)
        {
            Status = (StatusCode)rspmessage[8];
            WordCount = rspmessage[11] - 1;
            int tmp_num = rspmessage[2] + rspmessage[3] * 256;
            int tmp_i = 12;//数据起始地址
            Result = rspmessage[tmp_i] + (rspmessage[tmp_i + 1] << 8) + (rspmessage[tmp_i + 2] << 16) + (rspmessage[tmp_i + 3] << 24);
            Data = new byte[tmp_num];
            Buffer.BlockCopy(rspmessage, tmp_i + 4, Data, 0, WordCount * 4);
        }
    }
}
namespace App.Options
{
    /// <summary>
    /// The explicit IBinaryReader.IsOpen opens the port and IBinaryReader.Flush closes it, while
    /// Read3 reports the port's real IsOpen state.
    /// </summary>
    class SerialLink : System.IO.Ports.SerialPort, IBinaryReader
    {
        public bool Read3()
        {
            return this.IsOpen;
        }
        #region IBinaryReader 成员

        bool IBinaryReader.IsOpen()
        {
            try
            {
                this.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }

        bool IBinaryReader.Flush()
        {
            try
            {
                this.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Waits for a first byte, then keeps draining with 5 ms pauses until a pause brings
        /// nothing new. Everything gathered comes back as one message.
        /// </summary>
        bool IBinaryReader.Read2(out byte[] rcv_msg)
        {
            if (!WaitForBytes(1))
            {
                rcv_msg = null;
                return false;
            }
            System.Collections.Generic.List<byte> msg = new System.Collections.Generic.List<byte>();
            System.Threading.Thread.Sleep(5);
            while (this.BytesToRead > 0)
            {
                do
                {
                    byte[] buffer = new byte[this.BytesToRead];

                    this.Read(buffer, 0, buffer.Length);
                    msg.AddRange(buffer);
                } while (this.BytesToRead > 0);
                System.Threading.Thread.Sleep(5);
            }
            if (msg.Count == 0)
            {
                rcv_msg = null;
                return false;
            }

            rcv_msg = msg.ToArray();
            return true;
        }

        /// <summary>
        /// WaitForBytes guarantees at least bytes_to_load bytes are buffered, so the single Read
        /// normally fills the whole array.
        /// </summary>
        bool IBinaryReader.ReadBlock(out byte[] rcv_msg, int bytes_to_load)
        {
            if (WaitForBytes(bytes_to_load))
            {
                rcv_msg = new byte[bytes_to_load];
                this.Read(rcv_msg, 0, bytes_to_load);
                return true;
            }

            rcv_msg = null;
            return false;
        }

        /// <summary>
        /// Polls every 5 ms, up to ReadTimeout/5 times, so a ReadTimeout of 500 allows about 100
        /// polls. With the default infinite timeout of -1, the integer division gives 0 and the
        /// wait fails after the first check unless the bytes are already there.
        /// </summary>
        private bool WaitForBytes(int bytes_to_load)
        {
            //注意这里的延时不要更改
            int checktimeout = ReadTimeout / 5;
            int defer_time = 0;
            while (this.BytesToRead < bytes_to_load)
            {
                defer_time++;
                if (defer_time > checktimeout)
                {
                    return false;
                }
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Returns false when the port is closed, the buffer is null or empty, or the write throws.
        /// </summary>
        bool IBinaryReader.Write2(byte[] msg)
        {
            bool res;
            if (this.IsOpen)
            {
                if (msg != null && msg.Length > 0)
                {
                    try
                    {
                        this.Write(msg, 0, msg.Length);
                        res = true;
                    }
                    catch
                    {
                        res = false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return res;
        }

        /// <summary>
        /// Same rules as Write2; SerialPort.Write(string) encodes with the port's Encoding.
        /// </summary>
        bool IBinaryReader.WriteText(string msg)
        {
            bool res;
            if (this.IsOpen)
            {
                if (msg != null && msg.Length > 0)
                {
                    try
                    {
                        this.Write(msg);
                        res = true;
                    }
                    catch
                    {
                        res = false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return res;
        }

        #endregion
    }

}
namespace App
{
    /// <summary>
    /// On an exception only the reader is closed, which also closes the FileStream it wraps. Values
    /// parsed before the failure stay in the ref arguments.
    /// </summary>
    class SettingsLoader
    {
        public static void Load(string path, ref int count, ref string fileName, ref string mapping, ref System.Collections.Generic.Dictionary<string, string> files)
        {
            System.IO.FileStream st = null;
            System.IO.StreamReader sr = null;
            try
            {
                st = new System.IO.FileStream(path, System.IO.FileMode.Open);
                sr = new System.IO.StreamReader(st);

                while (!sr.EndOfStream)
                {
                    ParseLine(sr.ReadLine(), ref count, ref fileName, ref mapping, ref files);
                }

                sr.Close();
                st.Close();
            }
            catch
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Spaces are removed everywhere first, so "src = A B" yields "AB". Lines containing '['
        /// are section headers and set nothing. file and src must come before target. For example,
        /// file=a.bin, src=X, target=Y stores files["a.bin"] = "X, Y".
        /// </summary>
        private static void ParseLine(string line, ref int count, ref string fileName, ref string mapping, ref System.Collections.Generic.Dictionary<string, string> files)
        {
            try
            {
                if (string.IsNullOrEmpty(line))
                {
                    return;
                }

                line = line.Replace(" ", "");

                int iEnd = line.IndexOf("[");
                if (iEnd != -1)
                {
                    line = line.TrimStart('[');

                    line = line.TrimEnd(']');
                }
                else
                {
                    // A line with no '=' makes Substring throw, so the line is ignored through the
                    // catch.
                    iEnd = line.IndexOf("=");
                    string var = line.Substring(0, iEnd);
                    string str1 = line.Substring(iEnd + 1, line.Length - iEnd - 1);


                    switch (var)
                    {
                        case "num":
                            {
                                // A non-numeric value throws FormatException, which is caught,
                                // leaving count unchanged.
                                count = int.Parse(str1);
                                break;
                            }
                        case "file":
                            {
                                fileName = str1;
                                break;
                            }
                        case "src":
                            {
                                mapping = str1 + ", ";
                                break;
                            }
                        case "target":
                            {
                                mapping += str1;

                                // Dictionary.Add throws on a repeated file name, so a second
                                // target for the same file is dropped.
                                files.Add(fileName, mapping);

                                break;
                            }
                    }
                }
            }
            catch
            {
            }
        }

    }

}
