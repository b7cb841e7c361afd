/*
 * Lets the user pick a device model, its voltage range or ranges, and an optional function set,
 * and turns the four function checkboxes into a two-byte code. On Load the model combo is bound to
 * ModelRegistry.AllModels and the model handler runs once. That handler rebinds the range combos,
 * picks a default option, resizes the control and raises the registered SelectionChangedHandler.
 * Picking an option either copies its flags into locked checkboxes or, for the custom option,
 * enters a mode where the user can toggle them. The isAllFuncMode flag is shared between entering
 * that mode and the next option change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Alerts;
using App.Options;
using RENDARENProject;
using RENDARENProject.BaseClass;
using RENDARENProject.BaseClass.Datas;

namespace App
{
    /// <summary>
    /// 机型配置控件
    /// </summary>
    class ModelSetControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Receives the selected model's Code and the VoltageRange that was picked alongside it.
        /// </summary>
        public delegate void SelectionChangedHandler(string modelCode, VoltageRange range);

        #region Fields (17)

        /// <summary>
        /// Set true only by CheckAllFuncEnable; the next option change resets it and turns
        /// AutoCheck off again.
        /// </summary>
        bool isAllFuncMode = false;
        string modelFilePath;
        /// <summary>
        /// Multicast list that is null while no handler is registered, so every raise checks it for
        /// null first.
        /// </summary>
        private SelectionChangedHandler modelChanged;
        private IContainer components;
        private TableLayoutPanel tablpModel;
        private Label labModel;
        private Label labFrequencyRange;
        private ComboBox cbxModel;
        private ComboBox cbxFrequencyRange;
        private Label labOptFun;
        private ComboBox cbxOptionFunc;
        private CheckBox chkFuncGPS;
        private CheckBox chkFuncBluetooth;
        private CheckBox chkFuncDenoise;
        private CheckBox chkFuncRecord;
        private ComboBox cbxFrequencyRangeU;
        private ComboBox cbxFrequencyRangeV;

        #endregion Fields

        #region Events (1)

        /// <summary>
        /// 机型频率范围更改
        /// </summary>
        public void AddSelectionChanged(SelectionChangedHandler handler) { modelChanged = (SelectionChangedHandler)Delegate.Combine(modelChanged, handler); }

        /// <summary>
        /// Removing a handler that is not in the list leaves it unchanged; removing the last one
        /// sets it back to null.
        /// </summary>
        public void RemoveSelectionChanged(SelectionChangedHandler handler) { modelChanged = (SelectionChangedHandler)Delegate.Remove(modelChanged, handler); }

        #endregion Events

        #region Accessors (12)

        public void SetEnabledFlag(bool enabled) { }
        /// <summary>
        /// 当前机型编码
        /// </summary>
        public string GetModelKey()
        {
            // Gives the selected model's Code, or null when the single range combo has no
            // VoltageRange selected.
            return GetRangeString();
        }

        /// <summary>
        /// 当前机型
        /// </summary>
        public DeviceModel GetSelectedModel()
        {
            // Null when no model is selected.
            return cbxModel.SelectedItem as DeviceModel;
        }

        public void SelectModel(DeviceModel value)
        {
            // FindString matches value.Name as a prefix of the displayed text; on no match (-1)
            // the current selection stays.
            int loc = cbxModel.FindString(value.Name);
            if (loc != -1)
            {
                cbxModel.SelectedIndex = loc;
            }
        }

        /// <summary>
        /// 内码
        /// </summary>
        public byte[] GetFunctionFlags()
        {
            // Two bytes built from the checkbox states; see GetCodeBytes for the bit layout.
            return GetCodeBytes();
        }
        /// <summary>
        /// 选配键的功能
        /// </summary>
        public void SelectOptionFunction(OptionalFunction value)
        {
            // The model must already be selected, because the option list is bound by the
            // model-change handler.
            if (GetSelectedModel().HasOptions)
            {
                //找到选配编码在机型配置中的对应处；
                int loc = cbxOptionFunc.FindString(value.Description);
                if (loc != -1)
                {
                    //选中该编码
                    cbxOptionFunc.SelectedIndex = loc;
                    //添加显示对应的GPS值，这个要在选择完机型类型的第一频率段，并选中对应类型后进行操作；
                    SetOptionFuncState(value);
                }
            }
        }
        /// <summary>
        /// 选中频率段的下标
        /// </summary>
        public int GetFrequencyRangeIndex()
        {
            return cbxFrequencyRange.SelectedIndex;
        }
        /// <summary>
        /// 机型集合下标
        /// </summary>
        public int GetModelIndex() { return cbxModel.SelectedIndex; }

        /// <summary>
        /// Always reports valid.
        /// </summary>
        public bool IsValid() { return true; }

        /// <summary>
        /// The combos follow enable, but OnOffSeries disables the checkboxes in every case.
        /// </summary>
        public void SetEnabled(bool enable) { OnOffSeries(enable); }

        #endregion Accessors

        #region Constructors (1)

        public ModelSetControl()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (11)

        // Public Methods (2) 

        /// <summary>
        /// 两频率段 前第一段 后第二段
        /// </summary>
        /// <param name="isDoubelFreq"></param>
        /// <returns></returns>
        public VoltageRange[] GetFrequencyRangeSelections(bool isDoubelFreq)
        {
            // Returns U first, then V; an entry is null when its combo has nothing selected.
            if (isDoubelFreq)
            {
                return new VoltageRange[] {
                        cbxFrequencyRangeU.SelectedItem as VoltageRange,
                        cbxFrequencyRangeV.SelectedItem as VoltageRange,
                };
            }
            return new VoltageRange[] { cbxFrequencyRange.SelectedItem as VoltageRange };
        }

        public void SetFrequencyRangeSelections(bool isdoublefreq, VoltageRange[] ranges)
        {
            if (isdoublefreq)
            {
                // Double mode needs at least two elements in ranges, matched by Text prefix; a
                // range that does not match leaves that combo unchanged.
                int loc = cbxFrequencyRangeU.FindString(ranges[0].Text);
                if (loc != -1)
                {
                    cbxFrequencyRangeU.SelectedIndex = loc;
                }
                int loc2 = cbxFrequencyRangeV.FindString(ranges[1].Text);
                if (loc2 != -1)
                {
                    cbxFrequencyRangeV.SelectedIndex = loc2;
                }
            }
            else
            {
                int loc = cbxFrequencyRange.FindString(ranges[0].Text);
                if (loc != -1)
                {
                    cbxFrequencyRange.SelectedIndex = loc;
                }
            }
        }



        // Private Methods (9) 

        private void ModelSetControl_Load(object sender, EventArgs e) { chkFuncRecord.Visible = false; labModel.Text = $"{Localization.Translate(4609)}"; labFrequencyRange.Text = $"{Localization.Translate(4610)}"; labOptFun.Text = $"{Localization.Translate(4612)}:"; cbxModel.DisplayMember = "DisplayName"; cbxModel.DataSource = ModelRegistry.AllModels; Modle_SelectIndexChanged(null, null); chkFuncGPS.Text = $"{Localization.Translate(4616)}"; chkFuncBluetooth.Text = $"{Localization.Translate(4622)}"; chkFuncDenoise.Text = $"{Localization.Translate(4623)}"; chkFuncRecord.Text = $"{Localization.Translate(4615)}"; OnOffEnabled(false); }
        /// <summary>
        /// Also run from Load with null arguments. Split-range models show the U/V combos bound to
        /// PrimaryRanges/SecondaryRanges; other models show the single combo bound to Ranges. Each
        /// combo defaults to index 0 when binding leaves nothing selected. The option widgets show
        /// only for IsAutoDetected models, and the record box only for IsSimple ones. The default
        /// option is Items.Count-2 (five functions gives index 3). Non-auto-detected models take
        /// the function found from the first entry's DispCodeNumber. The height becomes 200, 80 or
        /// 60. The raised range is always the single combo's item, even in split mode.
        /// </summary>
        private void Modle_SelectIndexChanged(object sender, EventArgs e) { DeviceModel model = cbxModel.SelectedItem as DeviceModel; if (model != null) { if (model.UsesSplitRanges) { cbxFrequencyRange.Visible = false; cbxFrequencyRangeU.Visible = true; cbxFrequencyRangeV.Visible = true; cbxFrequencyRangeU.DisplayMember = "Text"; cbxFrequencyRangeU.DataSource = model.PrimaryRanges; if (cbxFrequencyRangeU.SelectedItem == null) { cbxFrequencyRangeU.SelectedIndex = 0; } cbxFrequencyRangeV.DisplayMember = "Text"; cbxFrequencyRangeV.DataSource = model.SecondaryRanges; if (cbxFrequencyRangeV.SelectedItem == null) { cbxFrequencyRangeV.SelectedIndex = 0; } } else { cbxFrequencyRange.Visible = true; cbxFrequencyRangeU.Visible = false; cbxFrequencyRangeV.Visible = false; cbxFrequencyRange.DisplayMember = "Text"; cbxFrequencyRange.DataSource = model.Ranges; if (cbxFrequencyRange.SelectedItem == null) { cbxFrequencyRange.SelectedIndex = 0; } } if (model.HasOptions) { labOptFun.Visible = cbxOptionFunc.Visible = model.IsAutoDetected; chkFuncGPS.Visible = chkFuncBluetooth.Visible = chkFuncDenoise.Visible = model.IsAutoDetected; chkFuncRecord.Visible = model.IsSimple; cbxOptionFunc.DisplayMember = "Description"; cbxOptionFunc.ValueMember = "CodeID"; cbxOptionFunc.DataSource = model.Functions; cbxOptionFunc.SelectedIndex = cbxOptionFunc.Items.Count - 2; if (model.HasOptions && !model.IsAutoDetected) { OptionalFunction opt = ModelRegistry.GetFunction(model.Code, model.Functions[0].DispCodeNumber); if (opt.CodeID == OptionalFunctionTable.CustomOption.CodeID) { cbxOptionFunc.SelectedIndex = cbxOptionFunc.Items.Count - 1; SetOptionFuncState(opt); } else { cbxOptionFunc.SelectedValue = opt.Code; } } if (model.IsAutoDetected) { Size = new Size(310, 200); } else { Size = new Size(310, 80); } if (cbxOptionFunc.SelectedItem == null) { cbxOptionFunc.SelectedIndex = 0; } } else { labOptFun.Visible = cbxOptionFunc.Visible = false; chkFuncGPS.Visible = chkFuncBluetooth.Visible = chkFuncDenoise.Visible = chkFuncRecord.Visible = false; Size = new Size(310, 60); } if (modelChanged != null) { modelChanged(model.Code, cbxFrequencyRange.SelectedItem as VoltageRange); } } else { cbxFrequencyRange.DataSource = null; } }
        /// <summary>
        /// Leaving custom mode clears the flag and stops manual toggling. The custom option unlocks
        /// all four boxes; any other option copies its flags.
        /// </summary>
        private void cbxOptionFunc_SelectedIndexChanged(object sender, EventArgs e) { if (isAllFuncMode) { isAllFuncMode = false; OnOffEnabled(false); } OptionalFunction selctednode = cbxOptionFunc.SelectedItem as OptionalFunction; if (selctednode.CodeID == OptionalFunctionTable.CustomOption.CodeID) { CheckAllFuncEnable(); return; } SetOptionFuncState(selctednode); }
        /// <summary>
        /// 根据选中的方案更改GPS Func的测试状态
        /// </summary>
        /// <param name="selctednode"></param>
        private void SetOptionFuncState(OptionalFunction selctednode) { chkFuncBluetooth.Enabled = false; chkFuncGPS.Enabled = false; chkFuncDenoise.Enabled = false; chkFuncRecord.Enabled = false; chkFuncGPS.Checked = selctednode.GPSFunction; chkFuncBluetooth.Checked = selctednode.BTFunction; chkFuncDenoise.Checked = selctednode.DenoiseFunction; chkFuncRecord.Checked = selctednode.RecordFunction; }
        /// <summary>
        /// 选中自动函数默认更改GPS Func的测试状态
        /// </summary>
        private void CheckAllFuncEnable() { isAllFuncMode = true; OnOffEnabled(true); chkFuncBluetooth.Enabled = true; chkFuncGPS.Enabled = true; chkFuncDenoise.Enabled = true; chkFuncRecord.Enabled = true; chkFuncBluetooth.Checked = true; chkFuncGPS.Checked = true; chkFuncDenoise.Checked = true; chkFuncRecord.Checked = true; }
        /// <summary>
        /// With AutoCheck false, clicks do not change Checked even on an enabled box; code can
        /// still set it.
        /// </summary>
        private void OnOffEnabled(bool enable) { chkFuncBluetooth.AutoCheck = enable; chkFuncGPS.AutoCheck = enable; chkFuncDenoise.AutoCheck = enable; chkFuncRecord.AutoCheck = enable; }

        /// <summary>
        /// 系列列表可用属性
        /// </summary>
        /// <param name="enable"></param>
        private void OnOffSeries(bool enable)
        {
            // Only the model, single range and option combos are switched; the U/V combos keep
            // their state.
            cbxModel.Enabled = enable;
            cbxFrequencyRange.Enabled = enable;
            cbxOptionFunc.Enabled = enable;

            // The checkboxes are disabled whatever enable is; only CheckAllFuncEnable re-enables
            // them.
            chkFuncGPS.Enabled = false;
            chkFuncBluetooth.Enabled = false;
            chkFuncDenoise.Enabled = false;
            chkFuncRecord.Enabled = false;
        }
        /// <summary>
        /// 获取频率范围字符串
        /// </summary>
        private string GetRangeString()
        {
            DeviceModel model = cbxModel.SelectedItem as DeviceModel;
            string rangestr = null;

            // The test is on the single range combo, so in split mode the result depends on what
            // that hidden combo still holds.
            if (cbxFrequencyRange.SelectedItem is VoltageRange)
            {
                rangestr = model.Code;
            }
            return rangestr;
        }
        /// <summary>
        /// 获取暗码字节数组
        /// </summary>
        private byte[] GetCodeBytes()
        {
            byte[] code;
            bool gps = chkFuncGPS.Checked;
            bool record = chkFuncRecord.Checked;
            bool bth = chkFuncBluetooth.Checked;
            bool denoise = chkFuncDenoise.Checked;

            // Both bytes start at 0x30 and flags are OR-ed into low bits. With GPS and Bluetooth
            // checked, code[0] = 0x30|0x02|0x08 = 0x3A and code[1] stays 0x30.
            code = new byte[] { 0x30, 0x30 };
            if (gps)
            {
                // GPS sets bit 1 of the first byte.
                code[0] |= 1 << 1;
            }
            if (record)
            {
                // Record sets bit 2 of the first byte.
                code[0] |= 1 << 2;
            }
            if (bth)
            {
                // Bluetooth sets bit 3 of the first byte.
                code[0] |= 1 << 3;
            }
            if (denoise)
            {
                // Denoise sets bit 0 of the second byte, so denoise alone gives {0x30, 0x31}.
                code[1] |= 1 << 0;
            }

            return code;
        }
        /// <summary>
        /// Shared by all three range combos, but it reads only the single combo's selection. A U/V
        /// change therefore reports that item, or raises nothing when it is null.
        /// </summary>
        private void cbxFrequencyRange_SelectedIndexChanged(object sender, EventArgs e) { DeviceModel model = cbxModel.SelectedItem as DeviceModel; if (model != null && modelChanged != null) { VoltageRange range = cbxFrequencyRange.SelectedItem as VoltageRange; if (range != null) { modelChanged(model.Code, range); } } }
        /// <summary>
        /// Frees the designer components container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tablpModel = new TableLayoutPanel();
            chkFuncGPS = new System.Windows.Forms.CheckBox();
            labModel = new Label();
            labFrequencyRange = new Label();
            chkFuncBluetooth = new System.Windows.Forms.CheckBox();
            cbxModel = new ComboBox();
            cbxFrequencyRange = new ComboBox();
            cbxOptionFunc = new ComboBox();
            labOptFun = new Label();
            chkFuncDenoise = new System.Windows.Forms.CheckBox();
            cbxFrequencyRangeU = new ComboBox();
            cbxFrequencyRangeV = new ComboBox();
            chkFuncRecord = new System.Windows.Forms.CheckBox();
            tablpModel.SuspendLayout();
            SuspendLayout();
            // 
            // tablpModel
            // 
            tablpModel.AutoSize = true;
            tablpModel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tablpModel.ColumnCount = 3;
            tablpModel.ColumnStyles.Add(new ColumnStyle());
            tablpModel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tablpModel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 216F));
            tablpModel.Controls.Add(chkFuncGPS, 1, 5);
            tablpModel.Controls.Add(labModel, 0, 0);
            tablpModel.Controls.Add(labFrequencyRange, 0, 1);
            tablpModel.Controls.Add(chkFuncBluetooth, 1, 6);
            tablpModel.Controls.Add(cbxModel, 1, 0);
            tablpModel.Controls.Add(cbxFrequencyRange, 1, 1);
            tablpModel.Controls.Add(cbxOptionFunc, 1, 4);
            tablpModel.Controls.Add(labOptFun, 0, 4);
            tablpModel.Controls.Add(chkFuncDenoise, 1, 7);
            tablpModel.Controls.Add(cbxFrequencyRangeU, 1, 2);
            tablpModel.Controls.Add(cbxFrequencyRangeV, 1, 3);
            tablpModel.Controls.Add(chkFuncRecord, 1, 8);
            tablpModel.Dock = DockStyle.Fill;
            tablpModel.Location = new Point(0, 0);
            tablpModel.Margin = new Padding(6);
            tablpModel.Name = "tablpModel";
            tablpModel.RowCount = 10;
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle());
            tablpModel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tablpModel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tablpModel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tablpModel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tablpModel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tablpModel.Size = new Size(702, 439);
            tablpModel.TabIndex = 3;
            // 
            // chkFuncGPS
            // 
            chkFuncGPS.AutoSize = true;
            tablpModel.SetColumnSpan(chkFuncGPS, 2);
            chkFuncGPS.Enabled = false;
            chkFuncGPS.Location = new Point(196, 226);
            chkFuncGPS.Margin = new Padding(6);
            chkFuncGPS.Name = "chkFuncGPS";
            chkFuncGPS.Size = new Size(78, 28);
            chkFuncGPS.TabIndex = 17;
            chkFuncGPS.Text = "GPS";
            chkFuncGPS.UseVisualStyleBackColor = true;
            // 
            // labModel
            // 
            labModel.Anchor = AnchorStyles.Right;
            labModel.AutoSize = true;
            labModel.Location = new Point(114, 10);
            labModel.Margin = new Padding(6, 0, 6, 0);
            labModel.Name = "labModel";
            labModel.Size = new Size(70, 24);
            labModel.TabIndex = 0;
            labModel.Text = "机型:";
            // 
            // labFrequencyRange
            // 
            labFrequencyRange.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labFrequencyRange.AutoSize = true;
            labFrequencyRange.Location = new Point(6, 58);
            labFrequencyRange.Margin = new Padding(6, 14, 6, 0);
            labFrequencyRange.Name = "labFrequencyRange";
            tablpModel.SetRowSpan(labFrequencyRange, 2);
            labFrequencyRange.Size = new Size(178, 24);
            labFrequencyRange.TabIndex = 1;
            labFrequencyRange.Text = "频率范围(MHz):";
            // 
            // chkFuncBluetooth
            // 
            chkFuncBluetooth.AutoSize = true;
            tablpModel.SetColumnSpan(chkFuncBluetooth, 2);
            chkFuncBluetooth.Enabled = false;
            chkFuncBluetooth.Location = new Point(196, 266);
            chkFuncBluetooth.Margin = new Padding(6);
            chkFuncBluetooth.Name = "chkFuncBluetooth";
            chkFuncBluetooth.Size = new Size(90, 28);
            chkFuncBluetooth.TabIndex = 18;
            chkFuncBluetooth.Text = "蓝牙";
            chkFuncBluetooth.UseVisualStyleBackColor = true;
            // 
            // cbxModel
            // 
            tablpModel.SetColumnSpan(cbxModel, 2);
            cbxModel.Dock = DockStyle.Fill;
            cbxModel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxModel.FormattingEnabled = true;
            cbxModel.Location = new Point(196, 6);
            cbxModel.Margin = new Padding(6);
            cbxModel.Name = "cbxModel";
            cbxModel.Size = new Size(500, 32);
            cbxModel.TabIndex = 0;
            cbxModel.SelectedIndexChanged += new EventHandler(Modle_SelectIndexChanged);
            // 
            // cbxFrequencyRange
            // 
            tablpModel.SetColumnSpan(cbxFrequencyRange, 2);
            cbxFrequencyRange.Dock = DockStyle.Fill;
            cbxFrequencyRange.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxFrequencyRange.FormattingEnabled = true;
            cbxFrequencyRange.Location = new Point(196, 50);
            cbxFrequencyRange.Margin = new Padding(6);
            cbxFrequencyRange.Name = "cbxFrequencyRange";
            cbxFrequencyRange.Size = new Size(500, 32);
            cbxFrequencyRange.TabIndex = 1;
            cbxFrequencyRange.SelectedIndexChanged += new EventHandler(cbxFrequencyRange_SelectedIndexChanged);
            // 
            // cbxOptionFunc
            // 
            tablpModel.SetColumnSpan(cbxOptionFunc, 2);
            cbxOptionFunc.Dock = DockStyle.Fill;
            cbxOptionFunc.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxOptionFunc.FormattingEnabled = true;
            cbxOptionFunc.Location = new Point(196, 182);
            cbxOptionFunc.Margin = new Padding(6);
            cbxOptionFunc.Name = "cbxOptionFunc";
            cbxOptionFunc.Size = new Size(500, 32);
            cbxOptionFunc.TabIndex = 19;
            cbxOptionFunc.SelectedIndexChanged += new EventHandler(cbxOptionFunc_SelectedIndexChanged);
            // 
            // labOptFun
            // 
            labOptFun.Anchor = AnchorStyles.Right;
            labOptFun.AutoSize = true;
            labOptFun.Location = new Point(66, 186);
            labOptFun.Margin = new Padding(6, 0, 6, 0);
            labOptFun.Name = "labOptFun";
            labOptFun.Size = new Size(118, 24);
            labOptFun.TabIndex = 13;
            labOptFun.Text = "选配功能:";
            // 
            // chkFuncDenoise
            // 
            chkFuncDenoise.AutoSize = true;
            tablpModel.SetColumnSpan(chkFuncDenoise, 2);
            chkFuncDenoise.Enabled = false;
            chkFuncDenoise.Location = new Point(196, 306);
            chkFuncDenoise.Margin = new Padding(6);
            chkFuncDenoise.Name = "chkFuncDenoise";
            chkFuncDenoise.Size = new Size(90, 28);
            chkFuncDenoise.TabIndex = 18;
            chkFuncDenoise.Text = "降噪";
            chkFuncDenoise.UseVisualStyleBackColor = true;
            // 
            // cbxFrequencyRangeU
            // 
            tablpModel.SetColumnSpan(cbxFrequencyRangeU, 2);
            cbxFrequencyRangeU.Dock = DockStyle.Fill;
            cbxFrequencyRangeU.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxFrequencyRangeU.FormattingEnabled = true;
            cbxFrequencyRangeU.Location = new Point(196, 94);
            cbxFrequencyRangeU.Margin = new Padding(6);
            cbxFrequencyRangeU.Name = "cbxFrequencyRangeU";
            cbxFrequencyRangeU.Size = new Size(500, 32);
            cbxFrequencyRangeU.TabIndex = 1;
            cbxFrequencyRangeU.SelectedIndexChanged += new EventHandler(cbxFrequencyRange_SelectedIndexChanged);
            // 
            // cbxFrequencyRangeV
            // 
            tablpModel.SetColumnSpan(cbxFrequencyRangeV, 2);
            cbxFrequencyRangeV.Dock = DockStyle.Fill;
            cbxFrequencyRangeV.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxFrequencyRangeV.FormattingEnabled = true;
            cbxFrequencyRangeV.Location = new Point(196, 138);
            cbxFrequencyRangeV.Margin = new Padding(6);
            cbxFrequencyRangeV.Name = "cbxFrequencyRangeV";
            cbxFrequencyRangeV.Size = new Size(500, 32);
            cbxFrequencyRangeV.TabIndex = 1;
            cbxFrequencyRangeV.SelectedIndexChanged += new EventHandler(cbxFrequencyRange_SelectedIndexChanged);
            // 
            // chkFuncRecord
            // 
            chkFuncRecord.AutoSize = true;
            tablpModel.SetColumnSpan(chkFuncRecord, 2);
            chkFuncRecord.Enabled = false;
            chkFuncRecord.Location = new Point(196, 346);
            chkFuncRecord.Margin = new Padding(6);
            chkFuncRecord.Name = "chkFuncRecord";
            chkFuncRecord.Size = new Size(90, 28);
            chkFuncRecord.TabIndex = 18;
            chkFuncRecord.Text = "录音";
            chkFuncRecord.UseVisualStyleBackColor = true;
            // 
            // ModelSetControl
            // 
            AutoScaleDimensions = new SizeF(12F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tablpModel);
            Margin = new Padding(6);
            Name = "ModelSetControl";
            Size = new Size(702, 439);
            Load += new EventHandler(ModelSetControl_Load);
            tablpModel.ResumeLayout(false);
            tablpModel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        #endregion Methods
    }
}
