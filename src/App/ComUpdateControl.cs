/*
 * Uploads an upgrade package over a serial port from a WinForms user control. Clicking Start opens
 * the port and reads upgrade_package.ini from PackageDirectory to find the package file and its
 * start address. A BackgroundWorker then runs a fixed sequence: link check, block-size query,
 * device query, start command, file info, data blocks and end command. The run stops at the first
 * step that returns false, and the completed handler raises Succeeded or Failed. The steps share
 * state through fields such as blockSize, startAddress, fileLength and PacketCodec.Sequence, so
 * they must run in that order. Two WinForms timers run alongside: one counts elapsed seconds and
 * one flags response timeouts.
 */
using App.Options;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
namespace App
{
    /// <summary>
    /// Callers set PortName and PackageDirectory before the user clicks Start. Starting, Succeeded
    /// and Failed are raised with Invoke and no null check, so each needs a subscriber before a
    /// run, or the call throws NullReferenceException.
    /// </summary>
    class ComUpdateControl : UserControl
    {
        public delegate void SucceededHandler(Object info);
        /// <summary>
        /// Raised from the completion handler on the UI thread, always with an empty string as the
        /// argument.
        /// </summary>
        public event SucceededHandler Succeeded;
        public delegate void FailedHandler();
        public event FailedHandler Failed;
        public delegate void StartingHandler();
        public event StartingHandler Starting;
        public delegate void StatusChangedHandler(Object info);
        public event StatusChangedHandler StatusChanged;
        String portName;//串口号
        /// <summary>
        /// Assigned by OpenPort on each click and then used by every protocol step; the completion
        /// handler flushes it.
        /// </summary>
        IBinaryReader link;
        /// <summary>
        /// Number of attempts per request. An attempt is retried only when the write or read itself
        /// returns false.
        /// </summary>
        private int retryCount = 3;
        /// <summary>
        /// Milliseconds slept in the finally blocks of SendCommand and SendStartCommand, so it
        /// applies on every exit path, including exceptions.
        /// </summary>
        private int sendDelay = 5;
        /// <summary>
        /// Milliseconds slept after each failed attempt, including the last one, so three failed
        /// attempts add 300 ms on top of the I/O time.
        /// </summary>
        private int retryInterval = 100;
        /// <summary>
        /// Cleared when a run starts. It is set on completion, by ShowCommonError for a nonzero
        /// result, and by SendStartCommand when its retries run out. elapsedTimer stops on its
        /// first tick after this is true.
        /// </summary>
        bool finished;
        /// <summary>
        /// Written by responseTimer_Tick on the UI thread and polled by SendStartCommand's wait
        /// loop on the worker thread.
        /// </summary>
        bool timedOut;
        /// <summary>
        /// Parsed as hex from the INI address text and sent little-endian in both the start command
        /// and the file-info command.
        /// </summary>
        private int startAddress;
        private int fileLength;
        private String packageFile;
        private String iniFile;
        private String packageDirectory;
        private Dictionary<String, String> settings;
        private int packageNumber;
        private String packageFileName;
        private String addressText;
        /// <summary>
        /// Defaults to true. When false, a click still opens the port and raises Starting, but
        /// returns before any file is read.
        /// </summary>
        bool confirmed = true;
        /// <summary>
        /// Reported by the device in ReadBlockSize. alignedLength is fileLength rounded up to a
        /// multiple of it in StartUpgrade.
        /// </summary>
        int blockSize;
        int alignedLength;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btn_Start;
        private ProgressBar progressBar1;
        private BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer responseTimer;
        private System.Windows.Forms.Timer elapsedTimer;
        private Label labTime;
        public ComUpdateControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Replaces the designer's button and label text with localized text.
        /// </summary>
        private void ComUpdateControl_Load(Object sender, EventArgs e)
        {
            this.labTime.Text = "";
            this.btn_Start.Text = Localization.Translate(512);
        }

        /// <summary>
        /// Runs on the UI thread. A run reports 1 to 4 for the setup steps, then data progress
        /// capped at 99, then 100 after the last block.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Builds a new SerialLink on each call, set to 115200 baud, 8 data bits, no parity, one
        /// stop bit and 500 ms timeouts. True means only that configuring it and calling IsOpen did
        /// not throw. Any exception shows a message and returns false.
        /// </summary>
        private bool OpenPort()
        {
            if (String.IsNullOrEmpty(this.portName))
            {
                System.Windows.Forms.MessageBox.Show(this, Localization.Translate(776));
                return false;
            }
            try
            {
                SerialLink port = new SerialLink();
                link = port;
                port.PortName = this.portName;
                port.BaudRate = 115200;
                port.Parity = System.IO.Ports.Parity.None;
                port.DataBits = 8;
                port.StopBits = System.IO.Ports.StopBits.One;
                port.ReadTimeout = 500;
                port.WriteTimeout = 500;
                link.IsOpen();
                return true;
            }
            catch
            {

            }
            System.Windows.Forms.MessageBox.Show(this, Localization.Translate(777));
            return false;
        }
        int elapsedSeconds;
        private void btn_Start_Click(object sender, EventArgs e)
        {
            if (!OpenPort())
            {
                return;
            }
            this.labTime.Text = "";
            finished = false;
            this.elapsedSeconds = 0;
            // The Confirmed check comes after this call, so a Starting handler that sets Confirmed
            // to false stops the run here.
            this.Starting.Invoke();

            if (confirmed == false)
            {
                return;
            }
            // The INI name is fixed, and the path is joined with a backslash.
            iniFile = packageDirectory + "\\upgrade_package.ini";
            if (!File.Exists(this.iniFile))
            {
                System.Windows.Forms.MessageBox.Show(Localization.Translate(771));
                this.btn_Start.Enabled = true;
                return;
            }
            // Fills the package number, file name, address text and settings dictionary through
            // ref arguments.
            SettingsLoader.Load(iniFile, ref packageNumber, ref packageFileName, ref addressText, ref settings);
            // Parsing starts four characters past the first comma. For "a, 0x1000" the comma is at
            // index 1, so the substring from index 5 is "1000", which parses to 4096. With no
            // comma, IndexOf gives -1 and parsing starts at index 3. Text that is not valid hex
            // makes Convert.ToInt32 throw.
            int commaIndex = addressText.IndexOf(",");
            String addressHex = addressText.Substring(commaIndex + 4);
            startAddress = Convert.ToInt32(addressHex, 16);

            packageFile = packageDirectory + "\\" + packageFileName;
            FileInfo fileInfo = new FileInfo(this.packageFile);
            // The real byte length. It is sent unchanged in SendFileInfo and drives the
            // percentages in SendFileData.
            this.fileLength = (int)fileInfo.Length;
            this.btn_Start.Enabled = false;
            this.elapsedTimer.Start();
            // Sequence restarts at 0 for each run. Every accepted acknowledgement in the send
            // methods increments it.
            PacketCodec.Sequence = 0;
            // The button is disabled first; a second RunWorkerAsync while the worker is busy would
            // throw InvalidOperationException.
            this.backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. e.Result starts false, so every early return and every caught
        /// exception report failure.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = false;
                if (!CheckLink())
                {
                    System.Windows.Forms.MessageBox.Show(this, Localization.Translate(789));
                    return;
                }
                backgroundWorker1.ReportProgress(1);
                if (!ReadBlockSize())
                {
                    return;
                }
                backgroundWorker1.ReportProgress(2);
                if (!QueryDeviceInfo())
                {
                    return;
                }
                backgroundWorker1.ReportProgress(3);
                if (!StartUpgrade())
                {
                    return;
                }
                if (!SendFileInfo())
                {
                    return;
                }
                // Only a successful end command turns the result true.
                if (EndUpgrade())
                {
                    e.Result = true;
                }
            }
            catch
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// DoWork assigns a bool to e.Result on every path, so the cast here holds. The progress
        /// bar, label and button are reset whatever the outcome.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            finished = true;
            if ((bool)e.Result)
            {
                this.Succeeded.Invoke("");
            }
            else
            {
                this.Failed.Invoke();
            }
            this.progressBar1.Value = 0;
            this.labTime.Text = "";
            this.btn_Start.Enabled = true;
            // link is always set here, because the worker only starts after OpenPort succeeded.
            link.Flush();
        }

        /// <summary>
        /// Shows the message for result codes 1, 2 and 3 and returns true, so callers skip their
        /// own message. In the shown senders, 1 means retries ran out and 3 means the reply did not
        /// start with the expected two bytes. Any nonzero code also sets finished.
        /// </summary>
        private bool ShowCommonError(int result)
        {
            if (result != 0)
            {
                finished = true;
            }
            switch (result)
            {
                case 1:
                    System.Windows.Forms.MessageBox.Show(this, Localization.Translate(794));

                    return true;
                case 2:
                    System.Windows.Forms.MessageBox.Show(this, Localization.Translate(795));

                    return true;
                case 3:
                    System.Windows.Forms.MessageBox.Show(this, Localization.Translate(796));

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sends the link-check packet up to retryCount times. It succeeds when the reply, parsed
        /// with Packet(reply, true), carries the matching command. An exception, including one from
        /// parsing, ends all attempts with false.
        /// </summary>
        private bool CheckLink()
        {
            try
            {
                byte[] request = PacketCodec.BuildPacket(ResultCode.CMD_00_C2S_LINK_CHECK, null);
                int attempt = 0;
                while (attempt < retryCount)
                {
                    attempt++;
                    byte[] reply;
                    if (link.Write2(request) == true && link.Read2(out reply) == true && new Packet(reply, true).Command == ResultCode.CMD_00_S2C_LINK_CHECK)
                    {
                        return true;
                    }
                    Thread.Sleep(retryInterval);
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Written after SendCommand and SendStartCommand accept a status packet; their success
        /// depends on this write returning true.
        /// </summary>
        private bool SendAck()
        {
            byte[] ack = PacketCodec.BuildPacket(ResultCode.CMD_00_S2C_REBOOT_OPERATION, null);
            return link.Write2(ack);
        }
        /// <summary>
        /// The reply must begin with 0x5A 0xA1. Those two bytes are stripped and the rest is parsed
        /// as a Packet. Success also needs Result 0, one of two accepted Status values, and a
        /// written ack. A wrong header sets Result 3 with no retry, and running out of retries sets
        /// Result 1. Otherwise the device's own packet is passed out, so callers see its Result
        /// code.
        /// </summary>
        private bool SendCommand(byte[] request, out Packet packet)
        {
            try
            {
                int attempt = 0;
                while (attempt < retryCount)
                {
                    attempt++;
                    // Stopped only after a successful read. If it stays running, its Tick later
                    // sets timedOut, which SendStartCommand clears before it waits.
                    responseTimer.Start();
                    byte[] reply;
                    if (link.Write2(request) == true && link.Read2(out reply) == true)
                    {
                        responseTimer.Stop();
                        if (reply[0] == 0x5A && reply[1] == 0xA1)
                        {
                            // Incremented as soon as the header matches, even if the later Result
                            // or Status checks reject the packet.
                            PacketCodec.Sequence++;
                            byte[] body = new byte[reply.Length - 2];
                            Buffer.BlockCopy(reply, 2, body, 0, reply.Length - 2);
                            packet = new Packet(body, false);
                            if (packet.Result != 0)
                            {
                                return false;
                            }
                            if (packet.Status != StatusCode.CMD_61_S2C_DATA && packet.Status != StatusCode.CMD_60_S2C_UPDATE_MODE)
                            {
                                return false;
                            }
                            if (SendAck() == false)
                            {
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            packet = new Packet();
                            packet.Result = 3;
                            return false;
                        }

                    }
                    Thread.Sleep(retryInterval);
                }
                packet = new Packet();
                packet.Result = 1;
                return false;
            }
            finally
            {
                Thread.Sleep(sendDelay);
            }
        }
        /// <summary>
        /// Differs from SendCommand in three ways. It reads exactly two header bytes, then parses
        /// the following packet without stripping anything, and it accepts only the update-mode
        /// status. If the wait loop expires without a packet, control falls through to the retry
        /// sleep and the whole request is written again.
        /// </summary>
        private bool SendStartCommand(byte[] request, out Packet packet)
        {
            try
            {
                int attempt = 0;
                while (attempt < retryCount)
                {
                    attempt++;
                    byte[] reply;
                    // Only the two-byte acknowledgement is read first. The status packet can come
                    // later, so the inner loop keeps reading until responseTimer's 1000 ms interval
                    // has elapsed, measured on this thread, or timedOut is set.
                    if (link.Write2(request) == true && link.ReadBlock(out reply, 2) == true)
                    {
                        if (reply[0] == 0x5A && reply[1] == 0xA1)
                        {
                            PacketCodec.Sequence++;
                            responseTimer.Start();
                            this.timedOut = false;
                            int waitStart = Environment.TickCount;
                            do
                            {
                                if (link.Read2(out reply) == true)
                                {
                                    responseTimer.Stop();
                                    packet = new Packet(reply, false);
                                    if (packet.Result != 0)
                                    {
                                        return false;
                                    }
                                    if (packet.Status != StatusCode.CMD_60_S2C_UPDATE_MODE)
                                    {
                                        return false;
                                    }
                                    if (SendAck() == false)
                                    {
                                        return false;
                                    }
                                    return true;
                                }
                            } while (this.timedOut == false && unchecked(Environment.TickCount - waitStart) < responseTimer.Interval);
                        }
                        else
                        {
                            packet = new Packet();
                            packet.Result = 3;
                            return false;
                        }

                    }
                    Thread.Sleep(retryInterval);
                }
                // Exhausting the retries marks the run finished, which lets elapsedTimer stop.
                this.finished = true;
                packet = new Packet();
                packet.Result = 1;
                return false;
            }
            finally
            {
                Thread.Sleep(this.sendDelay);
            }
        }
        /// <summary>
        /// The reply's data is not read; success only lets the sequence continue. On failure, the
        /// generic message appears only when ShowCommonError did not handle the code.
        /// </summary>
        private bool QueryDeviceInfo()
        {
            try
            {
                byte[] payload = new byte[] { 7, 0, 0, 1, 1, 0, 0, 0 };
                byte[] request = PacketCodec.BuildPacket(ResultCode.CMD_00_C2S_COMMAND, payload);
                Packet packet;
                if (SendCommand(request, out packet) == true)
                {
                    return true;
                }
                if (this.ShowCommonError(packet.Result) == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, Localization.Translate(779));
                }
            }
            catch
            {
            }
            return false;
        }
        private bool ReadBlockSize()
        {
            try
            {
                byte[] payload = new byte[] { 7, 0, 0, 1, 5, 0, 0, 0 };
                byte[] request = PacketCodec.BuildPacket(ResultCode.CMD_00_C2S_COMMAND, payload);
                Packet packet;
                if (SendCommand(request, out packet) == true)
                {
                    // The first four data bytes are read little-endian: 00 04 00 00 gives 1024.
                    // Fewer than four bytes makes the indexing throw, and the catch returns false
                    // with no message.
                    blockSize = (int)packet.Data[0] + ((int)packet.Data[1] << 8) + ((int)packet.Data[2] << 16) + ((int)packet.Data[3] << 24);
                    return true;
                }
                if (this.ShowCommonError(packet.Result) == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, Localization.Translate(778));
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Rounds the length up to whole blocks. For fileLength 2500 and blockSize 1024, 2500 %
        /// 1024 is 452, so alignedLength is 2 * 1024 + 1024 = 3072. A length that is already a
        /// multiple is kept. A blockSize of 0 throws DivideByZeroException, whose text is shown by
        /// the catch.
        /// </summary>
        private bool StartUpgrade()
        {
            try
            {
                alignedLength = fileLength;
                if (fileLength % blockSize != 0)
                {
                    alignedLength = alignedLength / blockSize * blockSize + blockSize;
                }
                // Four fixed bytes, then startAddress and alignedLength, each written low byte
                // first.
                byte[] payload = new byte[] {
                    2,0,0,2,
                    (byte)(startAddress & 0xFF),
                    (byte)((startAddress & 0xFF00) >> 8),
                    (byte)((startAddress & 0xFF0000) >> 16),
                    (byte)((startAddress & 0xFF000000) >> 24),


                    (byte)(alignedLength & 0xFF),
                    (byte)((alignedLength & 0xFF00) >> 8),
                    (byte)((alignedLength & 0xFF0000) >> 16),
                    (byte)((alignedLength & 0xFF000000) >> 24),

                };
                byte[] request = PacketCodec.BuildPacket(ResultCode.CMD_00_C2S_COMMAND, payload);
                Packet packet;
                if (SendStartCommand(request, out packet) == true)
                {
                    backgroundWorker1.ReportProgress(4);
                    return true;
                }
                if (ShowCommonError(packet.Result) == true)
                {
                    return false;
                }
                // Reached only for codes that ShowCommonError did not handle; these pick
                // device-specific messages, with a generic message for any other code.
                switch (packet.Result)
                {
                    case 0x65:
                        System.Windows.Forms.MessageBox.Show(this, Localization.Translate(784));
                        break;
                    case 0x66:
                        System.Windows.Forms.MessageBox.Show(this, Localization.Translate(785));
                        break;
                    case 0x67:
                        System.Windows.Forms.MessageBox.Show(this, Localization.Translate(786));
                        break;
                    case 0x68:
                        System.Windows.Forms.MessageBox.Show(this, Localization.Translate(787));
                        break;
                    case 0x69:
                        System.Windows.Forms.MessageBox.Show(this, Localization.Translate(788));
                        break;
                    case 0x27D8:
                        System.Windows.Forms.MessageBox.Show(this, Localization.Translate(783));
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(this, Localization.Translate(780));
                        break;
                }
                return false;


            }
            catch (Exception ex)
            {
                // Unlike the other steps, this catch shows the full exception text.
                MessageBox.Show(ex.ToString());
            }
            return false;

        }
        /// <summary>
        /// Uses the same layout as the start command but sends the unrounded fileLength. On success
        /// it goes straight into the data transfer, so its result is the transfer's result. For
        /// failure codes outside 1 to 3, no message is shown.
        /// </summary>
        private bool SendFileInfo()
        {
            try
            {

                byte[] request = PacketCodec.BuildPacket(ResultCode.CMD_00_C2S_COMMAND, new byte[] { 4, 0, 0, 2,
                    (byte)(startAddress & 0xFF),
                    (byte)((startAddress & 0xFF00) >> 8),
                    (byte)((startAddress & 0xFF0000) >> 16),
                    (byte)((startAddress & 0xFF000000) >> 24),
                    (byte)(fileLength & 0xFF),
                    (byte)((fileLength & 0xFF00) >> 8),
                    (byte)((fileLength & 0xFF0000) >> 16),
                    (byte)((fileLength & 0xFF000000) >> 24),
                });
                Packet packet;
                if (SendCommand(request, out packet) == true)
                {
                    return SendFileData();
                }
                ShowCommonError(packet.Result);
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Sends the file in 1024-byte chunks. Every chunk before the last goes through
        /// SendDataBlock, which expects only the two-byte ack. The last chunk goes through
        /// SendLastBlock, which expects a status packet. For a 2500-byte file, lastBlockStart is
        /// 1476: the loop sends at sent 0 and 1024, stops at 2048, and the last read returns 452
        /// bytes. For 2048 bytes the loop sends once and the last read is a full 1024. For 1024
        /// bytes or less, the loop does not run.
        /// </summary>
        private bool SendFileData()
        {
            try
            {
                int chunkSize = 1024;
                int readCount;
                byte[] request;
                byte[] buffer = new byte[chunkSize];
                using (FileStream stream = new FileStream(this.packageFile, FileMode.Open))
                {
                    int lastBlockStart = (int)stream.Length - chunkSize;
                    int sent = 0;
                    while (lastBlockStart > sent)
                    {


                        readCount = stream.Read(buffer, 0, chunkSize);
                        sent += chunkSize;
                        // The +4 follows the four setup progress steps. For 2500 bytes, the first
                        // chunk gives 1024 * 100 / 2500 + 4 = 44 and the second gives 85. The cap
                        // at 99 leaves 100 for SendLastBlock.
                        int percent = sent * 100 / this.fileLength + 4;
                        if (percent > 99)
                        {
                            backgroundWorker1.ReportProgress(99);
                        }
                        else
                        {
                            backgroundWorker1.ReportProgress(percent);
                        }
                        request = PacketCodec.BuildPacket(ResultCode.CMD_05_S2C_DATA, buffer);
                        if (SendDataBlock(request) == false)
                        {
                            return false;
                        }
                    }

                    readCount = stream.Read(buffer, 0, chunkSize);
                    sent += chunkSize;
                    if (readCount == chunkSize)
                    {
                        request = PacketCodec.BuildPacket(ResultCode.CMD_05_S2C_DATA, buffer);
                    }
                    else
                    {
                        // A short final read is copied into an exact-length array, so only the
                        // real bytes are packed.
                        byte[] lastBlock = new byte[readCount];
                        Buffer.BlockCopy(buffer, 0, lastBlock, 0, readCount);
                        request = PacketCodec.BuildPacket(ResultCode.CMD_05_S2C_DATA, lastBlock);
                    }
                    return SendLastBlock(request);

                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Succeeds only on a reply of exactly two bytes, 0x5A 0xA1. Any other reply counts as a
        /// failed attempt and is retried after retryInterval. Unlike SendCommand, there is no
        /// sendDelay pause.
        /// </summary>
        private bool SendDataBlock(byte[] request)
        {
            try
            {
                int attempt = 0;
                while (attempt < retryCount)
                {
                    attempt++;
                    byte[] reply;
                    if (link.Write2(request) == true && link.Read2(out reply) == true)
                    {
                        if (reply.Length == 2)
                        {
                            if (reply[0] == 0x5A && reply[1] == 0xA1)
                            {
                                PacketCodec.Sequence++;
                                return true;
                            }
                        }
                    }
                    Thread.Sleep(retryInterval);
                }
            }
            catch
            {
            }
            return false;

        }

        private bool SendLastBlock(byte[] request)
        {
            try
            {
                Packet packet;
                bool success = SendCommand(request, out packet);
                if (success == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, Localization.Translate(790));
                }

                // Reports 100 even when the block failed; the completion handler then resets the
                // bar to 0.
                backgroundWorker1.ReportProgress(100);
                return success;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Acts as a one-shot: the first tick stops the timer and raises the flag.
        /// </summary>
        private void responseTimer_Tick(object sender, EventArgs e)
        {
            this.responseTimer.Stop();
            this.timedOut = true;
        }

        /// <summary>
        /// Counts whole seconds since Start. At 75 seconds the label reads the localized prefix
        /// followed by "1:15". The tick that sees finished still counts that second before
        /// stopping.
        /// </summary>
        private void elapsedTimer_Tick(object sender, EventArgs e)
        {
            elapsedSeconds++;

            labTime.Text = string.Format("{0}: {1}:{2:D2}", Localization.Translate(516), elapsedSeconds / 60, elapsedSeconds % 60);

            if (finished)
            {
                this.elapsedTimer.Stop();
            }
        }

        /// <summary>
        /// The last step of the sequence; its SendCommand result decides whether DoWork reports
        /// success.
        /// </summary>
        private bool EndUpgrade()
        {
            try
            {
                byte[] payload = new byte[] { 11, 0, 0, 0 };
                byte[] request = PacketCodec.BuildPacket(ResultCode.CMD_00_C2S_COMMAND, payload);
                Packet packet;
                return SendCommand(request, out packet);
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// components owns both timers, which were created with it. The child controls are disposed
        /// by the base class through Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both timers tick every 1000 ms. WorkerReportsProgress must stay true, or the
        /// ReportProgress calls in the steps throw.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Start = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labTime = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.responseTimer = new System.Windows.Forms.Timer(this.components);
            this.elapsedTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btn_Start, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTime, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 65);
            this.tableLayoutPanel1.TabIndex = 1;
            this.btn_Start.Location = new System.Drawing.Point(297, 3);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(87, 24);
            this.btn_Start.TabIndex = 3;
            this.btn_Start.Text = "升级";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            this.progressBar1.Location = new System.Drawing.Point(73, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(218, 24);
            this.progressBar1.TabIndex = 2;
            this.labTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labTime.AutoSize = true;
            this.labTime.Location = new System.Drawing.Point(242, 38);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(49, 14);
            this.labTime.TabIndex = 4;
            this.labTime.Text = "label1";
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.responseTimer.Interval = 1000;
            this.responseTimer.Tick += new System.EventHandler(this.responseTimer_Tick);
            this.elapsedTimer.Interval = 1000;
            this.elapsedTimer.Tick += new System.EventHandler(this.elapsedTimer_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel1);
            base.Name = "ComUpdateCtrl";
            base.Size = new System.Drawing.Size(400, 65);
            base.Load += new System.EventHandler(this.ComUpdateControl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Read by OpenPort on each click, so a change takes effect on the next run.
        /// </summary>
        public string PortName
        {
            get
            {
                return this.portName;
            }
            set
            {
                this.portName = value;
            }
        }

        /// <summary>
        /// Checked after Starting is raised, so a Starting handler can change it for the current
        /// click.
        /// </summary>
        public bool Confirmed
        {
            get
            {
                return this.confirmed;
            }
            set
            {
                this.confirmed = value;
            }
        }
        /// <summary>
        /// Must contain upgrade_package.ini and the package file it names; both paths are built by
        /// joining with a backslash.
        /// </summary>
        public string PackageDirectory
        {
            get
            {
                return this.packageDirectory;
            }
            set
            {
                this.packageDirectory = value;
            }
        }
    }
}
