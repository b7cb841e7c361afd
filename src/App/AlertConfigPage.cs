/*
 * A WinForms page that edits two groups of alert settings held in the session's scan settings
 * object. The extended rules from the step's context decide which rows are visible. RefreshLabels
 * runs first on Load and fills the combo box items, so LoadSettings can then select indices in
 * them. Values are read into the controls on Load and whenever the session reports it has
 * finished. They are written back when the page is validated or when the session reports an
 * update. Each group's checkbox enables that group's fields, and trigger type index 1 keeps the
 * gradient combo disabled.
 */
namespace App
{
	internal class AlertConfigPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The step supplies the session, whose scan settings are read and written, and the context
		/// that provides the rules.
		/// </summary>
		private Alerts.MeasurementStep step;

		/// <summary>
		/// Stays null until LoadSettings runs and receives a non-null object; while it is null,
		/// SaveSettings does nothing.
		/// </summary>
		private Alerts.ScanSettings scanSettings;

		/// <summary>
		/// Read once in the constructor, so visibility reflects the rules at construction time.
		/// </summary>
		private Alerts.ExtendedRules rules;

		private System.Windows.Forms.Label labTitle;
		private TitledGroupBox gbxUpend;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private TitledGroupBox gbxWorkAlone;
		private System.Windows.Forms.Label labEnterDelay;
		private System.Windows.Forms.Label labPreWarningTime;
		private System.Windows.Forms.Label labExitDelay;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label labWorkAloneResponseOption;
		private System.Windows.Forms.Label labWorkAloneWarnTime;
		private System.Windows.Forms.Label labWorkAloneResponseTime;
		private System.Windows.Forms.NumericUpDown numWorkAloneResponseTime;
		private System.Windows.Forms.NumericUpDown numWorkAloneWarnTime;
		private System.Windows.Forms.NumericUpDown numPreWarningTime;
		private System.Windows.Forms.NumericUpDown numExitDelay;
		private System.Windows.Forms.NumericUpDown numEnterDelay;
		private System.Windows.Forms.ComboBox cbxWorkAloneResponseOption;
		private System.Windows.Forms.ComboBox cbxTriggerType;
		private System.Windows.Forms.ComboBox cbxTriggerGradient;
		private System.Windows.Forms.Label labTriggerGradient;
		private System.Windows.Forms.Label labTriggerType;
		private System.Windows.Forms.CheckBox chkWorkAlone;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		private System.Windows.Forms.CheckBox chkUpend;

		private System.ComponentModel.IContainer components;

		internal AlertConfigPage(ref Alerts.MeasurementStep step)
		{
			this.step = step;
			// The rules are captured before InitializeComponent, but nothing reads them until
			// RefreshLabels runs on Load.
			this.rules = step.GetContext().GetExtendedRules();
			this.InitializeComponent();
		}

		private void AlertConfigPage_Load(object sender, System.EventArgs e)
		{
			this.RefreshLabels();
			this.LoadSettings();
			// The session can call back later, possibly off the UI thread; LoadSettings and
			// RefreshLabels marshal through Invoke for that case.
			this.step.GetSession().AddUpdated(new System.Windows.Forms.MethodInvoker(this.SaveSettings));
			this.step.GetSession().AddFinished(new System.Windows.Forms.MethodInvoker(this.LoadSettings));
		}

		private void AlertConfigPage_Validated(object sender, System.EventArgs e)
		{
			this.SaveSettings();
		}

		/// <summary>
		/// Only runs once the handle exists, so it does nothing before the control is shown. Each
		/// field's label and editor are shown or hidden together by one rule. Every editor starts
		/// disabled, and the two CheckedChanged handlers enable them later.
		/// </summary>
		private void RefreshLabels()
		{
			if (this.InvokeRequired)
			{
				System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(this.RefreshLabels);
				base.Invoke(method);
				return;
			}
			if (!base.IsHandleCreated)
			{
				return;
			}
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.labTitle.Text = Localization.Translate(2598);
			this.gbxWorkAlone.Visible = this.rules.AllowsMessaging();
			this.gbxWorkAlone.Text = Localization.Translate(1914);
			this.chkWorkAlone.Visible = this.rules.AllowsTransfer();
			if (this.rules.AllowsTransfer())
			{
				this.chkWorkAlone.Text = Localization.Translate(1915);
			}
			this.labWorkAloneResponseTime.Visible = (this.numWorkAloneResponseTime.Visible = this.rules.AllowsHold());
			if (this.rules.AllowsHold())
			{
				this.labWorkAloneResponseTime.Text = Localization.Translate(1916);
				this.numWorkAloneResponseTime.Enabled = false;
			}
			this.labWorkAloneWarnTime.Visible = (this.numWorkAloneWarnTime.Visible = this.rules.AllowsMute());
			if (this.rules.AllowsMute())
			{
				this.labWorkAloneWarnTime.Text = Localization.Translate(1917);
				this.numWorkAloneWarnTime.Enabled = false;
			}
			this.labWorkAloneResponseOption.Visible = (this.cbxWorkAloneResponseOption.Visible = this.rules.AllowsRedial());
			if (this.rules.AllowsRedial())
			{
				this.labWorkAloneResponseOption.Text = Localization.Translate(1918);
				// The position of each item is the value stored in the settings, because
				// LoadSettings and SaveSettings move SelectedIndex straight to and from them.
				this.cbxWorkAloneResponseOption.Items.AddRange(new object[]
				{
					Localization.Translate(1926),
					Localization.Translate(1927)
				});
				this.cbxWorkAloneResponseOption.Enabled = false;
			}
			this.gbxUpend.Visible = this.rules.AllowsSpeedDial();
			this.gbxUpend.Text = Localization.Translate(1919);
			this.chkUpend.Visible = this.rules.AllowsCallWaiting();
			if (this.rules.AllowsCallWaiting())
			{
				this.chkUpend.Text = Localization.Translate(1920);
			}
			this.labEnterDelay.Visible = (this.numEnterDelay.Visible = this.rules.AllowsPriorityScan());
			if (this.rules.AllowsPriorityScan())
			{
				this.labEnterDelay.Text = Localization.Translate(1921);
				this.numEnterDelay.Enabled = false;
			}
			this.labExitDelay.Visible = (this.numExitDelay.Visible = this.rules.AllowsEmergency());
			if (this.rules.AllowsEmergency())
			{
				this.labExitDelay.Text = Localization.Translate(1922);
				this.numExitDelay.Enabled = false;
			}
			this.labPreWarningTime.Visible = (this.numPreWarningTime.Visible = this.rules.AllowsPark());
			if (this.rules.AllowsPark())
			{
				this.labPreWarningTime.Text = Localization.Translate(1923);
				this.numPreWarningTime.Enabled = false;
			}
			this.labTriggerGradient.Visible = (this.cbxTriggerGradient.Visible = this.rules.AllowsScan());
			if (this.rules.AllowsScan())
			{
				this.labTriggerGradient.Text = Localization.Translate(1924);
				this.cbxTriggerGradient.Items.AddRange(new object[]
				{
					Localization.Translate(1928),
					Localization.Translate(1929),
					Localization.Translate(1930)
				});
				this.cbxTriggerGradient.Enabled = false;
			}
			this.labTriggerType.Visible = (this.cbxTriggerType.Visible = this.rules.AllowsRecording());
			if (this.rules.AllowsRecording())
			{
				this.labTriggerType.Text = Localization.Translate(1925);
				this.cbxTriggerType.Items.AddRange(new object[]
				{
					Localization.Translate(1931),
					Localization.Translate(1932),
					Localization.Translate(1933)
				});
				this.cbxTriggerType.Enabled = false;
			}
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The settings are fetched before the thread check, so a call from another thread fetches
		/// once there and again after Invoke. A null result also sets the field to null, which
		/// turns SaveSettings off until a later load succeeds.
		/// </summary>
		private void LoadSettings()
		{
			this.scanSettings = this.step.GetSession().GetScanSettings();
			if (this.scanSettings == null)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(this.LoadSettings);
				base.Invoke(method);
				return;
			}
			if (!base.IsHandleCreated)
			{
				return;
			}
			this.chkWorkAlone.Checked = this.scanSettings.GetLoneWorkerEnabled();
			// NumericUpDown throws if the value falls outside Minimum and Maximum. For example, a
			// stored response time of 0 is below the minimum of 1, and an entry delay of 3 is
			// below 5.
			this.numWorkAloneResponseTime.Value = this.scanSettings.GetLoneWorkerResponseTime();
			this.numWorkAloneWarnTime.Value = this.scanSettings.GetLoneWorkerReminderTime();
			if (this.rules.AllowsRedial())
			{
				// This is the only combo whose index is guarded by its rule. Setting an index with
				// no matching item would throw.
				this.cbxWorkAloneResponseOption.SelectedIndex = this.scanSettings.GetLoneWorkerResponse();
			}
			// Changing Checked raises chkUpend_CheckedChanged, which enables or disables the group
			// before the trigger type index is set. Setting that index then raises its own
			// handler, which settles whether the gradient combo is enabled.
			this.chkUpend.Checked = this.scanSettings.GetManDownEnabled();
			this.numEnterDelay.Value = this.scanSettings.GetManDownEntryDelay();
			this.numExitDelay.Value = this.scanSettings.GetManDownExitDelay();
			this.numPreWarningTime.Value = this.scanSettings.GetManDownPreAlertTime();
			this.cbxTriggerGradient.SelectedIndex = this.scanSettings.GetManDownTriggerTilt();
			this.cbxTriggerType.SelectedIndex = this.scanSettings.GetManDownTriggerType();
		}

		/// <summary>
		/// The decimal editors hold whole numbers, so the int casts keep the value. An empty combo
		/// gives a SelectedIndex of -1, and that value is stored as it is.
		/// </summary>
		private void SaveSettings()
		{
			if (this.scanSettings != null)
			{
				this.scanSettings.SetLoneWorkerEnabled(this.chkWorkAlone.Checked);
				this.scanSettings.SetLoneWorkerResponseTime((int)this.numWorkAloneResponseTime.Value);
				this.scanSettings.SetLoneWorkerReminderTime((int)this.numWorkAloneWarnTime.Value);
				this.scanSettings.SetLoneWorkerResponse(this.cbxWorkAloneResponseOption.SelectedIndex);
				this.scanSettings.SetManDownEnabled(this.chkUpend.Checked);
				this.scanSettings.SetManDownEntryDelay((int)this.numEnterDelay.Value);
				this.scanSettings.SetManDownExitDelay((int)this.numExitDelay.Value);
				this.scanSettings.SetManDownPreAlertTime((int)this.numPreWarningTime.Value);
				this.scanSettings.SetManDownTriggerTilt(this.cbxTriggerGradient.SelectedIndex);
				this.scanSettings.SetManDownTriggerType(this.cbxTriggerType.SelectedIndex);
			}
		}

		/// <summary>
		/// Selecting the panel moves focus off the current editor.
		/// </summary>
		private void TableLayoutPanel_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TableLayoutPanel tableLayoutPanel = sender as System.Windows.Forms.TableLayoutPanel;
			if (tableLayoutPanel != null)
			{
				tableLayoutPanel.Select();
			}
		}

		/// <summary>
		/// The response time, warn time and response option follow the checkbox as a unit.
		/// </summary>
		private void chkWorkAlone_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.NumericUpDown responseTime = this.numWorkAloneResponseTime;
			bool enabled;
			this.numWorkAloneWarnTime.Enabled = (this.cbxWorkAloneResponseOption.Enabled = (enabled = this.chkWorkAlone.Checked));
			responseTime.Enabled = enabled;
		}

		/// <summary>
		/// The four fields follow the checkbox. The gradient combo is on only when the box is
		/// checked and the trigger type is not index 1. For example, checked with type 0 enables
		/// it, and checked with type 1 disables it.
		/// </summary>
		private void chkUpend_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.NumericUpDown enterDelay = this.numEnterDelay;
			System.Windows.Forms.NumericUpDown exitDelay = this.numExitDelay;
			bool enabled;
			this.numPreWarningTime.Enabled = (this.cbxTriggerType.Enabled = (enabled = this.chkUpend.Checked));
			exitDelay.Enabled = (enterDelay.Enabled = enabled);
			if (this.cbxTriggerType.SelectedIndex == 1)
			{
				this.cbxTriggerGradient.Enabled = false;
				return;
			}
			this.cbxTriggerGradient.Enabled = this.chkUpend.Checked;
		}

		/// <summary>
		/// This applies the same gradient rule as chkUpend_CheckedChanged, so both orders of change
		/// give the same result.
		/// </summary>
		private void cbxTriggerType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.cbxTriggerType.SelectedIndex == 1)
			{
				this.cbxTriggerGradient.Enabled = false;
				return;
			}
			this.cbxTriggerGradient.Enabled = this.chkUpend.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The title is docked on top, and a three-column table uses two 50%
		/// side columns to centre the two group boxes in its middle column. Each group holds a
		/// two-column label/editor table. This also sets the editor ranges (mostly 0–255,
		/// pre-warning 0–10, entry delay from 5, response time from 1) with defaults of 10, and
		/// wires the event handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.labTitle = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbxUpend = new TitledGroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.chkUpend = new System.Windows.Forms.CheckBox();
			this.labEnterDelay = new System.Windows.Forms.Label();
			this.cbxTriggerGradient = new System.Windows.Forms.ComboBox();
			this.labTriggerGradient = new System.Windows.Forms.Label();
			this.numPreWarningTime = new System.Windows.Forms.NumericUpDown();
			this.labTriggerType = new System.Windows.Forms.Label();
			this.cbxTriggerType = new System.Windows.Forms.ComboBox();
			this.labPreWarningTime = new System.Windows.Forms.Label();
			this.labExitDelay = new System.Windows.Forms.Label();
			this.numExitDelay = new System.Windows.Forms.NumericUpDown();
			this.numEnterDelay = new System.Windows.Forms.NumericUpDown();
			this.gbxWorkAlone = new TitledGroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.chkWorkAlone = new System.Windows.Forms.CheckBox();
			this.cbxWorkAloneResponseOption = new System.Windows.Forms.ComboBox();
			this.labWorkAloneResponseOption = new System.Windows.Forms.Label();
			this.labWorkAloneWarnTime = new System.Windows.Forms.Label();
			this.numWorkAloneWarnTime = new System.Windows.Forms.NumericUpDown();
			this.labWorkAloneResponseTime = new System.Windows.Forms.Label();
			this.numWorkAloneResponseTime = new System.Windows.Forms.NumericUpDown();
			this.tableLayoutPanel1.SuspendLayout();
			this.gbxUpend.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numPreWarningTime).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numExitDelay).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numEnterDelay).BeginInit();
			this.gbxWorkAlone.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numWorkAloneWarnTime).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numWorkAloneResponseTime).BeginInit();
			base.SuspendLayout();
			this.labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labTitle.Font = new System.Drawing.Font("宋体", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.labTitle.Location = new System.Drawing.Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new System.Drawing.Size(285, 21);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "信令系统";
			this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPanel1.Controls.Add(this.gbxUpend, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.gbxWorkAlone, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 21);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(285, 339);
			this.tableLayoutPanel1.TabIndex = 0;
			this.gbxUpend.AutoSize = true;
			this.gbxUpend.SetBorderColor(System.Drawing.SystemColors.GradientActiveCaption);
			this.gbxUpend.Controls.Add(this.tableLayoutPanel4);
			this.gbxUpend.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxUpend.Location = new System.Drawing.Point(3, 141);
			this.gbxUpend.Name = "gbxUpend";
			this.gbxUpend.Size = new System.Drawing.Size(279, 185);
			this.gbxUpend.TabIndex = 3;
			this.gbxUpend.TabStop = false;
			this.gbxUpend.Text = "倒放";
			this.tableLayoutPanel4.AutoSize = true;
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.Controls.Add(this.chkUpend, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.labEnterDelay, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.cbxTriggerGradient, 1, 5);
			this.tableLayoutPanel4.Controls.Add(this.labTriggerGradient, 0, 5);
			this.tableLayoutPanel4.Controls.Add(this.numPreWarningTime, 1, 3);
			this.tableLayoutPanel4.Controls.Add(this.labTriggerType, 0, 4);
			this.tableLayoutPanel4.Controls.Add(this.cbxTriggerType, 1, 4);
			this.tableLayoutPanel4.Controls.Add(this.labPreWarningTime, 0, 3);
			this.tableLayoutPanel4.Controls.Add(this.labExitDelay, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.numExitDelay, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.numEnterDelay, 1, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 7;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(273, 165);
			this.tableLayoutPanel4.TabIndex = 0;
			this.chkUpend.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.chkUpend.AutoSize = true;
			this.chkUpend.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkUpend.Location = new System.Drawing.Point(20, 3);
			this.chkUpend.Name = "chkUpend";
			this.chkUpend.Size = new System.Drawing.Size(72, 16);
			this.chkUpend.TabIndex = 50;
			this.chkUpend.Text = "倒放使能";
			this.chkUpend.UseVisualStyleBackColor = true;
			this.chkUpend.CheckedChanged += new System.EventHandler(this.chkUpend_CheckedChanged);
			this.labEnterDelay.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labEnterDelay.AutoSize = true;
			this.labEnterDelay.Location = new System.Drawing.Point(39, 29);
			this.labEnterDelay.Name = "labEnterDelay";
			this.labEnterDelay.Size = new System.Drawing.Size(53, 12);
			this.labEnterDelay.TabIndex = 41;
			this.labEnterDelay.Text = "进入延时";
			this.cbxTriggerGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxTriggerGradient.FormattingEnabled = true;
			this.cbxTriggerGradient.Location = new System.Drawing.Point(98, 132);
			this.cbxTriggerGradient.Name = "cbxTriggerGradient";
			this.cbxTriggerGradient.Size = new System.Drawing.Size(122, 20);
			this.cbxTriggerGradient.TabIndex = 47;
			this.labTriggerGradient.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labTriggerGradient.AutoSize = true;
			this.labTriggerGradient.Location = new System.Drawing.Point(27, 136);
			this.labTriggerGradient.Name = "labTiggerGradient";
			this.labTriggerGradient.Size = new System.Drawing.Size(65, 12);
			this.labTriggerGradient.TabIndex = 44;
			this.labTriggerGradient.Text = "触发倾斜度";
			this.numPreWarningTime.Location = new System.Drawing.Point(98, 79);
			this.numPreWarningTime.Maximum = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.numPreWarningTime.Name = "numPreWarningTime";
			this.numPreWarningTime.Size = new System.Drawing.Size(100, 21);
			this.numPreWarningTime.TabIndex = 38;
			this.numPreWarningTime.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.labTriggerType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labTriggerType.AutoSize = true;
			this.labTriggerType.Location = new System.Drawing.Point(15, 110);
			this.labTriggerType.Name = "labTiggerType";
			this.labTriggerType.Size = new System.Drawing.Size(77, 12);
			this.labTriggerType.TabIndex = 45;
			this.labTriggerType.Text = "倒放触发方式";
			this.cbxTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxTriggerType.FormattingEnabled = true;
			this.cbxTriggerType.Location = new System.Drawing.Point(98, 106);
			this.cbxTriggerType.Name = "cbxTriggerType";
			this.cbxTriggerType.Size = new System.Drawing.Size(172, 20);
			this.cbxTriggerType.TabIndex = 48;
			this.cbxTriggerType.SelectedIndexChanged += new System.EventHandler(this.cbxTriggerType_SelectedIndexChanged);
			this.labPreWarningTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labPreWarningTime.AutoSize = true;
			this.labPreWarningTime.Location = new System.Drawing.Point(3, 83);
			this.labPreWarningTime.Name = "labPreWarningTime";
			this.labPreWarningTime.Size = new System.Drawing.Size(89, 12);
			this.labPreWarningTime.TabIndex = 43;
			this.labPreWarningTime.Text = "倒放预提示时间";
			this.labExitDelay.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labExitDelay.AutoSize = true;
			this.labExitDelay.Location = new System.Drawing.Point(39, 56);
			this.labExitDelay.Name = "labExitDelay";
			this.labExitDelay.Size = new System.Drawing.Size(53, 12);
			this.labExitDelay.TabIndex = 42;
			this.labExitDelay.Text = "退出延时";
			this.numExitDelay.Location = new System.Drawing.Point(98, 52);
			this.numExitDelay.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numExitDelay.Name = "numExitDelay";
			this.numExitDelay.Size = new System.Drawing.Size(100, 21);
			this.numExitDelay.TabIndex = 38;
			this.numExitDelay.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.numEnterDelay.Location = new System.Drawing.Point(98, 25);
			this.numEnterDelay.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numEnterDelay.Minimum = new decimal(new int[]
			{
				5,
				0,
				0,
				0
			});
			this.numEnterDelay.Name = "numEnterDelay";
			this.numEnterDelay.Size = new System.Drawing.Size(100, 21);
			this.numEnterDelay.TabIndex = 38;
			this.numEnterDelay.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.gbxWorkAlone.AutoSize = true;
			this.gbxWorkAlone.SetBorderColor(System.Drawing.SystemColors.GradientActiveCaption);
			this.gbxWorkAlone.Controls.Add(this.tableLayoutPanel3);
			this.gbxWorkAlone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxWorkAlone.Location = new System.Drawing.Point(3, 3);
			this.gbxWorkAlone.Name = "gbxWorkalone";
			this.gbxWorkAlone.Size = new System.Drawing.Size(279, 132);
			this.gbxWorkAlone.TabIndex = 2;
			this.gbxWorkAlone.TabStop = false;
			this.gbxWorkAlone.Text = "单独工作";
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.chkWorkAlone, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.cbxWorkAloneResponseOption, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.labWorkAloneResponseOption, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.labWorkAloneWarnTime, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.numWorkAloneWarnTime, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.labWorkAloneResponseTime, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.numWorkAloneResponseTime, 1, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 5;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(273, 112);
			this.tableLayoutPanel3.TabIndex = 0;
			this.chkWorkAlone.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.chkWorkAlone.AutoSize = true;
			this.chkWorkAlone.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkWorkAlone.Location = new System.Drawing.Point(8, 3);
			this.chkWorkAlone.Name = "chkWrokAlone";
			this.chkWorkAlone.Size = new System.Drawing.Size(96, 16);
			this.chkWorkAlone.TabIndex = 49;
			this.chkWorkAlone.Text = "单独工作使能";
			this.chkWorkAlone.UseVisualStyleBackColor = true;
			this.chkWorkAlone.CheckedChanged += new System.EventHandler(this.chkWorkAlone_CheckedChanged);
			this.cbxWorkAloneResponseOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxWorkAloneResponseOption.FormattingEnabled = true;
			this.cbxWorkAloneResponseOption.Location = new System.Drawing.Point(110, 79);
			this.cbxWorkAloneResponseOption.Name = "cbxWorkAloneResponseOption";
			this.cbxWorkAloneResponseOption.Size = new System.Drawing.Size(122, 20);
			this.cbxWorkAloneResponseOption.TabIndex = 39;
			this.labWorkAloneResponseOption.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labWorkAloneResponseOption.AutoSize = true;
			this.labWorkAloneResponseOption.Location = new System.Drawing.Point(3, 83);
			this.labWorkAloneResponseOption.Name = "labWorkAloneResponseOption";
			this.labWorkAloneResponseOption.Size = new System.Drawing.Size(101, 12);
			this.labWorkAloneResponseOption.TabIndex = 37;
			this.labWorkAloneResponseOption.Text = "单独工作响应操作";
			this.labWorkAloneWarnTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labWorkAloneWarnTime.AutoSize = true;
			this.labWorkAloneWarnTime.Location = new System.Drawing.Point(3, 56);
			this.labWorkAloneWarnTime.Name = "labWorkAloneWarnTime";
			this.labWorkAloneWarnTime.Size = new System.Drawing.Size(101, 12);
			this.labWorkAloneWarnTime.TabIndex = 36;
			this.labWorkAloneWarnTime.Text = "单独工作提醒时间";
			this.numWorkAloneWarnTime.Location = new System.Drawing.Point(110, 52);
			this.numWorkAloneWarnTime.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numWorkAloneWarnTime.Name = "numWorkAloneWarnTime";
			this.numWorkAloneWarnTime.Size = new System.Drawing.Size(100, 21);
			this.numWorkAloneWarnTime.TabIndex = 38;
			this.numWorkAloneWarnTime.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.labWorkAloneResponseTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labWorkAloneResponseTime.AutoSize = true;
			this.labWorkAloneResponseTime.Location = new System.Drawing.Point(3, 29);
			this.labWorkAloneResponseTime.Name = "labWorkAloneRepsoneTime";
			this.labWorkAloneResponseTime.Size = new System.Drawing.Size(101, 12);
			this.labWorkAloneResponseTime.TabIndex = 35;
			this.labWorkAloneResponseTime.Text = "单独工作响应时间";
			this.numWorkAloneResponseTime.Location = new System.Drawing.Point(110, 25);
			this.numWorkAloneResponseTime.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numWorkAloneResponseTime.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numWorkAloneResponseTime.Name = "numWorkAloneResponeTime";
			this.numWorkAloneResponseTime.Size = new System.Drawing.Size(100, 21);
			this.numWorkAloneResponseTime.TabIndex = 38;
			this.numWorkAloneResponseTime.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Controls.Add(this.labTitle);
			base.DoubleBuffered = true;
			base.Name = "AlertConfigPage";
			base.Size = new System.Drawing.Size(285, 360);
			base.Load += new System.EventHandler(this.AlertConfigPage_Load);
			base.Validated += new System.EventHandler(this.AlertConfigPage_Validated);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.gbxUpend.ResumeLayout(false);
			this.gbxUpend.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numPreWarningTime).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numExitDelay).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numEnterDelay).EndInit();
			this.gbxWorkAlone.ResumeLayout(false);
			this.gbxWorkAlone.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numWorkAloneWarnTime).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numWorkAloneResponseTime).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
