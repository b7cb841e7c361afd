/*
 * Lets the user move addresses between an available list and the member list of one address group.
 * Assigning Group loads both lists from the session's addresses. The Add and Remove buttons move
 * the selected address and update its GroupID at once. Validation rewrites the group's address IDs
 * and the GroupID sets of matching session addresses. Load only applies the texts, so Group must
 * be set once the control's handle exists, or LoadMembers returns without filling the lists.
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
	internal class GroupListPage : UserControl
	{
		private MeasurementStep step;

		private AddressGroup group;

		private const string DisplayMemberName = "Name";

		private const string ValueMemberName = "ID";

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private Label labAvailableGroupTitle;

		private Label labMembersGroupTitle;

		private Button btnAdd;

		private Button btnRemove;

		private ListBox lbxAvailableGroup;

		private ListBox lbxMembersGroup;

		private Label labTitle;
		/// <summary>
		/// Setting the group reloads both lists at once.
		/// </summary>
		internal AddressGroup Group
		{
			get
			{
				return this.group;
			}
			set
			{
				this.group = value;
				this.LoadMembers();
			}
		}
		/// <summary>
		/// These lists are bound as data sources, changed in place and redrawn through
		/// RefreshLists; LoadMembers replaces both with fresh lists from the session.
		/// </summary>
		private List<Address> availableAddresses = new List<Address>();

		private List<Address> memberAddresses = new List<Address>();
		internal GroupListPage(ref MeasurementStep step)
		{
			this.step = step;
			this.InitializeComponent();
		}
		private void GroupListPage_Load(object sender, EventArgs e)
		{
			this.ApplyLanguage();
        }
        private void GroupListPage_Validated(object sender, EventArgs e)
		{
			this.SaveMembers();
		}
		private void ApplyLanguage()
		{
			if (base.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.ApplyLanguage);
				base.Invoke(method);
				return;
			}
			if (!base.IsHandleCreated)
			{
				return;
			}
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.labAvailableGroupTitle.Text = Localization.Translate(3072);
			this.labMembersGroupTitle.Text = Localization.Translate(3073);
			this.btnAdd.Text = Localization.Translate(3074);
			this.btnRemove.Text = Localization.Translate(3075);
			this.lbxAvailableGroup.DisplayMember = "Name";
			this.lbxAvailableGroup.ValueMember = "ID";
			this.lbxMembersGroup.DisplayMember = "Name";
			this.lbxMembersGroup.ValueMember = "ID";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private void LoadMembers()
		{
			if (base.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.LoadMembers);
				base.Invoke(method);
				return;
			}
			if (!base.IsHandleCreated)
			{
				return;
			}
			this.labTitle.Text = Localization.Translate(2155);
			this.availableAddresses = this.step.GetSession().GetAddresses().GetAvailableAddressList();
			this.memberAddresses = this.step.GetSession().GetAddresses().GetMemberGroupList(this.group.ID);
			// Moves each address the group lists into the members, but only if the session finds
			// it, its GroupID already holds this group and it is still in the available list. E.g.
			// with IDs 3 and 7 in the group and only address 3 found, only 3 moves.
			for (int i = 0; i < this.group.GetAddressCount(); i++)
			{
				Address address = this.step.GetSession().GetAddresses().FindById(App.Options.Anchor.Default, this.group.GetAddressAt(i));
				if (address != null && address.GroupID.Contains(this.group.ID) && this.availableAddresses.Contains(address))
				{
					this.memberAddresses.Add(address);
					this.availableAddresses.Remove(address);
				}
			}
			// Binds only after both lists are complete; RefreshLists then sets the button states
			// from the item counts.
			this.lbxMembersGroup.DataSource = this.memberAddresses;
			this.lbxAvailableGroup.DataSource = this.availableAddresses;
			this.RefreshLists();
		}

		/// <summary>
		/// The group's ID list is rebuilt in member order, and for each ID only the first session
		/// address with that ID has the group added to, or removed from, its GroupID.
		/// </summary>
		private void SaveMembers()
		{
			if (this.group == null)
			{
				return;
			}
			this.group.Clear();
			foreach (Address current in this.memberAddresses)
			{
				this.group.Add(current.ID);
				foreach (Address current2 in this.step.GetSession().GetAddresses().GetAllList())
				{
					if (current2.ID == current.ID)
					{
						current2.GroupID.Add(this.group.ID);
						break;
					}
				}
			}
			foreach (Address current3 in this.availableAddresses)
			{
				foreach (Address current4 in this.step.GetSession().GetAddresses().GetAllList())
				{
					if (current4.ID == current3.ID)
					{
						current4.GroupID.Remove(this.group.ID);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Refuses the add once the members reach the owner's per-group maximum, e.g. 10 members
		/// with a maximum of 10, before the selection is even read. Both lists are then re-sorted
		/// by Address's default ordering.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (this.memberAddresses.Count >= this.group.GetOwner().GetMaxNumberPerGroup())
			{
				MessageHelper.ShowMessage(base.ParentForm, Localization.Translate(5647));
				return;
			}
			Address address = this.lbxAvailableGroup.SelectedItem as Address;
			if (address != null)
			{
				address.GroupID.Add(this.group.ID);
				this.availableAddresses.Remove(address);
				this.memberAddresses.Add(address);
				this.availableAddresses.Sort();
				this.memberAddresses.Sort();
				this.RefreshLists();
			}
		}
		/// <summary>
		/// Unlike adding, removal has no limit check.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			Address address = this.lbxMembersGroup.SelectedItem as Address;
			if (address != null)
			{
				address.GroupID.Remove(this.group.ID);
				this.availableAddresses.Add(address);
				this.memberAddresses.Remove(address);
				this.availableAddresses.Sort();
				this.memberAddresses.Sort();
				this.RefreshLists();
			}
		}

		/// <summary>
		/// List&lt;T&gt; raises no change events, so the currency managers are refreshed to show
		/// the in-place edits; each button is enabled only while its source list has items.
		/// </summary>
		private void RefreshLists()
		{
			((CurrencyManager)this.lbxAvailableGroup.BindingContext[this.lbxAvailableGroup.DataSource]).Refresh();
			((CurrencyManager)this.lbxMembersGroup.BindingContext[this.lbxMembersGroup.DataSource]).Refresh();
			if (this.lbxAvailableGroup.Items.Count > 0)
			{
				this.btnAdd.Enabled = true;
			}
			else
			{
				this.btnAdd.Enabled = false;
			}
			if (this.lbxMembersGroup.Items.Count > 0)
			{
				this.btnRemove.Enabled = true;
				return;
			}
			this.btnRemove.Enabled = false;
		}
		/// <summary>
		/// Enables adding only while an item is selected; RefreshLists may enable it again whenever
		/// the list is not empty.
		/// </summary>
		private void lbxAvailableGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((sender as ListControl).SelectedIndex >= 0)
			{
				this.btnAdd.Enabled = true;
				return;
			}
			this.btnAdd.Enabled = false;
		}
		private void lbxMembersGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((sender as ListControl).SelectedIndex >= 0)
			{
				this.btnRemove.Enabled = true;
				return;
			}
			this.btnRemove.Enabled = false;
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
		/// Places each list box in its own column spanning four rows, with Add and Remove stacked
		/// in the middle column; ApplyLanguage and LoadMembers replace the texts set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.labAvailableGroupTitle = new Label();
			this.labMembersGroupTitle = new Label();
			this.btnAdd = new Button();
			this.btnRemove = new Button();
			this.lbxAvailableGroup = new ListBox();
			this.lbxMembersGroup = new ListBox();
			this.labTitle = new Label();
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Controls.Add(this.labAvailableGroupTitle, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labMembersGroupTitle, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnAdd, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnRemove, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.lbxAvailableGroup, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lbxMembersGroup, 3, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 21);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(489, 446);
			this.tableLayoutPanel1.TabIndex = 2;
			this.labAvailableGroupTitle.AutoSize = true;
			this.labAvailableGroupTitle.BackColor = SystemColors.GradientInactiveCaption;
			this.labAvailableGroupTitle.Dock = DockStyle.Fill;
			this.labAvailableGroupTitle.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labAvailableGroupTitle.Location = new Point(23, 20);
			this.labAvailableGroupTitle.Name = "labAvailableGroupTitle";
			this.labAvailableGroupTitle.Size = new Size(178, 19);
			this.labAvailableGroupTitle.TabIndex = 0;
			this.labAvailableGroupTitle.Text = "可用的";
			this.labAvailableGroupTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.labMembersGroupTitle.AutoSize = true;
			this.labMembersGroupTitle.BackColor = SystemColors.GradientInactiveCaption;
			this.labMembersGroupTitle.Dock = DockStyle.Fill;
			this.labMembersGroupTitle.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labMembersGroupTitle.Location = new Point(288, 20);
			this.labMembersGroupTitle.Name = "labMembersGroupTitle";
			this.labMembersGroupTitle.Size = new Size(178, 19);
			this.labMembersGroupTitle.TabIndex = 1;
			this.labMembersGroupTitle.Text = "已包含的";
			this.labMembersGroupTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.btnAdd.AutoSize = true;
			this.btnAdd.Location = new Point(207, 206);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "添加(&A) >>";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnRemove.AutoSize = true;
			this.btnRemove.Location = new Point(207, 235);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new Size(75, 23);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "<< 移除(&R)";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			this.lbxAvailableGroup.Dock = DockStyle.Fill;
			this.lbxAvailableGroup.FormattingEnabled = true;
			this.lbxAvailableGroup.ItemHeight = 12;
			this.lbxAvailableGroup.Location = new Point(23, 42);
			this.lbxAvailableGroup.Name = "lbxAvailableGroup";
			this.tableLayoutPanel1.SetRowSpan(this.lbxAvailableGroup, 4);
			this.lbxAvailableGroup.Size = new Size(178, 380);
			this.lbxAvailableGroup.TabIndex = 0;
			this.lbxAvailableGroup.SelectedIndexChanged += new EventHandler(this.lbxAvailableGroup_SelectedIndexChanged);
			this.lbxMembersGroup.Dock = DockStyle.Fill;
			this.lbxMembersGroup.FormattingEnabled = true;
			this.lbxMembersGroup.ItemHeight = 12;
			this.lbxMembersGroup.Location = new Point(288, 42);
			this.lbxMembersGroup.Name = "lbxMembersGroup";
			this.tableLayoutPanel1.SetRowSpan(this.lbxMembersGroup, 4);
			this.lbxMembersGroup.Size = new Size(178, 380);
			this.lbxMembersGroup.TabIndex = 3;
			this.lbxMembersGroup.SelectedIndexChanged += new EventHandler(this.lbxMembersGroup_SelectedIndexChanged);
			this.labTitle.BackColor = SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labTitle.Location = new Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new Size(489, 21);
			this.labTitle.TabIndex = 1;
			this.labTitle.Text = "常用联系人群组列表";
			this.labTitle.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Controls.Add(this.labTitle);
			base.Name = "GroupListPage";
			base.Size = new Size(489, 467);
			base.Load += new EventHandler(this.GroupListPage_Load);
			base.Validated += new EventHandler(this.GroupListPage_Validated);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
