/*
 * A grid page that edits the session's MessageBank texts, with one row per index below
 * step.GetRule().GetLevel03(). On Load it translates the headers, sizes the grid, fills each row
 * from the bank, and registers LoadData with AddFinished for later refills. On Validated, SaveData
 * copies the cell texts into the message objects the bank already has. When the context's minimal
 * rules allow transfer, it then runs ReleaseRemovedMessages. That method resets primary zone
 * entries whose GetChannelPower value no longer matches the ID of any non-empty message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App;
using App.Options;
namespace Alerts
{
	internal class ShortMessagePage : UserControl
	{
		private MeasurementStep step;
		private MessageBank messageBank;
		private System.ComponentModel.IContainer components;
		private Label labTitle;
		private DataGridView dgvShortMessage;
		private DataGridViewTextBoxColumn dgcShortMessage;
		internal ShortMessagePage(ref MeasurementStep step)
		{
			this.step = step;
			this.InitializeComponent();
		}
		private void ShortMessagePage_Load(object sender, EventArgs e)
		{
			this.UpdateLanguage();
			this.LoadData();
			this.step.GetSession().AddFinished(new MethodInvoker(this.LoadData));
		}
		private void ShortMessagePage_Validated(object sender, EventArgs e)
		{
			this.SaveData();
		}
		private void UpdateLanguage()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.UpdateLanguage);
				base.Invoke(method);
				return;
			}
			if (base.IsHandleCreated)
			{
				base.SuspendLayout();
				this.labTitle.Text = Localization.Translate(2104);
				this.dgcShortMessage.HeaderText = Localization.Translate(2328);
				// UpdateLanguage must run before LoadData, because LoadData indexes rows 0 to
				// GetLevel03()-1 and a grid with fewer rows makes the indexer throw.
				this.dgvShortMessage.RowCount = this.step.GetRule().GetLevel03();
				// Row headers count from 1, so row index 0 shows "1", and the new-row placeholder,
				// if any, gets no number.
				int rowNumber = 1;
				foreach (DataGridViewRow dataGridViewRow in this.dgvShortMessage.Rows)
				{
					if (!dataGridViewRow.IsNewRow)
					{
						dataGridViewRow.HeaderCell.Value = rowNumber.ToString();
						rowNumber++;
					}
				}
				this.dgvShortMessage.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
				base.ResumeLayout(false);
				base.PerformLayout();
			}
		}
		private void LoadData()
		{
			this.messageBank = this.step.GetSession().GetMessageBank();
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.LoadData);
				base.Invoke(method);
				return;
			}
			if (base.IsHandleCreated)
			{
				// No cell is left in edit, whose text would be stored over the message it shows.
				this.dgvShortMessage.CurrentCell = null;
				int num = 0;
				while (num < this.step.GetRule().GetLevel03())
				{
					RENDARENProject.BaseClass.Datas.ShortMessage shortMessage = this.messageBank.GetMessage(num);
					if (shortMessage != null)
					{
						// A cell whose index has no message object is cleared, so stale text from
						// a previous load does not stay.
						this.dgvShortMessage[0, num].Value = shortMessage.Text;
					}
					else
					{
						this.dgvShortMessage[0, num].Value = null;
					}
					num++;
				}
			}
		}
		private void SaveData()
		{
			// messageBank is null until LoadData has run, and then nothing is saved.
			if (this.messageBank != null)
			{
				int num = 0;
				while (num < this.step.GetRule().GetLevel03())
				{
					RENDARENProject.BaseClass.Datas.ShortMessage shortMessage = this.messageBank.GetMessage(num);
					// Text in a row whose index has no message object is dropped, because no
					// message is created here.
					if (shortMessage != null)
					{
						if (this.dgvShortMessage[0, num].Value != null)
						{
							shortMessage.Text = (string)this.dgvShortMessage[0, num].Value;
						}
						else
						{
							shortMessage.Text = null;
						}
					}
					num++;
				}
				// This runs after the texts are stored, so GetNonEmptyMessages sees the edited
				// texts.
				if (this.step.GetContext().GetMinimalRules().AllowsTransfer())
				{
					this.ReleaseRemovedMessages();
				}
			}
		}
		private void ReleaseRemovedMessages()
		{
			List<RENDARENProject.BaseClass.Datas.ShortMessage> list = this.messageBank.GetNonEmptyMessages();
			for (int i = 0; i < this.step.GetSession().GetZoneTable().GetPrimaryEntries().Length; i++)
			{
				ChannelInfo channel = this.step.GetSession().GetZoneTable().GetPrimaryEntries()[i];
				// With no non-empty messages, every primary entry's value is set to 0 without
				// checking what it held.
				if (list.Count <= 0)
				{
					channel.SetChannelPower(0);
				}
				else
				{
					bool flag = false;
					// Entries that hold ShortMessage.InvaildID are left unchanged.
					if (channel.GetChannelPower() != RENDARENProject.BaseClass.Datas.ShortMessage.InvaildID)
					{
						foreach (RENDARENProject.BaseClass.Datas.ShortMessage current in list)
						{
							// For example, an entry holding 3 while the list has IDs 1 and 2 finds
							// no match, so it is reset below.
							if (current.ID == channel.GetChannelPower())
							{
								flag = true;
								break;
							}
						}
						if (!flag)
						{
							channel.SetChannelPower(0);
							// The address found for the entry's channel index decides the
							// direction: ChannelCTCSS gives Inbound and ChannelDCS gives Outbound.
							RENDARENProject.BaseClass.Datas.Address address = this.step.GetSession().GetAddresses().FindById(App.Options.Anchor.Start, channel.GetChannelIndex());
							if (address != null)
							{
								if (address.GetCallType() == Layer.ChannelCTCSS)
								{
									channel.SetChannelType(Direction.Inbound);
								}
								else if (address.GetCallType() == Layer.ChannelDCS)
								{
									channel.SetChannelType(Direction.Outbound);
								}
								else
								{
									// For any other call type, and when no address is found, the
									// index is set to Address.MaxId() with Outbound.
									channel.SetChannelIndex(RENDARENProject.BaseClass.Datas.Address.MaxId());
									channel.SetChannelType(Direction.Outbound);
								}
							}
							else
							{
								channel.SetChannelIndex(RENDARENProject.BaseClass.Datas.Address.MaxId());
								channel.SetChannelType(Direction.Outbound);
							}
						}
					}
				}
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
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.labTitle = new Label();
			this.dgvShortMessage = new DataGridView();
			this.dgcShortMessage = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.dgvShortMessage).BeginInit();
			base.SuspendLayout();
			this.labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.labTitle.Dock = DockStyle.Top;
			this.labTitle.Font = new System.Drawing.Font("宋体", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.labTitle.Location = new System.Drawing.Point(0, 0);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new System.Drawing.Size(300, 21);
			this.labTitle.TabIndex = 0;
			this.labTitle.Text = "短信";
			this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dgvShortMessage.AllowUserToAddRows = false;
			this.dgvShortMessage.AllowUserToDeleteRows = false;
			this.dgvShortMessage.AllowUserToResizeColumns = false;
			this.dgvShortMessage.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dgvShortMessage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvShortMessage.Columns.AddRange(new DataGridViewColumn[]
			{
				this.dgcShortMessage
			});
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvShortMessage.DefaultCellStyle = dataGridViewCellStyle;
			this.dgvShortMessage.Dock = DockStyle.Fill;
			this.dgvShortMessage.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dgvShortMessage.Location = new System.Drawing.Point(0, 21);
			this.dgvShortMessage.MultiSelect = false;
			this.dgvShortMessage.Name = "dgvShortMessage";
			this.dgvShortMessage.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgvShortMessage.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvShortMessage.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvShortMessage.RowTemplate.Height = 39;
			this.dgvShortMessage.Size = new System.Drawing.Size(300, 261);
			this.dgvShortMessage.TabIndex = 4;
			this.dgcShortMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dgcShortMessage.HeaderText = "短信";
			this.dgcShortMessage.MaxInputLength = 256;
			this.dgcShortMessage.MinimumWidth = 120;
			this.dgcShortMessage.Name = "dgcShortMessage";
			this.dgcShortMessage.SortMode = DataGridViewColumnSortMode.NotSortable;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.dgvShortMessage);
			base.Controls.Add(this.labTitle);
			base.DoubleBuffered = true;
			base.Name = "ShortMessagePage";
			base.Size = new System.Drawing.Size(300, 282);
			base.Load += new EventHandler(this.ShortMessagePage_Load);
			base.Validated += new EventHandler(this.ShortMessagePage_Validated);
			((System.ComponentModel.ISupportInitialize)this.dgvShortMessage).EndInit();
			base.ResumeLayout(false);
		}
	}
}
