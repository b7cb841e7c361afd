/*
 * Lets the user edit two scan options of the measurement step's session: a retry count through a
 * numeric box and an enabled flag through a check box. The policy taken from the step's context
 * decides which of the two controls are shown. Loading and saving only touch the controls that are
 * shown. On Load the panel applies its texts, loads the values and registers LoadSettings with the
 * session's AddFinished. On Validated it writes the values back into the ScanOptions object cached
 * by the last load.
 */
using App;
using App.Options;
using RENDARENProject.BaseClass;
using RENDARENProject.BaseClass.Datas;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Alerts
{
	internal class RoamListPanel : UserControl
	{
		private MeasurementStep step;

		private ScanOptions scanOptions;

		private DefaultPolicy policy;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private Label labTitle;

		private Label labSearchTimer;

		private NumericUpDown numSearchTimer;

		private CheckBox chkActiveSiteSearch;

		internal RoamListPanel(ref MeasurementStep e)
		{
			this.step = e;
			// The policy is read once here and reused by every later show, load and save decision.
			this.policy = this.step.GetContext().GetDefaultPolicy();
			this.InitializeComponent();
		}

		private void RoamListPanel_Load(object e, EventArgs m)
		{
			this.ApplyLanguage();
			this.LoadSettings();
			// LoadSettings marshals itself onto the UI thread through Invoke, so it can be
			// registered as a session callback.
			this.step.GetSession().AddFinished(new MethodInvoker(this.LoadSettings));
		}

		private void RoamListPanel_Validated(object e, EventArgs m)
		{
			this.SaveSettings();
		}

		private void ApplyLanguage()
		{
			// Re-runs itself on the control's thread and returns, so the body below only runs on
			// that thread.
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.ApplyLanguage);
				this.Invoke(method);
				return;
			}
			// Without a handle nothing is changed, and the designer texts and visibility stay as
			// they are.
			if (this.IsHandleCreated)
			{
				this.tableLayoutPanel1.SuspendLayout();
				this.SuspendLayout();
				this.labTitle.Text = Localization.Translate(1328);
				// The chained assignment ties the visibility of both the label and the numeric box
				// to IsHidden.
				this.labSearchTimer.Visible = (this.numSearchTimer.Visible = this.policy.IsHidden());
				if (this.policy.IsHidden())
				{
					this.labSearchTimer.Text = Localization.Translate(4096);
				}
				this.chkActiveSiteSearch.Visible = this.policy.IsReadOnly();
				if (this.policy.IsReadOnly())
				{
					this.chkActiveSiteSearch.Text = Localization.Translate(4097);
				}
				this.tableLayoutPanel1.ResumeLayout(false);
				this.tableLayoutPanel1.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}

		private void LoadSettings()
		{
			// This is fetched before the thread check, so a marshalled call fetches it a second
			// time.
			this.scanOptions = this.step.GetSession().GetScanOptions();
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.LoadSettings);
				this.Invoke(method);
				return;
			}
			if (this.IsHandleCreated)
			{
				if (this.policy.IsHidden())
				{
					// The designer range is 0 to 255, and NumericUpDown throws
					// ArgumentOutOfRangeException for a retry count outside it.
					this.numSearchTimer.Value = this.scanOptions.GetRetryCount();
				}
				if (this.policy.IsReadOnly())
				{
					this.chkActiveSiteSearch.Checked = this.scanOptions.IsEnabled();
				}
			}
		}

		private void SaveSettings()
		{
			// This stays null until LoadSettings has run, so a Validated before any load saves
			// nothing.
			if (this.scanOptions != null)
			{
				if (this.policy.IsHidden())
				{
					// The box has range 0 to 255 and no decimal places, so the cast always gives a
					// whole int.
					this.scanOptions.SetRetryCount((int)this.numSearchTimer.Value);
				}
				if (this.policy.IsReadOnly())
				{
					this.scanOptions.SetEnabled(this.chkActiveSiteSearch.Checked);
				}
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Six columns: fixed 20 and 23 pixel margins and two 50% spacers push the check box and
		/// label into column 2 and the numeric box into column 3, on rows 1 and 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.labSearchTimer = new Label();
			this.numSearchTimer = new NumericUpDown();
			this.chkActiveSiteSearch = new CheckBox();
			this.labTitle = new Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.numSearchTimer.BeginInit();
			this.SuspendLayout();
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
			this.tableLayoutPanel1.Controls.Add(this.labSearchTimer, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.chkActiveSiteSearch, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.numSearchTimer, 3, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 21);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(314, 98);
			this.tableLayoutPanel1.TabIndex = 2;
			this.labSearchTimer.Anchor = AnchorStyles.Right;
			this.labSearchTimer.AutoSize = true;
			this.labSearchTimer.Location = new Point(46, 49);
			this.labSearchTimer.Name = "labSearchTimer";
			this.labSearchTimer.Size = new Size(113, 12);
			this.labSearchTimer.TabIndex = 0;
			this.labSearchTimer.Text = "站点搜索计时器(秒)";
			this.numSearchTimer.Location = new Point(165, 45);
			this.numSearchTimer.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numSearchTimer.Name = "numSearchTimer";
			this.numSearchTimer.Size = new Size(100, 21);
			this.numSearchTimer.TabIndex = 1;
			this.chkActiveSiteSearch.Anchor = AnchorStyles.Right;
			this.chkActiveSiteSearch.AutoSize = true;
			this.chkActiveSiteSearch.CheckAlign = ContentAlignment.MiddleRight;
			this.chkActiveSiteSearch.Location = new Point(63, 23);
			this.chkActiveSiteSearch.Name = "chkActiveSiteSearch";
			this.chkActiveSiteSearch.Size = new Size(96, 16);
			this.chkActiveSiteSearch.TabIndex = 2;
			this.chkActiveSiteSearch.Text = "活动站点搜索";
			this.chkActiveSiteSearch.UseVisualStyleBackColor = true;
			this.labTitle.BackColor = SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labTitle.Location = new Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new Size(314, 21);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "漫游";
			this.labTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.labTitle);
			this.DoubleBuffered = true;
			this.Name = "RoamSettingsPage";
			this.Size = new Size(314, 119);
			this.Load += new EventHandler(this.RoamListPanel_Load);
			this.Validated += new EventHandler(this.RoamListPanel_Validated);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.numSearchTimer.EndInit();
			this.ResumeLayout(false);
		}
	}
}
