namespace Alerts
{
    partial class DigitalRedAlertPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labAlertType = new System.Windows.Forms.Label();
            this.labMode = new System.Windows.Forms.Label();
            this.labRevertChannel = new System.Windows.Forms.Label();
            this.labImpoliteRetries = new System.Windows.Forms.Label();
            this.labPoliteRetries = new System.Windows.Forms.Label();
            this.labHotMicDuration = new System.Windows.Forms.Label();
            this.cbxAlarmType = new System.Windows.Forms.ComboBox();
            this.cbxMode = new System.Windows.Forms.ComboBox();
            this.cbxRevertChannel = new System.Windows.Forms.ComboBox();
            this.numHotMicDuration = new System.Windows.Forms.NumericUpDown();
            this.numPoliteRetries = new System.Windows.Forms.NumericUpDown();
            this.numImpoliteRetries = new System.Windows.Forms.NumericUpDown();
            this.labTitle = new System.Windows.Forms.Label();
            this.gbxGS = new App.TitledGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkGPSSend = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numHotMicDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPoliteRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImpoliteRetries)).BeginInit();
            this.gbxGS.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(159, 58);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 40);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Click += new System.EventHandler(this.tableLayoutPanel_Click);
            // 
            // labAlertType
            // 
            this.labAlertType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labAlertType.AutoSize = true;
            this.labAlertType.Location = new System.Drawing.Point(63, 7);
            this.labAlertType.Name = "labAlarmType";
            this.labAlertType.Size = new System.Drawing.Size(53, 12);
            this.labAlertType.TabIndex = 0;
            this.labAlertType.Text = "警报类型";
            // 
            // labMode
            // 
            this.labMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labMode.AutoSize = true;
            this.labMode.Location = new System.Drawing.Point(87, 33);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size(29, 12);
            this.labMode.TabIndex = 1;
            this.labMode.Text = "模式";
            // 
            // labRevertChannel
            // 
            this.labRevertChannel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labRevertChannel.AutoSize = true;
            this.labRevertChannel.Location = new System.Drawing.Point(63, 59);
            this.labRevertChannel.Name = "labRevertChannel";
            this.labRevertChannel.Size = new System.Drawing.Size(53, 12);
            this.labRevertChannel.TabIndex = 2;
            this.labRevertChannel.Text = "回复信道";
            // 
            // labImpoliteRetries
            // 
            this.labImpoliteRetries.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labImpoliteRetries.AutoSize = true;
            this.labImpoliteRetries.Location = new System.Drawing.Point(51, 85);
            this.labImpoliteRetries.Name = "labImpoliteRetries";
            this.labImpoliteRetries.Size = new System.Drawing.Size(65, 12);
            this.labImpoliteRetries.TabIndex = 3;
            this.labImpoliteRetries.Text = "不礼貌重试";
            // 
            // labPoliteRetries
            // 
            this.labPoliteRetries.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labPoliteRetries.AutoSize = true;
            this.labPoliteRetries.Location = new System.Drawing.Point(63, 112);
            this.labPoliteRetries.Name = "labPoliteRetries";
            this.labPoliteRetries.Size = new System.Drawing.Size(53, 12);
            this.labPoliteRetries.TabIndex = 4;
            this.labPoliteRetries.Text = "礼貌重试";
            // 
            // labHotMicDuration
            // 
            this.labHotMicDuration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labHotMicDuration.AutoSize = true;
            this.labHotMicDuration.Location = new System.Drawing.Point(3, 139);
            this.labHotMicDuration.Name = "labHotMicDuration";
            this.labHotMicDuration.Size = new System.Drawing.Size(113, 12);
            this.labHotMicDuration.TabIndex = 5;
            this.labHotMicDuration.Text = "麦克风激活时间(秒)";
            // 
            // cbxAlarmType
            // 
            this.cbxAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAlarmType.FormattingEnabled = true;
            this.cbxAlarmType.Location = new System.Drawing.Point(122, 3);
            this.cbxAlarmType.Name = "cbxAlarmType";
            this.cbxAlarmType.Size = new System.Drawing.Size(121, 20);
            this.cbxAlarmType.TabIndex = 0;
            this.cbxAlarmType.SelectedIndexChanged += new System.EventHandler(this.cbxAlarmType_SelectedIndexChanged);
            // 
            // cbxMode
            // 
            this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMode.FormattingEnabled = true;
            this.cbxMode.Location = new System.Drawing.Point(122, 29);
            this.cbxMode.Name = "cbxMode";
            this.cbxMode.Size = new System.Drawing.Size(121, 20);
            this.cbxMode.TabIndex = 1;
            this.cbxMode.SelectedIndexChanged += new System.EventHandler(this.cbxMode_SelectedIndexChanged);
            // 
            // cbxRevertChannel
            // 
            this.cbxRevertChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRevertChannel.FormattingEnabled = true;
            this.cbxRevertChannel.Location = new System.Drawing.Point(122, 55);
            this.cbxRevertChannel.Name = "cbxRevertChannel";
            this.cbxRevertChannel.Size = new System.Drawing.Size(121, 20);
            this.cbxRevertChannel.TabIndex = 2;
            // 
            // numHotMicDuration
            // 
            this.numHotMicDuration.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHotMicDuration.Location = new System.Drawing.Point(122, 135);
            this.numHotMicDuration.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numHotMicDuration.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHotMicDuration.Name = "numHotMicDuration";
            this.numHotMicDuration.Size = new System.Drawing.Size(120, 21);
            this.numHotMicDuration.TabIndex = 5;
            this.numHotMicDuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numPoliteRetries
            // 
            this.numPoliteRetries.Location = new System.Drawing.Point(122, 108);
            this.numPoliteRetries.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numPoliteRetries.Name = "numPoliteRetries";
            this.numPoliteRetries.Size = new System.Drawing.Size(120, 21);
            this.numPoliteRetries.TabIndex = 4;
            this.numPoliteRetries.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numImpoliteRetries
            // 
            this.numImpoliteRetries.Location = new System.Drawing.Point(122, 81);
            this.numImpoliteRetries.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numImpoliteRetries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImpoliteRetries.Name = "numImpoliteRetries";
            this.numImpoliteRetries.Size = new System.Drawing.Size(120, 21);
            this.numImpoliteRetries.TabIndex = 3;
            this.numImpoliteRetries.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(258, 21);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "紧急警报";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxGS
            // 
            this.gbxGS.AutoSize = true;
            this.gbxGS.SetBorderColor(System.Drawing.SystemColors.GradientActiveCaption);
            this.gbxGS.Controls.Add(this.tableLayoutPanel2);
            this.gbxGS.Location = new System.Drawing.Point(3, 3);
            this.gbxGS.Name = "gbxGS";
            this.gbxGS.Size = new System.Drawing.Size(252, 211);
            this.gbxGS.TabIndex = 1;
            this.gbxGS.TabStop = false;
            this.gbxGS.Text = "参数设置";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.numHotMicDuration, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labHotMicDuration, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.labPoliteRetries, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.labImpoliteRetries, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.numPoliteRetries, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labRevertChannel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labMode, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labAlertType, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.numImpoliteRetries, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cbxRevertChannel, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbxAlarmType, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbxMode, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkGPSSend, 0, 6);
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
            this.tableLayoutPanel2.Size = new System.Drawing.Size(246, 191);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // chkGPSSend
            // 
            this.chkGPSSend.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkGPSSend.AutoSize = true;
            this.chkGPSSend.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tableLayoutPanel2.SetColumnSpan(this.chkGPSSend, 2);
            this.chkGPSSend.Location = new System.Drawing.Point(54, 162);
            this.chkGPSSend.Name = "chkGPSSend";
            this.chkGPSSend.Size = new System.Drawing.Size(138, 16);
            this.chkGPSSend.TabIndex = 50;
            this.chkGPSSend.Text = "报警自动发送GPS消息";
            this.chkGPSSend.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.gbxGS, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 21);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(258, 227);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // DigitalRedAlertPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labTitle);
            this.DoubleBuffered = true;
            this.Name = "DigitalRedAlertPage";
            this.Size = new System.Drawing.Size(258, 248);
            this.Load += new System.EventHandler(this.DigitalRedAlertPage_Load);
            this.Validated += new System.EventHandler(this.Refresh_Validated);
            ((System.ComponentModel.ISupportInitialize)(this.numHotMicDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPoliteRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImpoliteRetries)).EndInit();
            this.gbxGS.ResumeLayout(false);
            this.gbxGS.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labAlertType;
        private System.Windows.Forms.Label labMode;
        private System.Windows.Forms.Label labRevertChannel;
        private System.Windows.Forms.ComboBox cbxAlarmType;
        private System.Windows.Forms.ComboBox cbxMode;
        private System.Windows.Forms.ComboBox cbxRevertChannel;
        private System.Windows.Forms.Label labImpoliteRetries;
        private System.Windows.Forms.Label labPoliteRetries;
        private System.Windows.Forms.Label labHotMicDuration;
        private System.Windows.Forms.NumericUpDown numHotMicDuration;
        private System.Windows.Forms.NumericUpDown numPoliteRetries;
        private System.Windows.Forms.NumericUpDown numImpoliteRetries;
        private App.TitledGroupBox gbxGS;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox chkGPSSend;
    }
}
