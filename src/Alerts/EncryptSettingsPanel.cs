/*
 * Shows one checkbox that mirrors a boolean flag held by the measurement step's session, shown and
 * read only when rules.AllowsIncoming() is true. On Load it localizes, copies the flag into the
 * box, and registers callbacks with the session. The finished callback reloads the flag and the
 * updated callback writes the box back; losing focus also writes it back.
 */
using System;
using System.Windows.Forms;
using App;
using App.Options;

namespace Alerts
{
    internal class EncryptSettingsPanel : UserControl
    {
        private MeasurementStep step;
        private FlagHolder encryptFlag;
        private BasicRules rules;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkEncryptEnable;
        private Label labTitle;

        public EncryptSettingsPanel()
        {
            InitializeComponent();
        }

        internal EncryptSettingsPanel(ref MeasurementStep e)
        {
            step = e;
            // The rules object is fetched once here and consulted by every later load, save and
            // language pass.
            rules = e.GetContext().GetSettingsRef();
            InitializeComponent();
        }

        private void EncryptSettingsPanel_Load(object e, EventArgs m)
        {
            ApplyLanguage();
            LoadSettings();
            // These delegates let the session push the current flag into the checkbox when it
            // finishes and pull the checkbox state when it updates.
            step.GetSession().AddFinished(new MethodInvoker(ReloadSettings));
            step.GetSession().AddUpdated(new MethodInvoker(SaveSettings));
        }

        private void EncryptSettingsPanel_Validated(object e, EventArgs m)
        {
            SaveSettings();
        }

        private void ReloadSettings()
        {
            LoadSettings();
        }

        private void ApplyLanguage()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(ApplyLanguage);
                this.Invoke(method);
            }
            else if (this.IsHandleCreated)
            {
                tableLayoutPanel1.SuspendLayout();
                this.SuspendLayout();
                labTitle.Text = Localization.Translate(4353);
                chkEncryptEnable.Visible = rules.AllowsIncoming();
                if (rules.AllowsIncoming())
                {
                    chkEncryptEnable.Text = Localization.Translate(3710);
                }
                tableLayoutPanel1.ResumeLayout(performLayout: false);
                tableLayoutPanel1.PerformLayout();
                this.ResumeLayout(performLayout: false);
                this.PerformLayout();
            }
        }

        private void LoadSettings()
        {
            // The holder is re-read from the session on every call, so a replaced holder is picked
            // up. Nothing happens when the session has none, and the Invoke branch reruns the
            // whole method on the UI thread.
            encryptFlag = step.GetSession().GetFlagHolder();
            if (encryptFlag != null)
            {
                if (this.InvokeRequired)
                {
                    MethodInvoker method = new MethodInvoker(LoadSettings);
                    this.Invoke(method);
                }
                else if (this.IsHandleCreated && rules.AllowsIncoming())
                {
                    chkEncryptEnable.Checked = encryptFlag.GetFlag();
                }
            }
        }

        private void SaveSettings()
        {
            // Writes only when a holder was loaded and the checkbox is in use, so a hidden
            // checkbox never overwrites the flag.
            if (encryptFlag != null && rules.AllowsIncoming())
            {
                encryptFlag.SetFlag(chkEncryptEnable.Checked);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            chkEncryptEnable = new CheckBox();
            labTitle = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.Controls.Add(chkEncryptEnable, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 21);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.Size = new System.Drawing.Size(236, 62);
            tableLayoutPanel1.TabIndex = 6;
            chkEncryptEnable.Anchor = AnchorStyles.None;
            chkEncryptEnable.AutoSize = true;
            chkEncryptEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkEncryptEnable.Location = new System.Drawing.Point(82, 23);
            chkEncryptEnable.Name = "chkEncryptEnable";
            chkEncryptEnable.Size = new System.Drawing.Size(72, 16);
            chkEncryptEnable.TabIndex = 3;
            chkEncryptEnable.Text = "加密使能";
            chkEncryptEnable.UseVisualStyleBackColor = true;
            labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            labTitle.Dock = DockStyle.Top;
            labTitle.Font = new System.Drawing.Font("宋体", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            labTitle.Location = new System.Drawing.Point(0, 0);
            labTitle.Name = "labTitle";
            labTitle.Size = new System.Drawing.Size(236, 21);
            labTitle.TabIndex = 5;
            labTitle.Text = "加密设置";
            labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(labTitle);
            Name = "EncryptSettingPage";
            Size = new System.Drawing.Size(236, 83);
            Load += EncryptSettingsPanel_Load;
            Validated += EncryptSettingsPanel_Validated;
            tableLayoutPanel1.ResumeLayout(performLayout: false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(performLayout: false);
        }
    }
}
