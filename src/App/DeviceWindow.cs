/*
 * Lists files in a checkable view, keeps that list between sessions in a "historyfile" next to the
 * executable, follows a WinUSB device as it is plugged and unplugged, and sends the checked files
 * to it on a BackgroundWorker. Load builds the columns, restores the history, applies the
 * translated texts, detects the device and creates the worker. An import click turns the checked
 * rows into importFiles, expanding list files through FontLibrary, and locks the controls. The
 * worker checks the device and password, then calls FontLibrary.WriteFiles, and its progress and
 * completion handlers update the bar and labels and unlock the window. Closing saves the history,
 * runs the cleanup handlers and releases the device.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MadWizard.WinUSBNet;
using App.Options;

namespace App
{
	internal partial class DeviceWindow : Form
	{
		/// <summary>
		/// Watches device arrival and removal for the WinUSB interface GUID; bound to this window's
		/// handle in InitializeUsb.
		/// </summary>
		private USBNotifier usbNotifier;

		/// <summary>
		/// Open interface of the connected device, or null; disposed on removal or close and looked
		/// up again on arrival.
		/// </summary>
		private USBInterface usbInterface;

		private bool isConnected;

		/// <summary>
		/// True from BeginImport to EndImport; while set, the list selection handler returns at
		/// once.
		/// </summary>
		private bool isBusy;

		/// <summary>
		/// Texts for the connection label, filled by ApplyLanguage; SetConnected and
		/// ShowDisconnected depend on them being set first.
		/// </summary>
		private string connectedText;

		private string disconnectedText;

		private BackgroundWorker importWorker;

		private DeviceModel deviceModel;

		/// <summary>
		/// Failed file name to status text, reset on each import and read after the worker
		/// finishes.
		/// </summary>
		private Dictionary<string, string> failedFiles;

		private enum ImportStage
		{
			Ready,
			Running,
			Done
		}

		public delegate void DeviceWindowHandler();

		/// <summary>
		/// Multicast delegate built by AddCleanupHandler and RemoveCleanupHandler and invoked on
		/// FormClosed.
		/// </summary>
		private DeviceWindowHandler cleanupHandler;

		/// <summary>
		/// Paths actually sent to the device; a checked list file adds its entries here instead of
		/// its own path.
		/// </summary>
		private List<string> importFiles = new List<string>();

		/// <summary>
		/// Sub-item indexes of each row: 0 is the running number, 1 the path, 2 the status text.
		/// </summary>
		private static int FilePathColumn = 1;

		private static int StatusColumn = 2;

		public DeviceWindow()
		{
			this.InitializeComponent();
		}

		private void DeviceWindow_Load(object sender, EventArgs e)
		{
			// Order matters: ApplyLanguage ends in ShowDisconnected, which disables import, so
			// InitializeUsb must run after it for a device that is already attached to leave
			// import enabled.
			this.TopMost = true;
			this.importFiles.Clear();
			this.failedFiles = new Dictionary<string, string>();
			this.InitializeFileList();
			this.InitializeState();
			this.ApplyLanguage();
			this.InitializeUsb();
			this.isBusy = false;
			this.importWorker = new BackgroundWorker();
			this.importWorker.WorkerReportsProgress = true;
			this.importWorker.DoWork += new DoWorkEventHandler(this.ImportWorker_DoWork);
			this.importWorker.ProgressChanged += new ProgressChangedEventHandler(this.ImportWorker_ProgressChanged);
			this.importWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ImportWorker_RunWorkerCompleted);
		}

		private void InitializeState()
		{
		}

		private void InitializeFileList()
		{
			// Three columns are added, and every row made by AddFileItem has three sub-items to
			// match; LoadHistory fills the rows only after the columns exist.
			this.fileListView.FullRowSelect = true;
			this.fileListView.MultiSelect = true;
			string text = Localization.Translate(4883);
			this.fileListView.Columns.Add(text, 45, HorizontalAlignment.Left);
			text = Localization.Translate(4884);
			this.fileListView.Columns.Add(text, 450, HorizontalAlignment.Left);
			text = Localization.Translate(4885);
			this.fileListView.Columns.Add(text, 130, HorizontalAlignment.Left);
			this.LoadHistory();
		}

		private void ApplyLanguage()
		{
			base.SuspendLayout();
			this.Text = Localization.Translate(4880);
			this.fileSelectButton.Text = Localization.Translate(4874);
			this.deleteButton.Text = Localization.Translate(4881);
			this.importButton.Text = Localization.Translate(4882);
			this.connectLabel.Text = Localization.Translate(4868);
			this.passwordLabel.Text = Localization.Translate(4866);
			this.fileDetailGroupBox.Text = Localization.Translate(4886);
			this.fileNameLabel.Text = Localization.Translate(4884) + ":";
			this.fileVersionLabel.Text = Localization.Translate(4887) + ":";
			this.fileSizeLabel.Text = Localization.Translate(4888) + ":";
			// Detail values start empty; the selection handler or worker progress fills them.
			this.fileNameValueLabel.Text = "";
			this.fileSizeValueLabel.Text = "";
			this.fileVersionValueLabel.Text = "";
			this.checkPassLabel.Text = Localization.Translate(4889);
			this.checkFailLabel.Text = Localization.Translate(4890);
			this.selectAllCheckBox.Text = Localization.Translate(4898);
			this.connectedText = Localization.Translate(4867);
			this.disconnectedText = Localization.Translate(4868);
			this.ShowDisconnected();
			base.ResumeLayout(false);
			base.PerformLayout();
			// Clears the status text shown in the designer before any import runs.
			this.statusLabel.Text = "";
		}

		private void LoadHistory()
		{
			try
			{
				// Each line reads "flag,path", where flag "1" restores the row as checked. Rows
				// are numbered 1, 2, 3 in file order because index stays 0 and offset counts up.
				string path = Application.StartupPath + "\\historyfile";
				if (!File.Exists(path))
				{
					return;
				}
				string[] array = File.ReadAllLines(path);
				int num = 0;
				int num2 = 0;
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					string text = array2[i];
					string[] array3 = text.Split(new char[]
					{
						','
					});
					// A line with no comma makes array3[1] throw; the empty catch then ends the
					// load, and the lines after it are not read.
					this.AddFileItem(num, num2, array3[1], array3[0] == "1");
					num2++;
				}
			}
			catch
			{
			}
		}

		private void SaveHistory()
		{
			try
			{
				// Rewrites the whole file from the current rows, so removed rows drop out of the
				// history.
				StreamWriter streamWriter = new StreamWriter(Application.StartupPath + "\\historyfile", false);
				int count = this.fileListView.Items.Count;
				for (int i = 0; i < count; i++)
				{
					string text = this.fileListView.Items[i].SubItems[1].Text;
					string text2 = this.fileListView.Items[i].Checked ? "1" : "0";
					string value = string.Format("{0},{1}", text2, text);
					streamWriter.WriteLine(value);
					// Closes each list file here, pairing the OpenListFile call made when its row
					// was added.
					if (Path.GetExtension(text).ToLower() == FontLibrary.ListExtension)
					{
						FontLibrary.CloseListFile(text);
					}
				}
				streamWriter.Close();
			}
			catch
			{
			}
		}

		private void InitializeUsb()
		{
			// Reading base.Handle forces the window handle to exist so the notifier can receive
			// device messages.
			this.usbNotifier = new USBNotifier(base.Handle, WinUsbDevice.WinUsbInterfaceGuid);
			this.usbNotifier.Arrival += new USBEventHandler(this.OnDeviceArrival);
			this.usbNotifier.Removal += new USBEventHandler(this.OnDeviceRemoval);
			// The initial state comes from a direct search; the notifier only reports later
			// changes.
			bool connected = NameParser.FindDevice(this, out this.usbInterface);
			this.SetConnected(connected);
		}

		private void OnDeviceRemoval(object sender, USBEvent e)
		{
			// Events for other devices are ignored by testing the path with NameParser.
			if (NameParser.MatchesDevicePath(e.DevicePath))
			{
				if (this.usbInterface != null)
				{
					// The old device is disposed and the field nulled so the next arrival looks it
					// up again.
					this.usbInterface.Device.Dispose();
					this.usbInterface = null;
				}
				this.SetConnected(false);
			}
		}

		private void OnDeviceArrival(object sender, USBEvent e)
		{
			if (NameParser.MatchesDevicePath(e.DevicePath))
			{
				// An interface that is still held is kept rather than searched for again.
				if (this.usbInterface == null)
				{
					NameParser.FindDevice(this, out this.usbInterface);
				}
				this.SetConnected(true);
			}
		}

		private void SetConnected(bool connected)
		{
			this.isConnected = connected;
			if (connected)
			{
				this.connectLabel.Text = this.connectedText;
				this.connectLabel.BackColor = Color.LimeGreen;
				// Only a connection enables import; ShowDisconnected disables it again.
				this.importButton.Enabled = true;
				return;
			}
			this.ShowDisconnected();
		}

		private void ShowDisconnected()
		{
			this.connectLabel.Text = "";
			this.connectLabel.Text = this.disconnectedText;
			this.connectLabel.BackColor = this.BackColor;
			this.importButton.Enabled = false;
		}

		/// <summary>
		/// Also wired to the list's Click event, so clicking a row that is already selected
		/// refreshes the details again.
		/// </summary>
		private void FileListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.isBusy)
			{
				return;
			}
			if (this.fileListView.SelectedItems.Count > 0)
			{
				// Only the first selected row is inspected, even when several are selected.
				string text = this.fileListView.SelectedItems[0].SubItems[DeviceWindow.FilePathColumn].Text;
				if (!File.Exists(text))
				{
					// A missing file is marked pink and unchecked, so CollectImportFiles skips it.
					this.fileListView.SelectedItems[0].BackColor = Color.Pink;
					this.fileListView.SelectedItems[0].Checked = false;
					this.fileListView.SelectedItems[0].SubItems[DeviceWindow.StatusColumn].Text = "找不到文件";
					return;
				}
				string[] array;
				// On success array[1] and array[2] fill the version and size labels; the name
				// label shows the full path.
				if (FontLibrary.TryGetFileInfo(text, out array))
				{
					this.fileNameValueLabel.Text = text;
					this.fileVersionValueLabel.Text = array[1];
					this.fileSizeValueLabel.Text = array[2];
					this.fileListView.SelectedItems[0].BackColor = Color.LightSkyBlue;
					return;
				}
				this.fileListView.SelectedItems[0].BackColor = Color.Pink;
				this.fileListView.SelectedItems[0].Checked = false;
				this.fileListView.SelectedItems[0].SubItems[DeviceWindow.StatusColumn].Text = "文件格式错误";
				this.fileNameValueLabel.Text = "";
				this.fileVersionValueLabel.Text = "";
				this.fileSizeValueLabel.Text = "";
			}
		}

		private void FileSelectButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Multiselect = true;
			openFileDialog.Filter = PathHelper.GetRifFileFilter();
			openFileDialog.ValidateNames = true;
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string[] fileNames = openFileDialog.FileNames;
				int num = fileNames.Length;
				if (num > 0)
				{
					// Existing rows shift the numbering: with 2 rows and 3 files picked, the new
					// rows get 3, 4 and 5.
					int count = this.fileListView.Items.Count;
					if (count == 0)
					{
						// Picking files into an empty list ticks select-all, whose handler checks
						// every row present at that moment.
						this.selectAllCheckBox.Checked = true;
					}
					for (int i = 0; i < num; i++)
					{
						// Each file starts checked only if FontLibrary.IsValidFile accepts it.
						this.AddFileItem(i, count, fileNames[i], FontLibrary.IsValidFile(fileNames[i]));
					}
				}
			}
		}

		private void AddFileItem(int index, int offset, string path, bool isChecked)
		{
			ListViewItem listViewItem = new ListViewItem();
			listViewItem.Checked = isChecked;
			// Shown number is index + 1 + offset, e.g. index 0 with offset 4 gives "5".
			listViewItem.Text = string.Format("{0}", index + 1 + offset);
			listViewItem.SubItems.Add(path);
			listViewItem.SubItems.Add("");
			this.fileListView.Items.Add(listViewItem);
			if (Path.GetExtension(path).ToLower() == FontLibrary.ListExtension)
			{
				FontLibrary.OpenListFile(path);
			}
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			int count = this.fileListView.CheckedItems.Count;
			if (count > 0)
			{
				// Walks CheckedItems from the end because each Remove shrinks that collection;
				// going forward would skip rows.
				for (int i = count - 1; i >= 0; i--)
				{
					string text = this.fileListView.CheckedItems[i].SubItems[1].Text;
					if (Path.GetExtension(text) == FontLibrary.ListExtension)
					{
						if (File.Exists(text))
						{
							FontLibrary.CloseListFile(text);
							// A list file's entries are removed from importFiles one by one, since
							// CollectImportFiles added them rather than the list's own path.
							List<string> list = FontLibrary.GetListEntries(text, false);
							foreach (string item in list)
							{
								if (this.importFiles.Contains(item))
								{
									this.importFiles.Remove(item);
								}
							}
						}
					}
					else
					{
						this.importFiles.Remove(text);
					}
					this.fileListView.CheckedItems[i].Remove();
				}
				// Removal leaves gaps in the numbering, so every row is numbered again from 1.
				this.RenumberItems();
			}
		}

		private void ImportButton_Click(object sender, EventArgs e)
		{
			this.failedFiles = new Dictionary<string, string>();
			// The count is of checked rows that exist, not of paths: a list file counts once
			// however many entries it adds.
			if (this.CollectImportFiles() > 0)
			{
				this.fileListView.Enabled = false;
				this.BeginImport();
				// The worker starts only when the device is connected and no run is in progress.
				if (this.isConnected && this.importWorker != null && !this.importWorker.IsBusy)
				{
					this.Cursor = Cursors.WaitCursor;
					this.passwordTextBox.Enabled = false;
					this.importWorker.RunWorkerAsync();
				}
			}
			else
			{
				MessageBox.Show(Localization.Translate(4891));
			}
			this.fileNameValueLabel.Text = "";
			this.fileVersionValueLabel.Text = "";
			this.fileSizeValueLabel.Text = "";
		}

		private int CollectImportFiles()
		{
			// Rebuilt from scratch on each import so rows unchecked since the last run are not
			// sent again.
			this.importFiles.Clear();
			int num = 0;
			int count = this.fileListView.Items.Count;
			for (int i = 0; i < count; i++)
			{
				if (this.fileListView.Items[i].Checked)
				{
					string text = this.fileListView.Items[i].SubItems[1].Text;
					if (!File.Exists(text))
					{
						// A missing file is marked pink, unchecked and given a status text, and is
						// not counted.
						this.fileListView.Items[i].BackColor = Color.Pink;
						this.fileListView.Items[i].Checked = false;
						this.fileListView.Items[i].SubItems[DeviceWindow.StatusColumn].Text = "找不到文件";
					}
					else
					{
						if (Path.GetExtension(text).ToLower() == FontLibrary.ListExtension)
						{
							List<string> list = FontLibrary.GetListEntries(text, false);
							this.importFiles.AddRange(list);
						}
						else
						{
							this.importFiles.Add(text);
						}
						num++;
					}
				}
			}
			return num;
		}

		private void BeginImport()
		{
			// Count is taken after CollectImportFiles, so only the rows still checked have their
			// status cleared.
			int count = this.fileListView.CheckedItems.Count;
			this.fileSelectButton.Enabled = false;
			this.deleteButton.Enabled = false;
			this.importButton.Enabled = false;
			this.frameSizeTextBox.Enabled = false;
			this.isBusy = true;
			for (int i = 0; i < count; i++)
			{
				this.fileListView.CheckedItems[i].SubItems[DeviceWindow.StatusColumn].Text = "";
			}
		}

		private void RenumberItems()
		{
			int count = this.fileListView.Items.Count;
			for (int i = 0; i < count; i++)
			{
				string text = string.Format("{0}", i + 1);
				this.fileListView.Items[i].SubItems[0].Text = text;
			}
			this.fileNameValueLabel.Text = "";
			this.fileVersionValueLabel.Text = "";
			this.fileSizeValueLabel.Text = "";
		}

		private void ImportWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// e.Result starts false so the completion handler finds a bool even when a check fails
			// or an exception is caught.
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			if (backgroundWorker != null)
			{
				int result = 0;
				e.Result = false;
				try
				{
					// Steps run in order: device permission, then password set and verified, then
					// the write; a failure at any step skips the rest.
					if (PermissionCheck.CheckDevice(this, this.usbInterface))
					{
						NameParser.SetPassword(this.passwordTextBox.Text);
						if (NameParser.CheckPassword(this.usbInterface))
						{
							List<string> list = new List<string>();
							// result receives a count from WriteFiles; list receives the paths
							// that failed to send.
							e.Result = FontLibrary.WriteFiles(this.passwordTextBox.Text, backgroundWorker, this.usbInterface, this.importFiles, out result, out list);
							this.RecordFailedFiles(list);
						}
						else
						{
							MessageHelper.ShowMessage(this, Localization.Translate(5637));
						}
					}
				}
				catch
				{
					MessageHelper.ShowMessageWithTitle(this, Localization.Translate(5673), Localization.Translate(5674));
				}
			}
		}

		private void RecordFailedFiles(List<string> files)
		{
			try
			{
				// Keys come from FontLibrary.GetFileName, so two failed paths with the same name
				// make Add throw; the catch ends the loop and later names are not recorded.
				string item = "发送失败";
				foreach (string current in files)
				{
					string key = FontLibrary.GetFileName(current);
					this.failedFiles.Add(key, item);
				}
			}
			catch
			{
			}
		}

		private string BuildFailureMessage()
		{
			string text = string.Empty;
			if (this.failedFiles.Count > 0)
			{
				foreach (KeyValuePair<string, string> current in this.failedFiles)
				{
					// One line per failure as "status:name" followed by a carriage return; empty
					// when nothing failed.
					string text2 = current.Value + ":" + current.Key + "\r";
					text += text2;
				}
			}
			return text;
		}

		private void ImportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				// 255 is used as a marker for messages rather than progress: a string picks a
				// status text, a string array fills the detail labels from indexes 3, 1 and 2.
				if (e.ProgressPercentage == 255)
				{
					if (e.UserState is string)
					{
						string text = (string)e.UserState;
						if (text == "loop")
						{
							this.statusLabel.Text = Localization.Translate(4895);
						}
						else if (text == "data")
						{
							this.statusLabel.Text = Localization.Translate(4896);
						}
					}
					else if (e.UserState is string[])
					{
						string[] array = (string[])e.UserState;
						this.fileNameValueLabel.Text = array[3];
						this.fileVersionValueLabel.Text = array[1];
						this.fileSizeValueLabel.Text = array[2];
					}
				}
				else if (e.ProgressPercentage <= this.progressBar.Maximum)
				{
					// With the bar's Maximum of 100, 50 shows 50 and 0 shows 1; any value above
					// Maximum except 255 resets the bar and clears the status.
					if (e.ProgressPercentage == 0)
					{
						this.progressBar.Value = 1;
					}
					else
					{
						this.progressBar.Value = e.ProgressPercentage;
					}
				}
				else
				{
					this.progressBar.Value = 0;
					this.statusLabel.Text = "";
				}
			}
			catch
			{
			}
		}

		private void ImportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failure list takes precedence over the success message; when Result is false and
			// nothing failed, no message appears.
			string text = this.BuildFailureMessage();
			if (!string.IsNullOrEmpty(text))
			{
				MessageBox.Show(text);
			}
			else if ((bool)e.Result)
			{
				MessageBox.Show(Localization.Translate(5641));
			}
			this.EndImport();
		}

		private void EndImport()
		{
			this.statusLabel.Text = "";
			this.passwordTextBox.Enabled = true;
			this.frameSizeTextBox.Enabled = true;
			this.fileListView.Enabled = true;
			this.fileSelectButton.Enabled = true;
			this.deleteButton.Enabled = true;
			this.importButton.Enabled = true;
			this.progressBar.Value = 0;
			this.isBusy = false;
			this.Cursor = Cursors.Default;
		}

		private void FrameSizeTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts only digits and backspace; together with MaxLength 4 the text holds at most
			// four digits.
			if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		private void FrameSizeTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				int num;
				if (!int.TryParse(this.frameSizeTextBox.Text, out num))
				{
					return;
				}
				// Clamps to 256..1000 on Enter: 99 becomes 256 and 1200 becomes 1000; empty text
				// is left as it is.
				if (num < 256)
				{
					num = 256;
				}
				else if (num > 1000)
				{
					num = 1000;
				}
				this.frameSizeTextBox.Text = num.ToString();
			}
		}

		private void DeviceWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			// History is written before the cleanup handlers run and the device is released.
			this.SaveHistory();
			this.cleanupHandler.Invoke();
			if (this.usbNotifier != null)
			{
				// Removing the handlers stops device events from reaching this closed window.
				this.usbNotifier.Arrival -= new USBEventHandler(this.OnDeviceArrival);
				this.usbNotifier.Removal -= new USBEventHandler(this.OnDeviceRemoval);
			}
			if (this.usbInterface != null)
			{
				this.usbInterface.Device.Dispose();
			}
		}

		public void AddCleanupHandler(DeviceWindowHandler handler)
		{
			this.cleanupHandler += handler;
		}

		public void RemoveCleanupHandler(DeviceWindowHandler handler)
		{
			this.cleanupHandler -= handler;
		}

		/// <summary>
		/// Builds a key from a path: colons and the list extension are removed and folders are
		/// joined by underscores, so "C:\fonts\a" plus the extension becomes "C_fonts_a". Returns
		/// null if an exception is thrown.
		/// </summary>
		private string PathToKey(string path)
		{
			try
			{
				string text = path.Replace(":", "");
				text = text.Replace(FontLibrary.ListExtension, "");
				string[] array = text.Split(new char[]
				{
					'\\'
				});
				// Starting from null works because string concatenation treats null as empty.
				text = null;
				for (int i = 0; i < array.Length; i++)
				{
					string str = array[i] + "_";
					text += str;
				}
				// TrimEnd removes every trailing underscore, including one that ended the last
				// path segment.
				text = text.TrimEnd(new char[]
				{
					'_'
				});
				return text;
			}
			catch
			{
			}
			return null;
		}

		private void SelectAllCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Sets every row to the box's state, so checking it after rows were unticked one by
			// one checks them all again.
			bool @checked = this.selectAllCheckBox.Checked;
			int count = this.fileListView.Items.Count;
			for (int i = 0; i < count; i++)
			{
				this.fileListView.Items[i].Checked = @checked;
			}
		}

		/// <summary>
		/// Disposes the designer's component container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
