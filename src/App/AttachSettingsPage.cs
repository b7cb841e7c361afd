/*
 * Settings page for accessory options bound to the general settings of the step's session. On load
 * it sets translated captions, fills the controls through Update_, and registers Update_ with the
 * session's AddFinished so it runs again when that callback fires. Update_ reads the settings
 * object and the two profile flag bytes into fields, shows or hides groups through PageUpdate,
 * then copies each value into a control. Save copies them back in the same order when the page is
 * validated. Both directions do nothing while the settings object is null.
 */
using Alerts;
using App.Options;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable RCS1036, RCS1163, RCS1213, RCS1079, RCS1090, IDE0005, RCS1090, IDE1006

namespace App
{
    internal class AttachSettingsPage : UserControl
    {
        /// <summary>
        /// Stored by the constructor; the settings and profile are fetched from its session afresh
        /// on every Update_.
        /// </summary>
        private MeasurementStep configurationRF;

        /// <summary>
        /// Null until Update_ obtains it; while null, Update_ leaves the controls untouched and
        /// Save writes nothing.
        /// </summary>
        private GeneralSettings generalSettings;

        /// <summary>
        /// Profile StatusFlags, tested by PageUpdate for the location, Bluetooth and record groups.
        /// </summary>
        private byte modelCode;

        /// <summary>
        /// Profile ModeFlags, tested only for the denoise group.
        /// </summary>
        private byte extendedModelCode;

        private IContainer components = null;

        private Label labTitle;

        private Label labDeviceID;

        private TableLayoutPanel tableLayoutPanel1;

        private Label labCommand;

        private Label labTXPreDuration;

        private Label labReportTime;

        private CheckBox chkRecord;

        private CheckBox chkBluetooth;

        private NumericUpDown numReportTime;

        private NumericUpDown numPTTCount;

        private TextBox txtCommand;

        private NumericUpDown numControlID;

        private Label labLocationMode;

        private ComboBox cbxLocationMode;

        private Label labRepeaterID;

        private NumericUpDown numConnection;

        private CheckBox chkLocation;

        private CheckBox chkBluetoothPTT;

        private TitledGroupBox gbxGPS;

        private TableLayoutPanel tableLayoutPanel2;

        private TitledGroupBox gbxBluetooth;

        private TableLayoutPanel tableLayoutPanel3;

        private TitledGroupBox gbxRecord;

        private TableLayoutPanel tableLayoutPanel5;

        private TitledGroupBox gbxDenoise;

        private TableLayoutPanel tableLayoutPanel7;

        private CheckBox chkDenoise;

        /// <summary>
        /// Holds every location field under the enable check box, so disabling it disables them all
        /// at once.
        /// </summary>
        private TableLayoutPanel panelLocation;

        internal AttachSettingsPage(ref MeasurementStep config)
        {
            // Stored before InitializeComponent; the controls are filled later, on Load, not here.
            configurationRF = config;
            InitializeComponent();
        }

        private void AttachSettingsPage_Load(object sender, EventArgs e)
        {
            UpdateUI();
            cbxLocationMode.Items.Clear();
            cbxLocationMode.Items.AddRange(new object[]
            {
                Localization.Translate(5891),
                Localization.Translate(5892)
            });
            Update_();
            // Because Update_ checks InvokeRequired, this callback can fire on any thread.
            configurationRF.GetSession().AddFinished(new MethodInvoker(Update_));
        }

        private void AttachSettingsPage_Validated(object sender, EventArgs e)
        {
            // Writes the control values back when focus leaves the page and validation succeeds.
            Save();
        }

        private void UpdateUI()
        {
            // Off the UI thread this re-enters on it synchronously; before the handle exists the
            // update is skipped, since Invoke needs a handle.
            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(UpdateUI);
                Invoke(method);
            }
            else if (IsHandleCreated)
            {
                tableLayoutPanel1.SuspendLayout();
                SuspendLayout();
                labTitle.Text = Localization.Translate(1025);
                gbxRecord.Text = Localization.Translate(1980);
                chkRecord.Text = Localization.Translate(1910);
                tableLayoutPanel1.ResumeLayout(false);
                tableLayoutPanel1.PerformLayout();
                ResumeLayout(false);
                PerformLayout();
            }
        }

        /// <summary>
        /// Group visibility follows the model capability flags. Denoise is tested against the
        /// extended model code, not the base one. On models without the record option (not
        /// IsSimple), the record group stays visible.
        /// </summary>
        private void PageUpdate()
        {
            if (!ModelRegistry.HasFlag2(modelCode))
            {
                gbxGPS.Visible = false;
            }
            else
            {
                gbxGPS.Visible = true;
                gbxGPS.Text = Localization.Translate(1026);
                chkLocation.Text = Localization.Translate(2354);
                labLocationMode.Text = Localization.Translate(1978);
                labDeviceID.Text = Localization.Translate(5895);
                labCommand.Text = Localization.Translate(5896);
                // Clearing first keeps exactly two entries, so repeated refreshes do not append
                // duplicates; indexes 0 and 1 are what Save stores as the mode.
                cbxLocationMode.Items.Clear();
                cbxLocationMode.Items.AddRange(new object[]
                {
                    Localization.Translate(5891),
                    Localization.Translate(5892)
                });
                labTXPreDuration.Text = Localization.Translate(1796);
                labReportTime.Text = Localization.Translate(1979);
            }
            if (!ModelRegistry.HasFlag8(modelCode))
            {
                gbxBluetooth.Visible = false;
            }
            else
            {
                gbxBluetooth.Visible = true;
                gbxBluetooth.Text = Localization.Translate(1981);
                chkBluetooth.Text = Localization.Translate(2369);
                chkBluetoothPTT.Text = Localization.Translate(1983);
            }
            if (!ModelRegistry.HasFlag1(extendedModelCode))
            {
                gbxDenoise.Visible = false;
            }
            else
            {
                gbxDenoise.Visible = true;
                gbxDenoise.Text = Localization.Translate(1982);
                chkDenoise.Text = Localization.Translate(1884);
            }
            bool recordVisible;
            // Example: a simple model whose StatusFlags lack the record flag hides the record
            // group, while any non-simple model shows it whatever the flags.
            if (configurationRF.GetSession().GetProfile().Model.IsSimple)
            {
                recordVisible = ModelRegistry.HasFlag4(modelCode);
            }
            else
            {
                recordVisible = true;
            }
            gbxRecord.Visible = recordVisible;
        }

        private void Update_()
        {
            // These reads run on the calling thread and again after the Invoke re-entry, so the UI
            // thread works with the latest values.
            generalSettings = configurationRF.GetSession().GetGeneralSettings();
            modelCode = configurationRF.GetSession().GetProfile().StatusFlags;
            extendedModelCode = configurationRF.GetSession().GetProfile().ModeFlags;
            if (generalSettings != null)
            {
                if (InvokeRequired)
                {
                    MethodInvoker method = new MethodInvoker(Update_);
                    Invoke(method);
                }
                else if (IsHandleCreated)
                {
                    PageUpdate();
                    chkLocation.Checked = generalSettings.GetGpsEnabled();
                    // The list holds two entries, so the stored mode must be -1, 0 or 1; any other
                    // index throws ArgumentOutOfRangeException.
                    cbxLocationMode.SelectedIndex = generalSettings.GetGpsMode();
                    // Each Value must lie within the Minimum and Maximum set in
                    // InitializeComponent, or it throws: 1 to 16776415 here, 0 to 255 for the next
                    // two, 0 to 2000 for the report interval.
                    numControlID.Value = generalSettings.GetControlCenterId();
                    // This box and the next are hidden in the designer, yet they are still loaded
                    // here and saved back, so their values round-trip unchanged.
                    numConnection.Value = generalSettings.GetKeyToneLevel();
                    numPTTCount.Value = generalSettings.GetSquelchLevel();
                    numReportTime.Value = generalSettings.GetReportInterval();
                    txtCommand.Text = generalSettings.GetQueryCommand();
                    // Setting Checked to its current value raises no CheckedChanged, so the
                    // panel's enabled state is synced explicitly.
                    chkLocation_CheckedChanged(null, null);
                    chkRecord.Checked = generalSettings.GetRecordingEnabled();
                    chkBluetooth.Checked = generalSettings.GetBluetoothEnabled();
                    chkBluetoothPTT.Checked = generalSettings.GetBluetoothPttHold();
                    chkDenoise.Checked = generalSettings.GetNoiseReductionEnabled();
                }
            }
        }

        private void Save()
        {
            if (generalSettings != null)
            {
                generalSettings.SetGpsEnabled(chkLocation.Checked);
                generalSettings.SetGpsMode(cbxLocationMode.SelectedIndex);
                // The decimal-to-int casts cannot overflow, since every box's Maximum is far below
                // int.MaxValue.
                generalSettings.SetControlCenterId((int)numControlID.Value);
                generalSettings.SetKeyToneLevel((int)numConnection.Value);
                generalSettings.SetSquelchLevel((int)numPTTCount.Value);
                generalSettings.SetReportInterval((int)numReportTime.Value);
                generalSettings.SetQueryCommand(txtCommand.Text);
                generalSettings.SetRecordingEnabled(chkRecord.Checked);
                generalSettings.SetBluetoothEnabled(chkBluetooth.Checked);
                generalSettings.SetBluetoothPttHold(chkBluetoothPTT.Checked);
                generalSettings.SetNoiseReductionEnabled(chkDenoise.Checked);
            }
        }

        private void chkLocation_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking greys out the mode, ID, interval and query fields but keeps their values
            // for Save.
            panelLocation.Enabled = chkLocation.Checked;
        }

        private void chkBluetooth_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void AttachSettingsPage_Click(object sender, EventArgs e)
        {
            // Only tableLayoutPanel1 is wired to this handler; the type test ignores any other
            // sender.
            if (sender is TableLayoutPanel tableLayoutPanel)
            {
                tableLayoutPanel.Select();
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

        /// <summary>
        /// Designer layout puts the four groups in column 1 of tableLayoutPanel1, rows 0 to 3 in
        /// the order location, record, Bluetooth, denoise; the captions set here are replaced by
        /// translated ones at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            labTitle = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            gbxGPS = new TitledGroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            chkLocation = new CheckBox();
            panelLocation = new TableLayoutPanel();
            numReportTime = new NumericUpDown();
            labCommand = new Label();
            labReportTime = new Label();
            labTXPreDuration = new Label();
            numConnection = new NumericUpDown();
            labRepeaterID = new Label();
            labLocationMode = new Label();
            cbxLocationMode = new ComboBox();
            labDeviceID = new Label();
            numControlID = new NumericUpDown();
            numPTTCount = new NumericUpDown();
            txtCommand = new TextBox();
            gbxDenoise = new TitledGroupBox();
            tableLayoutPanel7 = new TableLayoutPanel();
            chkDenoise = new CheckBox();
            gbxBluetooth = new TitledGroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            chkBluetooth = new CheckBox();
            chkBluetoothPTT = new CheckBox();
            gbxRecord = new TitledGroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            chkRecord = new CheckBox();
            tableLayoutPanel1.SuspendLayout();
            gbxGPS.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panelLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numReportTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numConnection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numControlID).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPTTCount).BeginInit();
            gbxDenoise.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            gbxBluetooth.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            gbxRecord.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            SuspendLayout();
            // 
            // labTitle
            // 
            labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            labTitle.Dock = DockStyle.Top;
            labTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labTitle.Location = new System.Drawing.Point(0, 0);
            labTitle.Name = "labTitle";
            labTitle.Size = new System.Drawing.Size(255, 21);
            labTitle.TabIndex = 0;
            labTitle.Text = "附件设置";
            labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(gbxGPS, 1, 0);
            tableLayoutPanel1.Controls.Add(gbxDenoise, 1, 3);
            tableLayoutPanel1.Controls.Add(gbxBluetooth, 1, 2);
            tableLayoutPanel1.Controls.Add(gbxRecord, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 21);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(255, 453);
            tableLayoutPanel1.TabIndex = 0;
            tableLayoutPanel1.Click += AttachSettingsPage_Click;
            // 
            // gbxGPS
            // 
            gbxGPS.AutoSize = true;
            gbxGPS.SetBorderColor(System.Drawing.SystemColors.GradientActiveCaption);
            gbxGPS.Controls.Add(tableLayoutPanel2);
            gbxGPS.Location = new System.Drawing.Point(3, 3);
            gbxGPS.Name = "gbxGPS";
            gbxGPS.Size = new System.Drawing.Size(249, 236);
            gbxGPS.TabIndex = 1;
            gbxGPS.TabStop = false;
            gbxGPS.Text = "定位设置";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Controls.Add(chkLocation, 0, 0);
            tableLayoutPanel2.Controls.Add(panelLocation, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel2.Size = new System.Drawing.Size(243, 216);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // chkLocation
            // 
            chkLocation.Anchor = AnchorStyles.None;
            chkLocation.AutoSize = true;
            chkLocation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLocation.Location = new System.Drawing.Point(97, 3);
            chkLocation.Name = "chkLocation";
            chkLocation.Size = new System.Drawing.Size(48, 16);
            chkLocation.TabIndex = 21;
            chkLocation.Text = "定位";
            chkLocation.UseVisualStyleBackColor = true;
            chkLocation.CheckedChanged += chkLocation_CheckedChanged;
            // 
            // panelLocation
            // 
            panelLocation.AutoSize = true;
            panelLocation.ColumnCount = 2;
            panelLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            panelLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelLocation.Controls.Add(numReportTime, 1, 4);
            panelLocation.Controls.Add(labCommand, 0, 5);
            panelLocation.Controls.Add(labReportTime, 0, 4);
            panelLocation.Controls.Add(labTXPreDuration, 0, 3);
            panelLocation.Controls.Add(numConnection, 1, 2);
            panelLocation.Controls.Add(labRepeaterID, 0, 2);
            panelLocation.Controls.Add(labLocationMode, 0, 0);
            panelLocation.Controls.Add(cbxLocationMode, 1, 0);
            panelLocation.Controls.Add(labDeviceID, 0, 1);
            panelLocation.Controls.Add(numControlID, 1, 1);
            panelLocation.Controls.Add(numPTTCount, 1, 3);
            panelLocation.Controls.Add(txtCommand, 1, 5);
            panelLocation.Dock = DockStyle.Fill;
            panelLocation.Location = new System.Drawing.Point(3, 25);
            panelLocation.Name = "panelLocation";
            panelLocation.RowCount = 7;
            panelLocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelLocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelLocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelLocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelLocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelLocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            panelLocation.Size = new System.Drawing.Size(237, 178);
            panelLocation.TabIndex = 84;
            // 
            // numReportTime
            // 
            numReportTime.Location = new System.Drawing.Point(86, 110);
            numReportTime.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            numReportTime.Name = "numReportTime";
            numReportTime.Size = new System.Drawing.Size(148, 21);
            numReportTime.TabIndex = 15;
            // 
            // labCommand
            // 
            labCommand.Anchor = AnchorStyles.Right;
            labCommand.AutoSize = true;
            labCommand.Location = new System.Drawing.Point(27, 149);
            labCommand.Name = "labCommand";
            labCommand.Size = new System.Drawing.Size(53, 12);
            labCommand.TabIndex = 0;
            labCommand.Text = "命令查询";
            // 
            // labReportTime
            // 
            labReportTime.Anchor = AnchorStyles.Right;
            labReportTime.AutoSize = true;
            labReportTime.Location = new System.Drawing.Point(3, 114);
            labReportTime.Name = "labReportTime";
            labReportTime.Size = new System.Drawing.Size(77, 12);
            labReportTime.TabIndex = 4;
            labReportTime.Text = "定时上报(分)";
            // 
            // labTXPreDuration
            // 
            labTXPreDuration.Anchor = AnchorStyles.Right;
            labTXPreDuration.AutoSize = true;
            labTXPreDuration.Location = new System.Drawing.Point(33, 87);
            labTXPreDuration.Name = "labTXPreDuration";
            labTXPreDuration.Size = new System.Drawing.Size(47, 12);
            labTXPreDuration.TabIndex = 2;
            labTXPreDuration.Text = "PTT次数";
            labTXPreDuration.Visible = false;
            // 
            // numConnection
            // 
            numConnection.Location = new System.Drawing.Point(86, 56);
            numConnection.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numConnection.Name = "numConnection";
            numConnection.Size = new System.Drawing.Size(148, 21);
            numConnection.TabIndex = 2;
            numConnection.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numConnection.Visible = false;
            // 
            // labRepeaterID
            // 
            labRepeaterID.Anchor = AnchorStyles.Right;
            labRepeaterID.AutoSize = true;
            labRepeaterID.Location = new System.Drawing.Point(27, 60);
            labRepeaterID.Name = "labRepeaterID";
            labRepeaterID.Size = new System.Drawing.Size(53, 12);
            labRepeaterID.TabIndex = 1;
            labRepeaterID.Text = "连接次数";
            labRepeaterID.Visible = false;
            // 
            // labLocationMode
            // 
            labLocationMode.Anchor = AnchorStyles.Right;
            labLocationMode.AutoSize = true;
            labLocationMode.Location = new System.Drawing.Point(27, 7);
            labLocationMode.Name = "labLocationMode";
            labLocationMode.Size = new System.Drawing.Size(53, 12);
            labLocationMode.TabIndex = 83;
            labLocationMode.Text = "工作模式";
            // 
            // cbxLocationMode
            // 
            cbxLocationMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLocationMode.FormattingEnabled = true;
            cbxLocationMode.Location = new System.Drawing.Point(86, 3);
            cbxLocationMode.Name = "cbxLocationMode";
            cbxLocationMode.Size = new System.Drawing.Size(148, 20);
            cbxLocationMode.TabIndex = 6;
            // 
            // labDeviceID
            // 
            labDeviceID.Anchor = AnchorStyles.Right;
            labDeviceID.AutoSize = true;
            labDeviceID.Location = new System.Drawing.Point(9, 33);
            labDeviceID.Name = "labDeviceID";
            labDeviceID.Size = new System.Drawing.Size(71, 12);
            labDeviceID.TabIndex = 1;
            labDeviceID.Text = "控制中心 ID";
            // 
            // numControlID
            // 
            numControlID.Location = new System.Drawing.Point(86, 29);
            numControlID.Maximum = new decimal(new int[] { 16776415, 0, 0, 0 });
            numControlID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numControlID.Name = "numControlID";
            numControlID.Size = new System.Drawing.Size(148, 21);
            numControlID.TabIndex = 1;
            numControlID.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numPTTCount
            // 
            numPTTCount.Location = new System.Drawing.Point(86, 83);
            numPTTCount.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numPTTCount.Name = "numPTTCount";
            numPTTCount.Size = new System.Drawing.Size(148, 21);
            numPTTCount.TabIndex = 14;
            numPTTCount.Visible = false;
            // 
            // txtCommand
            // 
            txtCommand.Dock = DockStyle.Fill;
            txtCommand.Location = new System.Drawing.Point(86, 137);
            txtCommand.MaxLength = 16;
            txtCommand.Multiline = true;
            txtCommand.Name = "txtCommand";
            txtCommand.ShortcutsEnabled = false;
            txtCommand.Size = new System.Drawing.Size(148, 36);
            txtCommand.TabIndex = 0;
            txtCommand.Text = "1234567890123456789012345";
            // 
            // gbxDenoise
            // 
            gbxDenoise.AutoSize = true;
            gbxDenoise.SetBorderColor(System.Drawing.SystemColors.GradientActiveCaption);
            gbxDenoise.Controls.Add(tableLayoutPanel7);
            gbxDenoise.Dock = DockStyle.Fill;
            gbxDenoise.Location = new System.Drawing.Point(3, 383);
            gbxDenoise.Name = "gbxDenoise";
            gbxDenoise.Size = new System.Drawing.Size(249, 47);
            gbxDenoise.TabIndex = 3;
            gbxDenoise.TabStop = false;
            gbxDenoise.Text = "降噪设置";
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.AutoSize = true;
            tableLayoutPanel7.ColumnCount = 1;
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel7.Controls.Add(chkDenoise, 0, 0);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Location = new System.Drawing.Point(3, 17);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 2;
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            tableLayoutPanel7.Size = new System.Drawing.Size(243, 27);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // chkDenoise
            // 
            chkDenoise.Anchor = AnchorStyles.None;
            chkDenoise.AutoSize = true;
            chkDenoise.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkDenoise.Location = new System.Drawing.Point(97, 3);
            chkDenoise.Name = "chkDenoise";
            chkDenoise.Size = new System.Drawing.Size(48, 16);
            chkDenoise.TabIndex = 25;
            chkDenoise.Text = "降噪";
            chkDenoise.UseVisualStyleBackColor = true;
            // 
            // gbxBluetooth
            // 
            gbxBluetooth.AutoSize = true;
            gbxBluetooth.SetBorderColor(System.Drawing.SystemColors.GradientActiveCaption);
            gbxBluetooth.Controls.Add(tableLayoutPanel3);
            gbxBluetooth.Dock = DockStyle.Fill;
            gbxBluetooth.Location = new System.Drawing.Point(3, 303);
            gbxBluetooth.Name = "gbxBluetooth";
            gbxBluetooth.Size = new System.Drawing.Size(249, 74);
            gbxBluetooth.TabIndex = 2;
            gbxBluetooth.TabStop = false;
            gbxBluetooth.Text = "蓝牙设置";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel3.Controls.Add(chkBluetooth, 0, 0);
            tableLayoutPanel3.Controls.Add(chkBluetoothPTT, 0, 1);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 3;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel3.Size = new System.Drawing.Size(243, 54);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // chkBluetooth
            // 
            chkBluetooth.Anchor = AnchorStyles.None;
            chkBluetooth.AutoSize = true;
            chkBluetooth.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkBluetooth.Location = new System.Drawing.Point(97, 3);
            chkBluetooth.Name = "chkBluetooth";
            chkBluetooth.Size = new System.Drawing.Size(48, 16);
            chkBluetooth.TabIndex = 25;
            chkBluetooth.Text = "蓝牙";
            chkBluetooth.UseVisualStyleBackColor = true;
            chkBluetooth.CheckedChanged += chkBluetooth_CheckedChanged;
            // 
            // chkBluetoothPTT
            // 
            chkBluetoothPTT.Anchor = AnchorStyles.None;
            chkBluetoothPTT.AutoSize = true;
            chkBluetoothPTT.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkBluetoothPTT.Location = new System.Drawing.Point(88, 25);
            chkBluetoothPTT.Name = "chkBluetoothPTT";
            chkBluetoothPTT.Size = new System.Drawing.Size(66, 16);
            chkBluetoothPTT.TabIndex = 27;
            chkBluetoothPTT.Text = "PTT保持";
            chkBluetoothPTT.UseVisualStyleBackColor = true;
            // 
            // gbxRecord
            // 
            gbxRecord.AutoSize = true;
            gbxRecord.SetBorderColor(System.Drawing.SystemColors.GradientActiveCaption);
            gbxRecord.Controls.Add(tableLayoutPanel5);
            gbxRecord.Dock = DockStyle.Fill;
            gbxRecord.Location = new System.Drawing.Point(3, 245);
            gbxRecord.Name = "gbxRecord";
            gbxRecord.Size = new System.Drawing.Size(249, 52);
            gbxRecord.TabIndex = 3;
            gbxRecord.TabStop = false;
            gbxRecord.Text = "录音设置";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel5.Controls.Add(chkRecord, 0, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(3, 17);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel5.Size = new System.Drawing.Size(243, 32);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // chkRecord
            // 
            chkRecord.Anchor = AnchorStyles.None;
            chkRecord.AutoSize = true;
            chkRecord.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkRecord.Location = new System.Drawing.Point(97, 3);
            chkRecord.Name = "chkRecord";
            chkRecord.Size = new System.Drawing.Size(48, 16);
            chkRecord.TabIndex = 19;
            chkRecord.Text = "录音";
            chkRecord.UseVisualStyleBackColor = true;
            // 
            // AttachSettingsPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(labTitle);
            DoubleBuffered = true;
            Name = "AttachSettingsPage";
            Size = new System.Drawing.Size(255, 474);
            Load += AttachSettingsPage_Load;
            Validated += AttachSettingsPage_Validated;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            gbxGPS.ResumeLayout(false);
            gbxGPS.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            panelLocation.ResumeLayout(false);
            panelLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numReportTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numConnection).EndInit();
            ((System.ComponentModel.ISupportInitialize)numControlID).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPTTCount).EndInit();
            gbxDenoise.ResumeLayout(false);
            gbxDenoise.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            gbxBluetooth.ResumeLayout(false);
            gbxBluetooth.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            gbxRecord.ResumeLayout(false);
            gbxRecord.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
