/*
 * A user control that shows device details from the session's profile as a caption/value table,
 * with each row shown only when the context's read-only rules allow it. The constructor caches the
 * step, the profile's two flag bytes and the rules, then builds the controls. On Load, ApplyTexts
 * sets the localized captions and row visibility, and RefreshDeviceInfo fills in the values.
 * RefreshDeviceInfo is also passed to the session's AddFinished. Both methods hand themselves to
 * the UI thread through Invoke and change nothing until the control's handle exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alerts
{
	internal class DeviceInfoPage : UserControl
	{
		/// <summary>
		/// Holds the step's current reference; `ref` only lets the constructor read it, and later
		/// reassignment by the caller is not seen here.
		/// </summary>
		private MeasurementStep step;
		private App.Options.ModelSettings settings;
		private ReadOnlyRules rules;
		/// <summary>
		/// These flag bytes start with the constructor's values and are replaced from the current
		/// profile on each refresh.
		/// </summary>
		private byte statusFlags;
		private byte modeFlags;
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labTitle;
		private Label labModel;
		private Label labNumber;
		private Label labFirmwareVersion;
		private Label labLanguage;
		private TextBox txtModel;
		private TextBox txtLanguage;
		private Label labRange;
		private Label labContFreq;
		private Label labContSN;
		private Label labContFM;
		private Label labOptGPS;
		private Label labOption;
		private Label labOptBT;
		private TableLayoutPanel tableLayoutPanel2;
		private Label labNone;
		private Label labOptDenoise;
		private Label labOptRecord;

		internal DeviceInfoPage(ref MeasurementStep step)
		{
			this.step = step;
			this.statusFlags = step.GetSession().GetProfile().StatusFlags;
			this.modeFlags = step.GetSession().GetProfile().ModeFlags;
			this.rules = step.GetContext().GetReadOnlyRules();
			this.InitializeComponent();
		}

		private void DeviceInfoPage_Load(object sender, EventArgs e)
		{
			this.ApplyTexts();
			this.RefreshDeviceInfo();
			// Because this callback may arrive off the UI thread, RefreshDeviceInfo checks
			// InvokeRequired first.
			this.step.GetSession().AddFinished(new MethodInvoker(this.RefreshDeviceInfo));
		}

		private void ApplyTexts()
		{
			bool invokeRequired = base.InvokeRequired;
			if (invokeRequired)
			{
				MethodInvoker methodInvoker = new MethodInvoker(this.ApplyTexts);
				// Invoke is synchronous, so the caller waits until the UI-thread run has finished.
				base.Invoke(methodInvoker);
			}
			else
			{
				bool isHandleCreated = base.IsHandleCreated;
				// Without a handle nothing is set, so the designer's default captions stay.
				if (isHandleCreated)
				{
					this.tableLayoutPanel1.SuspendLayout();
					base.SuspendLayout();
					this.labTitle.Text = App.Localization.Translate(1280);
					// Each rule controls the caption and its value together, and the caption is
					// only rewritten when the row is visible.
					this.labModel.Visible = (this.txtModel.Visible = this.rules.AllowsTransfer());
					bool flag = this.rules.AllowsTransfer();
					if (flag)
					{
						this.labModel.Text = App.Localization.Translate(1536) + ":";
					}
					this.labRange.Visible = (this.labContFreq.Visible = this.rules.AllowsIncoming());
					bool flag2 = this.rules.AllowsIncoming();
					if (flag2)
					{
						this.labRange.Text = App.Localization.Translate(1537) + ":";
					}
					this.labNumber.Visible = (this.labContSN.Visible = this.rules.AllowsSms());
					bool flag3 = this.rules.AllowsSms();
					if (flag3)
					{
						this.labNumber.Text = App.Localization.Translate(1538) + ":";
					}
					this.labFirmwareVersion.Visible = (this.labContFM.Visible = this.rules.AllowsConference());
					bool flag4 = this.rules.AllowsConference();
					if (flag4)
					{
						this.labFirmwareVersion.Text = App.Localization.Translate(1540) + ":";
					}
					this.labLanguage.Visible = (this.txtLanguage.Visible = this.rules.AllowsHold());
					bool flag5 = this.rules.AllowsHold();
					if (flag5)
					{
						this.labLanguage.Text = App.Localization.Translate(1543);
					}
					this.labOption.Text = App.Localization.Translate(4612) + ":";
					// Layout is suspended during the visibility changes and resumed once, so the
					// table is laid out a single time.
					this.tableLayoutPanel1.ResumeLayout(false);
					this.tableLayoutPanel1.PerformLayout();
					base.ResumeLayout(false);
					base.PerformLayout();
				}
			}
		}

		public void RefreshDeviceInfo()
		{
			this.settings = this.step.GetSession().GetProfile();
			// A null profile leaves every displayed value as it was.
			bool flag = this.settings != null;
			if (flag)
			{
				this.statusFlags = this.settings.StatusFlags;
				this.modeFlags = this.settings.ModeFlags;
				// The flags are already updated before the thread switch, and the invoked call
				// reads the profile again on the UI thread.
				bool invokeRequired = base.InvokeRequired;
				if (invokeRequired)
				{
					MethodInvoker methodInvoker = new MethodInvoker(this.RefreshDeviceInfo);
					base.Invoke(methodInvoker);
				}
				else
				{
					bool isHandleCreated = base.IsHandleCreated;
					if (isHandleCreated)
					{
						bool flag2 = App.Options.ModelRegistry.HasFlag2(this.statusFlags);
						bool flag3 = App.Options.ModelRegistry.HasFlag8(this.statusFlags);
						bool flag4 = App.Options.ModelRegistry.HasFlag1(this.modeFlags);
						bool flag5;
						// The recording option is counted only for a simple model; for any other
						// model flag5 is false whatever the flag bits hold.
						if (this.step.GetSession().GetProfile().Model.IsSimple)
						{
							flag5 = App.Options.ModelRegistry.HasFlag4(this.statusFlags);
						}
						else
						{
							flag5 = false;
						}
						bool flag6 = flag2 || flag3 || flag4 || flag5;
						// If none of the four checks is true, all option labels are hidden and
						// only labNone is shown.
						if (flag6)
						{
							this.labOptGPS.Text = App.Localization.Translate(4616);
							this.labOptBT.Text = App.Localization.Translate(4622);
							this.labOptDenoise.Text = App.Localization.Translate(4623);
							this.labOptRecord.Text = App.Localization.Translate(4615);
							this.labOptGPS.Visible = flag2;
							this.labOptBT.Visible = flag3;
							this.labOptDenoise.Visible = flag4;
							this.labOptRecord.Visible = flag5;
							this.labNone.Visible = false;
						}
						else
						{
							this.labOptGPS.Visible = (this.labOptBT.Visible = false);
							this.labOptDenoise.Visible = (this.labOptRecord.Visible = false);
							this.labNone.Visible = true;
							this.labNone.Text = App.Localization.Translate(1558);
						}
						bool flag7 = this.rules.AllowsTransfer();
						if (flag7)
						{
							this.txtModel.Text = this.settings.Model.Name;
						}
						bool flag8 = this.rules.AllowsIncoming();
						if (flag8)
						{
							// With ranges (10,20) and (30,40) this builds "10-20,30-40," and trims
							// it to "10-20,30-40"; with no ranges the label becomes empty.
							string text = "";
							foreach (App.Options.VoltageRange current in this.settings.Ranges)
							{
								text += string.Format("{0}-{1},", current.MinValue, current.MaxValue);
							}
							text = text.TrimEnd(new char[]
							{
								','
							});
							this.labContFreq.Text = text;
						}
						bool flag9 = this.rules.AllowsSms();
						if (flag9)
						{
							this.labContSN.Text = this.settings.Label;
						}
						bool flag10 = this.rules.AllowsConference();
						if (flag10)
						{
							this.labContFM.Text = this.settings.FirmwareVersion.ToString();
						}
						bool flag11 = this.rules.AllowsHold();
						if (flag11)
						{
							this.txtLanguage.Text = this.settings.Description;
						}
					}
				}
			}
		}

		private void tableLayoutPanel1_Click(object sender, EventArgs e)
		{
			TableLayoutPanel tableLayoutPanel = sender as TableLayoutPanel;
			bool flag = tableLayoutPanel != null;
			if (flag)
			{
				// Clicking empty table space moves focus onto the panel and away from the
				// read-only text boxes.
				tableLayoutPanel.Select();
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The title is docked at the top. The main table has four columns, and its two 50% outer
		/// columns center the captions in column 1 and the values in column 2. Model, range,
		/// number, firmware and language sit in rows 1–5. The option labels are stacked in a nested
		/// one-column table that spans rows 6 and 7.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.labModel = new Label();
			this.labLanguage = new Label();
			this.txtModel = new TextBox();
			this.txtLanguage = new TextBox();
			this.labFirmwareVersion = new Label();
			this.labNumber = new Label();
			this.labRange = new Label();
			this.labContFreq = new Label();
			this.labContSN = new Label();
			this.labContFM = new Label();
			this.labOption = new Label();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.labOptBT = new Label();
			this.labOptGPS = new Label();
			this.labNone = new Label();
			this.labOptDenoise = new Label();
			this.labTitle = new Label();
			this.labOptRecord = new Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.Controls.Add(this.labModel, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labLanguage, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.txtModel, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtLanguage, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.labFirmwareVersion, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.labNumber, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.labRange, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labContFreq, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.labContSN, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.labContFM, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.labOption, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 6);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 42);
			this.tableLayoutPanel1.Margin = new Padding(6, 6, 6, 6);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 9;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel1.Size = new Size(526, 524);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel1.Click += new EventHandler(this.tableLayoutPanel1_Click);
			this.labModel.Anchor = AnchorStyles.Right;
			this.labModel.AutoSize = true;
			this.labModel.Location = new Point(54, 51);
			this.labModel.Margin = new Padding(6, 0, 6, 0);
			this.labModel.Name = "labModel";
			this.labModel.Size = new Size(58, 24);
			this.labModel.TabIndex = 0;
			this.labModel.Text = "型号";
			this.labLanguage.Anchor = AnchorStyles.Right;
			this.labLanguage.AutoSize = true;
			this.labLanguage.Location = new Point(54, 248);
			this.labLanguage.Margin = new Padding(6, 0, 6, 0);
			this.labLanguage.Name = "labLanguage";
			this.labLanguage.Size = new Size(58, 24);
			this.labLanguage.TabIndex = 4;
			this.labLanguage.Text = "语言";
			this.txtModel.BackColor = SystemColors.Info;
			this.txtModel.ImeMode = ImeMode.Disable;
			this.txtModel.Location = new Point(124, 46);
			this.txtModel.Margin = new Padding(6, 6, 6, 6);
			this.txtModel.Name = "txtModel";
			this.txtModel.ReadOnly = true;
			this.txtModel.ShortcutsEnabled = false;
			this.txtModel.Size = new Size(396, 35);
			this.txtModel.TabIndex = 0;
			this.txtLanguage.BackColor = SystemColors.Info;
			this.txtLanguage.ImeMode = ImeMode.Disable;
			this.txtLanguage.Location = new Point(124, 243);
			this.txtLanguage.Margin = new Padding(6, 6, 6, 6);
			this.txtLanguage.Name = "txtLanguage";
			this.txtLanguage.ReadOnly = true;
			this.txtLanguage.ShortcutsEnabled = false;
			this.txtLanguage.Size = new Size(396, 35);
			this.txtLanguage.TabIndex = 7;
			this.labFirmwareVersion.Anchor = AnchorStyles.Right;
			this.labFirmwareVersion.AutoSize = true;
			this.labFirmwareVersion.Location = new Point(6, 200);
			this.labFirmwareVersion.Margin = new Padding(6, 0, 6, 0);
			this.labFirmwareVersion.Name = "labFirmwareVersion";
			this.labFirmwareVersion.Size = new Size(106, 24);
			this.labFirmwareVersion.TabIndex = 2;
			this.labFirmwareVersion.Text = "固件版本";
			this.labNumber.Anchor = AnchorStyles.Right;
			this.labNumber.AutoSize = true;
			this.labNumber.Location = new Point(30, 150);
			this.labNumber.Margin = new Padding(6, 0, 6, 0);
			this.labNumber.Name = "labNumber";
			this.labNumber.Size = new Size(82, 24);
			this.labNumber.TabIndex = 1;
			this.labNumber.Text = "序列号";
			this.labRange.Anchor = AnchorStyles.Right;
			this.labRange.AutoSize = true;
			this.labRange.Location = new Point(6, 100);
			this.labRange.Margin = new Padding(6, 0, 6, 0);
			this.labRange.Name = "labRange";
			this.labRange.Size = new Size(106, 24);
			this.labRange.TabIndex = 12;
			this.labRange.Text = "频率范围";
			this.labContFreq.Anchor = AnchorStyles.Left;
			this.labContFreq.AutoSize = true;
			this.labContFreq.Location = new Point(124, 100);
			this.labContFreq.Margin = new Padding(6, 0, 6, 0);
			this.labContFreq.Name = "labContFreq";
			this.labContFreq.Size = new Size(82, 24);
			this.labContFreq.TabIndex = 13;
			this.labContFreq.Text = "label1";
			this.labContSN.Anchor = AnchorStyles.Left;
			this.labContSN.AutoSize = true;
			this.labContSN.Location = new Point(124, 150);
			this.labContSN.Margin = new Padding(6, 0, 6, 0);
			this.labContSN.Name = "labContSN";
			this.labContSN.Size = new Size(82, 24);
			this.labContSN.TabIndex = 14;
			this.labContSN.Text = "label2";
			this.labContFM.Anchor = AnchorStyles.Left;
			this.labContFM.AutoSize = true;
			this.labContFM.Location = new Point(124, 200);
			this.labContFM.Margin = new Padding(6, 0, 6, 0);
			this.labContFM.Name = "labContFM";
			this.labContFM.Size = new Size(82, 24);
			this.labContFM.TabIndex = 15;
			this.labContFM.Text = "label3";
			this.labOption.Anchor = AnchorStyles.Right;
			this.labOption.AutoSize = true;
			this.labOption.Location = new Point(6, 292);
			this.labOption.Margin = new Padding(6, 0, 6, 0);
			this.labOption.Name = "labOption";
			this.labOption.Size = new Size(106, 24);
			this.labOption.TabIndex = 17;
			this.labOption.Text = "选配功能";
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.Controls.Add(this.labOptGPS, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.labNone, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.labOptBT, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.labOptDenoise, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.labOptRecord, 0, 4);
			this.tableLayoutPanel2.Location = new Point(124, 290);
			this.tableLayoutPanel2.Margin = new Padding(6, 6, 6, 6);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 6;
			this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 2);
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
			this.tableLayoutPanel2.Size = new Size(72, 188);
			this.tableLayoutPanel2.TabIndex = 19;
			this.labOptBT.Anchor = AnchorStyles.Left;
			this.labOptBT.AutoSize = true;
			this.labOptBT.Location = new Point(7, 76);
			this.labOptBT.Margin = new Padding(7);
			this.labOptBT.Name = "labOptBT";
			this.labOptBT.Size = new Size(58, 24);
			this.labOptBT.TabIndex = 18;
			this.labOptBT.Text = "蓝牙";
			this.labOptGPS.Anchor = AnchorStyles.Left;
			this.labOptGPS.AutoSize = true;
			this.labOptGPS.Location = new Point(7, 38);
			this.labOptGPS.Margin = new Padding(7);
			this.labOptGPS.Name = "labOptGPS";
			this.labOptGPS.Size = new Size(58, 24);
			this.labOptGPS.TabIndex = 16;
			this.labOptGPS.Text = "定位";
			this.labNone.Anchor = AnchorStyles.Left;
			this.labNone.AutoSize = true;
			this.labNone.Location = new Point(6, 0);
			this.labNone.Margin = new Padding(6, 0, 6, 7);
			this.labNone.Name = "labNone";
			this.labNone.Size = new Size(34, 24);
			this.labNone.TabIndex = 19;
			this.labNone.Text = "无";
			this.labOptDenoise.AutoSize = true;
			this.labOptDenoise.Location = new Point(7, 114);
			this.labOptDenoise.Margin = new Padding(7);
			this.labOptDenoise.Name = "labOptDenoise";
			this.labOptDenoise.Size = new Size(58, 24);
			this.labOptDenoise.TabIndex = 22;
			this.labOptDenoise.Text = "降噪";
			this.labTitle.BackColor = SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labTitle.Location = new Point(0, 0);
			this.labTitle.Margin = new Padding(6, 0, 6, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new Size(526, 42);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "设备信息";
			this.labTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.labOptRecord.AutoSize = true;
			this.labOptRecord.Location = new Point(7, 152);
			this.labOptRecord.Margin = new Padding(7);
			this.labOptRecord.Name = "labOptRecord";
			this.labOptRecord.Size = new Size(58, 24);
			this.labOptRecord.TabIndex = 22;
			this.labOptRecord.Text = "录音";
			base.AutoScaleDimensions = new SizeF(12f, 24f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Controls.Add(this.labTitle);
			base.DoubleBuffered = true;
			base.Margin = new Padding(6, 6, 6, 6);
			base.Name = "DeviceInfoPage";
			base.Size = new Size(526, 566);
			base.Load += new EventHandler(this.DeviceInfoPage_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
