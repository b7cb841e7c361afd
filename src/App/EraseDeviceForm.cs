/*
 * A dialog that erases the connected radio's configuration. It keeps track of whether the USB
 * device is present and enables OK only while it is. USB arrival and removal events update the
 * held interface and the connected flag through setInfo. OK hands the password to a
 * BackgroundWorker, which checks permission, opens a session, reads the radio's identity, checks
 * its model code, erases and closes the session. Closing the dialog is blocked while the worker
 * runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MadWizard.WinUSBNet;
using App.Options;

namespace App
{
	/// <summary>
	/// Clears the configuration the connected radio holds, after the password and the radio's
	/// model have been checked as OperationDialog checks them.
	/// </summary>
	internal class EraseDeviceForm : Form
	{
		public EraseDeviceForm()
		{
			InitializeComponent();
		}

		private void FormLoad(object sender, EventArgs e)
		{
			// This must run before setInfo, because setInfo shows successText or failureText,
			// which are only loaded here.
			ApplyLanguage();

			// The notifier reports WinUSB device events to this window. The handlers use
			// MatchesDevicePath to ignore other devices.
			usbNotifier = new USBNotifier((IntPtr)this.Handle, WinUsbDevice.WinUsbInterfaceGuid);
			usbNotifier.Arrival += this.OnDeviceArrival;
			usbNotifier.Removal += this.OnDeviceRemoval;

			bool bselected = NameParser.FindDevice(this, out usbInterface);
			setInfo(bselected);

			// The worker is only created here, which is why btnOK_Click checks it for null.
			worker = new BackgroundWorker();
			worker.DoWork += new DoWorkEventHandler(WorkerDoWork);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerCompleted);
		}

		private void OnDeviceRemoval(object sender, USBEvent e)
		{
			// The interface is disposed and set to null, so the next arrival searches for the
			// device again.
			if (NameParser.MatchesDevicePath(e.DevicePath)) {
				if (usbInterface != null) {
					usbInterface.Device.Dispose();
					usbInterface = null;
				}
				setInfo(false);
			}
		}

		private void OnDeviceArrival(object sender, USBEvent e)
		{
			if (NameParser.MatchesDevicePath(e.DevicePath)) {
				// The search runs only when no interface is held, so one that is already open is
				// kept.
				if (usbInterface == null) {
					NameParser.FindDevice(this, out usbInterface);
				}
				setInfo(true);
			}
		}

		/// <summary>
		/// Closing is refused while the erase runs, since the worker still uses the device.
		/// </summary>
		private void FormClosingHandler(object sender, FormClosingEventArgs e)
		{
			if (worker != null && worker.IsBusy) {
				System.Console.Beep();
				e.Cancel = true;
				return;
			}

			// Unsubscribes from USB events so that no handler runs for a form that is closing.
			if (usbNotifier != null) {
				usbNotifier.Arrival -= OnDeviceArrival;
				usbNotifier.Removal -= OnDeviceRemoval;
			}

			if (usbInterface != null) {
				usbInterface.Device.Dispose();
			}
		}

		/// <summary>
		/// Replaces the designer's texts with translated ones.
		/// </summary>
		private void ApplyLanguage()
		{
			SuspendLayout();
			Text = Localization.Translate(2332);
			labPassword.Text = Localization.Translate(4866);
			successText = Localization.Translate(4867);
			failureText = Localization.Translate(4868);
			btnOK.Text = Localization.Translate(5120);
			btnCancel.Text = Localization.Translate(5121);
			ResumeLayout(false);
			PerformLayout();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The checks go in this order: enabled, authorized, connected, worker idle. Each
			// refusal shows its own message.
			if (btnOK.Enabled) {
				if (PermissionCheck.IsAuthorized()) {
					if (connected) {
						if (worker != null && !worker.IsBusy) {
							this.Cursor = Cursors.WaitCursor;
							txtPassword.Enabled = false;
							btnCancel.Enabled = false;
							btnOK.Enabled = false;
							progressBar1.Style = ProgressBarStyle.Marquee;
							// The password is copied into a field because WorkerDoWork reads the
							// field, not the text box.
							password = txtPassword.Text;
							worker.RunWorkerAsync();
						} else {
							MessageHelper.ShowMessage(this, Localization.Translate(5657));
						}
					} else {
						MessageHelper.ShowMessage(this, Localization.Translate(5659));
					}
				} else {
					MessageHelper.ShowMessage(this, Localization.Translate(5662));
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The connected flag and the OK button always change together. A connected device turns
		/// the label green; otherwise the label takes the form's background color.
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

		/// <summary>
		/// Result starts false, so that every refusal and a caught exception report failure.
		/// </summary>
		private void WorkerDoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = false;
			try {
				if (PermissionCheck.IsAuthorized(this, usbInterface)) {
					NameParser.SetPassword(password);
					if (NameParser.OpenSession(usbInterface)) {
						ModelSettings mobileIdentity = NameParser.ReadIdentity(usbInterface);
						if (mobileIdentity == null) {
							// Each refusal after the session has been opened closes the session
							// before showing its message.
							NameParser.CloseSession(usbInterface);
							MessageHelper.ShowMessage(this, Localization.Translate(5638));
						} else if (!ModelRegistry.HasCode(mobileIdentity.Model.Code)) {
							NameParser.CloseSession(usbInterface);
							MessageHelper.ShowMessage(this, Localization.Translate(5668));
						} else {
							bool erased = NameParser.EraseProject(usbInterface);
							// The session is closed whether or not the erase succeeded.
							NameParser.CloseSession(usbInterface);
							if (!erased) {
								MessageHelper.ShowMessage(this, Localization.Translate(5633));
							}
							e.Result = erased;
						}
					} else {
						MessageHelper.ShowMessage(this, Localization.Translate(5637));
					}
				}
			} catch {
				// The catch takes any exception; Result keeps the false set above.
				MessageHelper.ShowMessageWithTitle(this, Localization.Translate(5673), Localization.Translate(5674));
			}
		}

		/// <summary>
		/// Only a done erase is told here, with the program's first message (done); every failure
		/// was told in WorkerDoWork, a refused erase with the write's failure text (5633).
		/// </summary>
		private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			txtPassword.Enabled = true;
			btnCancel.Enabled = true;
			// OK is enabled again only if the device is still connected, since a removal during
			// the erase clears the connected flag.
			btnOK.Enabled = connected;
			this.Cursor = Cursors.Default;
			progressBar1.Style = ProgressBarStyle.Blocks;

			// The cast always succeeds, because WorkerDoWork sets a bool first and catches every
			// exception.
			if ((bool)e.Result) {
				MessageHelper.ShowMessage(this, Localization.Translate(MessageHelper.MessageCode5632));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The password box takes at most 8 characters and has shortcuts turned
		/// off. Enter triggers OK and Escape triggers Cancel through AcceptButton and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			tableLayoutPanel1 = new TableLayoutPanel();
			progressBar1 = new ProgressBar();
			txtPassword = new TextBox();
			labPassword = new Label();
			labConnectState = new Label();
			btnOK = new Button();
			btnCancel = new Button();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();

			//
			//tableLayoutPanel1
			//
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.ColumnCount = 5;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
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
			tableLayoutPanel1.Size = new System.Drawing.Size(418, 110);
			tableLayoutPanel1.TabIndex = 0;

			//
			//progressBar1
			//
			tableLayoutPanel1.SetColumnSpan(progressBar1, 5);
			progressBar1.Dock = DockStyle.Bottom;
			progressBar1.Location = new System.Drawing.Point(3, 84);
			progressBar1.Name = "progressBar1";
			progressBar1.Size = new System.Drawing.Size(412, 23);
			progressBar1.TabIndex = 3;

			//
			//txtPassword
			//
			txtPassword.ImeMode = ImeMode.Disable;
			txtPassword.Location = new System.Drawing.Point(305, 13);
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
			labPassword.Location = new System.Drawing.Point(240, 17);
			labPassword.Name = "labPassword";
			labPassword.Size = new System.Drawing.Size(59, 12);
			labPassword.TabIndex = 4;
			labPassword.Text = "通讯密码:";

			//
			//labConnectState
			//
			labConnectState.Anchor = AnchorStyles.None;
			labConnectState.AutoSize = true;
			labConnectState.BackColor = SystemColors.Control;
			labConnectState.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(134));
			labConnectState.Location = new System.Drawing.Point(77, 13);
			labConnectState.Name = "labConnectState";
			labConnectState.Size = new System.Drawing.Size(76, 21);
			labConnectState.TabIndex = 5;
			labConnectState.Text = "未连接";

			//
			//btnOK
			//
			btnOK.Anchor = AnchorStyles.Left;
			btnOK.Location = new System.Drawing.Point(224, 50);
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
			btnCancel.Location = new System.Drawing.Point(330, 50);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "取消";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);

			//
			//frmErase
			//
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6, 12);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(418, 110);
			Controls.Add(tableLayoutPanel1);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmErase";
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterParent;
			Text = "清空设备数据";
			FormClosing += new FormClosingEventHandler(FormClosingHandler);
			Load += new EventHandler(FormLoad);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private USBNotifier usbNotifier;
		/// <summary>
		/// Null while no matching device is held.
		/// </summary>
		private USBInterface usbInterface;

		private string successText;
		private string failureText;
		private BackgroundWorker worker;

		/// <summary>
		/// Set only through setInfo.
		/// </summary>
		private bool connected;

		private string password;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labPassword;
		private TextBox txtPassword;
		private Button btnOK;
		private Button btnCancel;
		private ProgressBar progressBar1;
		private Label labConnectState;
	}
}
