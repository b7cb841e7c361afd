/*
 * Shows a settings page that edits the clock options held by the session reached through the step.
 * On load it sets the localized texts and choices, then copies the options into the controls, and
 * passes LoadSettings to the session's AddFinished so the controls can be refilled later. On
 * validation SaveSettings writes the controls back into the options object that LoadSettings last
 * fetched, so nothing is saved until a load has found options.
 */
using App;
using App.Options;
using RENDARENProject.BaseClass;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alerts
{
	internal class GpsSettingsPage : UserControl
	{
		private MeasurementStep step;

		private ClockOptions clockOptions;

		/// <summary>
		/// Read once in the constructor; ApplyLanguage uses it to pick the mode list and to show or
		/// hide the time zone row.
		/// </summary>
		private FlagSetNone flags;

		/// <summary>
		/// Serves both as the time zone combo's data source and as the list whose index
		/// SaveSettings stores through SetPriority.
		/// </summary>
		private ReadOnlyCollection<TimeZoneInfo> timeZones = TimeZoneInfo.GetSystemTimeZones();

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private ComboBox cbxMode;

		private Label labMode;

		private TextBox txtCommand;

		private Label labTimeZone;

		private Label labCommand;

		private NumericUpDown numConnectCount;

		private NumericUpDown numCenterID;

		private NumericUpDown numPTTCount;

		private Label labConnectCount;

		private Label labCenterID;

		private Label labPTTCount;

		private ComboBox cbxTimeZone;

		private Label labTitle;
		internal GpsSettingsPage(ref MeasurementStep step)
		{
			this.step = step;
			this.flags = step.GetContext().GetFlagSetNone();
			this.InitializeComponent();
		}
		/// <summary>
		/// ApplyLanguage must run first: until it does, the mode combo has no items and the time
		/// zone combo has no data source, so LoadSettings could not set SelectedIndex or
		/// SelectedValue.
		/// </summary>
		private void GpsSettingsPage_Load(object sender, EventArgs e)
		{
			this.ApplyLanguage();
			this.LoadSettings();
			this.step.GetSession().AddFinished(new MethodInvoker(this.LoadSettings));
		}
		private void GpsSettingsPage_Validated(object sender, EventArgs e)
		{
			this.SaveSettings();
		}
		private void ApplyLanguage()
		{
			if (base.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.ApplyLanguage);
				base.Invoke(method);
				return;
			}
			if (!base.IsHandleCreated)
			{
				return;
			}
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.labMode.Text = Localization.Translate(2561);
			this.cbxMode.Items.Clear();
			// Both lists share the same first entry, and UpdateEnabledState treats index 0 as the
			// mode that disables the other fields.
			if (this.flags.IsReadOnly())
			{
				this.cbxMode.Items.AddRange(new object[]
				{
					Localization.Translate(5890),
					Localization.Translate(5891),
					Localization.Translate(5892)
				});
			}
			else
			{
				this.cbxMode.Items.AddRange(new object[]
				{
					Localization.Translate(5890),
					Localization.Translate(5898)
				});
			}
			this.labConnectCount.Text = Localization.Translate(5893);
			this.labPTTCount.Text = Localization.Translate(5894);
			this.labCenterID.Text = Localization.Translate(5895);
			this.labCommand.Text = Localization.Translate(5896);
			this.labTimeZone.Text = Localization.Translate(5897);
			this.cbxTimeZone.DisplayMember = "DisplayName";
			this.cbxTimeZone.ValueMember = "Id";
			this.cbxTimeZone.DataSource = this.timeZones;
			this.labTimeZone.Visible = (this.cbxTimeZone.Visible = this.flags.IsHidden());
			this.labTitle.Text = Localization.Translate(1310);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private void LoadSettings()
		{
			// The options are fetched again on every call, so a later reload picks up a replaced
			// options object.
			this.clockOptions = this.step.GetSession().GetClockOptions();
			if (this.clockOptions != null)
			{
				if (base.InvokeRequired)
				{
					MethodInvoker method = new MethodInvoker(this.LoadSettings);
					base.Invoke(method);
					return;
				}
				if (!base.IsHandleCreated)
				{
					return;
				}
				// GetStyle must fall within the two or three mode items, and each number within
				// its control's range, or the assignment throws.
				this.cbxMode.SelectedIndex = this.clockOptions.GetStyle();
				this.UpdateEnabledState();
				this.numConnectCount.Value = this.clockOptions.GetMargin();
				this.numPTTCount.Value = this.clockOptions.GetSpacing();
				this.numCenterID.Value = this.clockOptions.GetRows();
				this.txtCommand.Text = this.clockOptions.GetLabel();
				if (this.clockOptions.GetTimeZone() != null)
				{
					this.cbxTimeZone.SelectedValue = this.clockOptions.GetTimeZone().Id;
				}
			}
		}
		private void SaveSettings()
		{
			if (this.clockOptions != null)
			{
				this.clockOptions.SetStyle(this.cbxMode.SelectedIndex);
				this.clockOptions.SetMargin((int)this.numConnectCount.Value);
				this.clockOptions.SetSpacing((int)this.numPTTCount.Value);
				this.clockOptions.SetRows((int)this.numCenterID.Value);
				this.clockOptions.SetLabel(this.txtCommand.Text);
				// Keeps the stored time zone when nothing is selected; SetPriority then gets its
				// position in the system list, e.g. 2 for the third entry, or -1 if it is absent.
				this.clockOptions.SetTimeZone(this.cbxTimeZone.SelectedItem as TimeZoneInfo ?? this.clockOptions.GetTimeZone());
				this.clockOptions.SetPriority(this.timeZones.IndexOf(this.clockOptions.GetTimeZone()));
			}
		}
		private void tableLayoutPanel1_Click(object sender, EventArgs e)
		{
			TableLayoutPanel tableLayoutPanel = sender as TableLayoutPanel;
			if (tableLayoutPanel != null)
			{
				tableLayoutPanel.Select();
			}
		}

        /// <summary>
        /// Also wired to the time zone combo's SelectedIndexChanged.
        /// </summary>
        private void cbxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateEnabledState();
        }


        /// <summary>
        /// Index 0, or -1 with nothing selected, disables the five detail controls; 1 or 2 enables
        /// them.
        /// </summary>
        private void UpdateEnabledState()
        {
            bool enabled = this.cbxMode.SelectedIndex > 0;
            this.numConnectCount.Enabled = enabled;
            this.numPTTCount.Enabled = enabled;
            this.numCenterID.Enabled = enabled;
            this.txtCommand.Enabled = enabled;
            this.cbxTimeZone.Enabled = enabled;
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
		/// numConnectCount and numPTTCount allow 0 to 255 and start at 8 and 10; numCenterID starts
		/// at its minimum of 1; txtCommand takes at most 24 characters. ApplyLanguage replaces the
		/// texts set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.labTitle = new Label();
			this.numConnectCount = new NumericUpDown();
			this.numPTTCount = new NumericUpDown();
			this.labMode = new Label();
			this.cbxMode = new ComboBox();
			this.numCenterID = new NumericUpDown();
			this.labCenterID = new Label();
			this.labTimeZone = new Label();
			this.cbxTimeZone = new ComboBox();
			this.labCommand = new Label();
			this.txtCommand = new TextBox();
			this.labConnectCount = new Label();
			this.labPTTCount = new Label();
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.numConnectCount).BeginInit();
			((ISupportInitialize)this.numCenterID).BeginInit();
			((ISupportInitialize)this.numPTTCount).BeginInit();
			base.SuspendLayout();
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
			this.tableLayoutPanel1.Controls.Add(this.cbxMode, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.labMode, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtCommand, 3, 5);
			this.tableLayoutPanel1.Controls.Add(this.labTimeZone, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.labCommand, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.numConnectCount, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.numCenterID, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.numPTTCount, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.labConnectCount, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.labCenterID, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.labPTTCount, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.cbxTimeZone, 3, 6);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 21);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 8;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(460, 212);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel1.Click += new EventHandler(this.tableLayoutPanel1_Click);
			this.labTitle.BackColor = SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labTitle.Location = new Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new Size(460, 21);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "GPS设置";
			this.labTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.numConnectCount.Location = new Point(164, 49);
			this.numConnectCount.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numConnectCount.Name = "numConnectCount";
			this.numConnectCount.Size = new Size(120, 21);
			this.numConnectCount.TabIndex = 1;
			this.numConnectCount.Value = new decimal(new int[]
			{
				8,
				0,
				0,
				0
			});
			this.numPTTCount.Location = new Point(164, 76);
			this.numPTTCount.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numPTTCount.Name = "numPTTCount";
			this.numPTTCount.Size = new Size(120, 21);
			this.numPTTCount.TabIndex = 2;
			this.numPTTCount.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.labMode.Anchor = AnchorStyles.Right;
			this.labMode.AutoSize = true;
			this.labMode.Location = new Point(129, 27);
			this.labMode.Name = "labMode";
			this.labMode.Size = new Size(29, 12);
			this.labMode.TabIndex = 6;
			this.labMode.Text = "模式";
			this.cbxMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxMode.FormattingEnabled = true;
			this.cbxMode.Location = new Point(164, 23);
			this.cbxMode.Name = "cbxMode";
			this.cbxMode.Size = new Size(120, 20);
			this.cbxMode.TabIndex = 0;
			this.cbxMode.SelectedIndexChanged += new EventHandler(this.cbxMode_SelectedIndexChanged);
			this.numCenterID.Location = new Point(164, 103);
			this.numCenterID.Maximum = new decimal(new int[]
			{
				16776415,
				0,
				0,
				0
			});
			this.numCenterID.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numCenterID.Name = "numCenterID";
			this.numCenterID.Size = new Size(120, 21);
			this.numCenterID.TabIndex = 3;
			this.numCenterID.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.labCenterID.Anchor = AnchorStyles.Right;
			this.labCenterID.AutoSize = true;
			this.labCenterID.Location = new Point(93, 107);
			this.labCenterID.Name = "labCenterID";
			this.labCenterID.Size = new Size(65, 12);
			this.labCenterID.TabIndex = 9;
			this.labCenterID.Text = "控制中心ID";
			this.labTimeZone.Anchor = AnchorStyles.Right;
			this.labTimeZone.AutoSize = true;
			this.labTimeZone.Location = new Point(129, 161);
			this.labTimeZone.Name = "labTimeZone";
			this.labTimeZone.Size = new Size(29, 12);
			this.labTimeZone.TabIndex = 11;
			this.labTimeZone.Text = "时区";
			this.cbxTimeZone.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxTimeZone.DropDownWidth = 500;
			this.cbxTimeZone.FormattingEnabled = true;
			this.cbxTimeZone.Location = new Point(164, 157);
			this.cbxTimeZone.Name = "cbxTimeZone";
			this.cbxTimeZone.Size = new Size(200, 20);
			this.cbxTimeZone.TabIndex = 5;
			this.cbxTimeZone.SelectedIndexChanged += new EventHandler(this.cbxMode_SelectedIndexChanged);
			this.labCommand.Anchor = AnchorStyles.Right;
			this.labCommand.AutoSize = true;
			this.labCommand.Location = new Point(105, 134);
			this.labCommand.Name = "labCommand";
			this.labCommand.Size = new Size(53, 12);
			this.labCommand.TabIndex = 10;
			this.labCommand.Text = "查询命令";
			this.txtCommand.ImeMode = ImeMode.Disable;
			this.txtCommand.Location = new Point(164, 130);
			this.txtCommand.MaxLength = 24;
			this.txtCommand.Name = "txtCommand";
			this.txtCommand.ShortcutsEnabled = false;
			this.txtCommand.Size = new Size(200, 21);
			this.txtCommand.TabIndex = 4;
			this.labConnectCount.Anchor = AnchorStyles.Right;
			this.labConnectCount.AutoSize = true;
			this.labConnectCount.Location = new Point(105, 53);
			this.labConnectCount.Name = "labConnectCount";
			this.labConnectCount.Size = new Size(53, 12);
			this.labConnectCount.TabIndex = 7;
			this.labConnectCount.Text = "连接次数";
			this.labPTTCount.Anchor = AnchorStyles.Right;
			this.labPTTCount.AutoSize = true;
			this.labPTTCount.Location = new Point(111, 80);
			this.labPTTCount.Name = "labPTTCount";
			this.labPTTCount.Size = new Size(47, 12);
			this.labPTTCount.TabIndex = 8;
			this.labPTTCount.Text = "PTT次数";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Controls.Add(this.labTitle);
			base.DoubleBuffered = true;
			base.Name = "GPSSettingsPage";
			base.Size = new Size(460, 233);
			base.Load += new EventHandler(this.GpsSettingsPage_Load);
			base.Validated += new EventHandler(this.GpsSettingsPage_Validated);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)this.numConnectCount).EndInit();
			((ISupportInitialize)this.numCenterID).EndInit();
			((ISupportInitialize)this.numPTTCount).EndInit();
			base.ResumeLayout(false);
		}
	}
}
