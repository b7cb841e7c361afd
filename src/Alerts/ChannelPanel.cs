/*
 * Shows a zone's channels in a grid with a fixed number of rows, where row i holds the channel
 * whose index is i + 1. The panel lets the user open, add, remove and drag-swap channels, and
 * reports those edits through the channelUpdated, channelMoved and zoneChanged handlers. On Load,
 * ApplyLanguage resets the grid to the row count taken from the step's rule, and UpdateView then
 * fills the rows from the zone. The file also defines an event-args class that carries a single
 * object, and a painted slider control that maps mouse positions to an integer between its minimum
 * and maximum.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;

#pragma warning disable 0108, 0168, IDE1006

namespace Alerts
{
	///	區域信道編輯分頁
	internal class ChannelPanel : UserControl
	{
		///	當前顯示的區域
		private Zone zone;

		///	顯示相關的設定
		private MeasurementStep step;

		///	拖曳起始列的顯示範圍
		private Rectangle dragRowBounds;

		///	拖曳起始列的索引
		private int dragRowIndex;

		///	事件：手動編輯譜頻
		private EventHandler<ChannelEventArgs> channelUpdated;

		///	事件：信道位置變更
		private EventHandler<ChannelEventArgs> channelMoved;

		///	事件：在此分頁做編輯動作
		private EventHandler<ChannelEventArgs> zoneChanged;

		/// <summary>
		/// Owns the context menu, so Dispose releases the menu along with the container.
		/// </summary>
		private IContainer components;

		private Label label1;

		/// <summary>
		/// Row i shows the channel that FindByIndex(i + 1) returns; empty slots stay as rows with
		/// null cells.
		/// </summary>
		private DataGridView dgvZone;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem menuJumpTo;

		private ToolStripMenuItem menuAdd;

		private ToolStripMenuItem menuRemove;

		private DataGridViewTextBoxColumn dgcName;

		private DataGridViewTextBoxColumn dgcRxFrequency;

		private DataGridViewTextBoxColumn dgcTxFrequency;

		/// <summary>
		/// 取得/設置顯示的區域。
		/// </summary>
		internal Zone Zone
		{
			get
			{
				return zone;
			}
			set
			{
				// The field is stored before the refresh. Once the handle exists, UpdateView reads
				// zone.Name() without a null check, so the value must be non-null at that point.
				zone = value;
				UpdateView();
			}
		}

		internal ChannelPanel(ref MeasurementStep measurementStep)
		{
			InitializeComponent();
			// The step is kept so later calls can read the rule (row count), the settings (drag
			// and rename rules) and the session (shared zones).
			step = measurementStep;
		}

		/// <summary>
		/// 初始化區域頁面。
		/// </summary>
		private void ChannelPanel_Load(object sender, EventArgs e)
		{
			// ApplyLanguage must run first because it clears the rows and sets RowCount;
			// UpdateView only fills rows that already exist.
			ApplyLanguage();
			// A zone set before the handle existed is shown now.
			if (zone != null)
			{
				UpdateView();
			}
		}

		/// <summary>
		/// 驗證後依列位置更新信道編號。
		/// </summary>
		private void ChannelPanel_Validated(object sender, EventArgs e)
		{
			// Every named row's channel gets MinLevel set to its 1-based row position.
			UpdateChannelNumbers();
		}

		/// <summary>
		/// 切換語言。
		/// </summary>
		private void ApplyLanguage()
		{
			// Invoke is synchronous, so the re-entered call has finished on the UI thread before
			// this return.
			if (InvokeRequired)
			{
				MethodInvoker invoker = (MethodInvoker)delegate
				{
					ApplyLanguage();
				};
				Invoke(invoker);
				return;
			}
			// Without a handle there is nothing to update yet; Load calls this method again once
			// the handle exists.
			if (!IsHandleCreated)
			{
				return;
			}
			SuspendLayout();
			dgcName.HeaderText = App.Localization.Translate(3329);
			dgcRxFrequency.HeaderText = App.Localization.Translate(3330);
			dgcTxFrequency.HeaderText = App.Localization.Translate(3331);
			menuJumpTo.Text = App.Localization.Translate(3332);
			menuAdd.Text = App.Localization.Translate(3333);
			menuRemove.Text = App.Localization.Translate(3334);
			// Clearing and then setting RowCount gives exactly GetLevel14() blank rows, however
			// many channels the zone holds.
			dgvZone.Rows.Clear();
			dgvZone.RowCount = step.GetRule().GetLevel14();
			// Row dragging is enabled only when the settings allow outgoing.
			dgvZone.AllowDrop = step.GetContext().GetSettingsRef().AllowsOutgoing();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// 更新畫面資料。
		/// </summary>
		private void UpdateView()
		{
			if (InvokeRequired)
			{
				MethodInvoker invoker = (MethodInvoker)delegate
				{
					UpdateView();
				};
				Invoke(invoker);
				return;
			}
			if (!IsHandleCreated)
			{
				return;
			}
			label1.Text = zone.Name();
			ChannelConfig channel;
			// Example: row 0 looks up index 1. Occupied rows get a white background and empty rows
			// take the panel's BackColor, so gaps are visible.
			for (int i = 0; i < dgvZone.RowCount; i++)
			{
				channel = zone.Channels().FindByIndex(i + 1);
				if (channel != null)
				{
					dgvZone.Rows[i].DefaultCellStyle.BackColor = Color.White;
					dgvZone.Rows[i].Cells[dgcName.Name].Value = channel.Label();
					// F6 always shows six decimals, so 145.5 is displayed as 145.500000.
					dgvZone.Rows[i].Cells[dgcRxFrequency.Name].Value = channel.RxFrequency().ToString("F6");
					dgvZone.Rows[i].Cells[dgcTxFrequency.Name].Value = channel.TxFrequency().ToString("F6");
				}
				else
				{
					dgvZone.Rows[i].DefaultCellStyle.BackColor = BackColor;
					dgvZone.Rows[i].Cells[dgcName.Name].Value = null;
					dgvZone.Rows[i].Cells[dgcRxFrequency.Name].Value = null;
					dgvZone.Rows[i].Cells[dgcTxFrequency.Name].Value = null;
				}
			}
			for (int j = 0; j < dgvZone.RowCount; j++)
			{
				// Row headers show the same 1-based numbers that the rows map to.
				dgvZone.Rows[j].HeaderCell.Value = (j + 1).ToString();
			}
			dgvZone.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
		}

		/// <summary>
		/// 依列位置更新區域頁面中所有信道的編號。
		/// </summary>
		private void UpdateChannelNumbers()
		{
			if (zone == null)
			{
				return;
			}
			foreach (DataGridViewRow item in (IEnumerable)dgvZone.Rows)
			{
				// Empty slots hold null rather than a string, so they are skipped, as are names
				// the zone cannot resolve. Each channel is found by its displayed name, not by its
				// old index.
				if (!(item.Cells[dgcName.Name].Value is string) || !(zone.Channels().ChannelByName(item.Cells[dgcName.Name].Value.ToString()) is ChannelConfig channel))
				{
					continue;
				}
				channel.MinLevel(item.Index + 1);
			}
		}

		/// <summary>
		/// 響應滑鼠事件。
		/// </summary>
		private void dgvZone_MouseDown(object sender, MouseEventArgs e)
		{
			// HitTest returns -1 when the press is not on a row, for example on the column header.
			dragRowIndex = dgvZone.HitTest(e.X, e.Y).RowIndex;
			if (dragRowIndex != -1)
			{
				// A drag starts only after the pointer leaves this rectangle, so clicks and
				// double-clicks on a row never begin one.
				dragRowBounds = dgvZone.GetRowDisplayRectangle(dragRowIndex, cutOverflow: true);
			}
			else
			{
				// An empty rectangle keeps MouseMove from starting a drag after a press outside
				// the rows.
				dragRowBounds = Rectangle.Empty;
			}
		}

		/// <summary>
		/// 響應滑鼠事件。
		/// </summary>
		private void dgvZone_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left && dragRowBounds != Rectangle.Empty && !dragRowBounds.Contains(e.X, e.Y))
			{
				// The row is passed as drag data, but the drop handler does not read it; it relies
				// on dragRowIndex.
				dgvZone.DoDragDrop(dgvZone.Rows[dragRowIndex], DragDropEffects.Move | DragDropEffects.Scroll);
			}
		}

		/// <summary>
		/// 響應滑鼠事件。
		/// </summary>
		private void dgvZone_DragOver(object sender, DragEventArgs e)
		{
			// Drag coordinates are in screen space and must be converted before they are compared
			// with grid positions.
			Point point = dgvZone.PointToClient(new Point(e.X, e.Y));
			// With the 23-pixel row template, this top band is 34.5 pixels tall. Each DragOver in
			// it scrolls up one row, and the 100 ms sleep on the UI thread limits how fast that
			// happens.
			if ((decimal)point.Y < (decimal)dgvZone.RowTemplate.Height * 1.5m)
			{
				if (dgvZone.FirstDisplayedScrollingRowIndex > 0)
				{
					e.Effect = DragDropEffects.Scroll;
					dgvZone.FirstDisplayedScrollingRowIndex--;
					Thread.Sleep(100);
				}
				else
				{
					e.Effect = DragDropEffects.Move;
				}
			}
			else if ((decimal)point.Y > (decimal)dgvZone.DisplayRectangle.Bottom - (decimal)dgvZone.RowTemplate.Height * 0.5m)
			{
				if (dgvZone.FirstDisplayedScrollingRowIndex < dgvZone.RowCount)
				{
					e.Effect = DragDropEffects.Scroll;
					dgvZone.FirstDisplayedScrollingRowIndex++;
					Thread.Sleep(100);
				}
				else
				{
					e.Effect = DragDropEffects.Move;
				}
			}
			else
			{
				e.Effect = DragDropEffects.Move;
			}
		}

		/// <summary>
		/// 響應滑鼠事件。
		/// </summary>
		private void dgvZone_DragDrop(object sender, DragEventArgs e)
		{
			Point point = dgvZone.PointToClient(new Point(e.X, e.Y));
			// The drop target is found from client coordinates. A drop outside the rows is
			// refused.
			int rowIndex = dgvZone.HitTest(point.X, point.Y).RowIndex;
			if (rowIndex < 0)
			{
				e.Effect = DragDropEffects.None;
			}
			else if (e.Effect == DragDropEffects.Move)
			{
				SwapChannels(dragRowIndex + 1, rowIndex + 1);
				// The index is reset so a finished drag cannot be replayed.
				dragRowIndex = -1;
			}
		}

		/// <summary>
		/// 交換信道編號。
		/// </summary>
		/// <param name="first">信道1編號。</param>
		/// <param name="second">信道2編號。</param>
		private void SwapChannels(int first, int second)
		{
			// Both arguments are 1-based channel indexes. If the first slot is empty, nothing
			// changes. If the second slot is empty, the first channel simply moves there.
			if (first == second)
			{
				return;
			}
			ChannelConfig value = zone.Channels().FindByIndex(first);
			if (value != null)
			{
				// Both lookups happen before either channel is changed.
				ChannelConfig value2 = zone.Channels().FindByIndex(second);
				if (value2 != null)
				{
					value2.MinLevel(first);
					// When the settings do not allow incoming, a moved channel also takes the new
					// index as its priority and as a label formatted with its NumberFormat. For
					// example, with a format of D3, index 7 becomes 007. A moved event is raised
					// for each channel changed this way.
					if (!step.GetContext().GetSettingsRef().AllowsIncoming())
					{
						value2.Priority(first);
						value2.Label(first.ToString(value2.ActiveDetail().NumberFormat()));
						OnChannelMoved(this, new ChannelEventArgs(value2));
					}
				}
				value.MinLevel(second);
				if (!step.GetContext().GetSettingsRef().AllowsIncoming())
				{
					value.Priority(second);
					value.Label(second.ToString(value.ActiveDetail().NumberFormat()));
					OnChannelMoved(this, new ChannelEventArgs(value));
				}
				// The grid is refreshed only when the first slot held a channel.
				UpdateView();
			}
		}

		/// <summary>
		/// 打開右鍵菜單時檢查狀態。
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Opening carries no location, so the row under the cursor is found from
			// Cursor.Position.
			Point point = dgvZone.PointToClient(Cursor.Position);
			int rowIndex = dgvZone.HitTest(point.X, point.Y).RowIndex;
			if (rowIndex != -1)
			{
				if (dgvZone.CurrentRow.Index != rowIndex)
				{
					// Right-clicking moves the current cell to that row, so the menu handlers can
					// use CurrentCell.RowIndex.
					dgvZone.CurrentCell = dgvZone[0, rowIndex];
				}
				// An occupied row offers Jump To, and offers Remove only if the session reports
				// the zone as shared. An empty row offers only Add.
				if (zone.Channels().HasIndex(dgvZone.CurrentCell.RowIndex + 1))
				{
					menuJumpTo.Enabled = true;
					menuJumpTo.Visible = true;
					menuAdd.Enabled = false;
					menuAdd.Visible = false;
					if (step.GetSession().GetZones().IsShared(zone))
					{
						menuRemove.Enabled = true;
						menuRemove.Visible = true;
					}
					else
					{
						menuRemove.Enabled = false;
						menuRemove.Visible = false;
					}
				}
				else
				{
					menuJumpTo.Enabled = false;
					menuJumpTo.Visible = false;
					menuAdd.Enabled = true;
					menuAdd.Visible = true;
					menuRemove.Enabled = false;
					menuRemove.Visible = false;
				}
			}
			else
			{
				// Right-clicking outside the rows opens no menu.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// 右鍵菜單跳轉按鈕。
		/// </summary>
		private void menuJumpTo_Click(object sender, EventArgs e)
		{
			// Opening a channel is left to the channelUpdated subscribers.
			ChannelConfig value = zone.Channels().FindByIndex(dgvZone.CurrentCell.RowIndex + 1);
			if (value != null)
			{
				OnChannelUpdated(this, new ChannelEventArgs(value));
			}
		}

		/// <summary>
		/// 右鍵菜單添加按鈕。
		/// </summary>
		private void menuAdd_Click(object sender, EventArgs e)
		{
			// Add only acts on an empty slot. Example: row 4 gets Priority 4 (0-based), MinLevel 5
			// and a label built from 5 with the collection's NameFormat.
			ChannelConfig channel = zone.Channels().FindByIndex(dgvZone.CurrentCell.RowIndex + 1);
			if (channel == null)
			{
				channel = zone.Channels().CreateChannel();
				channel.Priority(dgvZone.CurrentCell.RowIndex);
				channel.MinLevel(dgvZone.CurrentCell.RowIndex + 1);
				channel.Label((dgvZone.CurrentCell.RowIndex + 1).ToString(zone.Collection().NameFormat()));
				// Subscribers are notified and the grid is refreshed only when AddChannel reports
				// success.
				if (zone.Channels().AddChannel(channel))
				{
					OnZoneChanged(this);
					UpdateView();
				}
			}
		}

		/// <summary>
		/// 右鍵菜單刪除按鈕。
		/// </summary>
		private void menuRemove_Click(object sender, EventArgs e)
		{
			if (step.GetSession().GetZones().IsShared(zone))
			{
				ChannelConfig value = zone.Channels().FindByIndex(dgvZone.CurrentCell.RowIndex + 1);
				if (value != null)
				{
					// Detach takes the channel out of the zone, so the refresh shows its row as
					// empty.
					value.Detach();
					OnZoneChanged(this);
					UpdateView();
				}
			}
			else
			{
				MessageBox.Show(this, "menuRemove_Click");
			}
		}

		/// <summary>
		/// 響應滑鼠事件。
		/// </summary>
		private void dgvZone_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Double-clicking an occupied row opens its channel. Double-clicking an empty row
			// creates a channel the same way Add does, then opens it.
			int rowIndex = dgvZone.HitTest(e.X, e.Y).RowIndex;
			if (rowIndex == -1)
			{
				return;
			}
			ChannelConfig channel = zone.Channels().FindByIndex(rowIndex + 1);
			if (channel != null)
			{
				OnChannelUpdated(this, new ChannelEventArgs(channel));
				return;
			}
			channel = zone.Channels().CreateChannel();
			channel.Priority(rowIndex);
			channel.MinLevel(rowIndex + 1);
			channel.Label((rowIndex + 1).ToString(zone.Collection().NameFormat()));
			zone.Channels().AddChannel(channel);
			// When AddChannel reports false, no event is raised.
			if (!zone.Channels().AddChannel(channel))
			{
				return;
			}
			OnZoneChanged(this);
			// Unlike Add, this path does not refresh the grid; the zoneChanged and channelUpdated
			// subscribers get the new channel instead.
			OnChannelUpdated(this, new ChannelEventArgs(channel));
		}

		/// <summary>
		/// 訂閱手動編輯譜頻事件。
		/// </summary>
		public void AddChannelUpdated(EventHandler<ChannelEventArgs> handler)
		{
			// Lock-free subscribe: the combined delegate is swapped in only if the field still
			// holds the value read, and the loop retries otherwise, so concurrent adds are not
			// lost.
			EventHandler<ChannelEventArgs> eventHandler = channelUpdated;
			EventHandler<ChannelEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<ChannelEventArgs> value2 = (EventHandler<ChannelEventArgs>)Delegate.Combine(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref channelUpdated, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// 取消訂閱手動編輯譜頻事件。
		/// </summary>
		public void RemoveChannelUpdated(EventHandler<ChannelEventArgs> handler)
		{
			// Same compare-and-swap loop as the add methods. Removing a handler that was never
			// added leaves the list as it was.
			EventHandler<ChannelEventArgs> eventHandler = channelUpdated;
			EventHandler<ChannelEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<ChannelEventArgs> value2 = (EventHandler<ChannelEventArgs>)Delegate.Remove(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref channelUpdated, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// 訂閱信道位置變更事件。
		/// </summary>
		public void AddChannelMoved(EventHandler<ChannelEventArgs> handler)
		{
			EventHandler<ChannelEventArgs> eventHandler = channelMoved;
			EventHandler<ChannelEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<ChannelEventArgs> value2 = (EventHandler<ChannelEventArgs>)Delegate.Combine(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref channelMoved, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// 取消訂閱信道位置變更事件。
		/// </summary>
		public void RemoveChannelMoved(EventHandler<ChannelEventArgs> handler)
		{
			EventHandler<ChannelEventArgs> eventHandler = channelMoved;
			EventHandler<ChannelEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<ChannelEventArgs> value2 = (EventHandler<ChannelEventArgs>)Delegate.Remove(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref channelMoved, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// 訂閱在此分頁做編輯動作事件。
		/// </summary>
		public void AddZoneChanged(EventHandler<ChannelEventArgs> handler)
		{
			EventHandler<ChannelEventArgs> eventHandler = zoneChanged;
			EventHandler<ChannelEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<ChannelEventArgs> value2 = (EventHandler<ChannelEventArgs>)Delegate.Combine(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref zoneChanged, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// 取消訂閱在此分頁做編輯動作事件。
		/// </summary>
		public void RemoveZoneChanged(EventHandler<ChannelEventArgs> handler)
		{
			EventHandler<ChannelEventArgs> eventHandler = zoneChanged;
			EventHandler<ChannelEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<ChannelEventArgs> value2 = (EventHandler<ChannelEventArgs>)Delegate.Remove(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref zoneChanged, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// 觸發手動編輯譜頻事件。
		/// </summary>
		protected void OnChannelUpdated(object sender, ChannelEventArgs e)
		{
			if (channelUpdated != null)
			{
				// Handlers run synchronously on the caller's thread.
				channelUpdated(sender, e);
			}
		}

		/// <summary>
		/// 觸發信道位置變更事件。
		/// </summary>
		protected void OnChannelMoved(object sender, ChannelEventArgs e)
		{
			if (channelMoved != null)
			{
				channelMoved(sender, e);
			}
		}

		/// <summary>
		/// 觸發在此分頁做編輯動作事件。
		/// </summary>
		protected void OnZoneChanged(object sender)
		{
			if (zoneChanged != null)
			{
				// Handlers receive null as their event args, not a ChannelEventArgs.
				zoneChanged(sender, null);
			}
		}

		/// <summary>
		/// 釋放資料。
		/// </summary>
		/// <param name="disposing">為 true 表示應釋放受控及非受控資源；為 false 表示僅釋放非受控資源。</param>
		protected override void Dispose(bool disposing)
		{
			// The child controls are disposed by base.Dispose; components holds the context menu.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 初始化設計工具產生的元件。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			label1 = new System.Windows.Forms.Label();
			dgvZone = new System.Windows.Forms.DataGridView();
			contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			menuJumpTo = new System.Windows.Forms.ToolStripMenuItem();
			menuAdd = new System.Windows.Forms.ToolStripMenuItem();
			menuRemove = new System.Windows.Forms.ToolStripMenuItem();
			dgcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dgcRxFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dgcTxFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)dgvZone).BeginInit();
			contextMenuStrip1.SuspendLayout();
			SuspendLayout();
			label1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			label1.Dock = System.Windows.Forms.DockStyle.Top;
			label1.Font = new System.Drawing.Font("宋体", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			label1.Location = new System.Drawing.Point(0, 0);
			label1.Name = "labTitle";
			label1.Size = new System.Drawing.Size(603, 21);
			label1.TabIndex = 0;
			label1.Text = "区域";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			dgvZone.AllowUserToAddRows = false;
			dgvZone.AllowUserToDeleteRows = false;
			dgvZone.AllowUserToResizeColumns = false;
			dgvZone.AllowUserToResizeRows = false;
			dgvZone.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dgvZone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvZone.Columns.AddRange(dgcName, dgcRxFrequency, dgcTxFrequency);
			dgvZone.ContextMenuStrip = contextMenuStrip1;
			dgvZone.Dock = System.Windows.Forms.DockStyle.Fill;
			dgvZone.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			dgvZone.ImeMode = System.Windows.Forms.ImeMode.Disable;
			dgvZone.Location = new System.Drawing.Point(0, 21);
			dgvZone.MultiSelect = false;
			dgvZone.Name = "dgvZone";
			dgvZone.ReadOnly = true;
			dgvZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgvZone.RowTemplate.Height = 23;
			dgvZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			dgvZone.Size = new System.Drawing.Size(603, 281);
			dgvZone.TabIndex = 4;
			dgvZone.MouseDown += dgvZone_MouseDown;
			dgvZone.MouseMove += dgvZone_MouseMove;
			dgvZone.MouseDoubleClick += dgvZone_MouseDoubleClick;
			dgvZone.DragOver += dgvZone_DragOver;
			dgvZone.DragDrop += dgvZone_DragDrop;
			contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[3] { menuJumpTo, menuAdd, menuRemove });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new System.Drawing.Size(95, 70);
			contextMenuStrip1.Opening += contextMenuStrip1_Opening;
			menuJumpTo.Name = "menuJumpTo";
			menuJumpTo.Size = new System.Drawing.Size(94, 22);
			menuJumpTo.Text = "转到";
			menuJumpTo.Click += menuJumpTo_Click;
			menuAdd.Name = "menuAdd";
			menuAdd.Size = new System.Drawing.Size(94, 22);
			menuAdd.Text = "添加";
			menuAdd.Click += menuAdd_Click;
			menuRemove.Name = "menuRemove";
			menuRemove.Size = new System.Drawing.Size(94, 22);
			menuRemove.Text = "删除";
			menuRemove.Click += menuRemove_Click;
			dgcName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dgcName.HeaderText = "信道名称";
			dgcName.MinimumWidth = 100;
			dgcName.Name = "dgcName";
			dgcName.ReadOnly = true;
			dgcName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dgcRxFrequency.HeaderText = "接收频率(MHz)";
			dgcRxFrequency.Name = "dgcRxFrequency";
			dgcRxFrequency.ReadOnly = true;
			dgcRxFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dgcRxFrequency.Width = 150;
			dgcTxFrequency.HeaderText = "发射频率(MHz)";
			dgcTxFrequency.Name = "dgcTxFrequency";
			dgcTxFrequency.ReadOnly = true;
			dgcTxFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dgcTxFrequency.Width = 150;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(dgvZone);
			Controls.Add(label1);
			DoubleBuffered = true;
			Name = "ZonePage";
			Size = new System.Drawing.Size(603, 302);
			base.Load += ChannelPanel_Load;
			base.Validated += ChannelPanel_Validated;
			((System.ComponentModel.ISupportInitialize)dgvZone).EndInit();
			contextMenuStrip1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

namespace Alerts
{
	/// <summary>
	/// 該事件包含現在的值。
	/// </summary>
	internal class ValueEventArgs : EventArgs
	{
		private object currentValue;

		/// <summary>
		/// 初始化參數。
		/// </summary>
		/// <param name="value">當前值。</param>
		public ValueEventArgs(object value)
		{
			// The value is stored exactly as given and may be null.
			Value = value;
		}

		/// <summary>
		/// 獲取或設置當前值。
		/// </summary>
		public object Value
		{
			get
			{
				return currentValue;
			}
			set
			{
				currentValue = value;
			}
		}
	}
}

namespace Alerts
{
	/// <summary>
	/// 一個滑塊控制控件。
	/// </summary>
	[DefaultEvent("LValueChanged")]
	internal class ValueSlider : Control
	{
		/// <summary>
		/// 值改變時觸發的委託。
		/// </summary>
		/// <param name="sender">事件來源。</param>
		/// <param name="e">包含當前值的事件參數。</param>
		public delegate void ValueChangedHandler(object sender, ValueEventArgs e);

		[Category("DemoUI")]
		[Description("背景条颜色")]
		private Color thumbColor = Color.FromArgb(0, 0, 200);

		///	軌道顏色
		private Color trackColor = Color.FromArgb(128, 255, 128);

		///	填充顏色
		private Color fillColor = Color.FromArgb(0, 200, 0);

		///	端點是否為圓角
		private bool showRoundCaps = true;

		///	最小值
		private int minimum;

		///	最大值
		private int maximum = 100;

		///	值改變事件
		public event ValueChangedHandler ValueChanged;

		///	當前值
		private int position;

		///	方向
		private Phase orientation;

		///	粗細
		private int barThickness = 10;

		///	鼠標狀態
		private Priority mouseState;

		///	滑塊所在位置
		private PointF thumbPosition;

		/// <summary>
		/// 默認構造函數。
		/// </summary>
		public ValueSlider()
		{
			// Painting goes entirely through OnPaint with double buffering, which avoids flicker
			// while dragging.
			SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, value: true);
			// Forces the handle to be created while the control is being constructed.
			CreateControl();
		}

		/// <summary>
		/// 獲取或設置滑塊顏色。
		/// </summary>
		public Color ThumbColor
		{
			get
			{
				return thumbColor;
			}
			set
			{
				thumbColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// 獲取或設置軌道顏色。
		/// </summary>
		public Color TrackColor
		{
			get
			{
				return trackColor;
			}
			set
			{
				trackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// 獲取或設置填充顏色。
		/// </summary>
		public Color FillColor
		{
			get
			{
				return fillColor;
			}
			set
			{
				fillColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// 獲取或設置端點是否為圓角。
		/// </summary>
		public bool ShowRoundCaps
		{
			get
			{
				return showRoundCaps;
			}
			set
			{
				showRoundCaps = value;
				Invalidate();
			}
		}

		/// <summary>
		/// 獲取或設置最小值。
		/// </summary>
		public int Value
		{
			get
			{
				return minimum;
			}
			set
			{
				// This property reads and writes the minimum. The setter keeps the minimum below
				// the maximum: with a maximum of 100, setting 150 gives 99. It lifts the position
				// when needed, and it does not raise ValueChanged.
				minimum = Convert.ToInt32(value);
				if (minimum >= maximum)
				{
					minimum = maximum - 1;
				}
				if (position < minimum)
				{
					position = minimum;
				}
				Invalidate();
			}
		}

		/// <summary>
		/// 獲取或設置最大值。
		/// </summary>
		public int Maximum
		{
			get
			{
				return maximum;
			}
			set
			{
				// Setting 0 while the minimum is 10 gives a maximum of 11. Together with the
				// minimum setter, this keeps maximum - minimum at least 1, so the ratio in
				// UpdateThumbPosition never divides by zero.
				maximum = Convert.ToInt32(value);
				if (minimum >= maximum)
				{
					maximum = minimum + 1;
				}
				if (position > maximum)
				{
					position = maximum;
				}
				Invalidate();
			}
		}

		/// <summary>
		/// 獲取或設置當前值。
		/// </summary>
		public int PositionValue
		{
			get
			{
				return position;
			}
			set
			{
				// The value is clamped to the range, and ValueChanged is raised on every set, even
				// when the value does not change.
				position = value;
				if (position > maximum)
				{
					position = maximum;
				}
				if (position < minimum)
				{
					position = minimum;
				}
				Invalidate();
				if (ValueChanged != null)
				{
					ValueChanged(this, new ValueEventArgs(position));
				}
			}
		}

		/// <summary>
		/// 獲取或設置方向。
		/// </summary>
		public Phase Orientation
		{
			get
			{
				return orientation;
			}
			set
			{
				Phase previous = orientation;
				orientation = value;
				if (previous != orientation)
				{
					// Changing direction swaps width and height; SetBoundsCore then forces the
					// cross dimension back to the thickness.
					Size = new Size(base.Size.Height, base.Size.Width);
				}
			}
		}

		/// <summary>
		/// 獲取或設置粗細。
		/// </summary>
		public int BarThickness
		{
			get
			{
				return barThickness;
			}
			set
			{
				barThickness = value;
				// The thickness is held at 3 or more, and the control is resized so that its cross
				// dimension matches.
				if (barThickness < 3)
				{
					barThickness = 3;
				}
				if (orientation == Phase.Horizontal)
				{
					Size = new Size(Width, barThickness);
				}
				else
				{
					Size = new Size(barThickness, Height);
				}
			}
		}

		/// <summary>
		/// 設置尺寸。
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (orientation == Phase.Horizontal)
			{
				// Whatever size is requested, the cross dimension is always barThickness.
				base.SetBoundsCore(x, y, width, barThickness, specified);
			}
			else
			{
				base.SetBoundsCore(x, y, barThickness, height, specified);
			}
		}

		/// <summary>
		/// 引發 SizeChanged 事件。
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			Invalidate();
		}

		/// <summary>
		/// 繪製。
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			UpdateThumbPosition();
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			float num = 0.7f;
			// The line width is half the thickness below 15 and 70% otherwise. For example, a
			// thickness of 10 draws 5-pixel lines.
			if (barThickness < 15)
			{
				num = 0.5f;
			}
			Pen pen = new Pen(trackColor, (float)barThickness * num);
			Pen pen2 = new Pen(fillColor, (float)barThickness * num);
			float num2 = barThickness;
			// Half the thickness is the inset at both ends, which keeps round caps and the thumb
			// inside the control.
			float num3 = (float)barThickness / 2f;
			if (showRoundCaps)
			{
				pen.StartCap = LineCap.Round;
				pen.EndCap = LineCap.Round;
				pen2.StartCap = LineCap.Round;
				pen2.EndCap = LineCap.Round;
			}
			float num4 = 0f;
			if (orientation == Phase.Horizontal)
			{
				e.Graphics.DrawLine(pen, num3, (float)Height / 2f, (float)Width - num3, (float)Height / 2f);
				num4 = thumbPosition.X;
				// The thumb centre is kept between the two insets.
				if (num4 < num3)
				{
					num4 = num3;
				}
				if (num4 > (float)Width - num3)
				{
					num4 = (float)Width - num3;
				}
			}
			else
			{
				e.Graphics.DrawLine(pen, (float)Width / 2f, num3, (float)Width / 2f, (float)Height - num3);
				num4 = thumbPosition.Y;
				if (num4 < num3)
				{
					num4 = num3;
				}
				if (num4 > (float)Height - num3)
				{
					num4 = (float)Height - num3;
				}
			}
			Brush brush = new SolidBrush(thumbColor);
			if (orientation == Phase.Horizontal)
			{
				e.Graphics.DrawLine(pen2, num3, (float)Height / 2f, num4, (float)Height / 2f);
				// The thumb is a circle one pixel smaller than the thickness, centred on the
				// track.
				e.Graphics.FillEllipse(brush, num4 - num3, (float)Height / 2f - num3, num2 - 1f, num2 - 1f);
			}
			else
			{
				// Vertically the value grows upward, so the fill runs from the thumb down to the
				// bottom end.
				e.Graphics.DrawLine(pen2, (float)Width / 2f, num4, (float)Width / 2f, (float)Height - num3);
				e.Graphics.FillEllipse(brush, (float)Width / 2f - num3, num4 - num3, num2 - 1f, num2 - 1f);
			}
		}

		/// <summary>
		/// 計算滑塊所在位置。
		/// </summary>
		private void UpdateThumbPosition()
		{
			float num = barThickness;
			float num2 = (float)barThickness / 2f;
			// Example: width 110, thickness 10, range 0–100 and position 50 give 0.5 × 100 + 5 =
			// 55.
			float num3 = (float)(position - minimum) / (float)(maximum - minimum);
			if (orientation == Phase.Horizontal)
			{
				float num4 = num3 * ((float)Width - num) + num2;
				thumbPosition = new PointF(num4, num2);
				return;
			}
			// The vertical axis is inverted, so the minimum sits at the bottom, Height minus half
			// the thickness.
			float num5 = (float)Height - num2 - num3 * ((float)Height - num);
			thumbPosition = new PointF(num2, num5);
		}

		/// <summary>
		/// 引發 MouseDown 事件。
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			mouseState = Priority.Pressed;
			// The raw mouse point is used only for the conversion; OnPaint recomputes the thumb
			// from the value, so the thumb snaps to whole values.
			thumbPosition = e.Location;
			UpdateValueFromPosition();
			Invalidate();
			base.OnMouseDown(e);
		}

		/// <summary>
		/// 引發 MouseUp 事件。
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			mouseState = Priority.Released;
			base.OnMouseUp(e);
		}

		/// <summary>
		/// 引發 MouseMove 事件。
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// The value follows the pointer only between MouseDown and MouseUp.
			if (mouseState == Priority.Pressed)
			{
				thumbPosition = e.Location;
				UpdateValueFromPosition();
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		/// <summary>
		/// 引發 MouseEnter 事件。
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			mouseState = Priority.Hovered;
			base.OnMouseEnter(e);
		}

		/// <summary>
		/// 引發 MouseLeave 事件。
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			mouseState = Priority.Outside;
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// 將當前座標轉換成值。
		/// </summary>
		private void UpdateValueFromPosition()
		{
			float num = 0f;
			float num2 = 0f;
			// With round caps, the ends are inset by half the thickness: width 110, thickness 10
			// and x = 55 give (55 - 5) / 100 = 0.5, so the value is 50. Without round caps there
			// is no inset.
			if (showRoundCaps)
			{
				num2 = barThickness;
				num = (float)barThickness * 0.5f;
			}
			if (orientation == Phase.Horizontal)
			{
				float num3 = (Convert.ToSingle(thumbPosition.X) - num) / ((float)Width - num2);
				// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
				// one.
				position = Convert.ToInt32(num3 * (float)(maximum - minimum) + (float)minimum);
			}
			else
			{
				float num4 = (Convert.ToSingle((float)Height - thumbPosition.Y) - num) / ((float)Height - num2);
				position = Convert.ToInt32(num4 * (float)(maximum - minimum) + (float)minimum);
			}
			if (position < minimum)
			{
				position = minimum;
			}
			else if (position > maximum)
			{
				position = maximum;
			}
			// ValueChanged is raised on every press and pressed move, even when the value stays
			// the same.
			if (ValueChanged != null)
			{
				ValueChanged(this, new ValueEventArgs(position));
			}
		}
	}
}

#pragma warning restore 0108, 0168, IDE1006
