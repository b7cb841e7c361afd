/*
 * Shows the session's zones in a grid and, in digital projects, lets the user switch zones on and
 * off through a checkbox column. LoadZones copies the zones into _nowList and fills the grid, and
 * each checkbox edit updates _nowList and then _updateList, which decides which checkboxes may
 * still be changed. When the panel is validated, _checkList writes the _nowList flags back to the
 * Zone objects. Double-clicking a row outside the checkbox column raises ZoneSelected with that
 * row's Zone. The owner must call LoadZones, because Load only sets the captions and columns.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App;
using App.Options;

namespace Alerts
{
    /// <summary>
    /// 区域列表页面
    /// </summary>
    class ChannelRootPanel : UserControl
    {
        /// <summary>
        /// True while the grid is filled from code, so that the dirty-state and value-changed
        /// handlers ignore those writes and do not treat them as user edits.
        /// </summary>
        bool _loading = false;

        ZoneCollection _zoneList;               // 区域列表
        MeasurementStep _mainForm;               // 主窗口引用
        /// <summary>
        /// Working copy of the zones, in grid row order; checkbox edits are held here and reach the
        /// Zone objects only in _checkList.
        /// </summary>
        List<RENDARENProject.BaseClass.Datas.ZoneItem> _nowList;    // 当前界面显示的临时列表

        /// <summary>
        /// Set once in the constructor from the rule's IsBelowMaximum; when false, the checkbox
        /// column is hidden and no active flags are edited or saved.
        /// </summary>
        bool _isDigital = false;                // 是否为数字项目

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal ChannelRootPanel(ref MeasurementStep f)
        {
            _loading = true;
            InitializeComponent();
            _mainForm = f;
            _isDigital = f.GetRule().IsBelowMaximum;
            _loading = false;
        }

        public event EventHandler<ZoneEventArgs> ZoneSelected;  // 双击了某个区域的事件

        protected void OnZoneSelected(object sender, ZoneEventArgs e)
        {
            if (ZoneSelected != null) ZoneSelected(sender, e);
        }

        /// <summary>
        /// 窗口加载完成处理
        /// </summary>
        private void ChannelRootPanel_Load(object sender, EventArgs e)
        {
            _loading = true;
            RefreshView();
            _loading = false;
        }

        private void ChannelRootPanel_Validated(object sender, EventArgs e)
        {
            if (_isDigital)
            {
                _checkList();
            }
        }

        /// <summary>
        /// 刷新界面显示
        /// </summary>
        private void RefreshView()
        {
            // LoadZones may run off the UI thread, so the call is marshalled back onto it before
            // any control is touched.
            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(RefreshView);
                Invoke(method);
                return;
            }
            if (IsHandleCreated)
            {
                this.SuspendLayout();

                labTitle.Text = Localization.Translate(3344);
                dgcName.HeaderText = Localization.Translate(3345);
                dgcName.ReadOnly = true;
                // The designer sets TrueValue and FalseValue to strings; digital mode replaces
                // them with bools so that dgvList_CellValueChanged can cast the cell value to
                // bool.
                if (_isDigital)
                {
                    dgcActive.ThreeState = false;
                    dgcActive.TrueValue = true;
                    dgcActive.FalseValue = false;
                    dgcActive.ValueType = typeof(bool);
                }
                else
                {
                    dgcActive.Visible = false;
                }

                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        public void LoadZones()
        {
            // The zones are read before the thread check, so a marshalled call reads them again on
            // the UI thread; a null result leaves the grid as it is.
            _zoneList = _mainForm.GetSession().GetZones();
            if (_zoneList == null) return;

            if (InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(LoadZones);
                Invoke(method);
                return;
            }
            if (IsHandleCreated)
            {
                _nowList = _zoneList.ToZoneItems();
                if (_nowList == null || _nowList.Count <= 0)
                {
                    _loading = true;
                    dgvList.Rows.Clear();
                    dgvList.RowCount = 0;
                    _loading = false;
                }
                else
                {
                    _loading = true;

                    dgvList.Rows.Clear();
                    dgvList.RowCount = _nowList.Count;
                    dgvList.AllowDrop = false;

                    if (_isDigital)
                    {
                        for (int i = 0; i < _nowList.Count; i++)
                        {
                            // Row IDs are shown one-based: a zone with ID 0 appears as "1".
                            dgvList.Rows[i].Cells[dgcID.Name].Value = (_nowList[i].ID + 1).ToString();
                            dgvList.Rows[i].Cells[dgcName.Name].Value = _nowList[i].Name;
                            dgvList.Rows[i].Cells[dgcActive.Name].Value = _nowList[i].Active;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _nowList.Count; i++)
                        {
                            dgvList.Rows[i].Cells[dgcID.Name].Value = (_nowList[i].ID + 1).ToString();
                            dgvList.Rows[i].Cells[dgcName.Name].Value = _nowList[i].Name;
                            // Without the checkbox column, rows take the panel's background colour
                            // instead of the grid default.
                            dgvList.Rows[i].DefaultCellStyle.BackColor = BackColor;
                        }
                    }
                    dgvList.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);

                    _loading = false;

                    if (_isDigital)
                    {
                        // Runs after _loading is cleared, so the read-only state of the checkboxes
                        // reflects the list that was just loaded.
                        _updateList();
                    }
                }
            }
        }

        /// <summary>
        /// 检查列表
        /// </summary>
        private void _checkList()
        {
            // Copies each row's flag to its Zone, counting zones that end up active; row IDs that
            // match no zone are skipped. If none remain active, the first row's zone is switched
            // on. For example, three rows all unchecked leave zone _nowList[0].ID active.
            if (_zoneList != null && _nowList != null)
            {
                Zone _item;
                int _count = 0;
                for (int i = 0; i < _nowList.Count; ++i)
                {
                    _item = _zoneList.ZoneByNumber(_nowList[i].ID);
                    //参数错误
                    if (_item == null) continue;
                    _item.IsActive(_nowList[i].Active);
                    if (_item.IsActive()) _count++;
                }
                {
                    //最后一个区域不能关闭,必须有一个有效
                    if (_count == 0 && _nowList.Count > 0)
                    {
                        _item = _zoneList.ZoneByNumber(_nowList[0].ID);
                        if (_item != null) _item.IsActive(true);
                    }
                }
            }
        }
        /// <summary>
        /// 更新界面必须显示为有效的列表
        /// </summary>
        private void _updateList()
        {
            // Sets each checkbox's read-only state from the number of active rows. With exactly
            // one active row, only that row is locked, so it cannot be unchecked. Below
            // MaxActiveZones, every row is editable. At or above the limit, for example 4 of 6
            // active with a limit of 4, active rows stay editable and inactive rows are locked and
            // greyed with the panel's background colour. Any exception stops the pass at the row
            // it reached.
            try
            {
                int _count = 0;
                for (int i = 0; i < _nowList.Count; i++)
                {
                    if (_nowList[i].Active) ++_count;
                }
                //最后一个区域,必须是有效的
                if (_count == 1)
                {
                    for (int i = 0; i < dgvList.RowCount; ++i)
                    {
                        dgvList.Rows[i].Cells[dgcActive.Name].ReadOnly = _nowList[i].Active;
                        dgvList.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                }
                //当前区域数少于最大数,都可以修改
                else if (_count < _zoneList.MaxActiveZones())
                {
                    for (int i = 0; i < dgvList.RowCount; ++i)
                    {
                        dgvList.Rows[i].Cells[dgcActive.Name].ReadOnly = false;
                        dgvList.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                }
                //不能再开启新的区域了, 有效的就让更新, 无效的也不能编辑
                else
                {
                    for (int i = 0; i < dgvList.RowCount; ++i)
                    {
                        if ((i < _nowList.Count) && _nowList[i].Active)
                        {
                            dgvList.Rows[i].Cells[dgcActive.Name].ReadOnly = false;
                            dgvList.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            dgvList.Rows[i].Cells[dgcActive.Name].ReadOnly = true;
                            dgvList.Rows[i].DefaultCellStyle.BackColor = this.BackColor;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 提交修改
        /// </summary>
        private void dgvList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes a checkbox click raise CellValueChanged immediately,
            // instead of only when the cell loses focus.
            if (!_loading && dgvList.IsCurrentCellDirty) dgvList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// 单元格数值修改完成
        /// </summary>
        private void dgvList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the cell the user is editing is handled, so values written to other cells from
            // code do not run this logic.
            if (!_loading && dgvList.CurrentCell != null && dgvList.CurrentCell.ColumnIndex == e.ColumnIndex && dgvList.CurrentCell.RowIndex == e.RowIndex)
            {
                if (e.ColumnIndex == dgcActive.Index)
                {
                    try
                    {
                        // A value that cannot be cast to bool is stored as inactive.
                        _nowList[e.RowIndex].Active = (bool)dgvList.CurrentCell.Value;
                    }
                    catch
                    {
                        _nowList[e.RowIndex].Active = false;
                    }
                    _updateList();
                }
            }
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        private void dgvList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A click in the checkbox column is ignored, so toggling a zone does not also open it;
            // HitTest gives row -1 for headers and empty space.
            DataGridView.HitTestInfo _hit = dgvList.HitTest(e.X, e.Y);
            if (_hit.ColumnIndex == dgcActive.Index) return;

            int _index = _hit.RowIndex;
            if (_index != -1)
            {
                if (_index < _nowList.Count)
                {
                    Zone _item = _zoneList.ZoneByNumber(_nowList[_index].ID);
                    if (_item != null) OnZoneSelected(this, new ZoneEventArgs(_item));
                }
            }
        }

        // 界面部分

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private Label labTitle;
        private DataGridView dgvList;
        private DataGridViewTextBoxColumn dgcID;
        private DataGridViewCheckBoxColumn dgcActive;
        private DataGridViewTextBoxColumn dgcName;


        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.dgcID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(603, 21);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "区域列表";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeColumns = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcID,
            this.dgcActive,
            this.dgcName});
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dgvList.Location = new System.Drawing.Point(0, 21);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(603, 281);
            this.dgvList.TabIndex = 4;
            this.dgvList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellValueChanged);
            this.dgvList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvList_CurrentCellDirtyStateChanged);
            this.dgvList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvList_MouseDoubleClick);
            // 
            // dgcID
            // 
            this.dgcID.HeaderText = "ID";
            this.dgcID.Name = "dgcID";
            this.dgcID.ReadOnly = true;
            this.dgcID.Width = 60;
            // 
            // dgcActive
            // 
            this.dgcActive.FalseValue = "";
            this.dgcActive.HeaderText = "有效";
            this.dgcActive.Name = "dgcActive";
            this.dgcActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgcActive.TrueValue = "";
            // 
            // dgcName
            // 
            this.dgcName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcName.HeaderText = "区域名称";
            this.dgcName.MinimumWidth = 100;
            this.dgcName.Name = "dgcName";
            this.dgcName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ZoneListPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.labTitle);
            this.DoubleBuffered = true;
            this.Name = "ZoneListPage";
            this.Size = new System.Drawing.Size(603, 302);
            this.Load += new System.EventHandler(this.ChannelRootPanel_Load);
            this.Validated += new System.EventHandler(this.ChannelRootPanel_Validated);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
