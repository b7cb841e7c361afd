namespace Alerts
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using App;

	partial class ChannelPage
	{
		private IContainer components = null;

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
			this.components = new Container();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel7 = new TableLayoutPanel();
			this.txtOffset = new TextBox();
			this.btnMapping = new Button();
			this.labOffset = new Label();
			this.gbxCommon = new TitledGroupBox();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.labChannelType = new Label();
			this.cbxChannelType = new ComboBox();
			this.chkAllowTalkaround = new CheckBox();
			this.labTalkAround = new Label();
			this.cbxTalkAround = new ComboBox();
			this.gbxDigital = new TitledGroupBox();
			this.tableLayoutPanel5 = new TableLayoutPanel();
			this.labScanList = new Label();
			this.cbxScanList = new ComboBox();
			this.chkAutoScan = new CheckBox();
			this.chkAutoRoam = new CheckBox();
			this.labVoicePriority = new Label();
			this.chkDuplexEnable = new CheckBox();
			this.labColorCode = new Label();
			this.cbxVoicePriority = new ComboBox();
			this.numColorCode = new NumericUpDown();
			this.chkIPConnect = new CheckBox();
			this.chkPriorityInt = new CheckBox();
			this.chkDirectMode = new CheckBox();
			this.labSlotAlign = new Label();
			this.cbxSlotAlign = new ComboBox();
			this.labSlotNum = new Label();
			this.cbxSlotNum = new ComboBox();
			this.labPesudoTrunkTxSlotNum = new Label();
			this.chkDCDM = new CheckBox();
			this.chkEncrypt = new CheckBox();
			this.labEncryptAlg = new Label();
			this.cbxPesudoTrunkTxSlotNum = new ComboBox();
			this.cbxEncryptAlg = new ComboBox();
			this.chkEncryptEncode = new CheckBox();
			this.chkEncryptDecode = new CheckBox();
			this.chkEncryptSMS = new CheckBox();
			this.labEncryptLst = new Label();
			this.cbxEncryptLst = new ComboBox();
			this.chkSignalTrans = new CheckBox();
			this.gbxAnalog = new TitledGroupBox();
			this.tableLayoutPanel6 = new TableLayoutPanel();
			this.labBandwidth = new Label();
			this.cbxBandwidth = new ComboBox();
			this.labSQLevel = new Label();
			this.cbxSQLevel = new ComboBox();
			this.labAccentuation = new Label();
			this.cbxAccentuation = new ComboBox();
			this.chkScrambler = new CheckBox();
			this.numScrambler = new NumericUpDown();
			this.chkCompander = new CheckBox();
			this.chkARS = new CheckBox();
			this.chkOptionPan = new CheckBox();
			this.labShift = new Label();
			this.cbxShift = new ComboBox();
			this.gbxTX = new TitledGroupBox();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.labTxFrequency = new Label();
			this.txtTxFrequency = new TextBox();
			this.cbxTxRefFrequency = new ComboBox();
			this.labTxRefFrequency = new Label();
			this.labTxSignalingSystem = new Label();
			this.cbxTxSignalingSystem = new ComboBox();
			this.labPowerLvl = new Label();
			this.cbxPowerLvl = new ComboBox();
			this.labTOT = new Label();
			this.numTOT = new NumericUpDown();
			this.labTOTRekeyDelay = new Label();
			this.numTOTRekeyDelay = new NumericUpDown();
			this.panelTXAnalog = new TableLayoutPanel();
			this.labPlosive = new Label();
			this.chkVoiceClose = new CheckBox();
			this.cbxPlosive = new ComboBox();
			this.labEncode = new Label();
			this.cbxBCL = new ComboBox();
			this.cbxEncode = new ComboBox();
			this.labBCL = new Label();
			this.labGPSRevert = new Label();
			this.cbxGPSRevert = new ComboBox();
			this.panelTXDigital = new TableLayoutPanel();
			this.cbxRedAlertSystem = new ComboBox();
			this.chkPrivateCallACK = new CheckBox();
			this.labDefaultAddress = new Label();
			this.labRedAlertSystem = new Label();
			this.cbxDefaultAddress = new ComboBox();
			this.cbxAdmitCriteria = new ComboBox();
			this.labAdmitCriteria = new Label();
			this.chkPrivateCallSMS = new CheckBox();
			this.gbxRX = new TitledGroupBox();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.labPhonation = new Label();
			this.chkReceiveOnly = new CheckBox();
			this.labRxFrequency = new Label();
			this.txtRxFrequency = new TextBox();
			this.cbxPhonation = new ComboBox();
			this.labRxSignalingSystem = new Label();
			this.cbxRxSignalingSystem = new ComboBox();
			this.chkDataPL = new CheckBox();
			this.labRxRefFrequency = new Label();
			this.cbxRxRefFrequency = new ComboBox();
			this.panelRXAnalog = new TableLayoutPanel();
			this.labDecode = new Label();
			this.cbxDecode = new ComboBox();
			this.labVoiceSelect = new Label();
			this.cbxVoiceSelect = new ComboBox();
			this.panelRXDigital = new TableLayoutPanel();
			this.labRxGroupList = new Label();
			this.cbxRxGroupList = new ComboBox();
			this.chkEmAlarmIndication = new CheckBox();
			this.chkEmAlarmAck = new CheckBox();
			this.chkEmCallIndication = new CheckBox();
			this.labTitle = new Label();
			this.cbxEncryptLst_BindingSource = new BindingSource(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.gbxCommon.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.gbxDigital.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((ISupportInitialize)(this.numColorCode)).BeginInit();
			this.gbxAnalog.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			((ISupportInitialize)(this.numScrambler)).BeginInit();
			this.gbxTX.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((ISupportInitialize)(this.numTOT)).BeginInit();
			((ISupportInitialize)(this.numTOTRekeyDelay)).BeginInit();
			this.panelTXAnalog.SuspendLayout();
			this.panelTXDigital.SuspendLayout();
			this.gbxRX.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panelRXAnalog.SuspendLayout();
			this.panelRXDigital.SuspendLayout();
			((ISupportInitialize)(this.cbxEncryptLst_BindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.gbxCommon, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.gbxDigital, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.gbxAnalog, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.gbxTX, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.gbxRX, 1, 3);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 21);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(629, 1320);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel1.Click += new System.EventHandler(this.tableLayoutPanel1_Click);
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.AutoSize = true;
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel7.Controls.Add(this.txtOffset, 1, 2);
			this.tableLayoutPanel7.Controls.Add(this.btnMapping, 1, 3);
			this.tableLayoutPanel7.Controls.Add(this.labOffset, 1, 1);
			this.tableLayoutPanel7.Location = new Point(263, 855);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 5;
			this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel7.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel7.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tableLayoutPanel7.Size = new Size(106, 105);
			this.tableLayoutPanel7.TabIndex = 0;
			// 
			// txtOffset
			// 
			this.txtOffset.Anchor = AnchorStyles.Top;
			this.txtOffset.ImeMode = ImeMode.Disable;
			this.txtOffset.Location = new Point(3, 43);
			this.txtOffset.MaxLength = 10;
			this.txtOffset.Name = "txtOffset";
			this.txtOffset.ShortcutsEnabled = false;
			this.txtOffset.Size = new Size(100, 21);
			this.txtOffset.TabIndex = 15;
			this.txtOffset.Validating += new CancelEventHandler(this.txtOffset_Validating);
			// 
			// btnMapping
			// 
			this.btnMapping.Anchor = AnchorStyles.Top;
			this.btnMapping.AutoSize = true;
			this.btnMapping.Location = new Point(15, 70);
			this.btnMapping.Name = "btnMapping";
			this.btnMapping.Size = new Size(75, 22);
			this.btnMapping.TabIndex = 16;
			this.btnMapping.Text = "复制 >>";
			this.btnMapping.UseVisualStyleBackColor = true;
			this.btnMapping.Click += new System.EventHandler(this.btnMapping_Click);
			// 
			// labOffset
			// 
			this.labOffset.Anchor = AnchorStyles.None;
			this.labOffset.AutoSize = true;
			this.labOffset.Location = new Point(11, 24);
			this.labOffset.Name = "labOffset";
			this.labOffset.Size = new Size(83, 12);
			this.labOffset.TabIndex = 45;
			this.labOffset.Text = "频率偏移(MHz)";
			// 
			// gbxCommon
			// 
			this.gbxCommon.AutoSize = true;
			this.gbxCommon.SetBorderColor(SystemColors.GradientActiveCaption);
			this.tableLayoutPanel1.SetColumnSpan(this.gbxCommon, 3);
			this.gbxCommon.Controls.Add(this.tableLayoutPanel2);
			this.gbxCommon.Dock = DockStyle.Fill;
			this.gbxCommon.Location = new Point(133, 3);
			this.gbxCommon.Name = "gbxCommon";
			this.gbxCommon.Size = new Size(364, 104);
			this.gbxCommon.TabIndex = 1;
			this.gbxCommon.TabStop = false;
			this.gbxCommon.Text = "公共部分";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 5;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.labChannelType, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbxChannelType, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.chkAllowTalkaround, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.labTalkAround, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbxTalkAround, 2, 2);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(3, 17);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tableLayoutPanel2.Size = new Size(358, 84);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// labChannelType
			// 
			this.labChannelType.Anchor = AnchorStyles.Right;
			this.labChannelType.AutoSize = true;
			this.labChannelType.Location = new Point(53, 7);
			this.labChannelType.Name = "labChannelType";
			this.labChannelType.Size = new Size(53, 12);
			this.labChannelType.TabIndex = 81;
			this.labChannelType.Text = "信道类型";
			// 
			// cbxChannelType
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.cbxChannelType, 2);
			this.cbxChannelType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxChannelType.FormattingEnabled = true;
			this.cbxChannelType.Location = new Point(112, 3);
			this.cbxChannelType.Name = "cbxChannelType";
			this.cbxChannelType.Size = new Size(192, 20);
			this.cbxChannelType.TabIndex = 82;
			this.cbxChannelType.SelectedIndexChanged += new System.EventHandler(this.cbxChannelType_SelectedIndexChanged);
			// 
			// chkAllowTalkaround
			// 
			this.chkAllowTalkaround.Anchor = AnchorStyles.Right;
			this.chkAllowTalkaround.AutoSize = true;
			this.chkAllowTalkaround.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel2.SetColumnSpan(this.chkAllowTalkaround, 2);
			this.chkAllowTalkaround.Location = new Point(87, 29);
			this.chkAllowTalkaround.Name = "chkAllowTalkaround";
			this.chkAllowTalkaround.Size = new Size(72, 16);
			this.chkAllowTalkaround.TabIndex = 9;
			this.chkAllowTalkaround.Text = "允许脱网";
			this.chkAllowTalkaround.UseVisualStyleBackColor = true;
			// 
			// labTalkAround
			// 
			this.labTalkAround.Anchor = AnchorStyles.Right;
			this.labTalkAround.AutoSize = true;
			this.labTalkAround.Location = new Point(53, 55);
			this.labTalkAround.Name = "labTalkAround";
			this.labTalkAround.Size = new Size(53, 12);
			this.labTalkAround.TabIndex = 67;
			this.labTalkAround.Text = "脱网标志";
			// 
			// cbxTalkAround
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.cbxTalkAround, 2);
			this.cbxTalkAround.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxTalkAround.FormattingEnabled = true;
			this.cbxTalkAround.Location = new Point(112, 51);
			this.cbxTalkAround.Name = "cbxTalkAround";
			this.cbxTalkAround.Size = new Size(100, 20);
			this.cbxTalkAround.TabIndex = 5;
			// 
			// gbxDigital
			// 
			this.gbxDigital.AutoSize = true;
			this.gbxDigital.SetBorderColor(SystemColors.GradientActiveCaption);
			this.tableLayoutPanel1.SetColumnSpan(this.gbxDigital, 3);
			this.gbxDigital.Controls.Add(this.tableLayoutPanel5);
			this.gbxDigital.Dock = DockStyle.Fill;
			this.gbxDigital.Location = new Point(133, 113);
			this.gbxDigital.Name = "gbxDigital";
			this.gbxDigital.Size = new Size(364, 503);
			this.gbxDigital.TabIndex = 4;
			this.gbxDigital.TabStop = false;
			this.gbxDigital.Text = "数字相关";
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.AutoSize = true;
			this.tableLayoutPanel5.ColumnCount = 5;
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel5.Controls.Add(this.labScanList, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.cbxScanList, 2, 0);
			this.tableLayoutPanel5.Controls.Add(this.chkAutoScan, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this.chkAutoRoam, 1, 2);
			this.tableLayoutPanel5.Controls.Add(this.labVoicePriority, 1, 4);
			this.tableLayoutPanel5.Controls.Add(this.chkDuplexEnable, 1, 5);
			this.tableLayoutPanel5.Controls.Add(this.labColorCode, 1, 3);
			this.tableLayoutPanel5.Controls.Add(this.cbxVoicePriority, 2, 4);
			this.tableLayoutPanel5.Controls.Add(this.numColorCode, 2, 3);
			this.tableLayoutPanel5.Controls.Add(this.chkIPConnect, 1, 7);
			this.tableLayoutPanel5.Controls.Add(this.chkPriorityInt, 1, 8);
			this.tableLayoutPanel5.Controls.Add(this.chkDirectMode, 1, 9);
			this.tableLayoutPanel5.Controls.Add(this.labSlotAlign, 1, 11);
			this.tableLayoutPanel5.Controls.Add(this.cbxSlotAlign, 2, 11);
			this.tableLayoutPanel5.Controls.Add(this.labSlotNum, 1, 12);
			this.tableLayoutPanel5.Controls.Add(this.cbxSlotNum, 2, 12);
			this.tableLayoutPanel5.Controls.Add(this.labPesudoTrunkTxSlotNum, 1, 13);
			this.tableLayoutPanel5.Controls.Add(this.chkDCDM, 1, 10);
			this.tableLayoutPanel5.Controls.Add(this.chkEncrypt, 1, 14);
			this.tableLayoutPanel5.Controls.Add(this.labEncryptAlg, 1, 15);
			this.tableLayoutPanel5.Controls.Add(this.cbxPesudoTrunkTxSlotNum, 2, 13);
			this.tableLayoutPanel5.Controls.Add(this.cbxEncryptAlg, 2, 15);
			this.tableLayoutPanel5.Controls.Add(this.chkEncryptEncode, 1, 16);
			this.tableLayoutPanel5.Controls.Add(this.chkEncryptDecode, 1, 17);
			this.tableLayoutPanel5.Controls.Add(this.chkEncryptSMS, 1, 18);
			this.tableLayoutPanel5.Controls.Add(this.labEncryptLst, 1, 19);
			this.tableLayoutPanel5.Controls.Add(this.cbxEncryptLst, 2, 19);
			this.tableLayoutPanel5.Controls.Add(this.chkSignalTrans, 1, 6);
			this.tableLayoutPanel5.Dock = DockStyle.Fill;
			this.tableLayoutPanel5.Location = new Point(3, 17);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 21;
			for (int i = 0; i < 20; i++)
			{
				this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
			}
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tableLayoutPanel5.Size = new Size(358, 483);
			this.tableLayoutPanel5.TabIndex = 0;
			// 
			// labScanList
			// 
			this.labScanList.Anchor = AnchorStyles.Right;
			this.labScanList.AutoSize = true;
			this.labScanList.Location = new Point(89, 7);
			this.labScanList.Name = "labScanList";
			this.labScanList.Size = new Size(53, 12);
			this.labScanList.TabIndex = 0;
			this.labScanList.Text = "扫描列表";
			// 
			// cbxScanList
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.cbxScanList, 2);
			this.cbxScanList.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxScanList.FormattingEnabled = true;
			this.cbxScanList.Location = new Point(148, 3);
			this.cbxScanList.Name = "cbxScanList";
			this.cbxScanList.Size = new Size(150, 20);
			this.cbxScanList.TabIndex = 1;
			this.cbxScanList.SelectedIndexChanged += new System.EventHandler(this.cbxScanList_SelectedIndexChanged);
			this.cbxScanList.SelectedValueChanged += new System.EventHandler(this.cbxScanList_SelectedValueChanged);
			// 
			// chkAutoScan
			// 
			this.chkAutoScan.Anchor = AnchorStyles.Right;
			this.chkAutoScan.AutoSize = true;
			this.chkAutoScan.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkAutoScan, 2);
			this.chkAutoScan.Location = new Point(77, 29);
			this.chkAutoScan.Name = "chkAutoScan";
			this.chkAutoScan.Size = new Size(72, 16);
			this.chkAutoScan.TabIndex = 2;
			this.chkAutoScan.Text = "自动扫描";
			this.chkAutoScan.UseVisualStyleBackColor = true;
			// 
			// chkAutoRoam
			// 
			this.chkAutoRoam.Anchor = AnchorStyles.Right;
			this.chkAutoRoam.AutoSize = true;
			this.chkAutoRoam.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkAutoRoam, 2);
			this.chkAutoRoam.Location = new Point(77, 51);
			this.chkAutoRoam.Name = "chkAutoRoam";
			this.chkAutoRoam.Size = new Size(72, 16);
			this.chkAutoRoam.TabIndex = 2;
			this.chkAutoRoam.Text = "自动漫游";
			this.chkAutoRoam.UseVisualStyleBackColor = true;
			// 
			// labVoicePriority
			// 
			this.labVoicePriority.Anchor = AnchorStyles.Right;
			this.labVoicePriority.AutoSize = true;
			this.labVoicePriority.Location = new Point(77, 104);
			this.labVoicePriority.Name = "labVoicePriority";
			this.labVoicePriority.Size = new Size(65, 12);
			this.labVoicePriority.TabIndex = 93;
			this.labVoicePriority.Text = "语音优先级";
			// 
			// chkDuplexEnable
			// 
			this.chkDuplexEnable.Anchor = AnchorStyles.Right;
			this.chkDuplexEnable.AutoSize = true;
			this.chkDuplexEnable.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkDuplexEnable, 2);
			this.chkDuplexEnable.Location = new Point(77, 126);
			this.chkDuplexEnable.Name = "chkDuplexEnable";
			this.chkDuplexEnable.Size = new Size(72, 16);
			this.chkDuplexEnable.TabIndex = 14;
			this.chkDuplexEnable.Text = "双工模式";
			this.chkDuplexEnable.UseVisualStyleBackColor = true;
			this.chkDuplexEnable.CheckedChanged += new System.EventHandler(this.chkDuplexEnable_CheckedChanged);
			// 
			// labColorCode
			// 
			this.labColorCode.Anchor = AnchorStyles.Right;
			this.labColorCode.AutoSize = true;
			this.labColorCode.Location = new Point(101, 77);
			this.labColorCode.Name = "labColorCode";
			this.labColorCode.Size = new Size(41, 12);
			this.labColorCode.TabIndex = 2;
			this.labColorCode.Text = "彩色码";
			// 
			// cbxVoicePriority
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.cbxVoicePriority, 2);
			this.cbxVoicePriority.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxVoicePriority.FormattingEnabled = true;
			this.cbxVoicePriority.Location = new Point(148, 100);
			this.cbxVoicePriority.Name = "cbxVoicePriority";
			this.cbxVoicePriority.Size = new Size(100, 20);
			this.cbxVoicePriority.TabIndex = 94;
			// 
			// numColorCode
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.numColorCode, 2);
			this.numColorCode.Location = new Point(148, 73);
			this.numColorCode.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
			this.numColorCode.Name = "numColorCode";
			this.numColorCode.Size = new Size(100, 21);
			this.numColorCode.TabIndex = 3;
			// 
			// chkIPConnect
			// 
			this.chkIPConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkIPConnect.AutoSize = true;
			this.chkIPConnect.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkIPConnect, 2);
			this.chkIPConnect.Enabled = false;
			this.chkIPConnect.Location = new Point(65, 170);
			this.chkIPConnect.Name = "chkIPConnect";
			this.chkIPConnect.Size = new Size(84, 16);
			this.chkIPConnect.TabIndex = 95;
			this.chkIPConnect.Text = "IP站点连接";
			this.chkIPConnect.UseVisualStyleBackColor = true;
			this.chkIPConnect.CheckedChanged += new System.EventHandler(this.chkIPConnect_CheckedChanged);
			// 
			// chkPriorityInt
			// 
			this.chkPriorityInt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkPriorityInt.AutoSize = true;
			this.chkPriorityInt.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkPriorityInt, 2);
			this.chkPriorityInt.Location = new Point(53, 192);
			this.chkPriorityInt.Name = "chkPriorityInt";
			this.chkPriorityInt.Size = new Size(96, 16);
			this.chkPriorityInt.TabIndex = 87;
			this.chkPriorityInt.Text = "优先打断使能";
			this.chkPriorityInt.UseVisualStyleBackColor = true;
			// 
			// chkDirectMode
			// 
			this.chkDirectMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkDirectMode.AutoSize = true;
			this.chkDirectMode.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkDirectMode, 2);
			this.chkDirectMode.Location = new Point(77, 214);
			this.chkDirectMode.Name = "chkDirectMode";
			this.chkDirectMode.Size = new Size(72, 16);
			this.chkDirectMode.TabIndex = 88;
			this.chkDirectMode.Text = "直通模式";
			this.chkDirectMode.UseVisualStyleBackColor = true;
			this.chkDirectMode.CheckedChanged += new System.EventHandler(this.DirectModeOption_CheckedChanged);
			// 
			// labSlotAlign
			// 
			this.labSlotAlign.Anchor = AnchorStyles.Right;
			this.labSlotAlign.AutoSize = true;
			this.labSlotAlign.Location = new Point(53, 262);
			this.labSlotAlign.Name = "labSlotAlign";
			this.labSlotAlign.Size = new Size(89, 12);
			this.labSlotAlign.TabIndex = 96;
			this.labSlotAlign.Text = "信道时隙校准器";
			// 
			// cbxSlotAlign
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.cbxSlotAlign, 2);
			this.cbxSlotAlign.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxSlotAlign.FormattingEnabled = true;
			this.cbxSlotAlign.Location = new Point(148, 258);
			this.cbxSlotAlign.Name = "cbxSlotAlign";
			this.cbxSlotAlign.Size = new Size(100, 20);
			this.cbxSlotAlign.TabIndex = 97;
			// 
			// labSlotNum
			// 
			this.labSlotNum.Anchor = AnchorStyles.Right;
			this.labSlotNum.AutoSize = true;
			this.labSlotNum.Location = new Point(113, 288);
			this.labSlotNum.Name = "labSlotNum";
			this.labSlotNum.Size = new Size(29, 12);
			this.labSlotNum.TabIndex = 90;
			this.labSlotNum.Text = "时隙";
			// 
			// cbxSlotNum
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.cbxSlotNum, 2);
			this.cbxSlotNum.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxSlotNum.FormattingEnabled = true;
			this.cbxSlotNum.Location = new Point(148, 284);
			this.cbxSlotNum.Name = "cbxSlotNum";
			this.cbxSlotNum.Size = new Size(100, 20);
			this.cbxSlotNum.TabIndex = 89;
			this.cbxSlotNum.SelectedIndexChanged += new System.EventHandler(this.cbxSlotNum_SelectedIndexChanged);
			// 
			// labPesudoTrunkTxSlotNum
			// 
			this.labPesudoTrunkTxSlotNum.Anchor = AnchorStyles.Right;
			this.labPesudoTrunkTxSlotNum.AutoSize = true;
			this.labPesudoTrunkTxSlotNum.Location = new Point(41, 314);
			this.labPesudoTrunkTxSlotNum.Name = "labPesudoTrunkTxSlotNum";
			this.labPesudoTrunkTxSlotNum.Size = new Size(101, 12);
			this.labPesudoTrunkTxSlotNum.TabIndex = 91;
			this.labPesudoTrunkTxSlotNum.Text = "虚拟集群发射时隙";
			// 
			// chkDCDM
			// 
			this.chkDCDM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkDCDM.AutoSize = true;
			this.chkDCDM.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkDCDM, 2);
			this.chkDCDM.Location = new Point(41, 236);
			this.chkDCDM.Name = "chkDCDM";
			this.chkDCDM.Size = new Size(108, 16);
			this.chkDCDM.TabIndex = 88;
			this.chkDCDM.Text = "直通双时隙使能";
			this.chkDCDM.UseVisualStyleBackColor = true;
			this.chkDCDM.CheckedChanged += new System.EventHandler(this.DirectModeOption_CheckedChanged);
			// 
			// chkEncrypt
			// 
			this.chkEncrypt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkEncrypt.AutoSize = true;
			this.chkEncrypt.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkEncrypt, 2);
			this.chkEncrypt.Location = new Point(77, 336);
			this.chkEncrypt.Name = "chkEncrypt";
			this.chkEncrypt.Size = new Size(72, 16);
			this.chkEncrypt.TabIndex = 88;
			this.chkEncrypt.Text = "加密使能";
			this.chkEncrypt.UseVisualStyleBackColor = true;
			this.chkEncrypt.CheckedChanged += new System.EventHandler(this.chkEncrypt_CheckedChanged);
			// 
			// labEncryptAlg
			// 
			this.labEncryptAlg.Anchor = AnchorStyles.Right;
			this.labEncryptAlg.AutoSize = true;
			this.labEncryptAlg.Location = new Point(89, 362);
			this.labEncryptAlg.Name = "labEncryptAlg";
			this.labEncryptAlg.Size = new Size(53, 12);
			this.labEncryptAlg.TabIndex = 91;
			this.labEncryptAlg.Text = "加密算法";
			// 
			// cbxPesudoTrunkTxSlotNum
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.cbxPesudoTrunkTxSlotNum, 2);
			this.cbxPesudoTrunkTxSlotNum.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxPesudoTrunkTxSlotNum.FormattingEnabled = true;
			this.cbxPesudoTrunkTxSlotNum.Location = new Point(148, 310);
			this.cbxPesudoTrunkTxSlotNum.Name = "cbxPesudoTrunkTxSlotNum";
			this.cbxPesudoTrunkTxSlotNum.Size = new Size(100, 20);
			this.cbxPesudoTrunkTxSlotNum.TabIndex = 92;
			// 
			// cbxEncryptAlg
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.cbxEncryptAlg, 2);
			this.cbxEncryptAlg.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxEncryptAlg.FormattingEnabled = true;
			this.cbxEncryptAlg.Location = new Point(148, 358);
			this.cbxEncryptAlg.Name = "cbxEncryptAlg";
			this.cbxEncryptAlg.Size = new Size(100, 20);
			this.cbxEncryptAlg.TabIndex = 92;
			this.cbxEncryptAlg.SelectedIndexChanged += new System.EventHandler(this.cbxEncryptAlg_SelectedIndexChanged);
			// 
			// chkEncryptEncode
			// 
			this.chkEncryptEncode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkEncryptEncode.AutoSize = true;
			this.chkEncryptEncode.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkEncryptEncode, 2);
			this.chkEncryptEncode.Location = new Point(65, 384);
			this.chkEncryptEncode.Name = "chkEncryptEncode";
			this.chkEncryptEncode.Size = new Size(84, 16);
			this.chkEncryptEncode.TabIndex = 88;
			this.chkEncryptEncode.Text = "多密钥加密";
			this.chkEncryptEncode.UseVisualStyleBackColor = true;
			this.chkEncryptEncode.CheckedChanged += new System.EventHandler(this.DirectModeOption_CheckedChanged);
			// 
			// chkEncryptDecode
			// 
			this.chkEncryptDecode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkEncryptDecode.AutoSize = true;
			this.chkEncryptDecode.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkEncryptDecode, 2);
			this.chkEncryptDecode.Location = new Point(65, 406);
			this.chkEncryptDecode.Name = "chkEncryptDecode";
			this.chkEncryptDecode.Size = new Size(84, 16);
			this.chkEncryptDecode.TabIndex = 88;
			this.chkEncryptDecode.Text = "多密钥解密";
			this.chkEncryptDecode.UseVisualStyleBackColor = true;
			this.chkEncryptDecode.CheckedChanged += new System.EventHandler(this.DirectModeOption_CheckedChanged);
			// 
			// chkEncryptSMS
			// 
			this.chkEncryptSMS.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkEncryptSMS.AutoSize = true;
			this.chkEncryptSMS.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkEncryptSMS, 2);
			this.chkEncryptSMS.Location = new Point(53, 428);
			this.chkEncryptSMS.Name = "chkEncryptSMS";
			this.chkEncryptSMS.Size = new Size(96, 16);
			this.chkEncryptSMS.TabIndex = 88;
			this.chkEncryptSMS.Text = "短信是否加密";
			this.chkEncryptSMS.UseVisualStyleBackColor = true;
			this.chkEncryptSMS.CheckedChanged += new System.EventHandler(this.DirectModeOption_CheckedChanged);
			// 
			// labEncryptLst
			// 
			this.labEncryptLst.Anchor = AnchorStyles.Right;
			this.labEncryptLst.AutoSize = true;
			this.labEncryptLst.Location = new Point(89, 454);
			this.labEncryptLst.Name = "labEncryptLst";
			this.labEncryptLst.Size = new Size(53, 12);
			this.labEncryptLst.TabIndex = 91;
			this.labEncryptLst.Text = "密钥列表";
			// 
			// cbxEncryptLst
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.cbxEncryptLst, 2);
			this.cbxEncryptLst.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxEncryptLst.FormattingEnabled = true;
			this.cbxEncryptLst.Location = new Point(148, 450);
			this.cbxEncryptLst.Name = "cbxEncryptLst";
			this.cbxEncryptLst.Size = new Size(168, 20);
			this.cbxEncryptLst.TabIndex = 92;
			// 
			// chkSignalTrans
			// 
			this.chkSignalTrans.Anchor = AnchorStyles.Right;
			this.chkSignalTrans.AutoSize = true;
			this.chkSignalTrans.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.SetColumnSpan(this.chkSignalTrans, 2);
			this.chkSignalTrans.Location = new Point(77, 148);
			this.chkSignalTrans.Name = "chkSignalTrans";
			this.chkSignalTrans.Size = new Size(72, 16);
			this.chkSignalTrans.TabIndex = 14;
			this.chkSignalTrans.Text = "单频中继";
			this.chkSignalTrans.UseVisualStyleBackColor = true;
			this.chkSignalTrans.CheckedChanged += new System.EventHandler(this.chkDuplexEnable_CheckedChanged);
			// 
			// gbxAnalog
			// 
			this.gbxAnalog.AutoSize = true;
			this.gbxAnalog.SetBorderColor(SystemColors.GradientActiveCaption);
			this.tableLayoutPanel1.SetColumnSpan(this.gbxAnalog, 3);
			this.gbxAnalog.Controls.Add(this.tableLayoutPanel6);
			this.gbxAnalog.Dock = DockStyle.Fill;
			this.gbxAnalog.Location = new Point(133, 622);
			this.gbxAnalog.Name = "gbxAnalog";
			this.gbxAnalog.Size = new Size(364, 227);
			this.gbxAnalog.TabIndex = 4;
			this.gbxAnalog.TabStop = false;
			this.gbxAnalog.Text = "模拟相关";
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.AutoSize = true;
			this.tableLayoutPanel6.ColumnCount = 5;
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel6.Controls.Add(this.labBandwidth, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.cbxBandwidth, 2, 0);
			this.tableLayoutPanel6.Controls.Add(this.labSQLevel, 1, 1);
			this.tableLayoutPanel6.Controls.Add(this.cbxSQLevel, 2, 1);
			this.tableLayoutPanel6.Controls.Add(this.labAccentuation, 1, 2);
			this.tableLayoutPanel6.Controls.Add(this.cbxAccentuation, 2, 2);
			this.tableLayoutPanel6.Controls.Add(this.chkScrambler, 1, 3);
			this.tableLayoutPanel6.Controls.Add(this.numScrambler, 3, 3);
			this.tableLayoutPanel6.Controls.Add(this.chkCompander, 1, 4);
			this.tableLayoutPanel6.Controls.Add(this.chkARS, 1, 5);
			this.tableLayoutPanel6.Controls.Add(this.chkOptionPan, 1, 6);
			this.tableLayoutPanel6.Controls.Add(this.labShift, 1, 7);
			this.tableLayoutPanel6.Controls.Add(this.cbxShift, 2, 7);
			this.tableLayoutPanel6.Dock = DockStyle.Fill;
			this.tableLayoutPanel6.Location = new Point(3, 17);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 9;
			for (int i = 0; i < 8; i++)
			{
				this.tableLayoutPanel6.RowStyles.Add(new RowStyle());
			}
			this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tableLayoutPanel6.Size = new Size(358, 207);
			this.tableLayoutPanel6.TabIndex = 0;
			// 
			// labBandwidth
			// 
			this.labBandwidth.Anchor = AnchorStyles.Right;
			this.labBandwidth.AutoSize = true;
			this.labBandwidth.Location = new Point(61, 7);
			this.labBandwidth.Name = "labBandwidth";
			this.labBandwidth.Size = new Size(29, 12);
			this.labBandwidth.TabIndex = 58;
			this.labBandwidth.Text = "带宽";
			// 
			// cbxBandwidth
			// 
			this.tableLayoutPanel6.SetColumnSpan(this.cbxBandwidth, 2);
			this.cbxBandwidth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxBandwidth.FormattingEnabled = true;
			this.cbxBandwidth.Location = new Point(96, 3);
			this.cbxBandwidth.Name = "cbxBandwidth";
			this.cbxBandwidth.Size = new Size(100, 20);
			this.cbxBandwidth.TabIndex = 0;
			// 
			// labSQLevel
			// 
			this.labSQLevel.Anchor = AnchorStyles.Right;
			this.labSQLevel.AutoSize = true;
			this.labSQLevel.Location = new Point(61, 33);
			this.labSQLevel.Name = "labSQLevel";
			this.labSQLevel.Size = new Size(29, 12);
			this.labSQLevel.TabIndex = 68;
			this.labSQLevel.Text = "静噪";
			// 
			// cbxSQLevel
			// 
			this.tableLayoutPanel6.SetColumnSpan(this.cbxSQLevel, 2);
			this.cbxSQLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxSQLevel.FormattingEnabled = true;
			this.cbxSQLevel.Location = new Point(96, 29);
			this.cbxSQLevel.Name = "cbxSQLevel";
			this.cbxSQLevel.Size = new Size(100, 20);
			this.cbxSQLevel.TabIndex = 5;
			// 
			// labAccentuation
			// 
			this.labAccentuation.Anchor = AnchorStyles.Right;
			this.labAccentuation.AutoSize = true;
			this.labAccentuation.Location = new Point(61, 59);
			this.labAccentuation.Name = "labAccentuation";
			this.labAccentuation.Size = new Size(29, 12);
			this.labAccentuation.TabIndex = 67;
			this.labAccentuation.Text = "加重";
			this.labAccentuation.Visible = false;
			// 
			// cbxAccentuation
			// 
			this.tableLayoutPanel6.SetColumnSpan(this.cbxAccentuation, 2);
			this.cbxAccentuation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxAccentuation.FormattingEnabled = true;
			this.cbxAccentuation.Location = new Point(96, 55);
			this.cbxAccentuation.Name = "cbxAccentuation";
			this.cbxAccentuation.Size = new Size(200, 20);
			this.cbxAccentuation.TabIndex = 6;
			this.cbxAccentuation.Visible = false;
			// 
			// chkScrambler
			// 
			this.chkScrambler.Anchor = AnchorStyles.Right;
			this.chkScrambler.AutoSize = true;
			this.chkScrambler.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel6.SetColumnSpan(this.chkScrambler, 2);
			this.chkScrambler.Location = new Point(73, 83);
			this.chkScrambler.Name = "chkScrambler";
			this.chkScrambler.Size = new Size(48, 16);
			this.chkScrambler.TabIndex = 2;
			this.chkScrambler.Text = "扰频";
			this.chkScrambler.UseVisualStyleBackColor = true;
			this.chkScrambler.Visible = false;
			this.chkScrambler.CheckedChanged += new System.EventHandler(this.chkScrambler_CheckedChanged);
			// 
			// numScrambler
			// 
			this.numScrambler.Location = new Point(127, 81);
			this.numScrambler.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
			this.numScrambler.Name = "numScrambler";
			this.numScrambler.Size = new Size(100, 21);
			this.numScrambler.TabIndex = 3;
			this.numScrambler.Visible = false;
			// 
			// chkCompander
			// 
			this.chkCompander.Anchor = AnchorStyles.Right;
			this.chkCompander.AutoSize = true;
			this.chkCompander.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel6.SetColumnSpan(this.chkCompander, 2);
			this.chkCompander.Location = new Point(73, 108);
			this.chkCompander.Name = "chkCompander";
			this.chkCompander.Size = new Size(48, 16);
			this.chkCompander.TabIndex = 2;
			this.chkCompander.Text = "压扩";
			this.chkCompander.UseVisualStyleBackColor = true;
			this.chkCompander.Visible = false;
			// 
			// chkARS
			// 
			this.chkARS.Anchor = AnchorStyles.Right;
			this.chkARS.AutoSize = true;
			this.chkARS.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel6.SetColumnSpan(this.chkARS, 2);
			this.chkARS.Location = new Point(79, 130);
			this.chkARS.Name = "chkARS";
			this.chkARS.Size = new Size(42, 16);
			this.chkARS.TabIndex = 7;
			this.chkARS.Text = "ARS";
			this.chkARS.UseVisualStyleBackColor = true;
			this.chkARS.Visible = false;
			this.chkARS.CheckedChanged += new System.EventHandler(this.chkARS_CheckedChanged);
			// 
			// chkOptionPan
			// 
			this.chkOptionPan.Anchor = AnchorStyles.Right;
			this.chkOptionPan.AutoSize = true;
			this.chkOptionPan.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel6.SetColumnSpan(this.chkOptionPan, 2);
			this.chkOptionPan.Location = new Point(61, 152);
			this.chkOptionPan.Name = "chkOptionPan";
			this.chkOptionPan.Size = new Size(60, 16);
			this.chkOptionPan.TabIndex = 8;
			this.chkOptionPan.Text = "选项板";
			this.chkOptionPan.UseVisualStyleBackColor = true;
			this.chkOptionPan.Visible = false;
			// 
			// labShift
			// 
			this.labShift.Anchor = AnchorStyles.Right;
			this.labShift.AutoSize = true;
			this.labShift.Location = new Point(61, 178);
			this.labShift.Name = "labShift";
			this.labShift.Size = new Size(29, 12);
			this.labShift.TabIndex = 67;
			this.labShift.Text = "拍频";
			this.labShift.Visible = false;
			// 
			// cbxShift
			// 
			this.tableLayoutPanel6.SetColumnSpan(this.cbxShift, 2);
			this.cbxShift.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxShift.FormattingEnabled = true;
			this.cbxShift.Location = new Point(96, 174);
			this.cbxShift.Name = "cbxShift";
			this.cbxShift.Size = new Size(100, 20);
			this.cbxShift.TabIndex = 5;
			this.cbxShift.Visible = false;
			// 
			// gbxTX
			// 
			this.gbxTX.AutoSize = true;
			this.gbxTX.SetBorderColor(SystemColors.GradientActiveCaption);
			this.tableLayoutPanel1.SetColumnSpan(this.gbxTX, 2);
			this.gbxTX.Controls.Add(this.tableLayoutPanel4);
			this.gbxTX.Location = new Point(375, 855);
			this.gbxTX.Name = "gbxTX";
			this.gbxTX.Size = new Size(251, 462);
			this.gbxTX.TabIndex = 3;
			this.gbxTX.TabStop = false;
			this.gbxTX.Text = "发射";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.AutoSize = true;
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel4.Controls.Add(this.labTxFrequency, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.txtTxFrequency, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.cbxTxRefFrequency, 1, 5);
			this.tableLayoutPanel4.Controls.Add(this.labTxRefFrequency, 0, 5);
			this.tableLayoutPanel4.Controls.Add(this.labTxSignalingSystem, 0, 4);
			this.tableLayoutPanel4.Controls.Add(this.cbxTxSignalingSystem, 1, 4);
			this.tableLayoutPanel4.Controls.Add(this.labPowerLvl, 0, 6);
			this.tableLayoutPanel4.Controls.Add(this.cbxPowerLvl, 1, 6);
			this.tableLayoutPanel4.Controls.Add(this.labTOT, 0, 7);
			this.tableLayoutPanel4.Controls.Add(this.numTOT, 1, 7);
			this.tableLayoutPanel4.Controls.Add(this.labTOTRekeyDelay, 0, 8);
			this.tableLayoutPanel4.Controls.Add(this.numTOTRekeyDelay, 1, 8);
			this.tableLayoutPanel4.Controls.Add(this.panelTXAnalog, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.labGPSRevert, 0, 9);
			this.tableLayoutPanel4.Controls.Add(this.cbxGPSRevert, 1, 9);
			this.tableLayoutPanel4.Controls.Add(this.panelTXDigital, 0, 3);
			this.tableLayoutPanel4.Dock = DockStyle.Fill;
			this.tableLayoutPanel4.Location = new Point(3, 17);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 11;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			for (int i = 0; i < 8; i++)
			{
				this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
			}
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
			this.tableLayoutPanel4.Size = new Size(245, 442);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// labTxFrequency
			// 
			this.labTxFrequency.Anchor = AnchorStyles.Right;
			this.labTxFrequency.AutoSize = true;
			this.labTxFrequency.Location = new Point(45, 26);
			this.labTxFrequency.Name = "labTxFrequency";
			this.labTxFrequency.Size = new Size(83, 12);
			this.labTxFrequency.TabIndex = 12;
			this.labTxFrequency.Text = "发射频率(MHz)";
			// 
			// txtTxFrequency
			// 
			this.txtTxFrequency.Anchor = AnchorStyles.Left;
			this.txtTxFrequency.ImeMode = ImeMode.Disable;
			this.txtTxFrequency.Location = new Point(134, 23);
			this.txtTxFrequency.MaxLength = 10;
			this.txtTxFrequency.Name = "txtTxFrequency";
			this.txtTxFrequency.ShortcutsEnabled = false;
			this.txtTxFrequency.Size = new Size(100, 21);
			this.txtTxFrequency.TabIndex = 0;
			this.txtTxFrequency.Validating += new CancelEventHandler(this.txtFrequency_Validating);
			// 
			// cbxTxRefFrequency
			// 
			this.cbxTxRefFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxTxRefFrequency.FormattingEnabled = true;
			this.cbxTxRefFrequency.Location = new Point(134, 308);
			this.cbxTxRefFrequency.Name = "cbxTxRefFrequency";
			this.cbxTxRefFrequency.Size = new Size(100, 20);
			this.cbxTxRefFrequency.TabIndex = 0;
			this.cbxTxRefFrequency.Visible = false;
			// 
			// labTxRefFrequency
			// 
			this.labTxRefFrequency.Anchor = AnchorStyles.Right;
			this.labTxRefFrequency.AutoSize = true;
			this.labTxRefFrequency.Location = new Point(45, 312);
			this.labTxRefFrequency.Name = "labTxRefFrequency";
			this.labTxRefFrequency.Size = new Size(83, 12);
			this.labTxRefFrequency.TabIndex = 20;
			this.labTxRefFrequency.Text = "参考频率(MHz)";
			this.labTxRefFrequency.Visible = false;
			// 
			// labTxSignalingSystem
			// 
			this.labTxSignalingSystem.Anchor = AnchorStyles.Right;
			this.labTxSignalingSystem.AutoSize = true;
			this.labTxSignalingSystem.Location = new Point(75, 286);
			this.labTxSignalingSystem.Name = "labTxSignalingSystem";
			this.labTxSignalingSystem.Size = new Size(53, 12);
			this.labTxSignalingSystem.TabIndex = 76;
			this.labTxSignalingSystem.Text = "信令系统";
			this.labTxSignalingSystem.Visible = false;
			// 
			// cbxTxSignalingSystem
			// 
			this.cbxTxSignalingSystem.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxTxSignalingSystem.FormattingEnabled = true;
			this.cbxTxSignalingSystem.Location = new Point(134, 282);
			this.cbxTxSignalingSystem.Name = "cbxTxSignalingSystem";
			this.cbxTxSignalingSystem.Size = new Size(100, 20);
			this.cbxTxSignalingSystem.TabIndex = 6;
			this.cbxTxSignalingSystem.Visible = false;
			// 
			// labPowerLvl
			// 
			this.labPowerLvl.Anchor = AnchorStyles.Right;
			this.labPowerLvl.AutoSize = true;
			this.labPowerLvl.Location = new Point(75, 338);
			this.labPowerLvl.Name = "labPowerLvl";
			this.labPowerLvl.Size = new Size(53, 12);
			this.labPowerLvl.TabIndex = 23;
			this.labPowerLvl.Text = "功率级别";
			// 
			// cbxPowerLvl
			// 
			this.cbxPowerLvl.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxPowerLvl.FormattingEnabled = true;
			this.cbxPowerLvl.Location = new Point(134, 334);
			this.cbxPowerLvl.Name = "cbxPowerLvl";
			this.cbxPowerLvl.Size = new Size(100, 20);
			this.cbxPowerLvl.TabIndex = 5;
			// 
			// labTOT
			// 
			this.labTOT.Anchor = AnchorStyles.Right;
			this.labTOT.AutoSize = true;
			this.labTOT.Location = new Point(39, 364);
			this.labTOT.Name = "labTOT";
			this.labTOT.Size = new Size(89, 12);
			this.labTOT.TabIndex = 24;
			this.labTOT.Text = "发射限时器(秒)";
			// 
			// numTOT
			// 
			this.numTOT.Increment = new decimal(new int[] { 15, 0, 0, 0 });
			this.numTOT.Location = new Point(134, 360);
			this.numTOT.Maximum = new decimal(new int[] { 495, 0, 0, 0 });
			this.numTOT.Minimum = new decimal(new int[] { 15, 0, 0, 0 });
			this.numTOT.Name = "numTOT";
			this.numTOT.Size = new Size(100, 21);
			this.numTOT.TabIndex = 6;
			this.numTOT.Value = new decimal(new int[] { 15, 0, 0, 0 });
			this.numTOT.ValueChanged += new System.EventHandler(this.numTOT_ValueChanged);
			// 
			// labTOTRekeyDelay
			// 
			this.labTOTRekeyDelay.Anchor = AnchorStyles.Right;
			this.labTOTRekeyDelay.AutoSize = true;
			this.labTOTRekeyDelay.Location = new Point(3, 391);
			this.labTOTRekeyDelay.Name = "labTOTRekeyDelay";
			this.labTOTRekeyDelay.Size = new Size(125, 12);
			this.labTOTRekeyDelay.TabIndex = 25;
			this.labTOTRekeyDelay.Text = "TOT 密钥更新延迟(秒)";
			// 
			// numTOTRekeyDelay
			// 
			this.numTOTRekeyDelay.Location = new Point(134, 387);
			this.numTOTRekeyDelay.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numTOTRekeyDelay.Name = "numTOTRekeyDelay";
			this.numTOTRekeyDelay.Size = new Size(100, 21);
			this.numTOTRekeyDelay.TabIndex = 7;
			// 
			// panelTXAnalog
			// 
			this.panelTXAnalog.AutoSize = true;
			this.panelTXAnalog.ColumnCount = 2;
			this.tableLayoutPanel4.SetColumnSpan(this.panelTXAnalog, 2);
			this.panelTXAnalog.ColumnStyles.Add(new ColumnStyle());
			this.panelTXAnalog.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.panelTXAnalog.Controls.Add(this.labPlosive, 0, 1);
			this.panelTXAnalog.Controls.Add(this.chkVoiceClose, 0, 3);
			this.panelTXAnalog.Controls.Add(this.cbxPlosive, 1, 1);
			this.panelTXAnalog.Controls.Add(this.labEncode, 0, 0);
			this.panelTXAnalog.Controls.Add(this.cbxBCL, 1, 2);
			this.panelTXAnalog.Controls.Add(this.cbxEncode, 1, 0);
			this.panelTXAnalog.Controls.Add(this.labBCL, 0, 2);
			this.panelTXAnalog.Location = new Point(3, 48);
			this.panelTXAnalog.Name = "panelTXAnalog";
			this.panelTXAnalog.RowCount = 4;
			this.panelTXAnalog.RowStyles.Add(new RowStyle());
			this.panelTXAnalog.RowStyles.Add(new RowStyle());
			this.panelTXAnalog.RowStyles.Add(new RowStyle());
			this.panelTXAnalog.RowStyles.Add(new RowStyle());
			this.panelTXAnalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.panelTXAnalog.Size = new Size(239, 100);
			this.panelTXAnalog.TabIndex = 88;
			// 
			// labPlosive
			// 
			this.labPlosive.Anchor = AnchorStyles.Right;
			this.labPlosive.AutoSize = true;
			this.labPlosive.Location = new Point(39, 33);
			this.labPlosive.Name = "labPlosive";
			this.labPlosive.Size = new Size(41, 12);
			this.labPlosive.TabIndex = 84;
			this.labPlosive.Text = "爆破音";
			// 
			// chkVoiceClose
			// 
			this.chkVoiceClose.Anchor = AnchorStyles.None;
			this.chkVoiceClose.AutoSize = true;
			this.chkVoiceClose.CheckAlign = ContentAlignment.MiddleRight;
			this.panelTXAnalog.SetColumnSpan(this.chkVoiceClose, 2);
			this.chkVoiceClose.Location = new Point(83, 81);
			this.chkVoiceClose.Name = "chkVoiceClose";
			this.chkVoiceClose.Size = new Size(72, 16);
			this.chkVoiceClose.TabIndex = 3;
			this.chkVoiceClose.Text = "尾音消除";
			this.chkVoiceClose.UseVisualStyleBackColor = true;
			// 
			// cbxPlosive
			// 
			this.cbxPlosive.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxPlosive.FormattingEnabled = true;
			this.cbxPlosive.Location = new Point(86, 29);
			this.cbxPlosive.Name = "cbxPlosive";
			this.cbxPlosive.Size = new Size(150, 20);
			this.cbxPlosive.TabIndex = 86;
			// 
			// labEncode
			// 
			this.labEncode.Anchor = AnchorStyles.Right;
			this.labEncode.AutoSize = true;
			this.labEncode.Location = new Point(51, 7);
			this.labEncode.Name = "labEncode";
			this.labEncode.Size = new Size(29, 12);
			this.labEncode.TabIndex = 72;
			this.labEncode.Text = "编码";
			// 
			// cbxBCL
			// 
			this.cbxBCL.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxBCL.FormattingEnabled = true;
			this.cbxBCL.Location = new Point(86, 55);
			this.cbxBCL.Name = "cbxBCL";
			this.cbxBCL.Size = new Size(150, 20);
			this.cbxBCL.TabIndex = 5;
			// 
			// cbxEncode
			// 
			this.cbxEncode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxEncode.Location = new Point(86, 3);
			this.cbxEncode.MaxLength = 5;
			this.cbxEncode.Name = "cbxEncode";
			this.cbxEncode.Size = new Size(150, 20);
			this.cbxEncode.TabIndex = 1;
			this.cbxEncode.SelectedIndexChanged += new System.EventHandler(this.cbxEncode_TextChanged);
			this.cbxEncode.TextChanged += new System.EventHandler(this.cbxEncode_TextChanged);
			this.cbxEncode.Validating += new CancelEventHandler(this.cbxCode_Validating);
			// 
			// labBCL
			// 
			this.labBCL.Anchor = AnchorStyles.Right;
			this.labBCL.AutoSize = true;
			this.labBCL.Location = new Point(3, 59);
			this.labBCL.Name = "labBCL";
			this.labBCL.Size = new Size(77, 12);
			this.labBCL.TabIndex = 67;
			this.labBCL.Text = "繁忙信道锁定";
			// 
			// labGPSRevert
			// 
			this.labGPSRevert.Anchor = AnchorStyles.Right;
			this.labGPSRevert.AutoSize = true;
			this.labGPSRevert.Location = new Point(75, 418);
			this.labGPSRevert.Name = "labGPSRevert";
			this.labGPSRevert.Size = new Size(53, 12);
			this.labGPSRevert.TabIndex = 79;
			this.labGPSRevert.Text = "GPS 回复";
			this.labGPSRevert.Visible = false;
			// 
			// cbxGPSRevert
			// 
			this.cbxGPSRevert.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxGPSRevert.FormattingEnabled = true;
			this.cbxGPSRevert.Location = new Point(134, 414);
			this.cbxGPSRevert.Name = "cbxGPSRevert";
			this.cbxGPSRevert.Size = new Size(100, 20);
			this.cbxGPSRevert.TabIndex = 9;
			this.cbxGPSRevert.Visible = false;
			// 
			// panelTXDigital
			// 
			this.panelTXDigital.AutoSize = true;
			this.panelTXDigital.ColumnCount = 2;
			this.tableLayoutPanel4.SetColumnSpan(this.panelTXDigital, 2);
			this.panelTXDigital.ColumnStyles.Add(new ColumnStyle());
			this.panelTXDigital.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.panelTXDigital.Controls.Add(this.cbxRedAlertSystem, 1, 1);
			this.panelTXDigital.Controls.Add(this.chkPrivateCallACK, 0, 3);
			this.panelTXDigital.Controls.Add(this.labDefaultAddress, 0, 0);
			this.panelTXDigital.Controls.Add(this.labRedAlertSystem, 0, 1);
			this.panelTXDigital.Controls.Add(this.cbxDefaultAddress, 1, 0);
			this.panelTXDigital.Controls.Add(this.cbxAdmitCriteria, 1, 2);
			this.panelTXDigital.Controls.Add(this.labAdmitCriteria, 0, 2);
			this.panelTXDigital.Controls.Add(this.chkPrivateCallSMS, 0, 4);
			this.panelTXDigital.Location = new Point(3, 154);
			this.panelTXDigital.Name = "panelTXDigital";
			this.panelTXDigital.RowCount = 5;
			this.panelTXDigital.RowStyles.Add(new RowStyle());
			this.panelTXDigital.RowStyles.Add(new RowStyle());
			this.panelTXDigital.RowStyles.Add(new RowStyle());
			this.panelTXDigital.RowStyles.Add(new RowStyle());
			this.panelTXDigital.RowStyles.Add(new RowStyle());
			this.panelTXDigital.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.panelTXDigital.Size = new Size(239, 122);
			this.panelTXDigital.TabIndex = 87;
			// 
			// cbxRedAlertSystem
			// 
			this.cbxRedAlertSystem.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxRedAlertSystem.FormattingEnabled = true;
			this.cbxRedAlertSystem.Location = new Point(86, 29);
			this.cbxRedAlertSystem.Name = "cbxRedAlertSystem";
			this.cbxRedAlertSystem.Size = new Size(150, 20);
			this.cbxRedAlertSystem.TabIndex = 2;
			// 
			// chkPrivateCallACK
			// 
			this.chkPrivateCallACK.Anchor = AnchorStyles.None;
			this.chkPrivateCallACK.AutoSize = true;
			this.chkPrivateCallACK.CheckAlign = ContentAlignment.MiddleRight;
			this.panelTXDigital.SetColumnSpan(this.chkPrivateCallACK, 2);
			this.chkPrivateCallACK.Location = new Point(83, 81);
			this.chkPrivateCallACK.Name = "chkPrivateCallACK";
			this.chkPrivateCallACK.Size = new Size(72, 16);
			this.chkPrivateCallACK.TabIndex = 80;
			this.chkPrivateCallACK.Text = "单呼确认";
			this.chkPrivateCallACK.UseVisualStyleBackColor = true;
			// 
			// labDefaultAddress
			// 
			this.labDefaultAddress.Anchor = AnchorStyles.Right;
			this.labDefaultAddress.AutoSize = true;
			this.labDefaultAddress.Location = new Point(3, 7);
			this.labDefaultAddress.Name = "labDefaultAddress";
			this.labDefaultAddress.Size = new Size(77, 12);
			this.labDefaultAddress.TabIndex = 21;
			this.labDefaultAddress.Text = "默认通信地址";
			// 
			// labRedAlertSystem
			// 
			this.labRedAlertSystem.Anchor = AnchorStyles.Right;
			this.labRedAlertSystem.AutoSize = true;
			this.labRedAlertSystem.Location = new Point(27, 33);
			this.labRedAlertSystem.Name = "labRedAlertSystem";
			this.labRedAlertSystem.Size = new Size(53, 12);
			this.labRedAlertSystem.TabIndex = 22;
			this.labRedAlertSystem.Text = "紧急系统";
			// 
			// cbxDefaultAddress
			// 
			this.cbxDefaultAddress.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxDefaultAddress.FormattingEnabled = true;
			this.cbxDefaultAddress.Location = new Point(86, 3);
			this.cbxDefaultAddress.Name = "cbxDefaultAddress";
			this.cbxDefaultAddress.Size = new Size(150, 20);
			this.cbxDefaultAddress.TabIndex = 1;
			// 
			// cbxAdmitCriteria
			// 
			this.cbxAdmitCriteria.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxAdmitCriteria.FormattingEnabled = true;
			this.cbxAdmitCriteria.Location = new Point(86, 55);
			this.cbxAdmitCriteria.Name = "cbxAdmitCriteria";
			this.cbxAdmitCriteria.Size = new Size(150, 20);
			this.cbxAdmitCriteria.TabIndex = 8;
			// 
			// labAdmitCriteria
			// 
			this.labAdmitCriteria.Anchor = AnchorStyles.Right;
			this.labAdmitCriteria.AutoSize = true;
			this.labAdmitCriteria.Location = new Point(27, 59);
			this.labAdmitCriteria.Name = "labAdmitCriteria";
			this.labAdmitCriteria.Size = new Size(53, 12);
			this.labAdmitCriteria.TabIndex = 26;
			this.labAdmitCriteria.Text = "准许条件";
			// 
			// chkPrivateCallSMS
			// 
			this.chkPrivateCallSMS.Anchor = AnchorStyles.None;
			this.chkPrivateCallSMS.AutoSize = true;
			this.chkPrivateCallSMS.CheckAlign = ContentAlignment.MiddleRight;
			this.panelTXDigital.SetColumnSpan(this.chkPrivateCallSMS, 2);
			this.chkPrivateCallSMS.Location = new Point(65, 103);
			this.chkPrivateCallSMS.Name = "chkPrivateCallSMS";
			this.chkPrivateCallSMS.Size = new Size(108, 16);
			this.chkPrivateCallSMS.TabIndex = 80;
			this.chkPrivateCallSMS.Text = "非确认单呼短信";
			this.chkPrivateCallSMS.UseVisualStyleBackColor = true;
			// 
			// gbxRX
			// 
			this.gbxRX.AutoSize = true;
			this.gbxRX.SetBorderColor(SystemColors.GradientActiveCaption);
			this.tableLayoutPanel1.SetColumnSpan(this.gbxRX, 2);
			this.gbxRX.Controls.Add(this.tableLayoutPanel3);
			this.gbxRX.Dock = DockStyle.Fill;
			this.gbxRX.Location = new Point(3, 855);
			this.gbxRX.Name = "gbxRX";
			this.gbxRX.Size = new Size(254, 462);
			this.gbxRX.TabIndex = 2;
			this.gbxRX.TabStop = false;
			this.gbxRX.Text = "接收";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.labPhonation, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.chkReceiveOnly, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.labRxFrequency, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.txtRxFrequency, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.cbxPhonation, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.labRxSignalingSystem, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.cbxRxSignalingSystem, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.chkDataPL, 0, 5);
			this.tableLayoutPanel3.Controls.Add(this.labRxRefFrequency, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.cbxRxRefFrequency, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.panelRXAnalog, 0, 6);
			this.tableLayoutPanel3.Controls.Add(this.panelRXDigital, 0, 7);
			this.tableLayoutPanel3.Dock = DockStyle.Fill;
			this.tableLayoutPanel3.Location = new Point(3, 17);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 9;
			for (int i = 0; i < 8; i++)
			{
				this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			}
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tableLayoutPanel3.Size = new Size(248, 442);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// labPhonation
			// 
			this.labPhonation.Anchor = AnchorStyles.Right;
			this.labPhonation.AutoSize = true;
			this.labPhonation.Location = new Point(33, 108);
			this.labPhonation.Name = "labPhonation";
			this.labPhonation.Size = new Size(53, 12);
			this.labPhonation.TabIndex = 73;
			this.labPhonation.Text = "发声规则";
			this.labPhonation.Visible = false;
			// 
			// chkReceiveOnly
			// 
			this.chkReceiveOnly.Anchor = AnchorStyles.None;
			this.chkReceiveOnly.AutoSize = true;
			this.chkReceiveOnly.CheckAlign = ContentAlignment.MiddleRight;
			this.chkReceiveOnly.Location = new Point(14, 3);
			this.chkReceiveOnly.Name = "chkReceiveOnly";
			this.chkReceiveOnly.Size = new Size(60, 16);
			this.chkReceiveOnly.TabIndex = 95;
			this.chkReceiveOnly.Text = "只接收";
			this.chkReceiveOnly.UseVisualStyleBackColor = true;
			this.chkReceiveOnly.CheckedChanged += new System.EventHandler(this.chkReceiveOnly_CheckedChanged);
			// 
			// labRxFrequency
			// 
			this.labRxFrequency.Anchor = AnchorStyles.Right;
			this.labRxFrequency.AutoSize = true;
			this.labRxFrequency.Location = new Point(3, 29);
			this.labRxFrequency.Name = "labRxFrequency";
			this.labRxFrequency.Size = new Size(83, 12);
			this.labRxFrequency.TabIndex = 11;
			this.labRxFrequency.Text = "接收频率(MHz)";
			// 
			// txtRxFrequency
			// 
			this.txtRxFrequency.Anchor = AnchorStyles.Left;
			this.txtRxFrequency.ImeMode = ImeMode.Disable;
			this.txtRxFrequency.Location = new Point(92, 25);
			this.txtRxFrequency.MaxLength = 10;
			this.txtRxFrequency.Name = "txtRxFrequency";
			this.txtRxFrequency.ShortcutsEnabled = false;
			this.txtRxFrequency.Size = new Size(100, 21);
			this.txtRxFrequency.TabIndex = 0;
			this.txtRxFrequency.Validating += new CancelEventHandler(this.txtFrequency_Validating);
			// 
			// cbxPhonation
			// 
			this.cbxPhonation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxPhonation.FormattingEnabled = true;
			this.cbxPhonation.Location = new Point(92, 104);
			this.cbxPhonation.Name = "cbxPhonation";
			this.cbxPhonation.Size = new Size(150, 20);
			this.cbxPhonation.TabIndex = 2;
			this.cbxPhonation.Visible = false;
			// 
			// labRxSignalingSystem
			// 
			this.labRxSignalingSystem.Anchor = AnchorStyles.Right;
			this.labRxSignalingSystem.AutoSize = true;
			this.labRxSignalingSystem.Location = new Point(33, 56);
			this.labRxSignalingSystem.Name = "labRxSignalingSystem";
			this.labRxSignalingSystem.Size = new Size(53, 12);
			this.labRxSignalingSystem.TabIndex = 76;
			this.labRxSignalingSystem.Text = "信令系统";
			this.labRxSignalingSystem.Visible = false;
			// 
			// cbxRxSignalingSystem
			// 
			this.cbxRxSignalingSystem.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxRxSignalingSystem.FormattingEnabled = true;
			this.cbxRxSignalingSystem.Location = new Point(92, 52);
			this.cbxRxSignalingSystem.Name = "cbxRxSignalingSystem";
			this.cbxRxSignalingSystem.Size = new Size(150, 20);
			this.cbxRxSignalingSystem.TabIndex = 6;
			this.cbxRxSignalingSystem.Visible = false;
			this.cbxRxSignalingSystem.SelectedValueChanged += new System.EventHandler(this.cbxRxSignalingSystem_SelectedValueChanged);
			// 
			// chkDataPL
			// 
			this.chkDataPL.Anchor = AnchorStyles.None;
			this.chkDataPL.AutoSize = true;
			this.chkDataPL.CheckAlign = ContentAlignment.MiddleRight;
			this.chkDataPL.Location = new Point(11, 130);
			this.chkDataPL.Name = "chkDataPL";
			this.chkDataPL.Size = new Size(66, 16);
			this.chkDataPL.TabIndex = 6;
			this.chkDataPL.Text = "数据 PL";
			this.chkDataPL.UseVisualStyleBackColor = true;
			this.chkDataPL.Visible = false;
			// 
			// labRxRefFrequency
			// 
			this.labRxRefFrequency.Anchor = AnchorStyles.Right;
			this.labRxRefFrequency.AutoSize = true;
			this.labRxRefFrequency.Location = new Point(33, 82);
			this.labRxRefFrequency.Name = "labRxRefFrequency";
			this.labRxRefFrequency.Size = new Size(53, 12);
			this.labRxRefFrequency.TabIndex = 15;
			this.labRxRefFrequency.Text = "参考频率";
			this.labRxRefFrequency.Visible = false;
			// 
			// cbxRxRefFrequency
			// 
			this.cbxRxRefFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxRxRefFrequency.FormattingEnabled = true;
			this.cbxRxRefFrequency.Location = new Point(92, 78);
			this.cbxRxRefFrequency.Name = "cbxRxRefFrequency";
			this.cbxRxRefFrequency.Size = new Size(100, 20);
			this.cbxRxRefFrequency.TabIndex = 0;
			this.cbxRxRefFrequency.Visible = false;
			// 
			// panelRXAnalog
			// 
			this.panelRXAnalog.AutoSize = true;
			this.panelRXAnalog.ColumnCount = 2;
			this.tableLayoutPanel3.SetColumnSpan(this.panelRXAnalog, 2);
			this.panelRXAnalog.ColumnStyles.Add(new ColumnStyle());
			this.panelRXAnalog.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.panelRXAnalog.Controls.Add(this.labDecode, 0, 0);
			this.panelRXAnalog.Controls.Add(this.cbxDecode, 1, 0);
			this.panelRXAnalog.Controls.Add(this.labVoiceSelect, 0, 1);
			this.panelRXAnalog.Controls.Add(this.cbxVoiceSelect, 1, 1);
			this.panelRXAnalog.Dock = DockStyle.Fill;
			this.panelRXAnalog.Location = new Point(3, 152);
			this.panelRXAnalog.Name = "panelRXAnalog";
			this.panelRXAnalog.RowCount = 2;
			this.panelRXAnalog.RowStyles.Add(new RowStyle());
			this.panelRXAnalog.RowStyles.Add(new RowStyle());
			this.panelRXAnalog.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.panelRXAnalog.Size = new Size(242, 52);
			this.panelRXAnalog.TabIndex = 96;
			// 
			// labDecode
			// 
			this.labDecode.Anchor = AnchorStyles.Right;
			this.labDecode.AutoSize = true;
			this.labDecode.Location = new Point(27, 7);
			this.labDecode.Name = "labDecode";
			this.labDecode.Size = new Size(29, 12);
			this.labDecode.TabIndex = 72;
			this.labDecode.Text = "解码";
			// 
			// cbxDecode
			// 
			this.cbxDecode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxDecode.Location = new Point(62, 3);
			this.cbxDecode.MaxLength = 5;
			this.cbxDecode.Name = "cbxDecode";
			this.cbxDecode.Size = new Size(150, 20);
			this.cbxDecode.TabIndex = 1;
			this.cbxDecode.SelectedIndexChanged += new System.EventHandler(this.cbxDecode_TextChanged);
			this.cbxDecode.TextChanged += new System.EventHandler(this.cbxDecode_TextChanged);
			this.cbxDecode.Validating += new CancelEventHandler(this.cbxCode_Validating);
			// 
			// labVoiceSelect
			// 
			this.labVoiceSelect.Anchor = AnchorStyles.Right;
			this.labVoiceSelect.AutoSize = true;
			this.labVoiceSelect.Location = new Point(3, 33);
			this.labVoiceSelect.Name = "labVoiceSelect";
			this.labVoiceSelect.Size = new Size(53, 12);
			this.labVoiceSelect.TabIndex = 83;
			this.labVoiceSelect.Text = "尾音选择";
			// 
			// cbxVoiceSelect
			// 
			this.cbxVoiceSelect.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxVoiceSelect.FormattingEnabled = true;
			this.cbxVoiceSelect.Location = new Point(62, 29);
			this.cbxVoiceSelect.Name = "cbxVoiceSelect";
			this.cbxVoiceSelect.Size = new Size(150, 20);
			this.cbxVoiceSelect.TabIndex = 85;
			// 
			// panelRXDigital
			// 
			this.panelRXDigital.AutoSize = true;
			this.panelRXDigital.ColumnCount = 2;
			this.tableLayoutPanel3.SetColumnSpan(this.panelRXDigital, 2);
			this.panelRXDigital.ColumnStyles.Add(new ColumnStyle());
			this.panelRXDigital.ColumnStyles.Add(new ColumnStyle());
			this.panelRXDigital.Controls.Add(this.labRxGroupList, 0, 0);
			this.panelRXDigital.Controls.Add(this.cbxRxGroupList, 1, 0);
			this.panelRXDigital.Controls.Add(this.chkEmAlarmIndication, 0, 1);
			this.panelRXDigital.Controls.Add(this.chkEmAlarmAck, 0, 2);
			this.panelRXDigital.Controls.Add(this.chkEmCallIndication, 0, 3);
			this.panelRXDigital.Dock = DockStyle.Fill;
			this.panelRXDigital.Location = new Point(3, 210);
			this.panelRXDigital.Name = "panelRXDigital";
			this.panelRXDigital.RowCount = 5;
			this.panelRXDigital.RowStyles.Add(new RowStyle());
			this.panelRXDigital.RowStyles.Add(new RowStyle());
			this.panelRXDigital.RowStyles.Add(new RowStyle());
			this.panelRXDigital.RowStyles.Add(new RowStyle());
			this.panelRXDigital.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.panelRXDigital.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.panelRXDigital.Size = new Size(242, 102);
			this.panelRXDigital.TabIndex = 97;
			// 
			// labRxGroupList
			// 
			this.labRxGroupList.Anchor = AnchorStyles.Right;
			this.labRxGroupList.AutoSize = true;
			this.labRxGroupList.Location = new Point(3, 7);
			this.labRxGroupList.Name = "labRxGroupList";
			this.labRxGroupList.Size = new Size(65, 12);
			this.labRxGroupList.TabIndex = 16;
			this.labRxGroupList.Text = "接收组列表";
			// 
			// cbxRxGroupList
			// 
			this.cbxRxGroupList.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxRxGroupList.FormattingEnabled = true;
			this.cbxRxGroupList.Location = new Point(74, 3);
			this.cbxRxGroupList.Name = "cbxRxGroupList";
			this.cbxRxGroupList.Size = new Size(165, 20);
			this.cbxRxGroupList.TabIndex = 1;
			// 
			// chkEmAlarmIndication
			// 
			this.chkEmAlarmIndication.Anchor = AnchorStyles.None;
			this.chkEmAlarmIndication.AutoSize = true;
			this.chkEmAlarmIndication.CheckAlign = ContentAlignment.MiddleRight;
			this.panelRXDigital.SetColumnSpan(this.chkEmAlarmIndication, 2);
			this.chkEmAlarmIndication.Location = new Point(73, 29);
			this.chkEmAlarmIndication.Name = "chkEmAlarmIndication";
			this.chkEmAlarmIndication.Size = new Size(96, 16);
			this.chkEmAlarmIndication.TabIndex = 3;
			this.chkEmAlarmIndication.Text = "紧急警报指示";
			this.chkEmAlarmIndication.UseVisualStyleBackColor = true;
			this.chkEmAlarmIndication.CheckedChanged += new System.EventHandler(this.chkEmAlarmIndication_CheckedChanged);
			// 
			// chkEmAlarmAck
			// 
			this.chkEmAlarmAck.Anchor = AnchorStyles.None;
			this.chkEmAlarmAck.AutoSize = true;
			this.chkEmAlarmAck.CheckAlign = ContentAlignment.MiddleRight;
			this.panelRXDigital.SetColumnSpan(this.chkEmAlarmAck, 2);
			this.chkEmAlarmAck.Location = new Point(73, 51);
			this.chkEmAlarmAck.Name = "chkEmAlarmAck";
			this.chkEmAlarmAck.Size = new Size(96, 16);
			this.chkEmAlarmAck.TabIndex = 4;
			this.chkEmAlarmAck.Text = "紧急警报确认";
			this.chkEmAlarmAck.UseVisualStyleBackColor = true;
			// 
			// chkEmCallIndication
			// 
			this.chkEmCallIndication.Anchor = AnchorStyles.None;
			this.chkEmCallIndication.AutoSize = true;
			this.chkEmCallIndication.CheckAlign = ContentAlignment.MiddleRight;
			this.panelRXDigital.SetColumnSpan(this.chkEmCallIndication, 2);
			this.chkEmCallIndication.Location = new Point(73, 73);
			this.chkEmCallIndication.Name = "chkEmCallIndication";
			this.chkEmCallIndication.Size = new Size(96, 16);
			this.chkEmCallIndication.TabIndex = 5;
			this.chkEmCallIndication.Text = "紧急呼叫提示";
			this.chkEmCallIndication.UseVisualStyleBackColor = true;
			// 
			// labTitle
			// 
			this.labTitle.BackColor = SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new Font("宋体", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
			this.labTitle.Location = new Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new Size(629, 21);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "信道";
			this.labTitle.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// ChannelPage
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.labTitle);
			this.DoubleBuffered = true;
			this.Name = "ChannelPage";
			this.Size = new Size(629, 1341);
			this.Load += new System.EventHandler(this.ChannelPage_Load);
			this.Validated += new System.EventHandler(this.ChannelPage_Validated);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			this.gbxCommon.ResumeLayout(false);
			this.gbxCommon.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.gbxDigital.ResumeLayout(false);
			this.gbxDigital.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			((ISupportInitialize)(this.numColorCode)).EndInit();
			this.gbxAnalog.ResumeLayout(false);
			this.gbxAnalog.PerformLayout();
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			((ISupportInitialize)(this.numScrambler)).EndInit();
			this.gbxTX.ResumeLayout(false);
			this.gbxTX.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((ISupportInitialize)(this.numTOT)).EndInit();
			((ISupportInitialize)(this.numTOTRekeyDelay)).EndInit();
			this.panelTXAnalog.ResumeLayout(false);
			this.panelTXAnalog.PerformLayout();
			this.panelTXDigital.ResumeLayout(false);
			this.panelTXDigital.PerformLayout();
			this.gbxRX.ResumeLayout(false);
			this.gbxRX.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.panelRXAnalog.ResumeLayout(false);
			this.panelRXAnalog.PerformLayout();
			this.panelRXDigital.ResumeLayout(false);
			this.panelRXDigital.PerformLayout();
			((ISupportInitialize)(this.cbxEncryptLst_BindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel7;
		private TextBox txtOffset;
		private Button btnMapping;
		private Label labOffset;
		private TitledGroupBox gbxCommon;
		private TableLayoutPanel tableLayoutPanel2;
		private Label labChannelType;
		private ComboBox cbxChannelType;
		private CheckBox chkAllowTalkaround;
		private Label labTalkAround;
		private ComboBox cbxTalkAround;
		private TitledGroupBox gbxDigital;
		private TableLayoutPanel tableLayoutPanel5;
		private Label labScanList;
		private ComboBox cbxScanList;
		private CheckBox chkAutoScan;
		private CheckBox chkAutoRoam;
		private Label labVoicePriority;
		private CheckBox chkDuplexEnable;
		private Label labColorCode;
		private ComboBox cbxVoicePriority;
		private NumericUpDown numColorCode;
		private CheckBox chkIPConnect;
		private CheckBox chkPriorityInt;
		private CheckBox chkDirectMode;
		private Label labSlotAlign;
		private ComboBox cbxSlotAlign;
		private Label labSlotNum;
		private ComboBox cbxSlotNum;
		private Label labPesudoTrunkTxSlotNum;
		private CheckBox chkDCDM;
		private CheckBox chkEncrypt;
		private Label labEncryptAlg;
		private ComboBox cbxPesudoTrunkTxSlotNum;
		private ComboBox cbxEncryptAlg;
		private CheckBox chkEncryptEncode;
		private CheckBox chkEncryptDecode;
		private CheckBox chkEncryptSMS;
		private Label labEncryptLst;
		private ComboBox cbxEncryptLst;
		private CheckBox chkSignalTrans;
		private TitledGroupBox gbxAnalog;
		private TableLayoutPanel tableLayoutPanel6;
		private Label labBandwidth;
		private ComboBox cbxBandwidth;
		private Label labSQLevel;
		private ComboBox cbxSQLevel;
		private Label labAccentuation;
		private ComboBox cbxAccentuation;
		private CheckBox chkScrambler;
		private NumericUpDown numScrambler;
		private CheckBox chkCompander;
		private CheckBox chkARS;
		private CheckBox chkOptionPan;
		private Label labShift;
		private ComboBox cbxShift;
		private TitledGroupBox gbxTX;
		private TableLayoutPanel tableLayoutPanel4;
		private Label labTxFrequency;
		private TextBox txtTxFrequency;
		private ComboBox cbxTxRefFrequency;
		private Label labTxRefFrequency;
		private Label labTxSignalingSystem;
		private ComboBox cbxTxSignalingSystem;
		private Label labPowerLvl;
		private ComboBox cbxPowerLvl;
		private Label labTOT;
		private NumericUpDown numTOT;
		private Label labTOTRekeyDelay;
		private NumericUpDown numTOTRekeyDelay;
		private TableLayoutPanel panelTXAnalog;
		private Label labPlosive;
		private CheckBox chkVoiceClose;
		private ComboBox cbxPlosive;
		private Label labEncode;
		private ComboBox cbxBCL;
		private ComboBox cbxEncode;
		private Label labBCL;
		private Label labGPSRevert;
		private ComboBox cbxGPSRevert;
		private TableLayoutPanel panelTXDigital;
		private ComboBox cbxRedAlertSystem;
		private CheckBox chkPrivateCallACK;
		private Label labDefaultAddress;
		private Label labRedAlertSystem;
		private ComboBox cbxDefaultAddress;
		private ComboBox cbxAdmitCriteria;
		private Label labAdmitCriteria;
		private CheckBox chkPrivateCallSMS;
		private TitledGroupBox gbxRX;
		private TableLayoutPanel tableLayoutPanel3;
		private Label labPhonation;
		private CheckBox chkReceiveOnly;
		private Label labRxFrequency;
		private TextBox txtRxFrequency;
		private ComboBox cbxPhonation;
		private Label labRxSignalingSystem;
		private ComboBox cbxRxSignalingSystem;
		private CheckBox chkDataPL;
		private Label labRxRefFrequency;
		private ComboBox cbxRxRefFrequency;
		private TableLayoutPanel panelRXAnalog;
		private Label labDecode;
		private ComboBox cbxDecode;
		private Label labVoiceSelect;
		private ComboBox cbxVoiceSelect;
		private TableLayoutPanel panelRXDigital;
		private Label labRxGroupList;
		private ComboBox cbxRxGroupList;
		private CheckBox chkEmAlarmIndication;
		private CheckBox chkEmAlarmAck;
		private CheckBox chkEmCallIndication;
		private Label labTitle;
		private BindingSource cbxEncryptLst_BindingSource;
	}
}
