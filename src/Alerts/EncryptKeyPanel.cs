/*
 * Shows and edits a list of encryption key entries in a grid, each row holding an ID, a name and a
 * key string, backed by an EncryptDataList. Callers assign KeyStore, whose flag enables or
 * disables the whole editor, and then DataStore, which sets the key length and fills the grid.
 * Each cell edit is checked in CellEndEdit against the text captured in CellEnter. Valid edits are
 * written into the matching list entry; rejected ones are rolled back. Entries are found by name,
 * so names are kept unique. Keystrokes in the key column are filtered by the list's setting: Basic
 * versus ARC4 or AES.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Options;

namespace Alerts
{
    internal class EncryptKeyPanel : UserControl
    {
        private MeasurementStep step;
        private FlagHolder keyStore;
        private EncryptDataList dataStore;
        /// <summary>
        /// Required character count for every key. It is taken from DataStore.GetLimit() when
        /// DataStore is assigned and used to trim or pad edited keys.
        /// </summary>
        private int keyLength;
        /// <summary>
        /// Text of the most recently entered cell, captured in CellEnter. CellEndEdit compares
        /// against it, writes it back whenever an edit is rejected, and uses it to find the entry
        /// being edited by its old ID or name.
        /// </summary>
        private string previousValue;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labTitle;
        private Button btnAdd;
        private Button btnDel;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dgcOrder;
        private DataGridViewTextBoxColumn dgcID;
        private DataGridViewTextBoxColumn dgcName;
        private DataGridViewTextBoxColumn dgcKey;

        private enum PageMode
        {
            Value0,
            Value1,
            Value2,
            Value3
        }

        internal FlagHolder KeyStore
        {
            get
            {
                return keyStore;
            }
            set
            {
                keyStore = value;
            }
        }

        public EncryptDataList DataStore
        {
            get
            {
                return dataStore;
            }
            // Assigning the list reads its limit and redraws at once. RefreshView returns without
            // drawing if KeyStore is still null or the window handle does not exist yet, so
            // KeyStore must be set first and the grid stays empty if this runs too early.
            set
            {
                dataStore = value;
                keyLength = value.GetLimit();
                RefreshView();
            }
        }

        internal EncryptKeyPanel(ref MeasurementStep e)
        {
            step = e;
            InitializeComponent();
        }

        private void EncryptKeyPanel_Load(object e, EventArgs m)
        {
            ApplyLanguage();
        }

        /// <summary>
        /// Leaving the panel commits any open cell edit. EndEdit raises CellEndEdit, so the
        /// validation below runs before focus moves on.
        /// </summary>
        private void EncryptKeyPanel_Validated(object e, EventArgs m)
        {
            dataGridView1.EndEdit();
            CommitEdits();
        }

        private void ApplyLanguage()
        {
            // When called from another thread, this re-enters itself on the UI thread through
            // Invoke; without a window handle it does nothing. Layout is suspended so the label,
            // button and header text changes cause a single layout pass.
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
                btnAdd.Text = Localization.Translate(1295);
                btnDel.Text = Localization.Translate(1304);
                dgcOrder.HeaderText = Localization.Translate(4883);
                dgcName.HeaderText = Localization.Translate(4357);
                dgcKey.HeaderText = Localization.Translate(4356);
                tableLayoutPanel1.ResumeLayout(performLayout: false);
                tableLayoutPanel1.PerformLayout();
                this.ResumeLayout(performLayout: false);
                this.PerformLayout();
            }
        }

        private void RefreshView()
        {
            // Like ApplyLanguage, this marshals onto the UI thread. It then draws only when the
            // handle, KeyStore and DataStore all exist.
            if (this.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(RefreshView);
                this.Invoke(method);
            }
            else
            {
                if (!this.IsHandleCreated || keyStore == null || dataStore == null)
                {
                    return;
                }
                // The title names the key type. For a setting outside these three cases the label
                // keeps its previous text.
                switch (dataStore.GetSettings())
                {
                    case Compression.Basic:
                        labTitle.Text = Localization.Translate(3707) + " " + Localization.Translate(3706);
                        break;
                    case Compression.Arc4:
                        labTitle.Text = " ARC4 " + Localization.Translate(3704);
                        break;
                    case Compression.Aes:
                        labTitle.Text = " AES " + Localization.Translate(3704);
                        break;
                }
                // Caps typing in the key column at the list's limit, which is the same length
                // CellEndEdit trims or pads to.
                dgcKey.MaxInputLength = dataStore.GetLimit();
                FillRows();
                UpdateEnabledState();
            }
        }

        /// <summary>
        /// Sizes the grid to the list's count and writes each entry into the row at the same
        /// position, in the list's enumeration order. Column 0 (hidden) gets ID, column 1 (headed
        /// ID) gets KeyID, column 2 the name and column 3 the key.
        /// </summary>
        private void FillRows()
        {
            dataGridView1.RowCount = dataStore.Count;
            int num = 0;
            if (dataStore.GetSettings() == Compression.Basic)
            {
                foreach (RENDARENProject.BaseClass.Datas.EncryptData item in dataStore)
                {
                    dataGridView1.Rows[num].Cells[0].Value = item.ID;
                    dataGridView1.Rows[num].Cells[1].Value = item.KeyID;
                    dataGridView1.Rows[num].Cells[2].Value = item.Name;
                    dataGridView1.Rows[num].Cells[3].Value = item.Key;
                    num++;
                }
            }
            else
            {
                // Outside Basic mode keys are shown upper case, matching the upper-casing applied
                // when such a key is edited.
                foreach (RENDARENProject.BaseClass.Datas.EncryptData item2 in dataStore)
                {
                    dataGridView1.Rows[num].Cells[0].Value = item2.ID;
                    dataGridView1.Rows[num].Cells[1].Value = item2.KeyID;
                    dataGridView1.Rows[num].Cells[2].Value = item2.Name;
                    dataGridView1.Rows[num].Cells[3].Value = item2.Key.ToUpper();
                    num++;
                }
            }
        }

        private void CommitEdits()
        {
        }

        private void tableLayoutPanel1_Click(object e, EventArgs m)
        {
            if (e is TableLayoutPanel tableLayoutPanel)
            {
                tableLayoutPanel.Select();
            }
        }

        private void UpdateEnabledState()
        {
            // Enables the grid and both buttons from the KeyStore flag. Only when they are enabled
            // are the buttons further narrowed by UpdateButtons, so a disabled editor stays fully
            // disabled.
            dataGridView1.Enabled = btnAdd.Enabled = btnDel.Enabled = keyStore.GetFlag();
            if (keyStore.GetFlag())
            {
                UpdateButtons();
            }
        }

        private void btnAdd_Click(object e, EventArgs m)
        {
            // The new entry is sized to the list's limit, and AddItem decides whether it fits. On
            // success a row is appended at the bottom without re-sorting; otherwise a message is
            // shown and the grid is untouched.
            RENDARENProject.BaseClass.Datas.EncryptData encryptData = new RENDARENProject.BaseClass.Datas.EncryptData(dataStore.GetLimit());
            if (dataStore.AddItem(encryptData))
            {
                int index = dataGridView1.Rows.Add();
                dataGridView1.Rows[index].Cells[0].Value = encryptData.ID;
                dataGridView1.Rows[index].Cells[1].Value = encryptData.KeyID;
                dataGridView1.Rows[index].Cells[2].Value = encryptData.Name;
                dataGridView1.Rows[index].Cells[3].Value = encryptData.Key;
                UpdateButtons();
            }
            else
            {
                MessageBox.Show(Localization.Translate(5651));
            }
        }

        private void btnDel_Click(object e, EventArgs m)
        {
            // The entry is found by the name in column 2 of the current row, which relies on names
            // being unique. It is removed from the list before the row is dropped, so both stay in
            // step; with no current row the click does nothing.
            if (dataGridView1.CurrentRow != null)
            {
                RENDARENProject.BaseClass.Datas.EncryptData encryptData = dataStore.FindByName(dataGridView1.CurrentRow.Cells[2].Value.ToString());
                if (encryptData != null)
                {
                    dataStore.RemoveItem(encryptData);
                    RemoveCurrentRow();
                    UpdateButtons();
                }
                else
                {
                    MessageBox.Show(this, Localization.Translate(5672));
                }
            }
        }

        private void RemoveCurrentRow()
        {
            dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
        }

        private void UpdateButtons()
        {
            // Add stays enabled while the list reports room. Delete is enabled only while more
            // than one entry exists: a count of 2 enables it and a count of 1 disables it, so the
            // last entry can't be removed.
            btnAdd.Enabled = dataStore.HasRoom();
            if (dataStore.Count > 1)
            {
                btnDel.Enabled = true;
            }
            else
            {
                btnDel.Enabled = false;
            }
        }

        private void dataGridView1_CellEnter(object e, DataGridViewCellEventArgs m)
        {
            // Records the cell's text before editing begins; because the grid edits on enter, this
            // runs ahead of every CellEndEdit. A null cell value leaves the earlier text in
            // previousValue.
            DataGridView dataGridView = (DataGridView)e;
            if (e != null)
            {
                object value = dataGridView.Rows[m.RowIndex].Cells[m.ColumnIndex].Value;
                if (value != null)
                {
                    previousValue = value.ToString();
                }
            }
        }

        private void dataGridView1_CellEndEdit(object e, DataGridViewCellEventArgs m)
        {
            // Validates the edited cell by column name, working on trimmed text. Every branch
            // either commits to the list entry and shows the normalized text, or restores
            // previousValue. CurrentRow is the row just edited.
            DataGridView dataGridView = (DataGridView)e;
            object value = dataGridView.Rows[m.RowIndex].Cells[m.ColumnIndex].Value;
            string text = string.Empty;
            if (value != null)
            {
                text = value.ToString().Trim();
            }
            switch (dataGridView.Columns[m.ColumnIndex].Name)
            {
                case "dgcID":
                    {
                        if (string.IsNullOrEmpty(text))
                        {
                            dataGridView1.CurrentRow.Cells[1].Value = previousValue;
                            break;
                        }
                        // IDs are clamped to 1..255, so typing 0 gives 1 and 300 gives 255. Empty
                        // or non-numeric text reverts.
                        if (int.TryParse(text, out var result))
                        {
                            if (result < 1)
                            {
                                result = 1;
                                text = result.ToString();
                            }
                            else if (result > 255)
                            {
                                result = 255;
                                text = result.ToString();
                            }
                            dataGridView1.CurrentRow.Cells[1].Value = text;
                            int num2 = Convert.ToInt32(previousValue);
                            // An unchanged ID changes nothing, and an ID already held by another
                            // entry is refused with a message.
                            if (result == num2)
                            {
                                dataGridView1.CurrentRow.Cells[1].Value = previousValue;
                            }
                            else if (dataStore.FindByKeyId(result) != null)
                            {
                                MessageBox.Show(Localization.Translate(5686));
                                dataGridView1.CurrentRow.Cells[1].Value = previousValue;
                            }
                            else
                            {
                                // The entry to change is found by its old ID. TrySetId may still
                                // refuse the new one, in which case the cell reverts.
                                RENDARENProject.BaseClass.Datas.EncryptData encryptData2 = dataStore.FindByKeyId(num2);
                                if (encryptData2 != null && encryptData2.TrySetId(result))
                                {
                                    dataGridView1.CurrentRow.Cells[1].Value = text;
                                }
                                else
                                {
                                    dataGridView1.CurrentRow.Cells[1].Value = previousValue;
                                }
                            }
                        }
                        else
                        {
                            dataGridView1.CurrentRow.Cells[1].Value = previousValue;
                        }
                        break;
                    }
                case "dgcName":
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            // Names longer than Limits.RetryCount characters are cut to that
                            // length before any comparison.
                            if (text.Length > Limits.RetryCount)
                            {
                                text = text.Substring(0, Limits.RetryCount);
                            }
                            if (text != previousValue)
                            {
                                // A name already in use is refused, because deletion and key edits
                                // locate entries by name.
                                if (dataStore.FindByName(text) != null)
                                {
                                    MessageBox.Show(Localization.Translate(5687));
                                    dataGridView1.CurrentRow.Cells[2].Value = previousValue;
                                    break;
                                }
                                // The entry is found by its old name, so the lookup must happen
                                // before the cell shows the new one.
                                RENDARENProject.BaseClass.Datas.EncryptData encryptData = dataStore.FindByName(previousValue);
                                if (encryptData != null && encryptData.TrySetName(text))
                                {
                                    dataGridView1.CurrentRow.Cells[2].Value = text;
                                }
                                else
                                {
                                    dataGridView1.CurrentRow.Cells[2].Value = previousValue;
                                }
                            }
                        }
                        else
                        {
                            dataGridView1.CurrentRow.Cells[2].Value = previousValue;
                        }
                        break;
                    }
                case "dgcKey":
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Keys are forced to exactly keyLength characters. With keyLength 8,
                        // "12ab" becomes "12abFFFF" and "123456789" becomes "12345678"; outside
                        // Basic mode the result is also upper-cased, giving "12ABFFFF".
                        if (text.Length >= keyLength)
                        {
                            text = ((dataStore.GetSettings() != Compression.Basic) ? text.Substring(0, keyLength).ToUpper() : text.Substring(0, keyLength));
                        }
                        else if (text.Length < keyLength)
                        {
                            text = ((dataStore.GetSettings() != Compression.Basic) ? text.PadRight(keyLength, 'F').ToUpper() : text.PadRight(keyLength, 'F'));
                        }
                        if (text != previousValue)
                        {
                            // The entry is looked up by the name in this row's column 2. If none
                            // matches, the old key is restored.
                            RENDARENProject.BaseClass.Datas.EncryptData encryptData = dataStore.FindByName(dataGridView1.CurrentRow.Cells[2].Value.ToString());
                            if (encryptData != null)
                            {
                                encryptData.Key = text;
                                dataGridView1.CurrentRow.Cells[3].Value = text;
                            }
                            else
                            {
                                dataGridView1.CurrentRow.Cells[3].Value = previousValue;
                            }
                        }
                    }
                    else
                    {
                        dataGridView1.CurrentRow.Cells[3].Value = previousValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// After the grid sorts (only the name column is sortable), the list's own order is flipped
        /// and the rows are rebuilt from it. Row positions therefore follow the list's enumeration
        /// order.
        /// </summary>
        private void dataGridView1_Sorted(object e, EventArgs m)
        {
            dataStore.ToggleSortOrder();
            dataGridView1.Rows.Clear();
            FillRows();
        }

        /// <summary>
        /// Filters keystrokes while a key cell is in edit mode. End through Down (End, Home,
        /// arrows), Delete, Backspace and Enter always pass. Basic mode also accepts digits and
        /// letters A to Z; other modes accept only digits and A to F, so keys are typed as
        /// hexadecimal. KeyCode ignores modifiers, so Shift with an allowed key also passes, and
        /// returning true swallows any other key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            KeyEventArgs keyEventArgs = new KeyEventArgs(keyData);
            if ((keyEventArgs.KeyCode >= Keys.End && keyEventArgs.KeyCode <= Keys.Down) || keyEventArgs.KeyCode == Keys.Delete || keyEventArgs.KeyCode == Keys.Back)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (dataGridView1.IsCurrentCellInEditMode && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "dgcKey")
            {
                if (dataStore.GetSettings() == Compression.Basic)
                {
                    if ((keyEventArgs.KeyCode >= Keys.NumPad0 && keyEventArgs.KeyCode <= Keys.NumPad9) || (keyEventArgs.KeyCode >= Keys.D0 && keyEventArgs.KeyCode <= Keys.D9))
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    if (keyEventArgs.KeyCode >= Keys.A && keyEventArgs.KeyCode <= Keys.Z)
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    if (keyEventArgs.KeyCode != Keys.Return)
                    {
                        return true;
                    }
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                if ((keyEventArgs.KeyCode >= Keys.NumPad0 && keyEventArgs.KeyCode <= Keys.NumPad9) || (keyEventArgs.KeyCode >= Keys.D0 && keyEventArgs.KeyCode <= Keys.D9))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                if (keyEventArgs.KeyCode >= Keys.A && keyEventArgs.KeyCode <= Keys.F)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                if (keyEventArgs.KeyCode != Keys.Return)
                {
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dataGridView1_EditingControlShowing(object e, DataGridViewEditingControlShowingEventArgs m)
        {
        }

        private void dataGridView1_RowPostPaint(object e, DataGridViewRowPostPaintEventArgs m)
        {
            // Draws a 1-based row number in each row header, right-aligned and vertically centred,
            // 4 pixels in from the header's right edge; row index 0 shows 1.
            Rectangle bounds = new Rectangle(m.RowBounds.Location.X, m.RowBounds.Location.Y, dataGridView1.RowHeadersWidth - 4, m.RowBounds.Height);
            TextRenderer.DrawText(m.Graphics, (m.RowIndex + 1).ToString(), dataGridView1.RowHeadersDefaultCellStyle.Font, bounds, dataGridView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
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
        /// Builds a title label docked on top and a four-column table whose two 50 percent columns
        /// centre the grid and the button column. The grid spans three rows, with Add and Delete
        /// stacked beside it. The grid edits on enter, lets users neither add nor delete rows
        /// directly, and hides the first column.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            btnAdd = new Button();
            btnDel = new Button();
            dataGridView1 = new DataGridView();
            labTitle = new Label();
            dgcOrder = new DataGridViewTextBoxColumn();
            dgcID = new DataGridViewTextBoxColumn();
            dgcName = new DataGridViewTextBoxColumn();
            dgcKey = new DataGridViewTextBoxColumn();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Controls.Add(btnAdd, 2, 3);
            tableLayoutPanel1.Controls.Add(btnDel, 2, 4);
            tableLayoutPanel1.Controls.Add(dataGridView1, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 21);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.Size = new Size(757, 294);
            tableLayoutPanel1.TabIndex = 4;
            tableLayoutPanel1.Click += tableLayoutPanel1_Click;
            btnAdd.Location = new Point(644, 231);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(75, 23);
            btnAdd.TabIndex = 4;
            btnAdd.Text = "添加";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            btnDel.Location = new Point(644, 260);
            btnDel.Name = "btnDel";
            btnDel.Size = new Size(75, 23);
            btnDel.TabIndex = 6;
            btnDel.Text = "删除";
            btnDel.UseVisualStyleBackColor = true;
            btnDel.Click += btnDel_Click;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView1.Columns.AddRange(dgcOrder, dgcID, dgcName, dgcKey);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView1.Location = new Point(38, 23);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            tableLayoutPanel1.SetRowSpan(dataGridView1, 3);
            dataGridView1.RowTemplate.Height = 23;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView1.Size = new Size(600, 260);
            dataGridView1.TabIndex = 7;
            dataGridView1.CellEndEdit += dataGridView1_CellEndEdit;
            dataGridView1.CellEnter += dataGridView1_CellEnter;
            dataGridView1.EditingControlShowing += dataGridView1_EditingControlShowing;
            dataGridView1.RowPostPaint += dataGridView1_RowPostPaint;
            dataGridView1.Sorted += dataGridView1_Sorted;
            labTitle.BackColor = SystemColors.GradientActiveCaption;
            labTitle.Dock = DockStyle.Top;
            labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            labTitle.Location = new Point(0, 0);
            labTitle.Name = "labTitle";
            labTitle.Size = new Size(757, 21);
            labTitle.TabIndex = 3;
            labTitle.Text = "加密列表";
            labTitle.TextAlign = ContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dgcOrder.DefaultCellStyle = dataGridViewCellStyle;
            dgcOrder.FillWeight = 50f;
            dgcOrder.HeaderText = "序号";
            dgcOrder.MinimumWidth = 20;
            dgcOrder.Name = "dgcOrder";
            dgcOrder.ReadOnly = true;
            dgcOrder.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgcOrder.Visible = false;
            dgcOrder.Width = 50;
            dgcID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgcID.HeaderText = "ID";
            dgcID.MinimumWidth = 20;
            dgcID.Name = "dgcID";
            dgcID.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgcID.Width = 60;
            dgcName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgcName.HeaderText = "密钥名称";
            dgcName.MaxInputLength = 32;
            dgcName.Name = "dgcName";
            dgcKey.HeaderText = "密钥值";
            dgcKey.MaxInputLength = 10;
            dgcKey.Name = "dgcKey";
            dgcKey.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgcKey.Width = 350;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(labTitle);
            Name = "EncryptListPage";
            Size = new Size(757, 315);
            Load += EncryptKeyPanel_Load;
            Validated += EncryptKeyPanel_Validated;
            tableLayoutPanel1.ResumeLayout(performLayout: false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(performLayout: false);
        }
    }
}
