/*
 * Drives a firmware update of a USB device and shows its connection state, progress and elapsed
 * time. Arrival and removal callbacks from the device watcher switch the label and Start button
 * between connected and disconnected looks. Start opens the device and the firmware file, then
 * runs a request-and-reply sequence: each reply from the target reaches OnUsbPortConnectedChanged,
 * which reads usbUpdateState to pick the next command. The file body is streamed in 56-byte frames
 * by a BackgroundWorker. Timers tick on pool threads and marshal onto the UI thread with Invoke,
 * and results go out through handler lists kept by the Add/Remove methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace App
{
    internal partial class UsbUpdateControl : UserControl
    {
        /// <summary>
        /// Receives the elapsed-time text once UpdateComplete runs; it is invoked directly, so it
        /// needs at least one subscriber by then.
        /// </summary>
        private StatusTextHandler _strTimeElapsed;
        /// <summary>
        /// Raised by OnUpdateFail, which runs on every failure path and also from OperationFinish.
        /// </summary>
        private FinishedHandler _strOperateFailed;
        /// <summary>
        /// Raised synchronously in Btn_Start_Click before m_bEnable is checked, so a subscriber
        /// that calls SetAutoReconnect(false) stops the update before anything is opened.
        /// </summary>
        private StartRequestedHandler _startRequested;
        /// <summary>
        /// Takes every log line: received frames, sent frames as hex dumps, and step names such as
        /// "erase flash".
        /// </summary>
        private LogHandler _evenOutPut;
        private UsbDeviceWatcher _usbCommunication;

        /// <summary>
        /// Whole seconds since Start, counted by tmrUpadteTimer and shown as minutes and seconds.
        /// </summary>
        private int iELapsedTime = 0;
        /// <summary>
        /// Device path from the watcher, used by Open in Btn_Start_Click; it is refreshed on
        /// arrival and on Load.
        /// </summary>
        private string m_strDID;
        /// <summary>
        /// Checked in Btn_Start_Click after the start-request handlers run; false ends the click
        /// before the device is opened.
        /// </summary>
        private bool m_bEnable = true;

        /// <summary>
        /// Step of the dot animation in tmrShowTime_Elapsed, cycling through 1 to 4.
        /// </summary>
        private int tempindex = 2;

        internal void AddStatusTextHandler(StatusTextHandler handler)
        {
            _strTimeElapsed += handler;
        }

        internal void RemoveStatusTextHandler(StatusTextHandler handler)
        {
            _strTimeElapsed -= handler;
        }

        internal void AddFinishedHandler(FinishedHandler handler)
        {
            _strOperateFailed += handler;
        }

        internal void RemoveFinishedHandler(FinishedHandler handler)
        {
            _strOperateFailed -= handler;
        }

        internal void AddStartRequestedHandler(StartRequestedHandler handler)
        {
            _startRequested += handler;
        }

        internal void RemoveStartRequestedHandler(StartRequestedHandler handler)
        {
            _startRequested -= handler;
        }

        internal void AddLogHandler(LogHandler handler)
        {
            _evenOutPut += handler;
        }

        internal void RemoveLogHandler(LogHandler handler)
        {
            _evenOutPut -= handler;
        }

        /// <summary>
        /// Returns the flag that lets Start go on after the start-request handlers have run.
        /// </summary>
        public bool GetAutoReconnect()
        {
            return m_bEnable;
        }

        public void SetAutoReconnect(bool value)
        {
            m_bEnable = value;
        }

        /// <summary>
        /// Path that Btn_Start_Click copies into _filePathForUpdate at the moment Start is pressed.
        /// </summary>
        public string GetFilePath()
        {
            return strFileName;
        }

        public void SetFilePath(string value)
        {
            strFileName = value;
        }

        /// <summary>
        /// Gives names to the two iFlag values that UpdateUI tests: 1 for the connected look, 2 for
        /// the disconnected look.
        /// </summary>
        private enum StepKind
        {
            Primary = 1,
            Secondary = 2,
        }


        /// <summary>
        /// Connection state read by UpdateUI, with values from StepKind.
        /// </summary>
        int iFlag;
        /// <summary>
        /// Equals the 56 used as the chunk size in Update1000Data, where 4 header bytes plus 56
        /// data bytes fill a 60-byte frame.
        /// </summary>
        const int usUpdateDataLen = 56;
        public UsbUpdateControl()
        {
            InitializeComponent();

            // The data stream starts after the first 4 bytes of the file, which _openFirmwareFile
            // reads as the boot section length.
            _firmwareOffset = 4;
            _bootSectionLength = 0;

            btn_Start.Text = Localization.Translate(560);
            _usbCommunication = new UsbDeviceWatcher();
            // The watcher's arrival, removal and data callbacks are the only entry points for
            // device events and replies.
            _usbCommunication.AddArrived(new UsbDeviceWatcher.ArrivedCallback(OnDeviceArrived));
            _usbCommunication.AddRemoved(new UsbDeviceWatcher.RemovedCallback(OnDeviceRemoved));
            _usbCommunication.AddDataReceived(new EventHandler(OnUsbPortConnectedChanged));

            // The timers are created here, but neither runs until Start or a state change starts
            // or stops it.
            timeInit();
        }

        /// <summary>
        /// Firmware stream shared by the worker and the reply handler; it is opened in
        /// _createFirmwareReaderForreadData and closed on completion, on failure or on removal.
        /// </summary>
        FileStream fs;
        private void OnDeviceRemoved()
        {
            // The catch also swallows the exception from fs.Close when no update stream was ever
            // opened.
            try
            {
                _usbCommunication.IsConnected(false);
                iFlag = 2;
                UpdateUI();
                btn_Start.Enabled = false;
                progressBar1.Value = 0;
                labTime.Text = "";
                fs.Close();
            }
            catch { }
        }

        /// <summary>
        /// Refreshes the device path first, so a later Start opens the device that has just
        /// arrived.
        /// </summary>
        private void OnDeviceArrived()
        {
            try
            {
                m_strDID = _usbCommunication.DevicePath();
                _usbCommunication.IsConnected(true);
                tmrShowTime.Enabled = false;
                tmrShowTime.Stop();
                iFlag = 1;
                UpdateUI();
            }
            catch { }
        }

        /// <summary>
        /// Creates the worker here, not in the constructor, and sets the starting look from the
        /// watcher's current connection state.
        /// </summary>
        private void USBUpdateCtrl_Load(object sender, EventArgs e)
        {
            labTime.Text = "";
            _usbUpdateWorker = new System.ComponentModel.BackgroundWorker();
            _usbUpdateWorker.DoWork += new DoWorkEventHandler(_usbUpdateWorker_DoWork);
            // Must be true, or the ReportProgress calls in Update1000Data throw.
            _usbUpdateWorker.WorkerReportsProgress = true;
            _usbUpdateWorker.ProgressChanged += new ProgressChangedEventHandler(_usbUpdateWorker_ProgressChanged);
            _strFirmwareFilePath = new Dictionary<string, string>();
            if (_usbCommunication.IsConnected())
            {
                m_strDID = _usbCommunication.DevicePath();
                iFlag = 1;
                UpdateUI();
            }
            else
            {
                iFlag = 2;
                UpdateUI();
            }
        }

        /// <summary>
        /// Hands this control's window handle to the watcher once the handle exists; WndProc below
        /// passes on the messages that arrive on it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _usbCommunication.SetWindowHandle(this.Handle);
        }




        //accept windows message
        protected override void WndProc(ref Message m)
        {
            // Every message goes to the watcher first and is then handled as usual by the base
            // class.
            _usbCommunication.HandleDeviceChange(ref m);
            base.WndProc(ref m);
        }

        //timer

        private void timeInit()
        {
            try
            {
                // System.Timers.Timer raises Elapsed on a pool thread, so both handlers reach the
                // controls only through Invoke.
                tmrShowTime = new System.Timers.Timer(1000);//time counter 
                tmrShowTime.Elapsed += new ElapsedEventHandler(tmrShowTime_Elapsed);
                tmrShowTime.AutoReset = true;
                tmrUpadteTimer = new System.Timers.Timer(1000);
                tmrUpadteTimer.Elapsed += new ElapsedEventHandler(TmrUpadteTimer_Elapsed);
            }
            catch { }
        }

        //timer 
        private void TmrUpadteTimer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                iELapsedTime++;
                this.Invoke(new EventHandler(ShowUpdateProcessTime));
                if (bUpdateSuccessFlag)
                {
                    tmrUpadteTimer.Stop();
                }
            }
            catch { }
        }

        /// <summary>
        /// Animates labConnect with zero to three trailing dots, padded with spaces to a fixed
        /// width so the text does not shift. tempindex runs 2, 3, 4, then wraps to 1.
        /// </summary>
        private void tmrShowTime_Elapsed(object sender, ElapsedEventArgs e)
        {
            LabelTextUpdater labelUpdater = new LabelTextUpdater();
            labelUpdater.owner = this;
            try
            {
                labelUpdater.text = null;
                // Wraps after the fourth step, so the default branch is never reached.
                if (tempindex > 4)
                {
                    tempindex = 1;
                }
                string strTemp = Localization.Translate(547);
                switch (tempindex)
                {

                    case 1:
                        labelUpdater.text = string.Format("{0}   ", strTemp);
                        break;
                    case 2:
                        labelUpdater.text = string.Format("{0}.  ", strTemp);
                        break;
                    case 3:
                        labelUpdater.text = string.Format("{0}.. ", strTemp);
                        break;
                    case 4:
                        labelUpdater.text = string.Format("{0}...", strTemp);
                        break;
                    default:
                        labelUpdater.text = null;
                        break;
                }
                tempindex++;
                this.Invoke(new EventHandler(labelUpdater.ApplyText));

            }
            catch { }
        }

        /// <summary>
        /// Maps two WParam codes of message 0x0219 onto the same connected and disconnected looks
        /// that UpdateUI draws; other codes and messages are ignored.
        /// </summary>
        public void HandleDeviceChange(ref Message m)
        {
            if (m.Msg == 0x0219)
            {
                switch ((UInt32)m.WParam.ToInt32())
                {
                    case 0x8000:
                        iFlag = 1;
                        UpdateUI();
                        break;
                    case 0x8004:
                        iFlag = 2;
                        UpdateUI();
                        break;
                    default:
                        break;

                }
            }
        }
        /// <summary>
        /// Applies iFlag to the controls: 1 shows the connected text on green and enables Start, 2
        /// shows the disconnected text on the control's own background and disables Start, and any
        /// other value changes nothing.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                if (iFlag == (int)StepKind.Primary)
                {
                    tmrShowTime.Enabled = false;
                    labConnect.Text = Localization.Translate(4867);
                    labConnect.BackColor = Color.LimeGreen;
                    btn_Start.Enabled = true;
                }
                else if (iFlag == (int)StepKind.Secondary)
                {
                    labConnect.Text = Localization.Translate(4868);
                    labConnect.BackColor = this.BackColor;
                    btn_Start.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles each frame from the device: it logs it, and for target replies (Id of eight
        /// zeros) advances the update by the Flags byte, the first payload byte and usbUpdateState.
        /// Replies with any other Id fail the update.
        /// </summary>
        private void OnUsbPortConnectedChanged(object sender, EventArgs e)
        {
            try
            {
                DataReceivedEventArgs data = (DataReceivedEventArgs)e;
                // Example: Type 3, Flags 0xA7 and Id 00000000 log as "< 03 A7 00000000 >" followed
                // by the payload bytes in lowercase hex.
                string strData = string.Format("< {0:D2} {1:X2} {2} >", data.Type, data.Flags, data.Id);
                string strTmp = null;
                for (int i = 0; i < data.Payload.Length; i++)
                {
                    string strTemp = string.Format("{0:x2} ", data.Payload[i]);
                    strTmp += strTemp;
                }
                strData += strTmp;
                _evenOutPut.Invoke(strData);
                if (data.Id == "00000000")/* Response form target */
                {
                    switch (data.Flags)
                    {
                        case 0xA0:
                            // A first byte of 2 always sends the write-memory command, whatever
                            // the current state.
                            if (0x02 == data.Payload[0])
                            {
                                UpdateFirmwareProcess();
                            }
                            else if (0x04 == data.Payload[0])
                            {
                                // A first byte of 4 is read by state: in state 4 (after
                                // write-memory) it starts streaming, in state 5 (streaming) it
                                // finishes, and in any other state it aborts.
                                if (usbUpdateState == 5)
                                {
                                    UpdateComplete();
                                }
                                else if (usbUpdateState == 4)
                                {
                                    usbUpdateState = 5;
                                    _createFirmwareReaderForreadData();
                                }
                                else
                                {
                                    OperationFinish();
                                }

                            }
                            break;
                        case 0xA7:
                            if (usbUpdateState == 2)
                            {
                                // Builds a little-endian 32-bit block size from payload bytes 0 to
                                // 3; for example 00 04 00 00 gives 4 × 256 = 1024.
                                _flashBlockSize = ((data.Payload[3] * 256 + data.Payload[2]) * 256 + data.Payload[1]) * 256 + data.Payload[0];
                                ReadTargetVersion();
                            }
                            else if (usbUpdateState == 1)
                            {
                                // The version overload has an empty body, so this reply only leads
                                // on to the erase command.
                                ReadTargetVersion(data.Payload);
                                EraseFlashMemoryAreas();

                            }
                            else
                            {
                                OperationFinish();
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    Invoke(new EventHandler(ShowFail));
                    OnUpdateFail();
                }

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(Localization.Translate(786));
            }
        }

        /// <summary>
        /// Ends an update on a reply that does not fit the current state: it closes the stream,
        /// enables Start again and raises the finished handlers.
        /// </summary>
        private void OperationFinish()
        {
            fs.Close();
            btn_Start.Enabled = true;
            OnUpdateFail();
        }
        /// <summary>
        /// Starts an update. It checks the connection, raises the start-request handlers, honours
        /// m_bEnable, starts the elapsed timer, opens the device, reads the file header, and then
        /// sends the first command.
        /// </summary>
        private void Btn_Start_Click(object sender, EventArgs e)
        {
            try
            {
                labTime.Text = null;
                bUpdateSuccessFlag = false;
                if (_usbCommunication.IsConnected())
                {
                    _startRequested.Invoke();
                    if (!m_bEnable)
                    {
                        return;
                    }
                    _filePathForUpdate = strFileName;
                    tmrUpadteTimer.Start();
                    // The count is reset after the timer has already started; the first tick is a
                    // second away, so it still begins at zero.
                    iELapsedTime = 0;
                    if (_usbCommunication.Open(m_strDID))
                    {
                        btn_Start.Enabled = false;
                        tmrShowTime.Enabled = false;
                        if (_openFirmwareFile())
                            UpdateProcess();
                        else
                        {
                            tmrUpadteTimer.Stop();
                            btn_Start.Enabled = true;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("{0}，\r\n{1}", Localization.Translate(788), m_strDID));
                        return;
                    }
                }

                else
                {
                    System.Windows.Forms.MessageBox.Show(Localization.Translate(789));
                }

            }
            catch { }
        }

        /// <summary>
        /// Sends the first request only; each later step is driven by the device's replies.
        /// </summary>
        private void UpdateProcess()
        {
            try
            {
                ReadTargetFlashSize();
            }
            catch { }
        }

        /// <summary>
        /// Reads only the file length and the first 4 bytes, in the machine's byte order, as the
        /// boot section length, then closes the file. On failure it shows the error and sends the
        /// finishing frame.
        /// </summary>
        private bool _openFirmwareFile()
        {
            try
            {
                FileStream fsTemp = new FileStream(_filePathForUpdate, FileMode.Open);
                // The whole file length, header included, is what later steps send as the firmware
                // length and stream against.
                _firmwareLength = (int)fsTemp.Length;
                byte[] bRead = new byte[4];
                fsTemp.Read(bRead, 0, 4);
                fsTemp.Close();
                _bootSectionLength = BitConverter.ToInt32(bRead, 0);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} {1}", Localization.Translate(790), _filePathForUpdate) + ex.Message + ex.StackTrace);
            }
            UpdateSuccess();
            return false;
        }
        /// <summary>
        /// 数据读取
        /// </summary>
        /// <returns></returns>
        private bool _createFirmwareReaderForreadData()
        {
            try
            {
                fs = new FileStream(_filePathForUpdate, FileMode.Open);
                fs.Seek(_firmwareOffset, SeekOrigin.Begin);
                _readOffset = 0;
                _evenOutPut.Invoke("write file");
                // Started on the UI thread, so that ProgressChanged sets the progress bar there.
                this.Invoke(new MethodInvoker(_usbUpdateWorker.RunWorkerAsync));
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Completes a successful update: it reports the time, sends the finishing frame, and
        /// enables Start on the UI thread twice, once through the success overload and again in
        /// finally.
        /// </summary>
        private void UpdateComplete()
        {
            try
            {
                bUpdateSuccessFlag = true;
                // Unlike labTime, seconds are not zero-padded here: 75 seconds gives "1:15" and 65
                // gives "1:5".
                string temp = string.Format("{0}: {1}:{2}", Localization.Translate(564), iELapsedTime / 60, iELapsedTime % 60);
                _strTimeElapsed.Invoke(temp);
                _evenOutPut.Invoke(temp);
                UpdateSuccess();
                // The EventHandler delegate binds the two-argument UpdateSuccess overload, which
                // only enables Start, not the overload that sends the finishing frame.
                this.Invoke(new EventHandler(UpdateSuccess));
            }
            catch
            {
                fs.Close();
                OnUpdateFail();
            }
            finally
            {
                this.Invoke(new EventHandler(Failoperation));
            }
        }

        private void ShowFail(object sender, EventArgs e)
        {
            btn_Start.Enabled = true;
        }

        private void EndOperation(object sender, EventArgs e)
        {
            btn_Start.Enabled = true;
        }

        private void Failoperation(object sender, EventArgs e)
        {
            btn_Start.Enabled = true;
        }

        private void UpdateSuccess(object sender, EventArgs e)
        {
            btn_Start.Enabled = true;
        }

        /// <summary>
        /// Step one: sets state 2 and asks for the flash block size with command 8, offset 7 and
        /// one word whose first byte is 5. Its 0xA7 reply is handled in state 2.
        /// </summary>
        private void ReadTargetFlashSize()
        {
            try
            {
                usbUpdateState = 2;
                byte header_code = 1;
                byte hostCommand_code = 8;
                byte offsetIndex = 7;
                byte dataLength = 1;
                byte[] list = new byte[4];
                list[0] = 5;
                _evenOutPut.Invoke("get flash size");
                UpdateUsbMessage(header_code, hostCommand_code, offsetIndex, dataLength, list);
            }
            catch { }
        }

        private void ReadTargetVersion(byte[] data)
        {

        }

        /// <summary>
        /// Step two: sets state 1 and sends command 8, offset 7, with one word whose first byte is
        /// 1. Its 0xA7 reply leads on to the erase.
        /// </summary>
        private void ReadTargetVersion()
        {
            try
            {
                usbUpdateState = 1;
                byte header_code = 1;
                byte hostCommand_code = 8;
                byte offsetIndex = 7;
                byte dataLength = 1;
                byte[] list = new byte[dataLength * 4];
                list[0] = 1;
                _evenOutPut.Invoke("get version");
                UpdateUsbMessage(header_code, hostCommand_code, offsetIndex, dataLength, list);
            }
            catch { }
        }

        /// <summary>
        /// Step three: sets state 3 and sends command 12, offset 2, with two little-endian words:
        /// the boot section length, then the firmware length rounded up to a whole number of flash
        /// blocks.
        /// </summary>
        private void EraseFlashMemoryAreas()
        {
            try
            {
                usbUpdateState = 3;
                byte header_code = 1;
                byte hostCommand_code = 12;
                byte offsetIndex = 2;
                byte dataLength = 2;
                byte[] list = new byte[dataLength * 4];//2*4
                // Byte order is lowest first; for example 0x1234 gives list[0] = 0x34 and list[1]
                // = 0x12.
                list[0] = (byte)(_bootSectionLength & 0xFF);
                list[1] = (byte)((_bootSectionLength & 0xFF00) >> 8);
                list[2] = (byte)((_bootSectionLength & 0xFF0000) >> 16);
                list[3] = (byte)((_bootSectionLength & 0xFF000000) >> 24);
                _realFirmwareLength = _firmwareLength;
                // Example: 5000 bytes with 1024-byte blocks leaves 904 over, so the erase length
                // becomes 4 × 1024 + 1024 = 5120. A block size of 0 throws here, the catch
                // swallows it, and no erase frame is sent.
                if (_firmwareLength % _flashBlockSize != 0)
                {
                    _realFirmwareLength = (_realFirmwareLength / _flashBlockSize) * _flashBlockSize + _flashBlockSize;
                }
                list[4] = (byte)(_realFirmwareLength & 0xFF);
                list[5] = (byte)((_realFirmwareLength & 0xFF00) >> 8);
                list[6] = (byte)((_realFirmwareLength & 0xFF0000) >> 16);
                list[7] = (byte)((_realFirmwareLength & 0xFF000000) >> 24);
                _evenOutPut.Invoke("erase flash");
                UpdateUsbMessage(header_code, hostCommand_code, offsetIndex, dataLength, list);
            }
            catch { }


        }

        /// <summary>
        /// Step four: sets state 4 and sends command 12, offset 4, with the boot section length and
        /// the exact, unrounded file length. State 4 also makes UpdateUsbMessage set byte 5.
        /// </summary>
        private void UpdateFirmwareProcess()
        {
            try
            {
                usbUpdateState = 4;
                byte header_code = 1;
                byte hostCommand_code = 12;
                byte offsetIndex = 4;
                byte dataLength = 2;
                byte[] list = new byte[dataLength * 4];
                list[0] = (byte)(_bootSectionLength & 0xFF);
                list[1] = (byte)((_bootSectionLength & 0xFF00) >> 8);
                list[2] = (byte)((_bootSectionLength & 0xFF0000) >> 16);
                list[3] = (byte)((_bootSectionLength & 0xFF000000) >> 24);
                list[4] = (byte)(_firmwareLength & 0xFF);
                list[5] = (byte)((_firmwareLength & 0xFF00) >> 8);
                list[6] = (byte)((_firmwareLength & 0xFF0000) >> 16);
                list[7] = (byte)((_firmwareLength & 0xFF000000) >> 24);
                _evenOutPut.Invoke("write memory");
                UpdateUsbMessage(header_code, hostCommand_code, offsetIndex, dataLength, list);
            }
            catch { }
        }

        /// <summary>
        /// Sends the fixed finishing frame and moves the state to 6, where no 0xA0 or 0xA7 reply
        /// advances anything.
        /// </summary>
        private void UpdateSuccess()
        {
            usbUpdateState = 6;
            byte[] data = new byte[60];
            data[0] = 1;
            data[2] = 4;
            data[4] = 0xB;
            _usbCommunication.Write(data);
        }

        /// <summary>
        /// Setting the flag stops the elapsed-time timer on its next tick, even though the update
        /// failed.
        /// </summary>
        private void OnUpdateFail()
        {
            bUpdateSuccessFlag = true;

            _strOperateFailed.Invoke();
        }

        /// <summary>
        /// Packs a 60-byte command frame: header in byte 0, command in byte 2, offset in byte 4,
        /// byte 5 set to 1 only in state 4, word count in byte 7, and dataLength × 4 payload bytes
        /// from byte 8. Unused bytes stay zero.
        /// </summary>
        private void UpdateUsbMessage(byte header_code, byte hostCommand_code, byte offsetIndex, byte dataLength, byte[] data)
        {

            try
            {
                string str = null;
                byte[] list = new byte[60];

                list[0] = header_code;
                list[2] = hostCommand_code;

                list[4] = offsetIndex;
                if (usbUpdateState == 4)
                {
                    list[5] = 1;
                }

                list[7] = dataLength;

                // data must hold at least dataLength × 4 bytes; a shorter array throws, the catch
                // swallows it, and nothing is sent.
                for (int i = 0; i < dataLength * 4; i++)
                {
                    list[8 + i] = data[i];

                }

                str = "[ ";
                for (int i = 0; i < 60; i++)
                {
                    string temp = string.Format("{0:x2} ", list[i]);
                    str += temp;
                }
                str += " ]";
                _evenOutPut.Invoke(str);
                _usbCommunication.Write(list);
            }
            catch { }
        }

        /// <summary>
        /// Sends chunks one after another until Update1000Data stops returning 0: a result of 1
        /// means the end was reached and the stream is closed, and -1 closes the stream and raises
        /// failure.
        /// </summary>
        private void _usbUpdateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int iTimes = Update1000Data(_readOffset);
                do
                {
                    _readOffset++;
                    iTimes = Update1000Data(_readOffset);
                } while (iTimes == 0);
                if (iTimes == -1)
                {
                    fs.Close();
                    OnUpdateFail();
                }

            }
            catch { }
        }

        /// <summary>
        /// Runs on the thread that called RunWorkerAsync, which _createFirmwareReaderForreadData
        /// makes the UI thread.
        /// </summary>
        private void _usbUpdateWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            try
            {
                progressBar1.Value = e.ProgressPercentage;

            }
            catch { }
        }

        /// <summary>
        /// Sends one data frame: header 02 00 38 00 (0x38 is 56), then up to 56 file bytes at index
        /// 4. It returns 0 to go on, 1 at the end, or -1 on disconnection, a failed write or an
        /// exception.
        /// </summary>
        private int Update1000Data(int offSet)
        {
            try
            {
                int len;
                // The frame starts as all 0xFF, so a short last chunk leaves the unused tail as
                // 0xFF.
                byte[] list = Enumerable.Repeat<byte>(0xff, 60).ToArray<byte>();
                list[0] = 0x02;
                list[1] = 0x00;
                list[2] = 0x38;
                list[3] = 0x00;
                // Chunk index to byte position; offSet 11 gives 560, which with a 5600-byte file
                // reports 10 percent.
                int ioff = (offSet - 1) * 56;
                if (_usbCommunication.IsConnected() == false)
                {
                    return -1;
                }
                int progressVal = (ioff * 100) / _firmwareLength;
                _usbUpdateWorker.ReportProgress(progressVal);
                // The end test uses the whole file length, header included, against the chunk
                // position.
                if (ioff >= _firmwareLength)
                {
                    fs.Close();
                    return 1;
                }
                int remain = _firmwareLength - ioff;
                if (remain > 56)
                {
                    len = 56;
                }
                else
                {
                    len = remain;
                }
                // Reads from the stream's current position, not from ioff, so each call goes on
                // from where the previous one stopped.
                fs.Read(list, 0x04, len);
                if (_usbCommunication.Write(list))
                {
                    return 0;//正常返回
                }
                return -1;//误码 或者超时失败返回

            }
            catch
            {
                fs.Close();
                this.Invoke(new EventHandler(EndOperation));
                OnUpdateFail();
            }
            return -1;//读文件异常失败
        }

        /// <summary>
        /// Example: 125 seconds shows as 2:05.
        /// </summary>
        private void ShowUpdateProcessTime(object sender, EventArgs e)
        {
            labTime.Text = string.Format("{0}: {1}:{2:D2}", Localization.Translate(564), iELapsedTime / 60, iELapsedTime % 60);
        }

        /// <summary>
        /// Bytes skipped at the start of the file before streaming.
        /// </summary>
        private int _firmwareOffset;
        private int _firmwareLength;
        private int _bootSectionLength;
        /// <summary>
        /// Taken from the device's reply in state 2; used only to round up the erase length.
        /// </summary>
        private int _flashBlockSize;
        private int _realFirmwareLength;
        /// <summary>
        /// Chunk index passed to Update1000Data; reset before each run of the worker.
        /// </summary>
        private int _readOffset;

        private string _filePathForUpdate;
        private string strFileName;

        /// <summary>
        /// Drives the dot animation on labConnect; it is only ever stopped in the shown code.
        /// </summary>
        private System.Timers.Timer tmrShowTime = null;
        private System.Timers.Timer tmrUpadteTimer = null;

        /// <summary>
        /// Set on success and on every failure alike; it only tells the elapsed-time timer to stop.
        /// </summary>
        private bool bUpdateSuccessFlag = false;

        private Dictionary<string, string> _strFirmwareFilePath;

        /// <summary>
        /// Current step: 2 flash size, 1 version, 3 erase, 4 write memory, 5 streaming, 6 finished.
        /// The reply handler and UpdateUsbMessage read it.
        /// </summary>
        private int usbUpdateState;

        private BackgroundWorker _usbUpdateWorker;
    }

    internal partial class UsbUpdateControl
    {
        internal delegate void StatusTextHandler(object text);
        internal delegate void FinishedHandler();
        internal delegate void StartRequestedHandler();
        internal delegate void LogHandler(object message);

        /// <summary>
        /// Holds the text for one tick so that ApplyText, which has the EventHandler shape, can
        /// write it to labConnect on the UI thread through Invoke.
        /// </summary>
        private sealed class LabelTextUpdater
        {
            public UsbUpdateControl owner;
            public string text;

            internal void ApplyText(object sender, EventArgs e)
            {
                owner.labConnect.Text = text;
            }
        }
    }
}
