/*
 * A settings page for the session's list options. It edits a number through
 * GetBufferSize/SetBufferSize and a flag through GetAutoFlush/SetAutoFlush, and each is shown and
 * used only when its policy check is true. On Load it sets the translated texts, fills the
 * controls, and registers LoadData with the session's AddFinished so later session events refill
 * them. On Validated, SaveData writes the controls back into the listOptions object that the last
 * LoadData fetched.
 */
using System;
using System.Windows.Forms;
using App;
using App.Options;
namespace Alerts
{
	internal class ScanSettingsPage : UserControl
	{
		private MeasurementStep step;
		private ListOptions listOptions;
		private BasicPolicy policy;
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labTitle;
		private Label labHangTime;
		private NumericUpDown numHangTime;
		private CheckBox chkPriorityAlert;
		internal ScanSettingsPage(ref MeasurementStep step)
		{
			this.step = step;
			// The policy is read once here, and every later visibility, load and save check uses
			// this same instance.
			this.policy = step.GetContext().GetBasicPolicy();
			this.InitializeComponent();
		}
		private void ScanSettingsPage_Load(object sender, EventArgs e)
		{
			this.UpdateLanguage();
			this.LoadData();
			// Registered after the first load, LoadData may then run off the UI thread, which is
			// why it checks InvokeRequired.
			this.step.GetSession().AddFinished(new MethodInvoker(this.LoadData));
		}
		private void ScanSettingsPage_Validated(object sender, EventArgs e)
		{
			this.SaveData();
		}
		private void UpdateLanguage()
		{
			// Invoke blocks the caller until the UI thread has re-run this method.
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.UpdateLanguage);
				base.Invoke(method);
				return;
			}
			if (base.IsHandleCreated)
			{
				this.tableLayoutPanel1.SuspendLayout();
				base.SuspendLayout();
				this.labTitle.Text = Localization.Translate(1293);
				// The same IsReadOnly check gates LoadData and SaveData, so a hidden control is
				// never read or written.
				this.labHangTime.Visible = (this.numHangTime.Visible = this.policy.IsReadOnly());
				if (this.policy.IsReadOnly())
				{
					this.labHangTime.Text = Localization.Translate(3840);
				}
				this.chkPriorityAlert.Visible = this.policy.IsHidden();
				if (this.policy.IsHidden())
				{
					this.chkPriorityAlert.Text = Localization.Translate(3841);
				}
				this.tableLayoutPanel1.ResumeLayout(false);
				this.tableLayoutPanel1.PerformLayout();
				base.ResumeLayout(false);
				base.PerformLayout();
			}
		}
		private void LoadData()
		{
			// Fetched on the calling thread and again after Invoke re-enters, so the field always
			// holds the latest options.
			this.listOptions = this.step.GetSession().GetListOptions();
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.LoadData);
				base.Invoke(method);
				return;
			}
			if (base.IsHandleCreated)
			{
				if (this.policy.IsReadOnly())
				{
					// The NumericUpDown range is 500 to 10000, and a stored value outside it, such
					// as 200, makes the Value setter throw ArgumentOutOfRangeException.
					this.numHangTime.Value = (decimal)this.listOptions.GetBufferSize();
				}
				if (this.policy.IsHidden())
				{
					this.chkPriorityAlert.Checked = this.listOptions.GetAutoFlush();
				}
			}
		}
		private void SaveData()
		{
			// listOptions stays null until LoadData has run once, and validating before that saves
			// nothing.
			if (this.listOptions != null)
			{
				if (this.policy.IsReadOnly())
				{
					this.listOptions.SetBufferSize((int)this.numHangTime.Value);
				}
				if (this.policy.IsHidden())
				{
					this.listOptions.SetAutoFlush(this.chkPriorityAlert.Checked);
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.labHangTime = new Label();
			this.numHangTime = new NumericUpDown();
			this.chkPriorityAlert = new CheckBox();
			this.labTitle = new Label();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numHangTime).BeginInit();
			base.SuspendLayout();
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22f));
			this.tableLayoutPanel1.Controls.Add(this.labHangTime, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.numHangTime, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.chkPriorityAlert, 2, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 21);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(314, 98);
			this.tableLayoutPanel1.TabIndex = 2;
			this.labHangTime.Anchor = AnchorStyles.Right;
			this.labHangTime.AutoSize = true;
			this.labHangTime.Location = new System.Drawing.Point(58, 27);
			this.labHangTime.Name = "labHangTime";
			this.labHangTime.Size = new System.Drawing.Size(89, 12);
			this.labHangTime.TabIndex = 0;
			this.labHangTime.Text = "挂起时间(毫秒)";
			this.numHangTime.Increment = new decimal(new int[]
			{
				500,
				0,
				0,
				0
			});
			this.numHangTime.Location = new System.Drawing.Point(153, 23);
			this.numHangTime.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.numHangTime.Minimum = new decimal(new int[]
			{
				500,
				0,
				0,
				0
			});
			this.numHangTime.Name = "numHangTime";
			this.numHangTime.Size = new System.Drawing.Size(100, 21);
			this.numHangTime.TabIndex = 1;
			this.numHangTime.Value = new decimal(new int[]
			{
				4000,
				0,
				0,
				0
			});
			this.chkPriorityAlert.Anchor = AnchorStyles.Right;
			this.chkPriorityAlert.AutoSize = true;
			this.chkPriorityAlert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkPriorityAlert.Location = new System.Drawing.Point(63, 50);
			this.chkPriorityAlert.Name = "chkPriorityAlert";
			this.chkPriorityAlert.Size = new System.Drawing.Size(84, 16);
			this.chkPriorityAlert.TabIndex = 2;
			this.chkPriorityAlert.Text = "优先提示音";
			this.chkPriorityAlert.UseVisualStyleBackColor = true;
			this.labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new System.Drawing.Font("宋体", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.labTitle.Location = new System.Drawing.Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new System.Drawing.Size(314, 21);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "扫描";
			this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Controls.Add(this.labTitle);
			base.DoubleBuffered = true;
			base.Name = "ScanSettingsPage";
			base.Size = new System.Drawing.Size(314, 119);
			base.Load += new EventHandler(this.ScanSettingsPage_Load);
			base.Validated += new EventHandler(this.ScanSettingsPage_Validated);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numHangTime).EndInit();
			base.ResumeLayout(false);
		}
	}
}
