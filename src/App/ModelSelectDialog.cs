/*
 * Lets the user choose a device model, its frequency ranges and optional functions through an
 * embedded ModelSetControl, either for a new item or prefilled from an existing one. The
 * three-argument constructor only stores the initial values; they are pushed into the control
 * during Load, once the window handle exists. On OK the choices are read back into fields that
 * callers fetch through the getters after the dialog returns, and the model and range indexes are
 * saved to the application settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENDARENProject.BaseClass.Datas;
using App.Options;

namespace App
{
    internal class ModelSelectDialog : Form
{

		/// <summary>
		/// Holds null until OK succeeds, and is reset to null by Cancel.
		/// </summary>
		public DeviceModel GetSelectedModel()
		{
			return selectedModel;
		}

		/// <summary>
		/// Asks the control each time instead of returning a value captured on OK, so Cancel does
		/// not clear it.
		/// </summary>
		public byte[] GetModelSetData()
		{
			return modelSet.GetFunctionFlags();
		}

		public VoltageRange[] GetSelectedRanges()
		{
			return selectedRanges;
		}

		public OptionalFunction GetOptionalFunction()
		{
			return selectedOption;
		}

		/// <summary>
		/// True for the parameterless constructor; ApplyLanguage uses it to pick the title and to
		/// decide whether the init fields are applied.
		/// </summary>
		private bool isNew = true;

		public ModelSelectDialog()
		{
			InitializeComponent();
		}

		public ModelSelectDialog(DeviceModel selMode, VoltageRange[] freqRanges, OptionalFunction selOption)
		{
			InitializeComponent();

			isNew = false;
			initModel = selMode;
			initRanges = freqRanges;
			initOption = selOption;
		}

		private void FormLoad(object sender, EventArgs e)
		{
			LoadSettings();
			ApplyLanguage();
		}

		private void LoadSettings()
		{
		}

		private void ApplyLanguage()
		{
			// Re-enters itself on the UI thread when called from another thread.
			if (InvokeRequired) {
				MethodInvoker method = () => ApplyLanguage();
				Invoke(method);
				return;
			}
			if (IsHandleCreated) {
				SuspendLayout();
				// The init values are applied only on this branch, after the handle exists, so the
				// constructor can run before the control is ready.
				if (isNew) {
					Text = Localization.Translate(4608);
				} else {
					Text = Localization.Translate(4611);
					modelSet.SelectModel(initModel);
					modelSet.SetFrequencyRangeSelections(initModel.UsesSplitRanges, initRanges);
					modelSet.SelectOptionFunction(initOption);
				}
				btnOK.Text = Localization.Translate(5120);
				btnCancel.Text = Localization.Translate(5121);
				ResumeLayout(false);
				PerformLayout();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A null model key means nothing is selected; the dialog stays open and shows a
			// message.
			if (modelSet.GetModelKey() != null) {
				selectedModel = modelSet.GetSelectedModel();
				selectedRanges = modelSet.GetFrequencyRangeSelections(selectedModel.UsesSplitRanges);
				// Uses the first entry of Functions, so the selected model must have at least one
				// function.
				selectedOption = new CustomOptionFunction(modelSet.GetFunctionFlags(), selectedModel.Functions[0].DispCodeNumber);
				RENDARENProject.Properties.Settings.Default.LastModel = modelSet.GetModelIndex();
				RENDARENProject.Properties.Settings.Default.LastRange = modelSet.GetFrequencyRangeIndex();
				RENDARENProject.Properties.Settings.Default.BatchLastModel = modelSet.GetModelIndex();
				RENDARENProject.Properties.Settings.Default.Save();

				DialogResult = DialogResult.OK;
				Close();
			} else {
				MessageHelper.ShowMessage(this, Localization.Translate(5656));
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel sets these to null so the getters report no selection.
			selectedModel = null;
			selectedRanges = null;

			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			tablpModel = new TableLayoutPanel();
			btnCancel = new Button();
			btnOK = new Button();
			modelSet = new ModelSetControl();
			tablpModel.SuspendLayout();
			SuspendLayout();

			//
			//tablpModel
			//
			tablpModel.AutoSize = true;
			tablpModel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tablpModel.ColumnCount = 5;
			tablpModel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
			tablpModel.ColumnStyles.Add(new ColumnStyle());
			tablpModel.ColumnStyles.Add(new ColumnStyle());
			tablpModel.ColumnStyles.Add(new ColumnStyle());
			tablpModel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 124));
			tablpModel.Controls.Add(btnCancel, 3, 2);
			tablpModel.Controls.Add(btnOK, 1, 2);
			tablpModel.Controls.Add(modelSet, 1, 1);
			tablpModel.Dock = DockStyle.Fill;
			tablpModel.Location = new System.Drawing.Point(0, 0);
			tablpModel.Margin = new Padding(6);
			tablpModel.Name = "tablpModel";
			tablpModel.RowCount = 4;
			tablpModel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
			tablpModel.RowStyles.Add(new RowStyle());
			tablpModel.RowStyles.Add(new RowStyle());
			tablpModel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
			tablpModel.Size = new System.Drawing.Size(710, 452);
			tablpModel.TabIndex = 0;

			//
			//btnCancel
			//
			btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnCancel.AutoSize = true;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(470, 390);
			btnCancel.Margin = new Padding(6);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(208, 68);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "取消(&C)";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);

			//
			//btnOK
			//
			btnOK.AutoSize = true;
			tablpModel.SetColumnSpan(btnOK, 2);
			btnOK.Location = new System.Drawing.Point(46, 390);
			btnOK.Margin = new Padding(6);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(208, 68);
			btnOK.TabIndex = 2;
			btnOK.Text = "确定(&O)";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);

			//
			//modelSet
			//
			tablpModel.SetColumnSpan(modelSet, 3);
			modelSet.Dock = DockStyle.Fill;
			modelSet.SetEnabled(true);
			modelSet.Location = new System.Drawing.Point(52, 32);
			modelSet.Margin = new Padding(12);
			modelSet.Name = "modelSet";
			modelSet.Size = new System.Drawing.Size(620, 340);
			modelSet.TabIndex = 4;

			//
			//frmModel
			//
			AutoScaleDimensions = new SizeF(12, 24);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ClientSize = new System.Drawing.Size(710, 452);
			ControlBox = false;
			Controls.Add(tablpModel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Margin = new Padding(6);
			Name = "frmModel";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "请选择要创建的机型和频率范围";
			Load += new EventHandler(FormLoad);
			tablpModel.ResumeLayout(false);
			tablpModel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private IContainer components;
		private TableLayoutPanel tablpModel;
		private Button btnCancel;
		private Button btnOK;
		private ModelSetControl modelSet;

		private DeviceModel selectedModel;
		private VoltageRange[] selectedRanges;
		private OptionalFunction selectedOption;

		private DeviceModel initModel;
		private VoltageRange[] initRanges;
		private OptionalFunction initOption;
	}
}
