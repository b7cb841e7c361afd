/*
 * Shows a page of signalling options and moves their values between the form controls and the
 * session's ChannelProfile. The CompositePolicy from the context decides which of four optional
 * controls are visible, loaded and saved, and the other three options always are. RefreshData
 * fills the controls from the profile when the page loads and again whenever the session runs its
 * finished callbacks. SaveData writes them back when the page is validated. UpdateEmergencyState
 * locks the emergency option while remote monitoring is checked.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using App;
using App.Options;

namespace Alerts {
    /// <summary>
    /// 信令系统页面
    /// </summary>
    class SignalingPanel : UserControl {
        private MeasurementStep _owner;     // 主窗口引用
        
        private ChannelProfile _profile;          // 当前配置
        /// <summary>
        /// Read once in the constructor; RefreshView, RefreshData and SaveData all check the same
        /// four flags, so a control is read or written only when it is shown.
        /// </summary>
        private CompositePolicy _policy;          // 信令系统设置

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal SignalingPanel(ref MeasurementStep f) {
            _owner = f;
            _policy = f.GetContext().GetCompositePolicy();
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载完成处理
        /// </summary>
        private void SignalingPanel_Load(object sender, EventArgs e) {
            RefreshView();
            RefreshData();
            // Registers RefreshData with the session so the controls reload from the profile
            // later; RefreshData marshals onto the UI thread in case it is called from elsewhere.
            _owner.GetSession().AddFinished(new MethodInvoker(RefreshData));
        }

        private void SignalingPanel_Validated(object sender, EventArgs e) {
            // Validation is the only point where edits reach the profile.
            SaveData();
        }

        /// <summary>
        /// 刷新界面显示
        /// </summary>
        private void RefreshView() {
            if (InvokeRequired) {
                MethodInvoker method = new MethodInvoker(RefreshView);
                Invoke(method);
                return;
            }
            if (IsHandleCreated) {
                tableLayoutPanel1.SuspendLayout();
                this.SuspendLayout();

                labTitle.Text = Localization.Translate(3645);
                chkDeviceDisableDec.Visible = _policy.IsReadOnly();
                if (_policy.IsReadOnly()) chkDeviceDisableDec.Text = Localization.Translate(1841);
                chkRemoteMonitorDec.Visible = _policy.IsHidden();
                if (_policy.IsHidden()) chkRemoteMonitorDec.Text = Localization.Translate(1842);
                chkEmRemoteMonitorDec.Visible = _policy.IsSystemOwned();
                if (_policy.IsSystemOwned()) chkEmRemoteMonitorDec.Text = Localization.Translate(1843);
                labRemoteMonitorDuration.Visible = numRemoteMonitorDuration.Visible = _policy.IsArchived();
                if (_policy.IsArchived()) labRemoteMonitorDuration.Text = Localization.Translate(1844);
                chkCallAlert.Text = Localization.Translate(1984);
                chkCallCheck.Text = Localization.Translate(1985);
                labRemoteTip.Text = Localization.Translate(1986);
                List<KeyValuePair<int, string>> keyValueList = new List<KeyValuePair<int, string>>();
                // Keys 0 to 254 display as their own number, and key 255 displays a translated
                // label.
                for (int i = 0; i < 255; i++) keyValueList.Add(new KeyValuePair<int, string>(i, i.ToString()));
                keyValueList.Add(new KeyValuePair<int, string>(255, Localization.Translate(3655)));
                cbxRemoteTip.ValueMember = "Key";
                cbxRemoteTip.DisplayMember = "Value";
                cbxRemoteTip.DataSource = keyValueList;

                tableLayoutPanel1.ResumeLayout(false);
                tableLayoutPanel1.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        private void RefreshData() {
            // The profile is read before the thread check, so a marshalled call reads it again on
            // the UI thread; a null profile leaves the controls and _profile unchanged.
            _profile = _owner.GetSession().GetChannelProfile();
            if (_profile == null) return;

            if (InvokeRequired) {
                MethodInvoker method = new MethodInvoker(RefreshData);
                Invoke(method);
                return;
            }
            if (IsHandleCreated) {
                if (_policy.IsReadOnly()) chkDeviceDisableDec.Checked = _profile.GetLocked();
                if (_policy.IsHidden()) chkRemoteMonitorDec.Checked = _profile.GetReadOnly();
                if (_policy.IsSystemOwned()) {
                    chkEmRemoteMonitorDec.Checked = _profile.GetAutoNumber();
                    // Applies the remote-monitoring lock after the emergency value is loaded, so a
                    // loaded profile cannot show the emergency option unchecked while remote
                    // monitoring is on.
                    UpdateEmergencyState();
                }
                // NumericUpDown.Value throws if the profile value lies outside the 10 to 120 range
                // set in InitializeComponent.
                if (_policy.IsArchived()) numRemoteMonitorDuration.Value = _profile.GetNameLength();
                chkCallAlert.Checked = _profile.GetShowNames();
                chkCallCheck.Checked = _profile.GetShowNumbers();
                cbxRemoteTip.SelectedValue = _profile.GetPageSize();
            }
        }

        private void SaveData() {
            // Nothing is saved until RefreshData has found a profile.
            if (_profile == null) return;

            if (_policy.IsReadOnly()) _profile.SetLocked(chkDeviceDisableDec.Checked);
            if (_policy.IsHidden()) _profile.SetReadOnly(chkRemoteMonitorDec.Checked);
            if (_policy.IsSystemOwned()) _profile.SetAutoNumber(chkEmRemoteMonitorDec.Checked);
            if (_policy.IsArchived()) _profile.SetNameLength((int)numRemoteMonitorDuration.Value);
            _profile.SetShowNames(chkCallAlert.Checked);
            _profile.SetShowNumbers(chkCallCheck.Checked);
            // SelectedValue holds the Key of the chosen pair, 0 to 255, because ValueMember is
            // "Key".
            _profile.SetPageSize((int)cbxRemoteTip.SelectedValue);
        }

        private void RemoteMonitor_CheckedChanged(object sender, EventArgs e) {
            UpdateEmergencyState();
        }

        /// <summary>
        /// Only when the remote-monitoring option is shown: checking it forces the emergency option
        /// on and disables it. Unchecking it only re-enables the emergency option and leaves its
        /// checked state as it is.
        /// </summary>
        private void UpdateEmergencyState() {
            if (_policy.IsHidden()) {
                if (chkRemoteMonitorDec.Checked) {
                    chkEmRemoteMonitorDec.Checked = true;
                    chkEmRemoteMonitorDec.Enabled = false;
                } else {
                    chkEmRemoteMonitorDec.Enabled = true;
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Label labTitle;
        private TitledGroupBox gbxNormal;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox chkDeviceDisableDec;
        private Label labRemoteMonitorDuration;
        private CheckBox chkRemoteMonitorDec;
        private NumericUpDown numRemoteMonitorDuration;
        private CheckBox chkEmRemoteMonitorDec;
        private CheckBox chkCallAlert;
        private CheckBox chkCallCheck;
        private Label labRemoteTip;
        private ComboBox cbxRemoteTip;

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent() {
            this.labTitle = new System.Windows.Forms.Label();
            this.gbxNormal = new TitledGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkDeviceDisableDec = new System.Windows.Forms.CheckBox();
            this.labRemoteMonitorDuration = new System.Windows.Forms.Label();
            this.chkRemoteMonitorDec = new System.Windows.Forms.CheckBox();
            this.numRemoteMonitorDuration = new System.Windows.Forms.NumericUpDown();
            this.chkEmRemoteMonitorDec = new System.Windows.Forms.CheckBox();
            this.chkCallAlert = new System.Windows.Forms.CheckBox();
            this.chkCallCheck = new System.Windows.Forms.CheckBox();
            this.labRemoteTip = new System.Windows.Forms.Label();
            this.cbxRemoteTip = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxNormal.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRemoteMonitorDuration)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(250, 21);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "信令系统";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxNormal
            // 
            this.gbxNormal.AutoSize = true;
            this.gbxNormal.SetBorderColor(System.Drawing.SystemColors.GradientActiveCaption);
            this.gbxNormal.Controls.Add(this.tableLayoutPanel2);
            this.gbxNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxNormal.Location = new System.Drawing.Point(3, 3);
            this.gbxNormal.Name = "gbxNormal";
            this.gbxNormal.Size = new System.Drawing.Size(244, 193);
            this.gbxNormal.TabIndex = 1;
            this.gbxNormal.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.chkDeviceDisableDec, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labRemoteMonitorDuration, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.chkRemoteMonitorDec, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.numRemoteMonitorDuration, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.chkEmRemoteMonitorDec, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.chkCallAlert, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkCallCheck, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labRemoteTip, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.cbxRemoteTip, 1, 6);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(238, 173);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // chkDeviceDisableDec
            // 
            this.chkDeviceDisableDec.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkDeviceDisableDec.AutoSize = true;
            this.chkDeviceDisableDec.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeviceDisableDec.Location = new System.Drawing.Point(3, 3);
            this.chkDeviceDisableDec.Name = "chkDeviceDisableDec";
            this.chkDeviceDisableDec.Size = new System.Drawing.Size(126, 16);
            this.chkDeviceDisableDec.TabIndex = 30;
            this.chkDeviceDisableDec.Text = "远程遥毙/唤醒解码";
            this.chkDeviceDisableDec.UseVisualStyleBackColor = true;
            // 
            // labRemoteMonitorDuration
            // 
            this.labRemoteMonitorDuration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labRemoteMonitorDuration.AutoSize = true;
            this.labRemoteMonitorDuration.Location = new System.Drawing.Point(4, 117);
            this.labRemoteMonitorDuration.Name = "labRemoteMonitorDuration";
            this.labRemoteMonitorDuration.Size = new System.Drawing.Size(125, 12);
            this.labRemoteMonitorDuration.TabIndex = 29;
            this.labRemoteMonitorDuration.Text = "远程监听持续时间(秒)";
            // 
            // chkRemoteMonitorDec
            // 
            this.chkRemoteMonitorDec.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkRemoteMonitorDec.AutoSize = true;
            this.chkRemoteMonitorDec.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRemoteMonitorDec.Location = new System.Drawing.Point(33, 25);
            this.chkRemoteMonitorDec.Name = "chkRemoteMonitorDec";
            this.chkRemoteMonitorDec.Size = new System.Drawing.Size(96, 16);
            this.chkRemoteMonitorDec.TabIndex = 31;
            this.chkRemoteMonitorDec.Text = "远程监听解码";
            this.chkRemoteMonitorDec.UseVisualStyleBackColor = true;
            this.chkRemoteMonitorDec.CheckedChanged += new System.EventHandler(this.RemoteMonitor_CheckedChanged);
            // 
            // numRemoteMonitorDuration
            // 
            this.numRemoteMonitorDuration.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numRemoteMonitorDuration.Location = new System.Drawing.Point(135, 113);
            this.numRemoteMonitorDuration.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numRemoteMonitorDuration.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numRemoteMonitorDuration.Name = "numRemoteMonitorDuration";
            this.numRemoteMonitorDuration.Size = new System.Drawing.Size(100, 21);
            this.numRemoteMonitorDuration.TabIndex = 33;
            this.numRemoteMonitorDuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // chkEmRemoteMonitorDec
            // 
            this.chkEmRemoteMonitorDec.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkEmRemoteMonitorDec.AutoSize = true;
            this.chkEmRemoteMonitorDec.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEmRemoteMonitorDec.Location = new System.Drawing.Point(9, 91);
            this.chkEmRemoteMonitorDec.Name = "chkEmRemoteMonitorDec";
            this.chkEmRemoteMonitorDec.Size = new System.Drawing.Size(120, 16);
            this.chkEmRemoteMonitorDec.TabIndex = 32;
            this.chkEmRemoteMonitorDec.Text = "紧急远程监听解码";
            this.chkEmRemoteMonitorDec.UseVisualStyleBackColor = true;
            this.chkEmRemoteMonitorDec.Visible = false;
            // 
            // chkCallAlert
            // 
            this.chkCallAlert.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkCallAlert.AutoSize = true;
            this.chkCallAlert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCallAlert.Location = new System.Drawing.Point(33, 47);
            this.chkCallAlert.Name = "chkCallAlert";
            this.chkCallAlert.Size = new System.Drawing.Size(96, 16);
            this.chkCallAlert.TabIndex = 31;
            this.chkCallAlert.Text = "呼叫提示解码";
            this.chkCallAlert.UseVisualStyleBackColor = true;
            this.chkCallAlert.CheckedChanged += new System.EventHandler(this.RemoteMonitor_CheckedChanged);
            // 
            // chkCallCheck
            // 
            this.chkCallCheck.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkCallCheck.AutoSize = true;
            this.chkCallCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCallCheck.Location = new System.Drawing.Point(33, 69);
            this.chkCallCheck.Name = "chkCallCheck";
            this.chkCallCheck.Size = new System.Drawing.Size(96, 16);
            this.chkCallCheck.TabIndex = 31;
            this.chkCallCheck.Text = "呼叫检测解码";
            this.chkCallCheck.UseVisualStyleBackColor = true;
            this.chkCallCheck.CheckedChanged += new System.EventHandler(this.RemoteMonitor_CheckedChanged);
            // 
            // labRemoteTip
            // 
            this.labRemoteTip.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labRemoteTip.AutoSize = true;
            this.labRemoteTip.Location = new System.Drawing.Point(52, 144);
            this.labRemoteTip.Name = "labRemoteTip";
            this.labRemoteTip.Size = new System.Drawing.Size(77, 12);
            this.labRemoteTip.TabIndex = 29;
            this.labRemoteTip.Text = "呼叫提示次数";
            // 
            // cbxRemoteTip
            // 
            this.cbxRemoteTip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRemoteTip.FormattingEnabled = true;
            this.cbxRemoteTip.Location = new System.Drawing.Point(135, 140);
            this.cbxRemoteTip.Name = "cbxRemoteTip";
            this.cbxRemoteTip.Size = new System.Drawing.Size(100, 20);
            this.cbxRemoteTip.TabIndex = 34;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gbxNormal, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 21);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 229);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // SignalingSystemPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labTitle);
            this.DoubleBuffered = true;
            this.Name = "SignalingSystemPage";
            this.Size = new System.Drawing.Size(250, 250);
            this.Load += new System.EventHandler(this.SignalingPanel_Load);
            this.Validated += new System.EventHandler(this.SignalingPanel_Validated);
            this.gbxNormal.ResumeLayout(false);
            this.gbxNormal.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRemoteMonitorDuration)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
