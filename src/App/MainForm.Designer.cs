using System.ComponentModel;
using System.Windows.Forms;

namespace App
{
    internal partial class MainForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            menuStrip1 = new MenuStrip();
            menuFiles = new ToolStripMenuItem();
            menuNewFile = new ToolStripMenuItem();
            menuOpenFile = new ToolStripMenuItem();
            menuOpenFileEx = new ToolStripMenuItem();
            menuSaveFile = new ToolStripMenuItem();
            menuSaveFileEx = new ToolStripMenuItem();
            menuSaveAsFile = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            menuExit = new ToolStripMenuItem();
            menuProgram = new ToolStripMenuItem();
            menuRead = new ToolStripMenuItem();
            menuWrite = new ToolStripMenuItem();
            menuFontPack = new ToolStripMenuItem();
            menuFileTest = new ToolStripMenuItem();
            menuErase = new ToolStripMenuItem();
            menuDebug = new ToolStripMenuItem();
            menuOnlineDebug = new ToolStripMenuItem();
            menuProductionRoot = new ToolStripMenuItem();
            menuProduction = new ToolStripMenuItem();
            menuWindows = new ToolStripMenuItem();
            menuCascade = new ToolStripMenuItem();
            menuTileHorizontal = new ToolStripMenuItem();
            menuTileVertical = new ToolStripMenuItem();
            menuArrangeIcons = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            menuCloseAll = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            menuOptions = new ToolStripMenuItem();
            menuLocales = new ToolStripMenuItem();
            menuFont = new ToolStripMenuItem();
            menuUpdate = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            btnNewFile = new ToolStripButton();
            btnOpenFile = new ToolStripButton();
            btnSaveFile = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            btnRead = new ToolStripButton();
            btnWrite = new ToolStripButton();
            btnProduction = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            labHelp = new ToolStripStatusLabel();
            labBlank = new ToolStripStatusLabel();
            labVersion = new ToolStripStatusLabel();
            panel1 = new Panel();
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            menuStrip1.Font = new System.Drawing.Font("Arial", 10.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip1.Items.AddRange(new ToolStripItem[] {
            menuFiles,
            menuProgram,
            menuDebug,
            menuProductionRoot,
            menuWindows,
            menuOptions,
            menuUpdate});
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.MdiWindowListItem = menuWindows;
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new System.Windows.Forms.Padding(14, 5, 0, 5);
            menuStrip1.Size = new System.Drawing.Size(1274, 31);
            menuStrip1.TabIndex = 1;
            menuStrip1.Text = "menuStrip1";
            //
            // menuFiles
            //
            menuFiles.DropDownItems.AddRange(new ToolStripItem[] {
            menuNewFile,
            menuOpenFile,
            menuOpenFileEx,
            menuSaveFile,
            menuSaveFileEx,
            menuSaveAsFile,
            toolStripSeparator2,
            menuExit});
            menuFiles.Name = "menuFiles";
            menuFiles.Size = new System.Drawing.Size(67, 21);
            menuFiles.Text = "文件(&F)";
            //
            // menuNewFile
            //
            menuNewFile.Name = "menuNewFile";
            menuNewFile.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
            menuNewFile.Size = new System.Drawing.Size(190, 22);
            menuNewFile.Text = "新建(&N)";
            menuNewFile.Click += new System.EventHandler(NewFile_Click);
            //
            // menuOpenFile
            //
            menuOpenFile.Name = "menuOpenFile";
            menuOpenFile.ShortcutKeys = ((Keys)((Keys.Control | Keys.O)));
            menuOpenFile.Size = new System.Drawing.Size(190, 22);
            menuOpenFile.Text = "打开(&O)...";
            menuOpenFile.Click += new System.EventHandler(OpenFile_Click);
            //
            // menuOpenFileEx
            //
            menuOpenFileEx.Name = "menuOpenFileEx";
            menuOpenFileEx.Size = new System.Drawing.Size(190, 22);
            menuOpenFileEx.Text = "打开为指定机型";
            menuOpenFileEx.Visible = false;
            menuOpenFileEx.Click += new System.EventHandler(OpenFileEx_Click);
            //
            // menuSaveFile
            //
            menuSaveFile.Enabled = false;
            menuSaveFile.Name = "menuSaveFile";
            menuSaveFile.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
            menuSaveFile.Size = new System.Drawing.Size(190, 22);
            menuSaveFile.Text = "保存(&S)";
            menuSaveFile.Click += new System.EventHandler(SaveFile_Click);
            //
            // menuSaveFileEx
            //
            menuSaveFileEx.Enabled = false;
            menuSaveFileEx.Name = "menuSaveFileEx";
            menuSaveFileEx.Size = new System.Drawing.Size(190, 22);
            menuSaveFileEx.Text = "保存为兼容格式";
            menuSaveFileEx.Visible = false;
            menuSaveFileEx.Click += new System.EventHandler(SaveFileEx_Click);
            //
            // menuSaveAsFile
            //
            menuSaveAsFile.Enabled = false;
            menuSaveAsFile.Name = "menuSaveAsFile";
            menuSaveAsFile.Size = new System.Drawing.Size(190, 22);
            menuSaveAsFile.Text = "另存为(&A)...";
            menuSaveAsFile.Click += new System.EventHandler(SaveAsFile_Click);
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
            //
            // menuExit
            //
            menuExit.Name = "menuExit";
            menuExit.Size = new System.Drawing.Size(190, 22);
            menuExit.Text = "退出(&X)";
            menuExit.Click += new System.EventHandler(Exit_Click);
            //
            // menuProgram
            //
            menuProgram.DropDownItems.AddRange(new ToolStripItem[] {
            menuRead,
            menuWrite,
            menuFontPack,
            menuFileTest,
            menuErase});
            menuProgram.Name = "menuProgram";
            menuProgram.Size = new System.Drawing.Size(68, 21);
            menuProgram.Text = "编程(&P)";
            //
            // menuRead
            //
            menuRead.Enabled = false;
            menuRead.Name = "menuRead";
            menuRead.ShortcutKeys = ((Keys)((Keys.Control | Keys.R)));
            menuRead.Size = new System.Drawing.Size(212, 22);
            menuRead.Text = "读取数据(&R)";
            menuRead.Click += new System.EventHandler(Read_Click);
            //
            // menuWrite
            //
            menuWrite.Enabled = false;
            menuWrite.Name = "menuWrite";
            menuWrite.ShortcutKeys = ((Keys)((Keys.Control | Keys.W)));
            menuWrite.Size = new System.Drawing.Size(212, 22);
            menuWrite.Text = "写入数据(&W)";
            menuWrite.Click += new System.EventHandler(Write_Click);
            //
            // menuFontPack
            //
            menuFontPack.Name = "menuFontPack";
            menuFontPack.Size = new System.Drawing.Size(212, 22);
            menuFontPack.Text = "导入文件(&F)";
            menuFontPack.Click += new System.EventHandler(FontPack_Click);
            //
            // menuFileTest
            //
            menuFileTest.Name = "menuFileTest";
            menuFileTest.Size = new System.Drawing.Size(212, 22);
            menuFileTest.Text = "文件测试";
            menuFileTest.Visible = false;
            menuFileTest.Click += new System.EventHandler(FileTest_Click);
            //
            // menuErase
            //
            menuErase.Name = "menuErase";
            menuErase.Size = new System.Drawing.Size(212, 22);
            menuErase.Text = "清空设备数据";
            menuErase.Click += new System.EventHandler(Erase_Click);
            //
            // menuDebug
            //
            menuDebug.DropDownItems.AddRange(new ToolStripItem[] {
            menuOnlineDebug});
            menuDebug.Enabled = false;
            menuDebug.Name = "menuDebug";
            menuDebug.Size = new System.Drawing.Size(69, 21);
            menuDebug.Text = "调试(&D)";
            menuDebug.Visible = false;
            //
            // menuOnlineDebug
            //
            menuOnlineDebug.Name = "menuOnlineDebug";
            menuOnlineDebug.Size = new System.Drawing.Size(153, 22);
            menuOnlineDebug.Text = "调试模式(&D)";
            menuOnlineDebug.Click += new System.EventHandler(OnlineDebug_Click);
            //
            // menuProductionRoot
            //
            menuProductionRoot.DropDownItems.AddRange(new ToolStripItem[] {
            menuProduction});
            menuProductionRoot.Enabled = false;
            menuProductionRoot.Name = "menuProductionRoot";
            menuProductionRoot.Size = new System.Drawing.Size(68, 21);
            menuProductionRoot.Text = "生产(&P)";
            menuProductionRoot.Visible = false;
            //
            // menuProduction
            //
            menuProduction.Enabled = false;
            menuProduction.Name = "menuProduction";
            menuProduction.Size = new System.Drawing.Size(152, 22);
            menuProduction.Text = "生产模式(&P)";
            menuProduction.Visible = false;
            menuProduction.Click += new System.EventHandler(Production_Click);
            //
            // menuWindows
            //
            menuWindows.DropDownItems.AddRange(new ToolStripItem[] {
            menuCascade,
            menuTileHorizontal,
            menuTileVertical,
            menuArrangeIcons,
            toolStripSeparator4,
            menuCloseAll,
            toolStripSeparator5});
            menuWindows.Enabled = false;
            menuWindows.Name = "menuWindows";
            menuWindows.Size = new System.Drawing.Size(73, 21);
            menuWindows.Text = "窗口(&W)";
            menuWindows.Visible = false;
            //
            // menuCascade
            //
            menuCascade.Name = "menuCascade";
            menuCascade.Size = new System.Drawing.Size(179, 22);
            menuCascade.Text = "层叠(&C)";
            menuCascade.Click += new System.EventHandler(Cascade_Click);
            //
            // menuTileHorizontal
            //
            menuTileHorizontal.Name = "menuTileHorizontal";
            menuTileHorizontal.Size = new System.Drawing.Size(179, 22);
            menuTileHorizontal.Text = "水平平铺(&H)";
            menuTileHorizontal.Click += new System.EventHandler(TileHorizontal_Click);
            //
            // menuTileVertical
            //
            menuTileVertical.Name = "menuTileVertical";
            menuTileVertical.Size = new System.Drawing.Size(179, 22);
            menuTileVertical.Text = "垂直平铺(&V)";
            menuTileVertical.Click += new System.EventHandler(TileVertical_Click);
            //
            // menuArrangeIcons
            //
            menuArrangeIcons.Name = "menuArrangeIcons";
            menuArrangeIcons.Size = new System.Drawing.Size(179, 22);
            menuArrangeIcons.Text = "排列图标(&A)";
            menuArrangeIcons.Click += new System.EventHandler(ArrangeIcons_Click);
            //
            // toolStripSeparator4
            //
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
            //
            // menuCloseAll
            //
            menuCloseAll.Name = "menuCloseAll";
            menuCloseAll.Size = new System.Drawing.Size(179, 22);
            menuCloseAll.Text = "关闭所有窗口(&X)";
            menuCloseAll.Click += new System.EventHandler(CloseAll_Click);
            //
            // toolStripSeparator5
            //
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(176, 6);
            //
            // menuOptions
            //
            menuOptions.DropDownItems.AddRange(new ToolStripItem[] {
            menuLocales,
            menuFont});
            menuOptions.Name = "menuOptions";
            menuOptions.Size = new System.Drawing.Size(70, 21);
            menuOptions.Text = "设置(&O)";
            //
            // menuLocales
            //
            menuLocales.Font = new System.Drawing.Font("Arial", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuLocales.Name = "menuLocales";
            menuLocales.Size = new System.Drawing.Size(180, 22);
            menuLocales.Text = "语言环境(&L)";
            //
            // menuFont
            //
            menuFont.Name = "menuFont";
            menuFont.Size = new System.Drawing.Size(180, 22);
            menuFont.Text = "字体";
            menuFont.Visible = false;
            menuFont.Click += new System.EventHandler(Font_Click);
            //
            // menuUpdate
            //
            menuUpdate.Name = "menuUpdate";
            menuUpdate.Size = new System.Drawing.Size(48, 21);
            menuUpdate.Text = "升级";
            menuUpdate.Click += new System.EventHandler(Update_Click);
            //
            // toolStrip1
            //
            toolStrip1.Dock = DockStyle.Bottom;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            btnNewFile,
            btnOpenFile,
            btnSaveFile,
            toolStripSeparator3,
            btnRead,
            btnWrite,
            btnProduction});
            toolStrip1.Location = new System.Drawing.Point(0, 31);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            toolStrip1.Size = new System.Drawing.Size(1274, 39);
            toolStrip1.TabIndex = 2;
            toolStrip1.Text = "toolStrip1";
            //
            // btnNewFile
            //
            btnNewFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnNewFile.Image = ((System.Drawing.Image)(resources.GetObject("btnNewFile.Image")));
            btnNewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnNewFile.Name = "btnNewFile";
            btnNewFile.Size = new System.Drawing.Size(36, 36);
            btnNewFile.Text = "新建";
            btnNewFile.ToolTipText = "新建(Ctrl+N)";
            btnNewFile.Click += new System.EventHandler(NewFile_Click);
            //
            // btnOpenFile
            //
            btnOpenFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenFile.Image")));
            btnOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnOpenFile.Name = "btnOpenFile";
            btnOpenFile.Size = new System.Drawing.Size(36, 36);
            btnOpenFile.Text = "打开";
            btnOpenFile.ToolTipText = "打开(Ctrl+O)";
            btnOpenFile.Click += new System.EventHandler(OpenFile_Click);
            //
            // btnSaveFile
            //
            btnSaveFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnSaveFile.Enabled = false;
            btnSaveFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveFile.Image")));
            btnSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSaveFile.Name = "btnSaveFile";
            btnSaveFile.Size = new System.Drawing.Size(36, 36);
            btnSaveFile.Text = "保存";
            btnSaveFile.ToolTipText = "保存(Ctrl+S)";
            btnSaveFile.Click += new System.EventHandler(SaveFile_Click);
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            //
            // btnRead
            //
            btnRead.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnRead.Enabled = false;
            btnRead.Image = RENDARENProject.Properties.Resources.importPC2;
            btnRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnRead.Name = "btnRead";
            btnRead.Size = new System.Drawing.Size(36, 36);
            btnRead.ToolTipText = "读取数据";
            btnRead.Click += new System.EventHandler(Read_Click);
            //
            // btnWrite
            //
            btnWrite.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnWrite.Enabled = false;
            btnWrite.ForeColor = System.Drawing.SystemColors.Control;
            btnWrite.Image = RENDARENProject.Properties.Resources.importDev;
            btnWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnWrite.Name = "btnWrite";
            btnWrite.Size = new System.Drawing.Size(36, 36);
            btnWrite.ToolTipText = "写入数据";
            btnWrite.Click += new System.EventHandler(Write_Click);
            //
            // btnProduction
            //
            btnProduction.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnProduction.Enabled = false;
            btnProduction.ImageScaling = ToolStripItemImageScaling.None;
            btnProduction.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnProduction.Name = "btnProduction";
            btnProduction.Size = new System.Drawing.Size(23, 36);
            btnProduction.ToolTipText = "生产模式";
            btnProduction.Visible = false;
            btnProduction.Click += new System.EventHandler(Production_Click);
            //
            // statusStrip1
            //
            statusStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            labHelp,
            labBlank,
            labVersion});
            statusStrip1.Location = new System.Drawing.Point(0, 707);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new System.Windows.Forms.Padding(3, 0, 33, 0);
            statusStrip1.ShowItemToolTips = true;
            statusStrip1.Size = new System.Drawing.Size(1274, 22);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 3;
            statusStrip1.Text = "statusStrip1";
            //
            // labHelp
            //
            labHelp.Enabled = false;
            labHelp.Name = "labHelp";
            labHelp.Size = new System.Drawing.Size(56, 17);
            labHelp.Text = "操作说明";
            labHelp.Visible = false;
            //
            // labBlank
            //
            labBlank.Name = "labBlank";
            labBlank.Size = new System.Drawing.Size(1213, 17);
            labBlank.Spring = true;
            //
            // labVersion
            //
            labVersion.AutoToolTip = true;
            labVersion.Name = "labVersion";
            labVersion.Size = new System.Drawing.Size(25, 17);
            labVersion.Text = "1.0";
            //
            // panel1
            //
            panel1.AutoSize = true;
            panel1.Controls.Add(toolStrip1);
            panel1.Controls.Add(menuStrip1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1274, 70);
            panel1.TabIndex = 4;
            //
            // frmMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 729);
            this.Controls.Add(panel1);
            this.Controls.Add(statusStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RENDAREN-P";
            this.FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
            this.Load += new System.EventHandler(MainForm_Load);
            this.MdiChildActivate += new System.EventHandler(MainForm_MdiChildActivate);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private Panel panel1;
        private ToolStripMenuItem menuFiles;
        private ToolStripMenuItem menuNewFile;
        private ToolStripMenuItem menuOpenFile;
        private ToolStripMenuItem menuSaveFile;
        private ToolStripMenuItem menuSaveAsFile;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem menuProgram;
        private ToolStripMenuItem menuWrite;
        private ToolStripMenuItem menuRead;
        private ToolStripButton btnNewFile;
        private ToolStripButton btnOpenFile;
        private ToolStripButton btnSaveFile;
        private ToolStripButton btnRead;
        private ToolStripButton btnWrite;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuWindows;
        private ToolStripMenuItem menuCascade;
        private ToolStripMenuItem menuTileHorizontal;
        private ToolStripMenuItem menuTileVertical;
        private ToolStripMenuItem menuArrangeIcons;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem menuCloseAll;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem menuDebug;
        private ToolStripMenuItem menuOnlineDebug;
        private ToolStripStatusLabel labHelp;
        private ToolStripStatusLabel labBlank;
        private ToolStripStatusLabel labVersion;
        private ToolStripButton btnProduction;
        private ToolStripMenuItem menuProductionRoot;
        private ToolStripMenuItem menuProduction;
        private ToolStripMenuItem menuOptions;
        private ToolStripMenuItem menuLocales;
        private ToolStripMenuItem menuFontPack;
        private ToolStripMenuItem menuFileTest;
        private ToolStripMenuItem menuFont;
        private ToolStripMenuItem menuOpenFileEx;
        private ToolStripMenuItem menuSaveFileEx;
        private ToolStripMenuItem menuErase;
        private ToolStripMenuItem menuUpdate;
    }
}
