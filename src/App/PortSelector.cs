/*
 * Lets the user pick a file, showing the short name in one combo box (cbx1) and the full
 * recent-file paths in a second combo box (cbx2) laid over it. Clicking cbx1 hides it and drops
 * down cbx2. Choosing an entry copies the part after the last backslash into cbx1, swaps the boxes
 * back, stores the full path and raises fileSelected. The select button opens a file dialog, adds
 * a new path to recentFiles, drops the oldest entry once there are more than ten, rebinds cbx2 and
 * selects the path, which runs the same selection handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    internal class PortSelector : UserControl
    {
        private Timer timerLoad;

        private IContainer components;

        /// <summary>
        /// Retries Delegate.Combine until CompareExchange confirms fileSelected still holds the
        /// value that was read, so a subscription made at the same time on another thread is not
        /// lost.
        /// </summary>
        internal void AddFileSelected(FileSelectedHandler e)
        {
            FileSelectedHandler m = fileSelected;
            FileSelectedHandler x;
            do
            {
                x = m;
                FileSelectedHandler y = (FileSelectedHandler)Delegate.Combine(x, e);
                m = System.Threading.Interlocked.CompareExchange(ref fileSelected, y, x);
            } while (m != x);
        }

        internal void RemoveFileSelected(FileSelectedHandler e)
        {
            FileSelectedHandler m = fileSelected;
            FileSelectedHandler x;
            do
            {
                x = m;
                FileSelectedHandler y = (FileSelectedHandler)Delegate.Remove(x, e);
                m = System.Threading.Interlocked.CompareExchange(ref fileSelected, y, x);
            } while (m != x);
        }

        public string GetSelectedFile()
        {
            return selectedFile;
        }

        /// <summary>
        /// Sets only the field: the combo boxes are not updated and fileSelected is not raised.
        /// </summary>
        public void SetSelectedFile(string e)
        {
            selectedFile = e;
        }

        private ItemStore recentFiles = new ItemStore();

        public PortSelector()
        {
            InitializeComponent();
            // Exceptions are swallowed so the control still builds when the store fails, and cbx2
            // is bound only if the store has items.
            LoadFileList();
            // Owner drawing makes cbx2_DrawItem paint the items, which is where the full-path
            // tooltip is shown.
            cbx2.DrawMode = DrawMode.OwnerDrawFixed;
        }

        private void CbxSubCtrl_Load(object e, EventArgs m)
        {
            cbx1.Visible = true;                     //显示 cbx1 控件
            cbx2.Visible = false;                    //隐藏 cbx2 控件
            cbx2.SelectedIndex = -1;                 //cbx2 列表项取消选中项
            timerLoad = new Timer();                      
            timerLoad.Interval = 200;
            timerLoad.Tick += new EventHandler(timerLoad_Tick);     
            label1.Text = Localization.Translate(565);
            btn_SelFile.Text = Localization.Translate(566);
        }

        private void timerLoad_Tick(object e, EventArgs m)
        {
            // Disabling the timer first makes each start produce a single tick, which opens the
            // file dialog as if the button were clicked.
            timerLoad.Enabled = false;
            this.btn_SelFile_Click(null, null);
        }

        private void LoadFileList()
        {
            try
            {
                recentFiles.IsAvailable();
                if (recentFiles.Items.Count > 0)
                {
                    BindFileList();
                }
            }
            catch
            {
            }
        }

        private void BindFileList()
        {
            try
            {
                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = recentFiles.Items;
                cbx2.DataSource = bindingSource;
            }
            catch
            {
            }
        }

        private void cbx1_Click(object e, EventArgs m)
        {
            cbx1.Visible = false;
            cbx1.DroppedDown = false;
            cbx2.Visible = true;
            cbx2.DroppedDown = true;
        }

        private void cbx2_SelectedIndexChanged(object e, EventArgs m)
        {
            string text = cbx2.Text;
            toolTip.SetToolTip(cbx2, text);
            // For "C:\fw\a.ufw", num is 5, and Substring(6, 11-5-1) gives "a.ufw". With no
            // backslash, num is -1 and the whole text is kept.
            int num = text.LastIndexOf('\\');   
            string text2 = text.Substring(num + 1, text.Length - num - 1);
            cbx1.Text = text2;
            // Puts the caret after the last character with nothing selected.
            this.cbx1.Select(text2.Length, 0);
            cbx2.Visible = false;    // cbx2.invisible
            cbx1.Visible = true;     // cbx1.visible
            selectedFile = cbx2.Text;
            // Copying to a local first means a handler removed between the null check and the call
            // cannot cause a null invocation.
            FileSelectedHandler handler = fileSelected;
            if (handler != null)
            {
                handler(selectedFile);
            }
        }

        /// <summary>
        /// Closing the list without a choice still restores cbx1 with the current short name, but
        /// it leaves selectedFile unchanged and raises no event.
        /// </summary>
        private void cbx2_DropDownClosed(object e, EventArgs m)
        {
            toolTip.Hide(cbx2);
            string text = cbx2.Text;
            int num = text.LastIndexOf('\\');
            string text2 = text.Substring(num + 1, text.Length - num - 1);
            cbx1.Text = text2;
            cbx1.Select(text2.Length, 0);
            cbx2.Visible = false;   //cb2.invisible
            cbx1.Visible = true;    //cb1.visible
        }

        private void cbx2_DrawItem(object e, DrawItemEventArgs m)
        {
            m.DrawBackground();   //绘制背景：背景图片、填充颜色等
            // An index of -1 is drawn for the box's own area with no item, so only the background
            // is painted.
            if (m.Index < 0)
            {
                return;
            }
            m.Graphics.DrawString(cbx2.Items[m.Index].ToString(), m.Font, Brushes.Black, m.Bounds);
            // 控件处理状态有任何变化之后，这里是选中状态
            if ((m.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // 提示当前项的文本
                toolTip.Show(cbx2.Items[m.Index].ToString(), cbx2, m.Bounds.X + m.Bounds.Width, m.Bounds.Y + m.Bounds.Height);
                m.DrawFocusRectangle();  //在边界绘制焦点
            }
        }

        /// <summary>
        /// Binds the given list directly instead of recentFiles.Items. A later call to
        /// BindFileList, for example after a dialog pick, replaces it with the store's list.
        /// </summary>
        public void SetRecentFiles(List<string> e)
        {
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = e;
            cbx2.DataSource = bindingSource;
        }

        /// <summary>
        /// An index out of range throws, and the exception is swallowed, leaving the selection
        /// unchanged. A valid change raises SelectedIndexChanged and so fileSelected.
        /// </summary>
        public void SelectIndex(int e)
        {
            try
            {
                cbx2.SelectedIndex = e;
            }
            catch
            {
            }
        }

        private void btn_SelFile_Click(object e, EventArgs m)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "升级文件(*.ufw)|*.ufw|All files (*.*)|*.*";
            openFileDialog.ValidateNames = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Title = Localization.Translate(787);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                int num = -1;
                string fileName = openFileDialog.FileName;
                string text = fileName;
                try
                {
                    // If IndexOf throws, num stays -1 and the path is handled as new.
                    num = recentFiles.Items.IndexOf(text);
                    if (num == -1)
                    {
                        recentFiles.Items.Add(text);
                    }
                }
                catch
                {
                }
                if (num == -1)
                {
                    // Example: 10 stored paths plus the new one make 11. The oldest, at index 0,
                    // is removed, leaving 10, so index 9 (the new path) is selected.
                    int num3 = recentFiles.Items.Count;
                    if (num3 > 10)
                    {
                        recentFiles.Items.RemoveAt(0);
                        num3 = recentFiles.Items.Count;
                    }
                    recentFiles.IsBlocked();
                    recentFiles.CanStart();
                    BindFileList();
                    // Setting the index raises cbx2_SelectedIndexChanged, which updates cbx1 and
                    // notifies subscribers.
                    cbx2.SelectedIndex = num3 - 1;
                    return;
                }
                cbx2.SelectedIndex = num;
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
        /// cbx1 gets a drop-down height of 1 so its own list never really opens. cbx2 sits at
        /// nearly the same spot in panel1, so the two boxes overlay each other and only one is
        /// visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cbx1 = new ComboBox();
            this.cbx2 = new ComboBox();
            this.btn_SelFile = new Button();
            this.toolTip = new ToolTip(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbx1
            // 
            this.cbx1.DropDownHeight = 1;
            this.cbx1.FormattingEnabled = true;
            this.cbx1.IntegralHeight = false;
            this.cbx1.Location = new Point(3, 3);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new Size(221, 22);
            this.cbx1.TabIndex = 0;
            this.cbx1.Click += new EventHandler(this.cbx1_Click);
            // 
            // cbx2
            // 
            this.cbx2.FormattingEnabled = true;
            this.cbx2.Location = new Point(4, 3);
            this.cbx2.MaxDropDownItems = 10;
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new Size(221, 22);
            this.cbx2.TabIndex = 1;
            this.cbx2.DrawItem += new DrawItemEventHandler(this.cbx2_DrawItem);
            this.cbx2.SelectedIndexChanged += new EventHandler(this.cbx2_SelectedIndexChanged);
            this.cbx2.DropDownClosed += new EventHandler(this.cbx2_DropDownClosed);
            // 
            // btn_SelFile
            // 
            this.btn_SelFile.Anchor = AnchorStyles.Left;
            this.btn_SelFile.Location = new Point(347, 5);
            this.btn_SelFile.Name = "btn_SelFile";
            this.btn_SelFile.Size = new Size(76, 24);
            this.btn_SelFile.TabIndex = 2;
            this.btn_SelFile.Text = "选 择";
            this.btn_SelFile.UseVisualStyleBackColor = true;
            this.btn_SelFile.Click += new EventHandler(this.btn_SelFile_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_SelFile, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(471, 35);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbx2);
            this.panel1.Controls.Add(this.cbx1);
            this.panel1.Location = new Point(113, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(228, 26);
            this.panel1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Upgrade File:";
            // 
            // CbxSubCtrl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CbxSubCtrl";
            this.Size = new Size(471, 35);
            this.Load += new EventHandler(this.CbxSubCtrl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Invoked with the full path from cbx2's text after a selection.
        /// </summary>
        private FileSelectedHandler fileSelected;

        private string selectedFile;

        private ComboBox cbx1;

        private ComboBox cbx2;

        private Button btn_SelFile;

        private ToolTip toolTip;

        private TableLayoutPanel tableLayoutPanel1;

        private Panel panel1;

        private Label label1;

        internal delegate void FileSelectedHandler(string p0);
    }
}
