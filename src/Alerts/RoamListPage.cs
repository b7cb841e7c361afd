/*
 * Edits one RoamChannel through a two-list picker that moves channel items between an available
 * list and a member list, plus a group of parameter controls. SetRoamChannel stores the channel
 * and calls RefreshView, which rebuilds both lists from the session's zones and copies the
 * channel's settings into the controls. On Validated, SaveData writes the member list and control
 * values back. The flag set read at construction decides whether the squelch and hold-time
 * controls are shown, loaded and saved. The member list keeps ChannelItem.SelectedChannel at index
 * 0, and the UI methods marshal to the UI thread and skip all work until a window handle exists.
 */
using App;
using App.Options;
using RENDARENProject.BaseClass.Datas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alerts
{
	internal class RoamListPage : UserControl
	{
		/// <summary>
		/// The flag set is read once, before the controls are built, so the RSSI and wait rows
		/// follow it for the page's whole lifetime.
		/// </summary>
		internal RoamListPage(ref MeasurementStep step)
		{
			this.step = step;
			this.flags = this.step.GetContext().GetDefaultFlagSet();
			this.InitializeComponent();
		}

		internal RoamChannel GetRoamChannel()
		{
			return this.roamChannel;
		}

		internal void SetRoamChannel(RoamChannel channel)
		{
			this.roamChannel = channel;
			// RefreshView does nothing while no window handle exists, so the controls are filled
			// only if the page has been created by this point.
			this.RefreshView();
		}

		private void RoamListPage_Load(object sender, EventArgs e)
		{
			this.LocalizeUI();
		}

		private void RoamListPage_Validated(object sender, EventArgs e)
		{
			// SaveData returns without effect when no channel has been set.
			this.SaveData();
		}

		private void LocalizeUI()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker invoker = new MethodInvoker(this.LocalizeUI);
				this.Invoke(invoker);
				return;
			}
			if (this.IsHandleCreated)
			{
				this.tableLayoutPanel1.SuspendLayout();
				this.SuspendLayout();
				this.lbxMembersChannel.DisplayMember = "Name";
				this.lbxMembersChannel.ValueMember = "ID";
				this.lbxAvailableChannel.DisplayMember = "Name";
				this.lbxAvailableChannel.ValueMember = "ID";
				this.labAvailableChTitle.Text = Localization.Translate(3842);
				this.labMembersChTitle.Text = Localization.Translate(3843);
				this.btnAdd.Text = Localization.Translate(3074);
				this.btnRemove.Text = Localization.Translate(3075);
				this.lbxMembersChannel.DisplayMember = "Name";
				this.lbxMembersChannel.ValueMember = "ID";
				this.lbxAvailableChannel.DisplayMember = "Name";
				this.lbxAvailableChannel.ValueMember = "ID";
				this.gbxParm.Text = Localization.Translate(1828);
				Label rssiLabel = this.labRSSI;
				// The RSSI row is shown and enabled only for an archived flag set, and the wait
				// row below only for a system-owned one; RefreshView and SaveData check the same
				// flags.
				bool flag = this.flags.IsArchived();
				this.numRSSI.Visible = flag;
				rssiLabel.Visible = flag;
				this.numRSSI.Enabled = this.flags.IsArchived();
				if (this.flags.IsArchived())
				{
					this.labRSSI.Text = Localization.Translate(4102);
				}
				Label waitLabel = this.labWait;
				flag = this.flags.IsSystemOwned();
				this.numWait.Visible = flag;
				waitLabel.Visible = flag;
				if (this.flags.IsSystemOwned())
				{
					this.labWait.Text = Localization.Translate(4104);
				}
				this.chkMain.Text = Localization.Translate(4097);
				this.chkFollow.Text = Localization.Translate(4099);
				this.chkZone.Text = Localization.Translate(4101);
				this.labSearchTimer.Text = Localization.Translate(4096);
				this.labAutoTimer.Text = Localization.Translate(4098);
				this.tableLayoutPanel1.ResumeLayout(false);
				this.tableLayoutPanel1.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}

		private void RefreshView()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker invoker = new MethodInvoker(this.RefreshView);
				this.Invoke(invoker);
				return;
			}
			if (this.IsHandleCreated)
			{
				this.labTitle.Text = this.roamChannel.GetName();
				this.LoadChannelLists();
				if (this.flags.IsArchived())
				{
					// NumericUpDown throws ArgumentOutOfRangeException for a value outside its
					// range, which is -120 to -80 for this control and 1 to 30 for numWait.
					this.numRSSI.Value = this.roamChannel.GetSquelchLevel();
				}
				if (this.flags.IsSystemOwned())
				{
					this.numWait.Value = this.roamChannel.GetHoldTime();
				}
				this.chkMain.Checked = this.roamChannel.IsSkipped();
				this.chkFollow.Checked = this.roamChannel.IsLocked();
				this.chkZone.Checked = this.roamChannel.IsPriority();
				this.numSearchTimer.Value = this.roamChannel.GetSortOrder();
				this.numAutoTimer.Value = this.roamChannel.GetPauseTime();
			}
		}

		private void LoadChannelLists()
		{
			// The available list is rebuilt from the zones on every refresh, so edits not yet
			// saved are discarded.
			this.availableChannels = this.step.GetSession().GetZones().ToDigitalChannelItems();
			this.memberChannels.Clear();
			this.memberChannels.Add(ChannelItem.SelectedChannel);
			// Each stored member other than the reserved code is looked up and kept only if a
			// matching item is still available. Moving it out of the available list keeps any item
			// in one list only. Example: members [reserved, 5, 9] with no config for 9 give
			// [SelectedChannel, item for 5].
			for (int i = 0; i < this.roamChannel.GetMemberCount(); i++)
			{
				if (this.roamChannel.GetMemberAt(i) != ChannelConfig.ReservedCodeA())
				{
					ChannelConfig channelConfig = this.step.GetSession().GetZones().ChannelByNumber(this.roamChannel.GetMemberAt(i));
					if (channelConfig != null)
					{
						ChannelItem channelItem = new ChannelItem(channelConfig.Priority(), channelConfig.Label());
						if (this.availableChannels.Contains(channelItem))
						{
							this.memberChannels.Add(channelItem);
							this.availableChannels.Remove(channelItem);
						}
					}
				}
			}
			// List<T> raises no change notifications, so RefreshLists forces the bound list boxes
			// to re-read their lists.
			this.lbxMembersChannel.DataSource = this.memberChannels;
			this.lbxAvailableChannel.DataSource = this.availableChannels;
			this.RefreshLists();
		}

		private void SaveData()
		{
			if (this.roamChannel != null)
			{
				// The reserved code is always written first, then each listed item in display
				// order, skipping any item that carries that code.
				this.roamChannel.ClearMembers();
				this.roamChannel.AddMember(ChannelConfig.ReservedCodeA());
				using (List<ChannelItem>.Enumerator enumerator = this.memberChannels.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ChannelItem current = enumerator.Current;
						if (current.ID != ChannelConfig.ReservedCodeA())
						{
							this.roamChannel.AddMember(current.ID);
						}
					}
				}
				// When a flag is off, the stored squelch level or hold time is left unchanged; the
				// decimal casts drop any fraction.
				if (this.flags.IsArchived())
				{
					this.roamChannel.SetSquelchLevel((int)this.numRSSI.Value);
				}
				if (this.flags.IsSystemOwned())
				{
					this.roamChannel.SetHoldTime((int)this.numWait.Value);
				}
				this.roamChannel.SetSkipped(this.chkMain.Checked);
				this.roamChannel.SetLocked(this.chkFollow.Checked);
				this.roamChannel.SetPriority(this.chkZone.Checked);
				this.roamChannel.SetSortOrder((int)this.numSearchTimer.Value);
				this.roamChannel.SetPauseTime((int)this.numAutoTimer.Value);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The count includes the SelectedChannel entry, so with a maximum of 16 at most 15
			// other items fit. With no selection nothing happens.
			if (this.memberChannels.Count < this.roamChannel.GetOwner().GetMaxMembers())
			{
				if (this.lbxAvailableChannel.SelectedItem is ChannelItem)
				{
					ChannelItem item = (ChannelItem)this.lbxAvailableChannel.SelectedItem;
					this.availableChannels.Remove(item);
					this.memberChannels.Add(item);
					this.availableChannels.Sort();
					// Sorting from index 1 keeps SelectedChannel first.
					this.memberChannels.Sort(1, this.memberChannels.Count - 1, null);
					this.RefreshLists();
					return;
				}
			}
			else
			{
				MessageHelper.ShowMessage(base.ParentForm, Localization.Translate(5647));
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (this.lbxMembersChannel.SelectedItem is ChannelItem)
			{
				ChannelItem item = (ChannelItem)this.lbxMembersChannel.SelectedItem;
				// The SelectedChannel entry is never moved back to the available list.
				if (item != ChannelItem.SelectedChannel)
				{
					this.availableChannels.Add(item);
					this.memberChannels.Remove(item);
					this.availableChannels.Sort();
					this.memberChannels.Sort(1, this.memberChannels.Count - 1, null);
					this.RefreshLists();
				}
			}
		}

		private void RefreshLists()
		{
			((CurrencyManager)this.lbxAvailableChannel.BindingContext[this.lbxAvailableChannel.DataSource]).Refresh();
			((CurrencyManager)this.lbxMembersChannel.BindingContext[this.lbxMembersChannel.DataSource]).Refresh();
			if (this.lbxAvailableChannel.Items.Count > 0)
			{
				this.btnAdd.Enabled = true;
			}
			else
			{
				this.btnAdd.Enabled = false;
			}
			// Remove is enabled only when something besides SelectedChannel is listed, and the
			// selection moves to index 1 so that entry is not selected by default.
			if (this.lbxMembersChannel.Items.Count > 1)
			{
				if (this.lbxMembersChannel.Items[0] == ChannelItem.SelectedChannel)
				{
					this.lbxMembersChannel.SelectedIndex = 1;
				}
				this.btnRemove.Enabled = true;
				return;
			}
			this.btnRemove.Enabled = false;
		}

		private void lbxAvailableChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			if (sender is ListBox)
			{
				ListBox listBox = (ListBox)sender;
				if (listBox.SelectedItem != null)
				{
					this.btnAdd.Enabled = true;
					return;
				}
			}
			this.btnAdd.Enabled = false;
		}

		private void lbxMembersChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			if (sender is ListBox)
			{
				ListBox listBox = (ListBox)sender;
				if (listBox.SelectedItem != null)
				{
					// Selecting the fixed first entry disables Remove, matching the guard in
					// btnRemove_Click.
					if (listBox.SelectedItem == ChannelItem.SelectedChannel)
					{
						this.btnRemove.Enabled = false;
						return;
					}
					this.btnRemove.Enabled = true;
					return;
				}
			}
			this.btnRemove.Enabled = false;
		}

		private void tableLayoutPanel1_Click(object sender, EventArgs e)
		{
			if (sender is TableLayoutPanel)
			{
				TableLayoutPanel tableLayoutPanel = (TableLayoutPanel)sender;
				// Clicking an empty area of the panel moves focus to the panel.
				tableLayoutPanel.Select();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The numeric ranges are -120 to -80 for RSSI, 1 to 30 for wait, 0 to 255
		/// for the search timer and 1 to 300 for the auto timer. chkFollow and chkZone start
		/// hidden, and nothing in this class makes them visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.labTitle = new Label();
			this.labRSSI = new Label();
			this.lbxMembersChannel = new ListBox();
			this.lbxAvailableChannel = new ListBox();
			this.btnRemove = new Button();
			this.btnAdd = new Button();
			this.labMembersChTitle = new Label();
			this.labAvailableChTitle = new Label();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.numRSSI = new NumericUpDown();
			this.labWait = new Label();
			this.numWait = new NumericUpDown();
			this.chkMain = new CheckBox();
			this.chkFollow = new CheckBox();
			this.chkZone = new CheckBox();
			this.labSearchTimer = new Label();
			this.labAutoTimer = new Label();
			this.numSearchTimer = new NumericUpDown();
			this.numAutoTimer = new NumericUpDown();
			this.gbxParm = new TitledGroupBox();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.numRSSI.BeginInit();
			this.numWait.BeginInit();
			this.numSearchTimer.BeginInit();
			this.numAutoTimer.BeginInit();
			this.gbxParm.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			base.SuspendLayout();
			this.labTitle.BackColor = SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labTitle.Location = new Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new Size(457, 21);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "漫游列表";
			this.labTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.labRSSI.Anchor = AnchorStyles.Right;
			this.labRSSI.AutoSize = true;
			this.labRSSI.Location = new Point(33, 127);
			this.labRSSI.Name = "labRSSI";
			this.labRSSI.Size = new Size(83, 12);
			this.labRSSI.TabIndex = 11;
			this.labRSSI.Text = "RSSI阈值(dBm)";
			this.lbxMembersChannel.FormattingEnabled = true;
			this.lbxMembersChannel.ItemHeight = 12;
			this.lbxMembersChannel.Location = new Point(272, 52);
			this.lbxMembersChannel.MinimumSize = new Size(100, 100);
			this.lbxMembersChannel.Name = "lbxMembersChannel";
			this.tableLayoutPanel1.SetRowSpan(this.lbxMembersChannel, 3);
			this.lbxMembersChannel.Size = new Size(182, 256);
			this.lbxMembersChannel.TabIndex = 3;
			this.lbxMembersChannel.SelectedValueChanged += this.lbxMembersChannel_SelectedValueChanged;
			this.lbxAvailableChannel.FormattingEnabled = true;
			this.lbxAvailableChannel.ItemHeight = 12;
			this.lbxAvailableChannel.Location = new Point(3, 52);
			this.lbxAvailableChannel.Name = "lbxAvailableChannel";
			this.tableLayoutPanel1.SetRowSpan(this.lbxAvailableChannel, 3);
			this.lbxAvailableChannel.Size = new Size(182, 256);
			this.lbxAvailableChannel.TabIndex = 0;
			this.lbxAvailableChannel.SelectedValueChanged += this.lbxAvailableChannel_SelectedValueChanged;
			this.btnRemove.Anchor = AnchorStyles.None;
			this.btnRemove.AutoSize = true;
			this.btnRemove.Location = new Point(191, 81);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new Size(75, 23);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "<< 移除(&R)";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += this.btnRemove_Click;
			this.btnAdd.Anchor = AnchorStyles.None;
			this.btnAdd.AutoSize = true;
			this.btnAdd.Location = new Point(191, 52);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "添加(&A) >>";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += this.btnAdd_Click;
			this.labMembersChTitle.AutoSize = true;
			this.labMembersChTitle.BackColor = SystemColors.GradientInactiveCaption;
			this.labMembersChTitle.Dock = DockStyle.Fill;
			this.labMembersChTitle.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labMembersChTitle.Location = new Point(272, 30);
			this.labMembersChTitle.Name = "labMembersChTitle";
			this.labMembersChTitle.Size = new Size(182, 19);
			this.labMembersChTitle.TabIndex = 1;
			this.labMembersChTitle.Text = "包含信道";
			this.labMembersChTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.labAvailableChTitle.AutoSize = true;
			this.labAvailableChTitle.BackColor = SystemColors.GradientInactiveCaption;
			this.labAvailableChTitle.Dock = DockStyle.Fill;
			this.labAvailableChTitle.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labAvailableChTitle.Location = new Point(3, 30);
			this.labAvailableChTitle.Name = "labAvailableChTitle";
			this.labAvailableChTitle.Size = new Size(182, 19);
			this.labAvailableChTitle.TabIndex = 0;
			this.labAvailableChTitle.Text = "可用信道";
			this.labAvailableChTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.Controls.Add(this.labAvailableChTitle, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labMembersChTitle, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.lbxAvailableChannel, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lbxMembersChannel, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnAdd, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnRemove, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.gbxParm, 1, 7);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 9;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(457, 531);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel1.Click += this.tableLayoutPanel1_Click;
			this.tableLayoutPanel2.SetColumnSpan(this.numRSSI, 2);
			this.numRSSI.Location = new Point(122, 123);
			this.numRSSI.Maximum = new decimal(new int[]
			{
				80,
				0,
				0,
				-2147483648
			});
			this.numRSSI.Minimum = new decimal(new int[]
			{
				120,
				0,
				0,
				-2147483648
			});
			this.numRSSI.Name = "numRSSI";
			this.numRSSI.Size = new Size(60, 21);
			this.numRSSI.TabIndex = 9;
			this.numRSSI.Value = new decimal(new int[]
			{
				120,
				0,
				0,
				-2147483648
			});
			this.labWait.Anchor = AnchorStyles.Right;
			this.labWait.AutoSize = true;
			this.labWait.Location = new Point(63, 154);
			this.labWait.Name = "labWait";
			this.labWait.Size = new Size(53, 12);
			this.labWait.TabIndex = 11;
			this.labWait.Text = "等待时间";
			this.tableLayoutPanel2.SetColumnSpan(this.numWait, 2);
			this.numWait.Location = new Point(122, 150);
			this.numWait.Maximum = new decimal(new int[]
			{
				30,
				0,
				0,
				0
			});
			this.numWait.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numWait.Name = "numWait";
			this.numWait.Size = new Size(60, 21);
			this.numWait.TabIndex = 9;
			this.numWait.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.chkMain.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.chkMain.AutoSize = true;
			this.chkMain.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel2.SetColumnSpan(this.chkMain, 2);
			this.chkMain.Location = new Point(75, 3);
			this.chkMain.Name = "chkMain";
			this.chkMain.Size = new Size(96, 16);
			this.chkMain.TabIndex = 12;
			this.chkMain.Text = "主动站点漫游";
			this.chkMain.UseVisualStyleBackColor = true;
			this.chkFollow.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.chkFollow.AutoSize = true;
			this.chkFollow.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel2.SetColumnSpan(this.chkFollow, 2);
			this.chkFollow.Location = new Point(63, 25);
			this.chkFollow.Name = "chkFollow";
			this.chkFollow.Size = new Size(108, 16);
			this.chkFollow.TabIndex = 12;
			this.chkFollow.Text = "跟随主站点设置";
			this.chkFollow.UseVisualStyleBackColor = true;
			this.chkFollow.Visible = false;
			this.chkZone.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.chkZone.AutoSize = true;
			this.chkZone.CheckAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel2.SetColumnSpan(this.chkZone, 2);
			this.chkZone.Location = new Point(3, 47);
			this.chkZone.Name = "chkZone";
			this.chkZone.Size = new Size(168, 16);
			this.chkZone.TabIndex = 12;
			this.chkZone.Text = "信道区域信道作为扫描列表";
			this.chkZone.UseVisualStyleBackColor = true;
			this.chkZone.Visible = false;
			this.labSearchTimer.Anchor = AnchorStyles.Right;
			this.labSearchTimer.AutoSize = true;
			this.labSearchTimer.Location = new Point(3, 73);
			this.labSearchTimer.Name = "labSearchTimer";
			this.labSearchTimer.Size = new Size(113, 12);
			this.labSearchTimer.TabIndex = 11;
			this.labSearchTimer.Text = "站点搜索计时器(秒)";
			this.labAutoTimer.Anchor = AnchorStyles.Right;
			this.labAutoTimer.AutoSize = true;
			this.labAutoTimer.Location = new Point(3, 100);
			this.labAutoTimer.Name = "labAutoTimer";
			this.labAutoTimer.Size = new Size(113, 12);
			this.labAutoTimer.TabIndex = 11;
			this.labAutoTimer.Text = "自动搜索计时器(秒)";
			this.tableLayoutPanel2.SetColumnSpan(this.numSearchTimer, 2);
			this.numSearchTimer.Location = new Point(122, 69);
			this.numSearchTimer.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.numSearchTimer.Name = "numSearchTimer";
			this.numSearchTimer.Size = new Size(60, 21);
			this.numSearchTimer.TabIndex = 9;
			this.tableLayoutPanel2.SetColumnSpan(this.numAutoTimer, 2);
			this.numAutoTimer.Location = new Point(122, 96);
			this.numAutoTimer.Maximum = new decimal(new int[]
			{
				300,
				0,
				0,
				0
			});
			this.numAutoTimer.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numAutoTimer.Name = "numAutoTimer";
			this.numAutoTimer.Size = new Size(60, 21);
			this.numAutoTimer.TabIndex = 9;
			this.numAutoTimer.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.gbxParm.Anchor = AnchorStyles.Top;
			this.gbxParm.AutoSize = true;
			this.gbxParm.SetBorderColor(SystemColors.GradientActiveCaption);
			this.tableLayoutPanel1.SetColumnSpan(this.gbxParm, 3);
			this.gbxParm.Controls.Add(this.tableLayoutPanel2);
			this.gbxParm.Location = new Point(133, 314);
			this.gbxParm.Name = "gbxParm";
			this.gbxParm.Size = new Size(191, 194);
			this.gbxParm.TabIndex = 13;
			this.gbxParm.TabStop = false;
			this.gbxParm.Text = "常规设置";
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.chkMain, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.chkFollow, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.chkZone, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.labSearchTimer, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.numRSSI, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.labRSSI, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.numWait, 1, 6);
			this.tableLayoutPanel2.Controls.Add(this.labWait, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.numSearchTimer, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.labAutoTimer, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.numAutoTimer, 1, 4);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(3, 17);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 7;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.Size = new Size(185, 174);
			this.tableLayoutPanel2.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.labTitle);
			base.Controls.Add(this.tableLayoutPanel1);
			this.DoubleBuffered = true;
			base.Name = "RoamListPage";
			base.Size = new Size(457, 531);
			base.Load += this.RoamListPage_Load;
			this.Validated += this.RoamListPage_Validated;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.numRSSI.EndInit();
			this.numWait.EndInit();
			this.numSearchTimer.EndInit();
			this.numAutoTimer.EndInit();
			this.gbxParm.ResumeLayout(false);
			this.gbxParm.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private MeasurementStep step;

		/// <summary>
		/// Stays null until SetRoamChannel; GetRoamChannel returns it as is.
		/// </summary>
		private RoamChannel roamChannel;

		private DefaultFlagSet flags;

		private List<ChannelItem> availableChannels = new List<ChannelItem>();

		/// <summary>
		/// Bound to lbxMembersChannel, with SelectedChannel at index 0 once LoadChannelLists has
		/// run.
		/// </summary>
		private List<ChannelItem> memberChannels = new List<ChannelItem>();

		private const string DisplayMemberName = "Name";

		private const string ValueMemberName = "ID";

		private IContainer components;

		private Label labTitle;

		private NumericUpDown numRSSI;

		private Label labRSSI;

		private ListBox lbxMembersChannel;

		private TableLayoutPanel tableLayoutPanel1;

		private Label labAvailableChTitle;

		private Label labMembersChTitle;

		private Button btnAdd;

		private Button btnRemove;

		private ListBox lbxAvailableChannel;

		private Label labWait;

		private NumericUpDown numWait;

		private CheckBox chkMain;

		private CheckBox chkFollow;

		private CheckBox chkZone;

		private Label labSearchTimer;

		private Label labAutoTimer;

		private NumericUpDown numSearchTimer;

		private NumericUpDown numAutoTimer;

		private TitledGroupBox gbxParm;

		private TableLayoutPanel tableLayoutPanel2;
	}
}
