using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	internal partial class DeviceWindow : Form
	{
		private IContainer components;

		private Button fileSelectButton;

		private TableLayoutPanel fileDetailTable;

		private Label fileVersionLabel;

		private Label fileNameLabel;

		private Label fileSizeLabel;

		private ListView fileListView;

		private Button deleteButton;

		private Button importButton;

		private TableLayoutPanel checkLegendTable;

		private Label checkPassLabel;

		private Label checkFailLabel;

		private ProgressBar progressBar;

		private Label passwordLabel;

		private TextBox passwordTextBox;

		private Label connectLabel;

		private TableLayoutPanel importTable;

		private Panel frameSizePanel;

		private Label frameSizeRangeLabel;

		private TextBox frameSizeTextBox;

		private Label frameSizeLabel;

		private Label statusLabel;

		private CheckBox selectAllCheckBox;

		private Label fileNameValueLabel;

		private Label fileVersionValueLabel;

		private Label fileSizeValueLabel;

		private GroupBox fileDetailGroupBox;

		private TableLayoutPanel mainTable;

		private void InitializeComponent()
		{
			this.fileSelectButton = new Button();
			this.fileDetailGroupBox = new GroupBox();
			this.fileDetailTable = new TableLayoutPanel();
			this.fileSizeLabel = new Label();
			this.fileVersionLabel = new Label();
			this.fileNameLabel = new Label();
			this.fileNameValueLabel = new Label();
			this.fileVersionValueLabel = new Label();
			this.fileSizeValueLabel = new Label();
			this.checkLegendTable = new TableLayoutPanel();
			this.checkPassLabel = new Label();
			this.checkFailLabel = new Label();
			this.frameSizePanel = new Panel();
			this.frameSizeRangeLabel = new Label();
			this.frameSizeTextBox = new TextBox();
			this.frameSizeLabel = new Label();
			this.importTable = new TableLayoutPanel();
			this.passwordLabel = new Label();
			this.importButton = new Button();
			this.progressBar = new ProgressBar();
			this.passwordTextBox = new TextBox();
			this.selectAllCheckBox = new CheckBox();
			this.statusLabel = new Label();
			this.deleteButton = new Button();
			this.fileListView = new ListView();
			this.connectLabel = new Label();
			this.mainTable = new TableLayoutPanel();
			this.fileDetailGroupBox.SuspendLayout();
			this.fileDetailTable.SuspendLayout();
			this.checkLegendTable.SuspendLayout();
			this.frameSizePanel.SuspendLayout();
			this.importTable.SuspendLayout();
			this.mainTable.SuspendLayout();
			base.SuspendLayout();
			this.fileSelectButton.Location = new Point(123, 3);
			this.fileSelectButton.Name = "btn_fileSel";
			this.fileSelectButton.Size = new Size(82, 27);
			this.fileSelectButton.TabIndex = 0;
			this.fileSelectButton.Text = "选择...";
			this.fileSelectButton.UseVisualStyleBackColor = true;
			this.fileSelectButton.Click += new EventHandler(this.FileSelectButton_Click);
			this.mainTable.SetColumnSpan(this.fileDetailGroupBox, 3);
			this.fileDetailGroupBox.Controls.Add(this.fileDetailTable);
			this.fileDetailGroupBox.Controls.Add(this.checkLegendTable);
			this.fileDetailGroupBox.Location = new Point(3, 426);
			this.fileDetailGroupBox.Name = "gbxFileDetail";
			this.fileDetailGroupBox.Size = new Size(433, 93);
			this.fileDetailGroupBox.TabIndex = 10;
			this.fileDetailGroupBox.TabStop = false;
			this.fileDetailGroupBox.Text = "文件详情";
			this.fileDetailTable.ColumnCount = 2;
			this.fileDetailTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
			this.fileDetailTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 506f));
			this.fileDetailTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.fileDetailTable.Controls.Add(this.fileSizeLabel, 0, 3);
			this.fileDetailTable.Controls.Add(this.fileVersionLabel, 0, 2);
			this.fileDetailTable.Controls.Add(this.fileNameLabel, 0, 0);
			this.fileDetailTable.Controls.Add(this.fileNameValueLabel, 1, 0);
			this.fileDetailTable.Controls.Add(this.fileVersionValueLabel, 1, 2);
			this.fileDetailTable.Controls.Add(this.fileSizeValueLabel, 1, 3);
			this.fileDetailTable.Dock = DockStyle.Fill;
			this.fileDetailTable.Location = new Point(3, 19);
			this.fileDetailTable.Name = "tableLayoutPanel1";
			this.fileDetailTable.RowCount = 5;
			this.fileDetailTable.RowStyles.Add(new RowStyle());
			this.fileDetailTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.fileDetailTable.RowStyles.Add(new RowStyle());
			this.fileDetailTable.RowStyles.Add(new RowStyle());
			this.fileDetailTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.fileDetailTable.Size = new Size(427, 71);
			this.fileDetailTable.TabIndex = 4;
			this.fileSizeLabel.Anchor = AnchorStyles.Right;
			this.fileSizeLabel.AutoSize = true;
			this.fileSizeLabel.Location = new Point(7, 48);
			this.fileSizeLabel.Name = "labFileSize";
			this.fileSizeLabel.Size = new Size(70, 14);
			this.fileSizeLabel.TabIndex = 4;
			this.fileSizeLabel.Text = "文件大小:";
			this.fileVersionLabel.Anchor = AnchorStyles.Right;
			this.fileVersionLabel.AutoSize = true;
			this.fileVersionLabel.Location = new Point(7, 34);
			this.fileVersionLabel.Name = "labFileVer";
			this.fileVersionLabel.Size = new Size(70, 14);
			this.fileVersionLabel.TabIndex = 2;
			this.fileVersionLabel.Text = "文件版本:";
			this.fileVersionLabel.Visible = false;
			this.fileNameLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.fileNameLabel.AutoSize = true;
			this.fileNameLabel.Location = new Point(7, 0);
			this.fileNameLabel.Name = "labFileName";
			this.fileNameLabel.Size = new Size(70, 14);
			this.fileNameLabel.TabIndex = 3;
			this.fileNameLabel.Text = "文件名称:";
			this.fileNameValueLabel.AutoSize = true;
			this.fileNameValueLabel.Location = new Point(83, 0);
			this.fileNameValueLabel.Name = "labContFileName";
			this.fileNameValueLabel.Size = new Size(63, 14);
			this.fileNameValueLabel.TabIndex = 7;
			this.fileNameValueLabel.Text = "文件名称";
			this.fileVersionValueLabel.AutoSize = true;
			this.fileVersionValueLabel.Location = new Point(83, 34);
			this.fileVersionValueLabel.Name = "labContVer";
			this.fileVersionValueLabel.Size = new Size(63, 14);
			this.fileVersionValueLabel.TabIndex = 8;
			this.fileVersionValueLabel.Text = "文件版本";
			this.fileVersionValueLabel.Visible = false;
			this.fileSizeValueLabel.AutoSize = true;
			this.fileSizeValueLabel.Location = new Point(83, 48);
			this.fileSizeValueLabel.Name = "labContSize";
			this.fileSizeValueLabel.Size = new Size(84, 14);
			this.fileSizeValueLabel.TabIndex = 9;
			this.fileSizeValueLabel.Text = "labContSize";
			this.checkLegendTable.ColumnCount = 2;
			this.checkLegendTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 376f));
			this.checkLegendTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8f));
			this.checkLegendTable.Controls.Add(this.checkPassLabel, 0, 0);
			this.checkLegendTable.Controls.Add(this.checkFailLabel, 0, 1);
			this.checkLegendTable.Location = new Point(0, 170);
			this.checkLegendTable.Name = "tableLayoutPanel2";
			this.checkLegendTable.RowCount = 2;
			this.checkLegendTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
			this.checkLegendTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 15f));
			this.checkLegendTable.Size = new Size(367, 61);
			this.checkLegendTable.TabIndex = 7;
			this.checkLegendTable.Visible = false;
			this.checkPassLabel.AutoSize = true;
			this.checkPassLabel.Location = new Point(3, 0);
			this.checkPassLabel.Name = "labCheck1";
			this.checkPassLabel.Size = new Size(196, 14);
			this.checkPassLabel.TabIndex = 5;
			this.checkPassLabel.Text = "\"√\"： 文件校验标志验证通过";
			this.checkFailLabel.AutoSize = true;
			this.checkFailLabel.Location = new Point(3, 27);
			this.checkFailLabel.Name = "labCheck2";
			this.checkFailLabel.Size = new Size(196, 14);
			this.checkFailLabel.TabIndex = 6;
			this.checkFailLabel.Text = "\"×\"： 文件校验标志验证失败";
			this.frameSizePanel.Controls.Add(this.frameSizeRangeLabel);
			this.frameSizePanel.Controls.Add(this.frameSizeTextBox);
			this.frameSizePanel.Controls.Add(this.frameSizeLabel);
			this.frameSizePanel.Location = new Point(530, 348);
			this.frameSizePanel.Name = "panel3";
			this.frameSizePanel.Size = new Size(316, 32);
			this.frameSizePanel.TabIndex = 9;
			this.frameSizePanel.Visible = false;
			this.frameSizeRangeLabel.AutoSize = true;
			this.frameSizeRangeLabel.Location = new Point(220, 8);
			this.frameSizeRangeLabel.Name = "label2";
			this.frameSizeRangeLabel.Size = new Size(84, 14);
			this.frameSizeRangeLabel.TabIndex = 2;
			this.frameSizeRangeLabel.Text = "(256～1000)";
			this.frameSizeTextBox.Location = new Point(120, 3);
			this.frameSizeTextBox.MaxLength = 4;
			this.frameSizeTextBox.Name = "textBox1";
			this.frameSizeTextBox.Size = new Size(97, 23);
			this.frameSizeTextBox.TabIndex = 1;
			this.frameSizeTextBox.Text = "256";
			this.frameSizeTextBox.KeyDown += new KeyEventHandler(this.FrameSizeTextBox_KeyDown);
			this.frameSizeTextBox.KeyPress += new KeyPressEventHandler(this.FrameSizeTextBox_KeyPress);
			this.frameSizeLabel.AutoSize = true;
			this.frameSizeLabel.Location = new Point(17, 8);
			this.frameSizeLabel.Name = "label1";
			this.frameSizeLabel.Size = new Size(105, 14);
			this.frameSizeLabel.TabIndex = 0;
			this.frameSizeLabel.Text = "帧大小(字节)：";
			this.importTable.ColumnCount = 4;
			this.mainTable.SetColumnSpan(this.importTable, 3);
			this.importTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.importTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.importTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.importTable.ColumnStyles.Add(new ColumnStyle());
			this.importTable.Controls.Add(this.passwordLabel, 1, 0);
			this.importTable.Controls.Add(this.importButton, 3, 0);
			this.importTable.Controls.Add(this.progressBar, 0, 2);
			this.importTable.Controls.Add(this.passwordTextBox, 2, 0);
			this.importTable.Controls.Add(this.selectAllCheckBox, 0, 0);
			this.importTable.Controls.Add(this.statusLabel, 0, 1);
			this.importTable.Location = new Point(3, 348);
			this.importTable.Name = "tableLayoutPanel3";
			this.importTable.RowCount = 3;
			this.importTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.importTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.importTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.importTable.Size = new Size(433, 72);
			this.importTable.TabIndex = 8;
			this.passwordLabel.Anchor = AnchorStyles.Right;
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new Point(120, 9);
			this.passwordLabel.Name = "labPassword";
			this.passwordLabel.Size = new Size(77, 14);
			this.passwordLabel.TabIndex = 7;
			this.passwordLabel.Text = "编程密码：";
			this.importButton.Location = new Point(348, 3);
			this.importButton.Name = "btn_Import";
			this.importButton.Size = new Size(82, 26);
			this.importButton.TabIndex = 5;
			this.importButton.Text = "导 入";
			this.importButton.UseVisualStyleBackColor = true;
			this.importButton.Click += new EventHandler(this.ImportButton_Click);
			this.importTable.SetColumnSpan(this.progressBar, 4);
			this.progressBar.Location = new Point(3, 55);
			this.progressBar.Name = "progressBar1";
			this.progressBar.Size = new Size(427, 14);
			this.progressBar.TabIndex = 6;
			this.passwordTextBox.Anchor = AnchorStyles.Left;
			this.passwordTextBox.ImeMode = ImeMode.Disable;
			this.passwordTextBox.Location = new Point(203, 4);
			this.passwordTextBox.MaxLength = 8;
			this.passwordTextBox.Name = "txtPassword";
			this.passwordTextBox.ShortcutsEnabled = false;
			this.passwordTextBox.Size = new Size(75, 23);
			this.passwordTextBox.TabIndex = 9;
			this.passwordTextBox.UseSystemPasswordChar = true;
			this.selectAllCheckBox.Anchor = AnchorStyles.Left;
			this.selectAllCheckBox.AutoSize = true;
			this.selectAllCheckBox.Location = new Point(3, 7);
			this.selectAllCheckBox.Name = "chkSelect";
			this.selectAllCheckBox.Size = new Size(54, 18);
			this.selectAllCheckBox.TabIndex = 10;
			this.selectAllCheckBox.Text = "全选";
			this.selectAllCheckBox.UseVisualStyleBackColor = true;
			this.selectAllCheckBox.CheckedChanged += new EventHandler(this.SelectAllCheckBox_CheckedChanged);
			this.statusLabel.Anchor = AnchorStyles.Left;
			this.statusLabel.AutoSize = true;
			this.importTable.SetColumnSpan(this.statusLabel, 2);
			this.statusLabel.Location = new Point(3, 35);
			this.statusLabel.Name = "label3";
			this.statusLabel.Size = new Size(119, 14);
			this.statusLabel.TabIndex = 9;
			this.statusLabel.Text = "等待擦除Flash...";
			this.deleteButton.Location = new Point(243, 3);
			this.deleteButton.Name = "btn_delete";
			this.deleteButton.Size = new Size(82, 27);
			this.deleteButton.TabIndex = 4;
			this.deleteButton.Text = "删 除";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
			this.fileListView.CheckBoxes = true;
			this.mainTable.SetColumnSpan(this.fileListView, 3);
			this.fileListView.Dock = DockStyle.Fill;
			this.fileListView.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.fileListView.HideSelection = false;
			this.fileListView.Location = new Point(3, 36);
			this.fileListView.MultiSelect = false;
			this.fileListView.Name = "listView_file";
			this.fileListView.Size = new Size(654, 306);
			this.fileListView.TabIndex = 3;
			this.fileListView.UseCompatibleStateImageBehavior = false;
			this.fileListView.View = View.Details;
			this.fileListView.SelectedIndexChanged += new EventHandler(this.FileListView_SelectedIndexChanged);
			this.fileListView.Click += new EventHandler(this.FileListView_SelectedIndexChanged);
			this.connectLabel.Anchor = AnchorStyles.None;
			this.connectLabel.AutoSize = true;
			this.connectLabel.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.connectLabel.Location = new Point(22, 6);
			this.connectLabel.Name = "labConnect";
			this.connectLabel.Size = new Size(76, 21);
			this.connectLabel.TabIndex = 8;
			this.connectLabel.Text = "未连接";
			this.mainTable.ColumnCount = 3;
			this.mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
			this.mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
			this.mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.mainTable.Controls.Add(this.fileSelectButton, 1, 0);
			this.mainTable.Controls.Add(this.fileDetailGroupBox, 0, 3);
			this.mainTable.Controls.Add(this.deleteButton, 2, 0);
			this.mainTable.Controls.Add(this.fileListView, 0, 1);
			this.mainTable.Controls.Add(this.connectLabel, 0, 0);
			this.mainTable.Controls.Add(this.importTable, 0, 2);
			this.mainTable.Dock = DockStyle.Fill;
			this.mainTable.Location = new Point(0, 0);
			this.mainTable.Name = "tableLayoutPanel4";
			this.mainTable.RowCount = 5;
			this.mainTable.RowStyles.Add(new RowStyle());
			this.mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.mainTable.RowStyles.Add(new RowStyle());
			this.mainTable.RowStyles.Add(new RowStyle());
			this.mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 9f));
			this.mainTable.Size = new Size(660, 531);
			this.mainTable.TabIndex = 11;
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(660, 531);
			base.Controls.Add(this.mainTable);
			base.Controls.Add(this.frameSizePanel);
			this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmImportFile";
			this.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "写入文件";
			base.FormClosed += new FormClosedEventHandler(this.DeviceWindow_FormClosed);
			base.Load += new EventHandler(this.DeviceWindow_Load);
			this.fileDetailGroupBox.ResumeLayout(false);
			this.fileDetailTable.ResumeLayout(false);
			this.fileDetailTable.PerformLayout();
			this.checkLegendTable.ResumeLayout(false);
			this.checkLegendTable.PerformLayout();
			this.frameSizePanel.ResumeLayout(false);
			this.frameSizePanel.PerformLayout();
			this.importTable.ResumeLayout(false);
			this.importTable.PerformLayout();
			this.mainTable.ResumeLayout(false);
			this.mainTable.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
