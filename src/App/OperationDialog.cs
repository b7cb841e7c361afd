/*
 * Runs a password-protected USB transfer between the open project and a connected device, in a
 * direction chosen by the mode set before the dialog is shown: NormalPC writes the active
 * ConfigForm's project to the device and advances a serial number, and RevPC reads a device's
 * settings into a new or existing project. On load it registers for USB arrival and removal
 * notices, looks for the device, and takes the owner's active child form. OK starts a
 * BackgroundWorker whose DoWork opens a session, checks the device identity against the registry
 * and the project, then writes or reads. WorkerCompleted re-enables the controls and acts on the
 * boolean result, and closing is refused while the worker runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MadWizard.WinUSBNet;
using RENDARENProject.Properties;
using App.Options;
using Alerts;

namespace App
{
    internal class OperationDialog : Form
{
    /// <summary>
    /// Receives the ConfigForm built from data read in RevPC mode.
    /// </summary>
    internal delegate void CompletedHandler(ConfigForm form);
		/// <summary>
		/// The mode must be set before Load; ApplyLanguage closes the dialog for any value other
		/// than NormalPC or RevPC.
		/// </summary>
		internal BoolFlag GetMode() => mode;
		internal void SetMode(BoolFlag value) => mode = value;
		private CompletedHandler readyHandler;
		/// <summary>
		/// Lock-free add: retries the compare-exchange until no other thread replaced readyHandler
		/// between the read and the swap, the same pattern field-like events use.
		/// </summary>
		internal void AddReadyHandler(CompletedHandler value)
		{
			CompletedHandler tmp = readyHandler;
			CompletedHandler tmp2;
			do {
				tmp2 = tmp;
				CompletedHandler value2 = (CompletedHandler)Delegate.Combine(tmp2, value);
				tmp = Interlocked.CompareExchange(ref readyHandler, value2, tmp2);
			} while (tmp != tmp2);
		}
		/// <summary>
		/// Same retry loop as AddReadyHandler, but with Delegate.Remove.
		/// </summary>
		internal void RemoveReadyHandler(CompletedHandler value)
		{
			CompletedHandler tmp = readyHandler;
			CompletedHandler tmp2;
			do {
				tmp2 = tmp;
				CompletedHandler value2 = (CompletedHandler)Delegate.Remove(tmp2, value);
				tmp = Interlocked.CompareExchange(ref readyHandler, value2, tmp2);
			} while (tmp != tmp2);
		}

		/// <summary>
		/// When true, a successful receive builds a new ConfigForm instead of merging into the
		/// active one, and ReceiveFromDevice then resets it.
		/// </summary>
		public void SetModified(bool value)
		{
			modified = value;
		}

		public bool IsModified()
		{
			return modified;
		}

		public OperationDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The USB notifier needs the window handle, so it is registered here rather than in the
		/// constructor; the worker is created last, so btnOK_Click reports a message if it runs
		/// before Load has finished.
		/// </summary>
		private void FormLoad(object sender, EventArgs e)
		{
			if (GetMode() == BoolFlag.NormalPC) {
				Icon = System.Drawing.Icon.FromHandle(RENDARENProject.Properties.Resources.importDev.GetHicon());
			} else {
				Icon = System.Drawing.Icon.FromHandle(RENDARENProject.Properties.Resources.importPC2.GetHicon());
			}
			InitControls();
			ApplyLanguage();

			usbNotifier = new USBNotifier((IntPtr)this.Handle, WinUsbDevice.WinUsbInterfaceGuid);
			usbNotifier.Arrival += this.OnDeviceArrival;
			usbNotifier.Removal += this.OnDeviceRemoval;

			// The result of the initial search sets connected, the status label and the OK button.
			bool bselected = NameParser.FindDevice(this, out usbInterface);
			setInfo(bselected);

			LoadOwnerData();

			worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;
			worker.DoWork += new DoWorkEventHandler(WorkerDoWork);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerCompleted);
		}

		private void OnDeviceRemoval(object sender, USBEvent e)
		{
			// Notices for other devices are ignored.
			if (NameParser.MatchesDevicePath(e.DevicePath)) {
				if (usbInterface != null) {
					// Clearing the field lets a later arrival open the device again.
					usbInterface.Device.Dispose();
					usbInterface = null;
				}
				setInfo(false);
			}
		}

		private void OnDeviceArrival(object sender, USBEvent e)
		{
			if (NameParser.MatchesDevicePath(e.DevicePath)) {
				if (usbInterface == null) {
					NameParser.FindDevice(this, out usbInterface);
				}
				setInfo(true);
			}
		}

		private void InitControls()
		{
		}

		private void FormClosingHandler(object sender, FormClosingEventArgs e)
		{
			// Refusing the close while the worker is busy keeps usbInterface and configForm in
			// place for the background thread.
			if (worker != null && worker.IsBusy) {
				System.Console.Beep();
				e.Cancel = true;
				return;
			}

			if (usbNotifier != null) {
				usbNotifier.Arrival -= OnDeviceArrival;
				usbNotifier.Removal -= OnDeviceRemoval;
			}

			if (usbInterface != null) {
				usbInterface.Device.Dispose();
			}
			// ApplySerial writes straight into the project header, so the radio id read at load is
			// put back; zero means none was recorded.
			if (GetMode() == BoolFlag.NormalPC) {
				if (originalSerial != 0) {
					configForm.Project().GetSession().GetHeader().SetRadioId(originalSerial);
				}
			}
		}

		private void FormClosedHandler(object sender, FormClosedEventArgs e)
		{
		}

		private void ApplyLanguage()
		{
			if (InvokeRequired) {
				MethodInvoker method = () => ApplyLanguage();
				Invoke(method);
				return;
			}
			if (IsHandleCreated) {
				SuspendLayout();
				switch (GetMode()) {
					case BoolFlag.NormalPC:
						Text = Localization.Translate(4864);
						// The serial increment box is shown only when writing to the device.
						incrementCtl.Visible = true;
						break;
					case BoolFlag.RevPC:
						Text = Localization.Translate(4865);
						incrementCtl.Visible = false;
						break;
					default:
						Close();
						break;
				}
				labPassword.Text = Localization.Translate(4866);
				successText = Localization.Translate(4867);
				failureText = Localization.Translate(4868);

				btnOK.Text = Localization.Translate(5120);
				btnCancel.Text = Localization.Translate(5121);
				ResumeLayout(false);
				PerformLayout();
			}
		}

		private void LoadOwnerData()
		{
			// Without a MainForm owner the dialog closes at once; in RevPC mode configForm may
			// stay null, which ReceiveFromDevice treats as a request for a new form.
			MainForm frm = Owner as MainForm;
			if (frm != null) {
				txtPassword.Text = string.Empty;
				configForm = frm.ActiveMdiChild as ConfigForm;
				if (GetMode() == BoolFlag.NormalPC) {
					if (configForm != null) {
						// The session is connected and bound before the radio id is read, and that
						// id is kept so closing can restore it.
						configForm.Project().GetSession().Connect();
						incrementCtl.Bind(configForm.Project().GetSession());
						originalSerial = configForm.Project().GetSession().GetHeader().GetRadioId();
						ApplySerial(originalSerial);
						UpdateVisibility();
					} else {
						MessageHelper.ShowMessage(this, Localization.Translate(5648));
						Close();
					}

				}
			} else {
				Close();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Checks run in order: enabled, authorized, connected, worker idle; each failure shows
			// its own message and re-enables both buttons.
			if (btnOK.Enabled) {
				if (PermissionCheck.IsAuthorized()) {
					if (connected) {
						if (worker != null && !worker.IsBusy) {
							Logger.Refresh();
							Logger.Resume();
							this.Cursor = Cursors.WaitCursor;

							txtPassword.Enabled = false;
							btnCancel.Enabled = false;
							btnOK.Enabled = false;
							progressBar1.Style = ProgressBarStyle.Marquee;

							// The text is copied on the UI thread because DoWork runs on another
							// thread and reads this field, not the text box.
							password = txtPassword.Text;
							worker.RunWorkerAsync();
						} else {
							MessageHelper.ShowMessage(this, Localization.Translate(5657));
							btnCancel.Enabled = true;
							btnOK.Enabled = true;
						}
					} else {
						MessageHelper.ShowMessage(this, Localization.Translate(5659));
						btnCancel.Enabled = true;
						btnOK.Enabled = true;
					}
				} else {
					MessageHelper.ShowMessage(this, Localization.Translate(5662));
					btnCancel.Enabled = true;
					btnOK.Enabled = true;
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Keeps connected, the status label and the OK button in step; every USB event and the
		/// initial search go through here.
		/// </summary>
		private void setInfo(bool value)
		{
			connected = value;
			if (value) {
				labConnectState.Text = successText;
				labConnectState.BackColor = Color.LimeGreen;
				btnOK.Enabled = true;
			} else {
				labConnectState.Text = failureText;
				labConnectState.BackColor = this.BackColor;
				btnOK.Enabled = false;
			}
		}

		private void WorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// Starts as false so every early exit or caught exception reports failure to
			// WorkerCompleted.
			e.Result = false;
			try {
				if (PermissionCheck.IsAuthorized(this, usbInterface)) {
					NameParser.SetPassword(password);
					if (GetMode() == BoolFlag.RevPC) {
						if (NameParser.OpenReadSession(usbInterface)) {
							ModelSettings mobileIdentity = NameParser.ReadIdentity(usbInterface);
							if (mobileIdentity != null) {
								// An unknown model code closes the session before the message is
								// shown.
								if (!ModelRegistry.HasCode(mobileIdentity.Model.Code)) {
									NameParser.CloseSession(usbInterface);
									MessageHelper.ShowMessage(this, Localization.Translate(5668));
								} else {
									e.Result = ReceiveFromDevice(mobileIdentity);
								}
							}
						} else {
							MessageHelper.ShowMessage(this, Localization.Translate(5637));
						}
					} else {
						// When the serial box yields a text, it is first written through its own
						// session. Unless opening that session fails, control then goes on to the
						// project write below, whose result can replace this one.
						string strProjFile;
						if (incrementCtl.TryGetSerialText(out strProjFile)) {
							if (NameParser.OpenSession(usbInterface)) {
								ModelSettings mobileIndentity = NameParser.ReadIdentity(usbInterface);
								if (mobileIndentity != null) {
									if (!ModelRegistry.HasCode(mobileIndentity.Model.Code)) {
										NameParser.CloseSession(usbInterface);
										MessageHelper.ShowMessage(this, Localization.Translate(5668));
										return;
									}
									if (!ModelRegistry.CodesEqual(mobileIndentity.Model.Code, 
										configForm.Project().GetSession().GetProfile().Model.Code)) {
										//====回读的数据的机型不匹配
										NameParser.CloseSession(usbInterface);
										MessageHelper.ShowMessage(this, Localization.Translate(5668));
									} else {
										e.Result = NameParser.WriteSerialFile(strProjFile, new byte[144], usbInterface);
									}
								} else {

									MessageHelper.ShowMessage(this, Localization.Translate(5638));
								}

							} else {
								MessageHelper.ShowMessage(this, Localization.Translate(5637));
								return;
							}
						}
						if (NameParser.OpenWriteSession(usbInterface)) {
							ModelSettings mobileIndentity = NameParser.ReadIdentity(usbInterface);
							if (!ModelRegistry.CodesEqual(mobileIndentity.Model.Code,
								configForm.Project().GetSession().GetProfile().Model.Code)) {
								//====回读的数据的机型不匹配
								NameParser.CloseSession(usbInterface);
								MessageHelper.ShowMessage(this, Localization.Translate(5668));
							} else {
								e.Result = WriteToDevice(mobileIndentity);
							}
						} else {
							MessageHelper.ShowMessage(this, Localization.Translate(5637));
						}
					}
				}
			} catch {
				MessageHelper.ShowMessageWithTitle(this, Localization.Translate(5673), Localization.Translate(5674));
			}
		}

		/// <summary>
		/// Split-range models must match on both of the first two ranges, and other models only on
		/// the first; for example, a split-range device matching range 0 but not range 1 returns
		/// false.
		/// </summary>
		private bool RangesMatch(ModelSettings mobileIdentity)
		{
			if (mobileIdentity.Model.UsesSplitRanges) {
				//====多段机型判断波段号是否一致
				return configForm.Project().GetSession().GetProfile().Ranges[0].
						Equals(mobileIdentity.Ranges[0]) && 
						configForm.Project().GetSession().GetProfile().Ranges[1].
						Equals(mobileIdentity.Ranges[1]);
			} else {
				return configForm.Project().GetSession().GetProfile().Ranges[0].
						Equals(mobileIdentity.Ranges[0]);
			}
		}

		/// <summary>
		/// Returns true only when the ranges match and WriteProject succeeds; a range mismatch
		/// closes the session first.
		/// </summary>
		private bool WriteToDevice(ModelSettings mobileIdentity)
		{
			try {
				if (RangesMatch(mobileIdentity)) {
					if (!NameParser.WriteProject(this, configForm.Project(), mobileIdentity, usbInterface, 
						false)) {
						MessageHelper.ShowMessage(this, Localization.Translate(5633));
					} else {
						return true;
					}
				} else {
					//====回读的数据的波段跟打开的数据的波段不一致
					NameParser.CloseSession(usbInterface);
					MessageHelper.ShowMessage(this, Localization.Translate(5665));
				}
			} catch {
				MessageHelper.ShowMessageWithTitle(this, Localization.Translate(5673), Localization.Translate(5675));
			}
			return false;
		}

		private bool ReceiveFromDevice(ModelSettings mobileIdentity)
		{
			try {
				// WorkerDoWork has already checked this code with HasCode before calling here.
				DeviceModel mobile = ModelRegistry.FindByCode(mobileIdentity.Model.Code);

				bool accepted = false;
				// Split-range models are checked with both ranges' bounds, and other models with
				// the first range only; a rejected device closes the session and returns false.
				if (mobile.UsesSplitRanges) {
					accepted = mobile.Accepts(mobileIdentity.Ranges[0].MinValue, 
						mobileIdentity.Ranges[0].MaxValue, 
						mobileIdentity.Ranges[1].MinValue, 
						mobileIdentity.Ranges[1].MaxValue);
				} else {
					accepted = mobile.HasRange(mobileIdentity.Ranges[0].MinValue, 
						mobileIdentity.Ranges[0].MaxValue);
				}
				if (accepted) {
					// A new form is built when there is no active form, the active project is
					// modified, or the device's model code differs; otherwise the received session
					// is matched into the existing project in WorkerCompleted.
					if (configForm == null) {
						createNew = true;
					} else if (IsModified() || mobileIdentity.Model
						.Code != configForm.Project().GetSession().GetProfile().Model.
						Code) {
						createNew = true;
						SetModified(false);
					}
					//====数据接收时需要初始化Setting，只接收指定的波段
					receivedStep = MeasurementStep.Create(mobile, mobileIdentity.Ranges, 
						new byte[] { 
							mobileIdentity.StatusFlags,
							mobileIdentity.ModeFlags }, true);
					// The session is built with the same ranges and flag pair as receivedStep, and
					// then takes the entered password and the device's firmware version before the
					// read.
					DeviceSession mobileParams = receivedStep.GetSession().WithSettings(
						mobileIdentity.Ranges,
						new byte[] {
							mobileIdentity.StatusFlags,
							mobileIdentity.ModeFlags });
					mobileParams.GetHeader().SetPassword(password);
					mobileParams.GetProfile().FirmwareVersion = mobileIdentity.FirmwareVersion;

					string dispCodeNumber;
					//===读取数据时支持不同的显示代码数量
					if (NameParser.ReadDisplayCode(usbInterface, out dispCodeNumber, true)) {
						// The project is read only after the display code is read, and the read
						// result becomes the worker's result.
						mobileParams.GetProfile().Label = dispCodeNumber;
						return NameParser.ReadProject(this, receivedStep, mobileParams, usbInterface);
					} else {
						// On this path the method returns false, so WorkerCompleted keeps the
						// dialog open.
						if (createNew) {
							MeasurementStep newStep = MeasurementStep.Create(mobileIdentity.Model,
								mobileIdentity.Ranges,
								new byte[] {
									mobileIdentity.StatusFlags,
									mobileIdentity.ModeFlags}, true);
							configForm = new ConfigForm(newStep);
						}
					}
				} else {
					NameParser.CloseSession(usbInterface);
					MessageHelper.ShowMessage(this, Localization.Translate(5665));
					return false;
				}
			} catch (Exception ex) {
				MessageHelper.ShowMessageWithTitle(this, 
					Localization.Translate(5673) + ex.Message + ex.StackTrace, 
					Localization.Translate(5676));
			}
			return false;
		}

		/// <summary>
		/// Runs on the UI thread after DoWork; the controls are re-enabled whatever the outcome.
		/// </summary>
		private void WorkerCompleted(object sender, 
			RunWorkerCompletedEventArgs e)
		{
			txtPassword.Enabled = true;
			btnCancel.Enabled = true;
			btnOK.Enabled = true;
			this.Cursor = Cursors.Default;
			progressBar1.Style = ProgressBarStyle.Blocks;

			if (GetMode() == BoolFlag.NormalPC) {
				if ((bool)e.Result) {
					// A successful write advances the serial and leaves the dialog open for the
					// next device.
					incrementCtl.IncrementSerial();
				}
			} else {
				if ((bool)e.Result) {
					// A new form goes to the ready handlers; otherwise the received session is
					// matched into the active project, and the dialog then closes.
					if (createNew) {
						configForm = new ConfigForm(receivedStep);
						readyHandler(configForm);
					} else {
						configForm.Project().GetSession().MatchesSession(receivedStep.GetSession());
					}

					Close();
				}
			}
		}

		private void VisibilityChanged(object sender, EventArgs e)
		{
			UpdateVisibility();
		}

		private void UpdateVisibility()
		{
		}

		private void ResetSerial_Click(object sender, EventArgs e)
		{
			ApplySerial(originalSerial);
		}

		/// <summary>
		/// Changes the open project's header directly, which is why FormClosingHandler restores
		/// originalSerial.
		/// </summary>
		private void ApplySerial(int value)
		{
			currentSerial = value;
			configForm.Project().GetSession().GetHeader().SetRadioId(currentSerial);
		}

		/// <summary>
		/// Wraps to 1 past 16776415: 100 becomes 101, but 16776415 becomes 16776416, which exceeds
		/// the limit, so it becomes 1.
		/// </summary>
		private void IncrementSerialNumber()
		{
			int tmp = currentSerial + 1;
			if (tmp > 16776415) {
				tmp = 1;
			}
			ApplySerial(tmp);
		}

		private void SerialChanged(object sender, EventArgs e)
		{
		}

		private void GetWorkId_Click(object sender, EventArgs e)
		{
			this.bwGetPC2WkGet.RunWorkerAsync();
		}

		private void ClearWorkId()
		{

		}

		/// <summary>
		/// Repeats the identity checks of the NormalPC path, then writes only the serial file and
		/// returns its result; when authorization fails, Result is left unset.
		/// </summary>
		private void WorkIdDoWork(object sender, DoWorkEventArgs e)
		{
			if (PermissionCheck.IsAuthorized(this, usbInterface)) {
				NameParser.SetPassword(password);
				if (NameParser.OpenSession(usbInterface)) {
					ModelSettings mobileIdentity = NameParser.ReadIdentity(usbInterface);
					if (mobileIdentity != null) {
						if (!ModelRegistry.HasCode(mobileIdentity.Model.Code)) {
							NameParser.CloseSession(usbInterface);
							MessageHelper.ShowMessage(this, Localization.Translate(5668));
							return;
						} else {
							if (!ModelRegistry.CodesEqual(mobileIdentity.Model.Code,
								configForm.Project().GetSession().GetProfile().Model.Code)) {
								//====回读的数据的机型不匹配
								NameParser.CloseSession(usbInterface);
								MessageHelper.ShowMessage(this, Localization.Translate(5668));
							} else {
								string readPropSuccess = "";

								string mobilePath;
								if (incrementCtl.TryGetSerialText(out mobilePath)) {
									Logger.WriteEntry(mobilePath);
									e.Result = NameParser.WriteSerialFile(mobilePath, 
										new byte[144], 
										usbInterface);
									return;
								} else {

									NameParser.CloseSession(usbInterface);
									MessageHelper.ShowMessage(this, readPropSuccess);
								}
							}
						}
					} else {
						MessageHelper.ShowMessage(this, Localization.Translate(5638));
					}
				} else {
					MessageHelper.ShowMessage(this, Localization.Translate(5637));
				}
				e.Result = false;
			}
		}

		private void WorkIdCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Checks the type because WorkIdDoWork leaves Result unset when authorization fails,
			// and e.Error is set if it threw.
			bool bResult = e.Error == null && e.Result is bool && (bool)e.Result;
			string SNWkID = "fail";
			if (bResult) {
				SNWkID = "succ";
			}
			MessageHelper.ShowMessage(this, SNWkID);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			tableLayoutPanel1 = new TableLayoutPanel();
			progressBar1 = new ProgressBar();
			txtPassword = new TextBox();
			labPassword = new Label();
			labConnectState = new Label();
			btnOK = new Button();
			btnCancel = new Button();
			bwGetPC2WkGet = new BackgroundWorker();
			incrementCtl = new IncrementSerialBox();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();

			//
			//tableLayoutPanel1
			//
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.BackgroundImageLayout = ImageLayout.None;
			tableLayoutPanel1.ColumnCount = 5;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			tableLayoutPanel1.Controls.Add(incrementCtl, 1, 2);
			tableLayoutPanel1.Controls.Add(progressBar1, 0, 3);
			tableLayoutPanel1.Controls.Add(txtPassword, 3, 1);
			tableLayoutPanel1.Controls.Add(labPassword, 2, 1);
			tableLayoutPanel1.Controls.Add(labConnectState, 1, 1);
			tableLayoutPanel1.Controls.Add(btnOK, 2, 2);
			tableLayoutPanel1.Controls.Add(btnCancel, 3, 2);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 4;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.Size = new System.Drawing.Size(518, 183);
			tableLayoutPanel1.TabIndex = 0;

			//
			//progressBar1
			//
			tableLayoutPanel1.SetColumnSpan(progressBar1, 5);
			progressBar1.Dock = DockStyle.Bottom;
			progressBar1.Location = new System.Drawing.Point(3, 157);
			progressBar1.Name = "progressBar1";
			progressBar1.Size = new System.Drawing.Size(512, 23);
			progressBar1.TabIndex = 1;

			//
			//txtPassword
			//
			txtPassword.ImeMode = ImeMode.Disable;
			txtPassword.Location = new System.Drawing.Point(405, 13);
			txtPassword.MaxLength = 8;
			txtPassword.Name = "txtPassword";
			txtPassword.ShortcutsEnabled = false;
			txtPassword.Size = new System.Drawing.Size(100, 21);
			txtPassword.TabIndex = 0;
			txtPassword.UseSystemPasswordChar = true;

			//
			//labPassword
			//
			labPassword.Anchor = AnchorStyles.Right;
			labPassword.AutoSize = true;
			labPassword.Location = new System.Drawing.Point(340, 17);
			labPassword.Name = "labPassword";
			labPassword.Size = new System.Drawing.Size(59, 12);
			labPassword.TabIndex = 0;
			labPassword.Text = "通讯密码:";

			//
			//labConnectState
			//
			labConnectState.Anchor = AnchorStyles.None;
			labConnectState.AutoSize = true;
			labConnectState.BackColor = SystemColors.Control;
			labConnectState.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(134));
			labConnectState.Location = new System.Drawing.Point(127, 13);
			labConnectState.Name = "labConnectState";
			labConnectState.Size = new System.Drawing.Size(76, 21);
			labConnectState.TabIndex = 5;
			labConnectState.Text = "未连接";

			//
			//btnOK
			//
			btnOK.Anchor = AnchorStyles.Left;
			btnOK.Location = new System.Drawing.Point(324, 83);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 1;
			btnOK.Text = "确定";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);

			//
			//btnCancel
			//
			btnCancel.Anchor = AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(430, 83);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "取消";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);

			//
			//bwGetPC2WkGet
			//
			bwGetPC2WkGet.DoWork += new DoWorkEventHandler(WorkIdDoWork);
			bwGetPC2WkGet.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkIdCompleted);

			//
			//incrementCtl
			//
			incrementCtl.Dock = DockStyle.Fill;
			incrementCtl.SetPendingIncrementCheck(true);
			incrementCtl.Location = new System.Drawing.Point(13, 40);
			incrementCtl.Name = "incrementCtl";
			incrementCtl.SetSerialText("");
			incrementCtl.Size = new System.Drawing.Size(305, 110);
			incrementCtl.TabIndex = 1;

			//
			//frmProgram
			//
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6, 12);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(518, 183);
			Controls.Add(tableLayoutPanel1);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmProgram";
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterParent;
			Text = "通讯";
			FormClosing += new FormClosingEventHandler(FormClosingHandler);
			FormClosed += new FormClosedEventHandler(FormClosedHandler);
			Load += new EventHandler(FormLoad);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private USBNotifier usbNotifier; //定义USB事件
		private BoolFlag mode;
		/// <summary>
		/// The active child at load; ReceiveFromDevice and WorkerCompleted can replace it with a
		/// newly built form.
		/// </summary>
		private ConfigForm configForm;
		private USBInterface usbInterface; //定义USB对象

		private string successText;
		private string failureText;
		private BackgroundWorker worker;
		private bool createNew;

		/// <summary>
		/// Built on the worker thread in ReceiveFromDevice and consumed in WorkerCompleted.
		/// </summary>
		private MeasurementStep receivedStep;

		private bool connected;
		private bool modified;

		private string password;
		/// <summary>
		/// The radio id read at load, restored on close; zero means none was read.
		/// </summary>
		private int originalSerial;
		private int currentSerial;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labPassword;
		private TextBox txtPassword;
		private Button btnOK;
		private Button btnCancel;
		private ProgressBar progressBar1;
		private Label labConnectState;
		private IncrementSerialBox incrementCtl;
        private BackgroundWorker bwGetPC2WkGet;
	}
	/// <summary>
	/// Static values shared across the process; the TaggedValue starts as a fresh instance and can
	/// be replaced through SetSettings.
	/// </summary>
	internal static class Limits 
	{
		public static int TimeoutMs = 2000;
		public static int RetryCount = 16;
		public static TaggedValue GetSettings()
		{ return settings; }
		public static void SetSettings(TaggedValue value)
		{ settings = value; }
		private static TaggedValue settings = new TaggedValue();
	}
}
