/*
 * Edits which addresses belong to an RxGroup, using two bound list boxes: available addresses on
 * the left and members on the right. Assigning Group fills both lists. The session's digital group
 * call items are split by whether their ID is in the group, then both lists are sorted and bound.
 * The Add and Remove buttons move the selected address between the two lists, and Add is capped by
 * the group owner's GetMaxMembers. On Validated the group's members are rewritten from the member
 * list.
 */
using App;
using App.Options;
using RENDARENProject.BaseClass.Datas;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Alerts
{
	internal class RxGroupPanel : UserControl
	{
		private MeasurementStep step;

		private RxGroup group;

		/// <summary>
		/// A new list from the session replaces this on every LoadGroup.
		/// </summary>
		private List<Address> availableItems;

		/// <summary>
		/// The same list object is cleared and refilled, and SaveGroup takes the group's member IDs
		/// from it in its current order.
		/// </summary>
		private List<Address> memberItems;

		private const string DisplayMemberName = "Name";

		private const string ValueMemberName = "ID";

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private Label labTitle;

		private Label labAvailableGroupTitle;

		private Label labMembersGroupTitle;

		private Button btnAdd;

		private Button btnRemove;

		private ListBox lbxAvailableGroup;

		private ListBox lbxMembersGroup;

		internal RxGroup Group
		{
			get
			{
				return this.group;
			}
			set
			{
				this.group = value;
				// LoadGroup does nothing before the handle exists, and Load does not call it. The
				// group must be assigned after the handle is created for the lists to fill.
				this.LoadGroup();
			}
		}

		internal RxGroupPanel(ref MeasurementStep e)
		{
			this.availableItems = new List<Address>();
			this.memberItems = new List<Address>();
			this.step = e;
			this.InitializeComponent();
		}

		private void RxGroupPanel_Load(object e, EventArgs m)
		{
			this.ApplyLanguage();
		}

		private void RxGroupPanel_Validated(object e, EventArgs m)
		{
			this.SaveGroup();
		}

		private void ApplyLanguage()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.ApplyLanguage);
				this.Invoke(method);
				return;
			}
			if (this.IsHandleCreated)
			{
				this.tableLayoutPanel1.SuspendLayout();
				this.SuspendLayout();
				this.labAvailableGroupTitle.Text = Localization.Translate(3072);
				this.labMembersGroupTitle.Text = Localization.Translate(3073);
				this.btnAdd.Text = Localization.Translate(3074);
				this.btnRemove.Text = Localization.Translate(3075);
				// Both boxes show each Address's Name and use its ID as the value.
				this.lbxAvailableGroup.DisplayMember = "Name";
				this.lbxAvailableGroup.ValueMember = "ID";
				this.lbxMembersGroup.DisplayMember = "Name";
				this.lbxMembersGroup.ValueMember = "ID";
				this.tableLayoutPanel1.ResumeLayout(false);
				this.tableLayoutPanel1.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}

		private void LoadGroup()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.LoadGroup);
				this.Invoke(method);
				return;
			}
			if (this.IsHandleCreated)
			{
				this.labTitle.Text = this.group.Name;
				this.availableItems = this.step.GetSession().GetAddresses().GetDigitalGroupCallItems();
				this.memberItems.Clear();
				int num = 0;
				Address item;
				while (num < this.group.Count)
				{
					// Only IDs that resolve to an address still in the available list become
					// members. Unknown IDs are dropped, and so are repeated IDs. For example, IDs
					// [5, 9, 5] with addresses 5 and 9 available give members [5, 9].
					item = this.step.GetSession().GetAddresses().FindById(App.Options.Anchor.Default, this.group[num]);
					if (item != null && this.availableItems.Contains(item))
					{
						this.memberItems.Add(item);
						this.availableItems.Remove(item);
					}
					num++;
				}
				this.memberItems.Sort();
				this.availableItems.Sort();
				// memberItems is the same list object on every reload, so assigning it again may
				// not rebind. RefreshBindings makes the box re-read it.
				this.lbxMembersGroup.DataSource = this.memberItems;
				this.lbxAvailableGroup.DataSource = this.availableItems;
				this.RefreshBindings();
			}
		}

		private void SaveGroup()
		{
			if (this.group != null)
			{
				// Clearing first means the group ends up with exactly the member list, and an
				// empty list empties the group.
				this.group.ClearMembers();
				IEnumerator enumerator = this.memberItems.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Address current = (Address)enumerator.Current;
						this.group.AddMember(current.ID);
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}
			}
		}

		private void btnAdd_Click(object e, EventArgs m)
		{
			// The cap is checked before the selection. At the maximum, the message shows even when
			// nothing is selected.
			if (this.memberItems.Count < this.group.Owner.GetMaxMembers())
			{
				Address address = this.lbxAvailableGroup.SelectedItem as Address;
				if (address != null)
				{
					// Both lists are re-sorted after each move, so they keep the order given by
					// Address's default comparison.
					this.availableItems.Remove(address);
					this.memberItems.Add(address);
					this.availableItems.Sort();
					this.memberItems.Sort();
					this.RefreshBindings();
				}
			}
			else
			{
				MessageHelper.ShowMessage(this.ParentForm, Localization.Translate(5647));
			}
		}

		private void btnRemove_Click(object e, EventArgs m)
		{
			Address address = this.lbxMembersGroup.SelectedItem as Address;
			if (address != null)
			{
				this.availableItems.Add(address);
				this.memberItems.Remove(address);
				this.availableItems.Sort();
				this.memberItems.Sort();
				this.RefreshBindings();
			}
		}

		/// <summary>
		/// The lists are changed in place, which does not notify the bindings, so each
		/// CurrencyManager is refreshed by hand. After that, each button is enabled only while its
		/// source list has items.
		/// </summary>
		private void RefreshBindings()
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
			}
			else
			{
				this.btnRemove.Enabled = false;
			}
		}

		private void lbxAvailableGroup_SelectedIndexChanged(object e, EventArgs m)
		{
			// This replaces the count-based state from RefreshBindings: with no selection the Add
			// button is disabled.
			if ((e as ListControl).SelectedIndex >= 0)
			{
				this.btnAdd.Enabled = true;
			}
			else
			{
				this.btnAdd.Enabled = false;
			}
		}

		private void lbxMembersGroup_SelectedIndexChanged(object e, EventArgs m)
		{
			if ((e as ListControl).SelectedIndex >= 0)
			{
				this.btnRemove.Enabled = true;
			}
			else
			{
				this.btnRemove.Enabled = false;
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The two list boxes sit in columns 1 and 3 and span rows 2 to 5. The buttons sit in
		/// column 2 on rows 3 and 4, between two 50% rows that centre them vertically.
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
			this.SuspendLayout();
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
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
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(477, 357);
			this.tableLayoutPanel1.TabIndex = 0;
			this.labAvailableGroupTitle.AutoSize = true;
			this.labAvailableGroupTitle.BackColor = SystemColors.GradientInactiveCaption;
			this.labAvailableGroupTitle.Dock = DockStyle.Fill;
			this.labAvailableGroupTitle.Font = new Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.labAvailableGroupTitle.Location = new Point(23, 20);
			this.labAvailableGroupTitle.Name = "labAvailableGroupTitle";
			this.labAvailableGroupTitle.Size = new Size(172, 19);
			this.labAvailableGroupTitle.TabIndex = 0;
			this.labAvailableGroupTitle.Text = "可用群组";
			this.labAvailableGroupTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.labMembersGroupTitle.AutoSize = true;
			this.labMembersGroupTitle.BackColor = SystemColors.GradientInactiveCaption;
			this.labMembersGroupTitle.Dock = DockStyle.Fill;
			this.labMembersGroupTitle.Font = new Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.labMembersGroupTitle.Location = new Point(282, 20);
			this.labMembersGroupTitle.Name = "labMembersGroupTitle";
			this.labMembersGroupTitle.Size = new Size(172, 19);
			this.labMembersGroupTitle.TabIndex = 1;
			this.labMembersGroupTitle.Text = "包含群组";
			this.labMembersGroupTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.btnAdd.AutoSize = true;
			this.btnAdd.Location = new Point(201, 162);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "添加(&A) >>";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnRemove.AutoSize = true;
			this.btnRemove.Location = new Point(201, 191);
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
			this.lbxAvailableGroup.Size = new Size(172, 292);
			this.lbxAvailableGroup.TabIndex = 0;
			this.lbxAvailableGroup.SelectedIndexChanged += new EventHandler(this.lbxAvailableGroup_SelectedIndexChanged);
			this.lbxMembersGroup.Dock = DockStyle.Fill;
			this.lbxMembersGroup.FormattingEnabled = true;
			this.lbxMembersGroup.ItemHeight = 12;
			this.lbxMembersGroup.Location = new Point(282, 42);
			this.lbxMembersGroup.Name = "lbxMembersGroup";
			this.tableLayoutPanel1.SetRowSpan(this.lbxMembersGroup, 4);
			this.lbxMembersGroup.Size = new Size(172, 292);
			this.lbxMembersGroup.TabIndex = 3;
			this.lbxMembersGroup.SelectedIndexChanged += new EventHandler(this.lbxMembersGroup_SelectedIndexChanged);
			this.labTitle.BackColor = SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labTitle.Location = new Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new Size(477, 21);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "接收组列表";
			this.labTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.labTitle);
			this.DoubleBuffered = true;
			this.Name = "RxGroupListPage";
			this.Size = new Size(477, 378);
			this.Load += new EventHandler(this.RxGroupPanel_Load);
			this.Validated += new EventHandler(this.RxGroupPanel_Validated);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
