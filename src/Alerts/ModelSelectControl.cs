/*
 * Lets the user pick a device model and one of its voltage ranges from two linked drop-down lists,
 * and reports each choice to subscribers. On load, the model list is bound to the registry and set
 * to the index saved in application settings. Each model change rebinds the range list to that
 * model's ranges and raises the event with the model code and current range. Changing only the
 * range raises the event again.
 */
using RENDARENProject.BaseClass.Datas;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Options;
using RENDARENProject.Properties;

namespace Alerts
{
	internal class ModelSelectControl : UserControl
	{
		public delegate void SelectionChangedHandler(string modelName, VoltageRange range);

		/// <summary>
		/// Handlers receive model.Code, not the ProductName shown in the list.
		/// </summary>
		private SelectionChangedHandler selectionChanged;

		private IContainer components;

		private TableLayoutPanel modelTableLayoutPanel;

		private Label modelLabel;

		private Label rangeLabel;

		private ComboBox modelComboBox;

		private ComboBox rangeComboBox;

		public void AddSelectionChanged(SelectionChangedHandler value)
		{
			SelectionChangedHandler handler = this.selectionChanged;
			SelectionChangedHandler previous;
			do
			{
				previous = handler;
				SelectionChangedHandler combined = (SelectionChangedHandler)System.Delegate.Combine(previous, value);
				// Same compare-and-swap subscribe loop used for the session notifications, so
				// concurrent adds are not lost.
				handler = System.Threading.Interlocked.CompareExchange(ref this.selectionChanged, combined, previous);
			}
			while (handler != previous);
		}

		public void RemoveSelectionChanged(SelectionChangedHandler value)
		{
			SelectionChangedHandler handler = this.selectionChanged;
			SelectionChangedHandler previous;
			do
			{
				previous = handler;
				SelectionChangedHandler remaining = (SelectionChangedHandler)System.Delegate.Remove(previous, value);
				handler = System.Threading.Interlocked.CompareExchange(ref this.selectionChanged, remaining, previous);
			}
			while (handler != previous);
		}

		public string SelectedModelName
		{
			get
			{
				return this.GetSelectedModelName();
			}
		}

		public int ModelIndex
		{
			get
			{
				return this.modelComboBox.SelectedIndex;
			}
		}

		public bool IsReady
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Write-only: enables or disables both lists together.
		/// </summary>
		public bool EnableControls
		{
			set
			{
				this.SetControlsEnabled(value);
			}
		}

		public ModelSelectControl()
		{
			this.InitializeComponent();
		}

		private void ModelSelectControl_Load(object sender, EventArgs e)
		{
			this.modelComboBox.DisplayMember = "ProductName";
			this.modelComboBox.DataSource = ModelRegistry.AllModels;
			// Setting SelectedIndex fires ModelComboBox_SelectedIndexChanged, so the range list is
			// filled and subscribers hear the saved model before any user action. The saved index
			// has to fall within the registry list.
			this.modelComboBox.SelectedIndex = Settings.Default.BatchLastModel;
		}

		private void ModelComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DeviceModel model = this.modelComboBox.SelectedItem as DeviceModel;
			if (model != null)
			{
				this.rangeComboBox.DisplayMember = "Description";
				this.rangeComboBox.DataSource = model.Ranges;
				// If the newly bound range list leaves nothing selected, index 0 is forced, which
				// assumes the model's Ranges list is not empty.
				if (this.rangeComboBox.SelectedItem == null)
				{
					this.rangeComboBox.SelectedIndex = 0;
				}
				if (this.selectionChanged != null)
				{
					// Sent even when the range cast yields null, unlike the range handler, which
					// skips null ranges.
					this.selectionChanged(model.Code, this.rangeComboBox.SelectedItem as VoltageRange);
				}
			}
			else
			{
				// A null or non-DeviceModel selection clears the range list and raises no event.
				this.rangeComboBox.DataSource = null;
			}
		}

		private void SetControlsEnabled(bool enabled)
		{
			this.modelComboBox.Enabled = enabled;
			this.rangeComboBox.Enabled = enabled;
		}

		private string GetSelectedModelName()
		{
			DeviceModel model = this.modelComboBox.SelectedItem as DeviceModel;
			// Returns the model code only while a VoltageRange is selected, otherwise null, so
			// callers can treat null as an incomplete choice.
			if (this.rangeComboBox.SelectedItem is VoltageRange)
			{
				return model.Code;
			}
			return null;
		}

		private void RangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DeviceModel model = this.modelComboBox.SelectedItem as DeviceModel;
			if (model != null && this.selectionChanged != null)
			{
				VoltageRange range = this.rangeComboBox.SelectedItem as VoltageRange;
				if (range != null)
				{
					this.selectionChanged(model.Code, range);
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
			this.modelTableLayoutPanel = new TableLayoutPanel();
			this.modelLabel = new Label();
			this.rangeLabel = new Label();
			this.modelComboBox = new ComboBox();
			this.rangeComboBox = new ComboBox();
			this.modelTableLayoutPanel.SuspendLayout();
			base.SuspendLayout();
			this.modelTableLayoutPanel.AutoSize = true;
			this.modelTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.modelTableLayoutPanel.ColumnCount = 2;
			this.modelTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.modelTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.modelTableLayoutPanel.Controls.Add(this.modelLabel, 0, 0);
			this.modelTableLayoutPanel.Controls.Add(this.rangeLabel, 0, 1);
			this.modelTableLayoutPanel.Controls.Add(this.modelComboBox, 1, 0);
			this.modelTableLayoutPanel.Controls.Add(this.rangeComboBox, 1, 1);
			this.modelTableLayoutPanel.Dock = DockStyle.Fill;
			this.modelTableLayoutPanel.Location = new Point(0, 0);
			this.modelTableLayoutPanel.Name = "tablpModel";
			this.modelTableLayoutPanel.RowCount = 3;
			this.modelTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.modelTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.modelTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.modelTableLayoutPanel.Size = new Size(310, 88);
			this.modelTableLayoutPanel.TabIndex = 3;
			this.modelLabel.Anchor = AnchorStyles.Right;
			this.modelLabel.AutoSize = true;
			this.modelLabel.Location = new Point(57, 7);
			this.modelLabel.Name = "labModel";
			this.modelLabel.Size = new Size(35, 12);
			this.modelLabel.TabIndex = 0;
			this.modelLabel.Text = "机型:";
			this.rangeLabel.Anchor = AnchorStyles.Right;
			this.rangeLabel.AutoSize = true;
			this.rangeLabel.Location = new Point(3, 33);
			this.rangeLabel.Name = "labFrequencyRange";
			this.rangeLabel.Size = new Size(89, 12);
			this.rangeLabel.TabIndex = 1;
			this.rangeLabel.Text = "频率范围(MHz):";
			this.modelComboBox.Dock = DockStyle.Fill;
			this.modelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.modelComboBox.FormattingEnabled = true;
			this.modelComboBox.Location = new Point(98, 3);
			this.modelComboBox.Name = "cbxModel";
			this.modelComboBox.Size = new Size(209, 20);
			this.modelComboBox.TabIndex = 0;
			this.modelComboBox.SelectedIndexChanged += ModelComboBox_SelectedIndexChanged;
			this.rangeComboBox.Dock = DockStyle.Fill;
			this.rangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.rangeComboBox.FormattingEnabled = true;
			this.rangeComboBox.Location = new Point(98, 29);
			this.rangeComboBox.Name = "cbxFrequencyRange";
			this.rangeComboBox.Size = new Size(209, 20);
			this.rangeComboBox.TabIndex = 1;
			this.rangeComboBox.SelectedIndexChanged += RangeComboBox_SelectedIndexChanged;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.modelTableLayoutPanel);
			base.Name = "ModelSetControl";
			base.Size = new Size(310, 88);
			base.Load += ModelSelectControl_Load;
			this.modelTableLayoutPanel.ResumeLayout(false);
			this.modelTableLayoutPanel.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
