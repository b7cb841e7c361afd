/*
 * Runs the application's main MDI window: it localizes and wires the menus and toolbar, sends file
 * commands to DocumentManager and device reads and writes to OperationDialog, and keeps command
 * availability in step with the active MDI child. Load starts logging and calls RefreshUi, and
 * FormClosed ends logging. Most file and device handlers first check PermissionCheck.IsAllowed,
 * and several raise an update on the active ConfigForm's project session before they act.
 * MainForm_MdiChildActivate and SetProgramEnabled share menuFontPack.Enabled as the flag that
 * decides whether writing is allowed, so writing stays off while an import DeviceWindow is open.
 */
#region --- Using directives ---

using System;
using System.Windows.Forms;

#endregion
namespace App
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// FontPack_Click sets this to 3 just before it shows the DeviceWindow.
        /// </summary>
        private int deviceWindowMode;

        /// <summary>
        /// This item is built in code, not in InitializeComponent. RefreshUi adds it hidden under
        /// the Options menu, Ctrl+Shift+M in ProcessCmdKey makes it visible, and LogShow_Click
        /// toggles it.
        /// </summary>
        private ToolStripMenuItem MenuItemLogShow = new ToolStripMenuItem();

        public MainForm()
        {
            InitializeComponent();
        }

        #region Event handlers

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Logging is started before RefreshUi, so anything logged while the UI is being
            // localized goes to an open log.
            Logger.StartLog();
            RefreshUi();
            // Replaces the placeholder "1.0" label with the product version; the tooltip shows the
            // entry assembly's version number.
            labVersion.Text = Application.ProductVersion;
            labVersion.ToolTipText = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Logger.EndLog();
        }

        /// <summary>
        /// Re-applies translated text and the start-up enabled and visible states to the menus and
        /// toolbar. In the shown code it is called once, from Load. Each call adds MenuItemLogShow
        /// to the Options menu and subscribes LogShow_Click again.
        /// </summary>
        private void RefreshUi()
        {
            // When called from another thread, it re-enters itself on the UI thread through Invoke
            // and waits for that call to finish.
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = RefreshUi;
                this.Invoke(invoker);
            }
            else
            {
                // Before the window handle exists, the call does nothing.
                if (this.IsHandleCreated)
                {
                    // Rebuilding clears and refills the language submenu, so its entries follow
                    // the current translation.
                    BuildLocaleMenu();
                    
                    // The window title becomes the entry assembly's name, replacing the title set
                    // in InitializeComponent.
                    this.Text = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                    // Each number is a key passed to Localization.Translate, and the returned
                    // string replaces the Chinese text set in InitializeComponent.
                    menuFiles.Text = Localization.Translate(512);
                    menuNewFile.Text = Localization.Translate(513);
                    menuOpenFile.Text = Localization.Translate(514);
                    menuSaveFile.Text = Localization.Translate(515);
                    menuSaveAsFile.Text = Localization.Translate(516);
                    menuExit.Text = Localization.Translate(517);
                    menuProgram.Text = Localization.Translate(518);
                    menuRead.Text = Localization.Translate(519);
                    // Reading starts disabled in InitializeComponent and is switched on here.
                    // Writing stays off until a ConfigForm becomes the active child.
                    menuRead.Enabled = true;
                    menuWrite.Text = Localization.Translate(520);
                    menuDebug.Text = Localization.Translate(521);
                    menuOnlineDebug.Text = Localization.Translate(523);
                    menuWindows.Text = Localization.Translate(524);
                    menuCascade.Text = Localization.Translate(525);
                    menuTileHorizontal.Text = Localization.Translate(526);
                    menuTileVertical.Text = Localization.Translate(527);
                    menuArrangeIcons.Text = Localization.Translate(528);
                    menuCloseAll.Text = Localization.Translate(529);
                    menuOptions.Text = Localization.Translate(530);
                    menuLocales.Text = Localization.Translate(531);
                    menuFontPack.Text = Localization.Translate(538);
                    menuFont.Text = Localization.Translate(6145);
                    menuUpdate.Text = Localization.Translate(560);
                    menuErase.Text = Localization.Translate(2332);

                    btnNewFile.Text = Localization.Translate(768);
                    btnNewFile.ToolTipText = Localization.Translate(769);
                    btnOpenFile.Text = Localization.Translate(770);
                    btnOpenFile.ToolTipText = Localization.Translate(771);
                    btnSaveFile.Text = Localization.Translate(772);
                    btnSaveFile.ToolTipText = Localization.Translate(773);
                    btnRead.Text = Localization.Translate(774);
                    btnRead.ToolTipText = Localization.Translate(775);
                    btnRead.Enabled = true;
                    btnWrite.Text = Localization.Translate(776);
                    btnWrite.ToolTipText = Localization.Translate(777);

                    // The debug menu and its item are hidden and disabled regardless of their
                    // settings in InitializeComponent.
                    menuDebug.Visible = false;
                    menuDebug.Enabled = false;

                    menuOnlineDebug.Visible = false;
                    menuOnlineDebug.Enabled = false;

                    //UI日志选择菜单
                    MenuItemLogShow.Text = "显示日志";
                    // The log item starts hidden and is revealed only by the Ctrl+Shift+M shortcut
                    // handled in ProcessCmdKey.
                    MenuItemLogShow.Visible = false;
                    menuOptions.DropDownItems.Add(MenuItemLogShow);
                    MenuItemLogShow.Click += LogShow_Click;
                }
            }
        }

        /// <summary>
        /// 新建文件
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void NewFile_Click(object sender, EventArgs e)
        {
            if (PermissionCheck.IsAllowed())
            {
                // The `is ConfigForm` test is false when there is no active child, so the session
                // update happens only when a configuration document is in front.
                if (this.IsMdiContainer && this.ActiveMdiChild != null && this.ActiveMdiChild is ConfigForm)
                {
                    (this.ActiveMdiChild as ConfigForm).Project().GetSession().RaiseUpdated();
                }

                // The new document is created with this form as its MDI parent owner.
                DocumentManager.CreateDocument(this);
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OpenFile_Click(object sender, EventArgs e)
        {
            if (PermissionCheck.IsAllowed())
            {
                if (this.IsMdiContainer && this.ActiveMdiChild != null && this.ActiveMdiChild is ConfigForm)
                {
                    (this.ActiveMdiChild as ConfigForm).Project().GetSession().RaiseUpdated();
                }

                DocumentManager.OpenDocument(this);
            }
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void SaveFile_Click(object sender, EventArgs e)
        {
            // Saving needs both permission and an active ConfigForm; otherwise the click does
            // nothing.
            if (PermissionCheck.IsAllowed() && this.IsMdiContainer && this.ActiveMdiChild != null && this.ActiveMdiChild is ConfigForm)
            {
                this.Cursor = Cursors.WaitCursor;
                ConfigForm child = this.ActiveMdiChild as ConfigForm;

                child.Project().GetSession().RaiseUpdated();
                // A document whose path exists on disk is saved in place. A new or moved document,
                // whose path does not exist, falls back to Save As so the user picks a location.
                if (System.IO.File.Exists(child.FilePath()))
                {
                    DocumentManager.SaveActiveDocument(this);
                }
                else
                {
                    DocumentManager.SaveActiveDocumentAs(this);
                }

                // The wait cursor is reset only after the save call returns.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 文件另存为
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void SaveAsFile_Click(object sender, EventArgs e)
        {
            if (PermissionCheck.IsAllowed() && this.IsMdiContainer && this.ActiveMdiChild != null && this.ActiveMdiChild is ConfigForm)
            {
                this.Cursor = Cursors.WaitCursor;

                (this.ActiveMdiChild as ConfigForm).Project().GetSession().RaiseUpdated();

                // Always asks for a path, even when the document already has a file on disk.
                DocumentManager.SaveActiveDocumentAs(this);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 读取数据操作
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Read_Click(object sender, EventArgs e)
        {
            if (PermissionCheck.IsAllowed())
            {
                // Reading works with or without an open document; OnReadCompleted receives the
                // resulting ConfigForm and shows it.
                OperationDialog dialog = new OperationDialog();
                dialog.SetMode(BoolFlag.ReadData);
                dialog.AddReadyHandler(new OperationDialog.CompletedHandler(OnReadCompleted));
                if (this.ActiveMdiChild != null && this.ActiveMdiChild is ConfigForm)
                {
                    ConfigForm child = this.ActiveMdiChild as ConfigForm;
                    child.Project().GetSession().RaiseUpdated();

                    // Passes whether the active document's file exists on disk; with no active
                    // ConfigForm the flag is false.
                    dialog.SetModified(System.IO.File.Exists(child.FilePath()));
                }
                else
                {
                    dialog.SetModified(false);
                }

                // Shown modally, so the main window is blocked until the read dialog closes.
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 写入数据操作
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Write_Click(object sender, EventArgs e)
        {
            // Writing needs an active ConfigForm, and its session is updated before the dialog
            // opens.
            if (PermissionCheck.IsAllowed() && this.IsMdiContainer && this.ActiveMdiChild != null && this.ActiveMdiChild is ConfigForm)
            {
                (this.ActiveMdiChild as ConfigForm).Project().GetSession().RaiseUpdated();

                OperationDialog dialog = new OperationDialog();
                dialog.SetMode(BoolFlag.WriteData);
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 文件测试
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void FileTest_Click(object sender, EventArgs e)
        {
            if (PermissionCheck.IsAllowed())
            {
                DeviceWindow window = new DeviceWindow();
                window.ShowDialog(this);
            }
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void FontPack_Click(object sender, EventArgs e)
        {
            if (PermissionCheck.IsAllowed())
            {
                // Write and import are turned off before the window opens, so they cannot start
                // while the import window is active.
                SetProgramEnabled(false);
                // The import window is an MDI child, so activating it makes ActiveMdiChild a
                // non-ConfigForm, and MainForm_MdiChildActivate then turns saving off.
                DeviceWindow window = new DeviceWindow()
                {
                    MdiParent = this,
                };
                // The cleanup callback turns write and import back on when the import window goes
                // away.
                window.AddCleanupHandler(new DeviceWindow.DeviceWindowHandler(OnDeviceWindowClosed));

                this.deviceWindowMode = 3;
                // Non-modal, so the main window stays usable, apart from the commands switched off
                // above.
                window.Show();
            }
        }

        private void OnDeviceWindowClosed()
        {
            SetProgramEnabled(true);
        }

        /// <summary>
        /// Turning off disables write and import together. Turning on re-enables import, but
        /// enables write only when a ConfigForm is the active child, which matches
        /// MainForm_MdiChildActivate.
        /// </summary>
        private void SetProgramEnabled(bool enabled)
        {
            btnWrite.Enabled = enabled;
            menuWrite.Enabled = enabled;
            menuFontPack.Enabled = enabled;
            if (!enabled)
            {
                btnWrite.Enabled = false;
                menuWrite.Enabled = false;
                return;
            }
            if (this.IsMdiContainer && this.ActiveMdiChild != null && this.ActiveMdiChild is ConfigForm)
            {
                btnWrite.Enabled = true;
                menuWrite.Enabled = true;
            }
            else
            {
                btnWrite.Enabled = false;
                menuWrite.Enabled = false;
            }
        }

        /// <summary>
        /// 在线调试
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnlineDebug_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 生产设定
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Production_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each submenu item carries its language code in Tag, and Locale_Click and
        /// UpdateLocaleChecks read it from there.
        /// </summary>
        private void BuildLocaleMenu()
        {
            menuLocales.DropDownItems.Clear();
            ToolStripMenuItem item;
            foreach (LanguageOption option in Localization.LanguageOptions)
            {
                string text = option.GetDisplayName();
                // For zh_CN and en_US the option's own display name is replaced by a translated
                // label; any other code keeps GetDisplayName.
                if (option.GetCode() == "zh_CN")
                {
                    text = Localization.Translate(1544);
                }
                else if (option.GetCode() == "en_US")
                {
                    text = Localization.Translate(1545);
                }
                item = new ToolStripMenuItem(text, null, new EventHandler(Locale_Click));
                item.Tag = option.GetCode();
                menuLocales.DropDownItems.Add(item);
            }
            UpdateLocaleChecks();
        }

        /// <summary>
        /// Checks the entry whose Tag equals the saved Language setting. If none matches, the first
        /// entry is checked as the fallback.
        /// </summary>
        private void UpdateLocaleChecks()
        {
            bool found = false;
            for (int i = 0; i < menuLocales.DropDownItems.Count; i++)
            {
                if (menuLocales.DropDownItems[i].Tag.ToString() == RENDARENProject.Properties.Settings.Default.Language)
                {
                    ((ToolStripMenuItem)menuLocales.DropDownItems[i]).Checked = true;
                    found = true;
                }
                else
                {
                    ((ToolStripMenuItem)menuLocales.DropDownItems[i]).Checked = false;
                }
            }
            if (!found)
            {
                ((ToolStripMenuItem)menuLocales.DropDownItems[0]).Checked = true;
            }
        }

        private void Locale_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Choosing the language already saved does nothing.
            if (RENDARENProject.Properties.Settings.Default.Language != item.Tag.ToString())
            {
                // The change applies only after a restart, so the user confirms first. OK saves
                // the setting and restarts the application.
                if (MessageHelper.ShowMessageWithButtons(this, Localization.Translate(5669), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    RENDARENProject.Properties.Settings.Default.Language = item.Tag.ToString();
                    RENDARENProject.Properties.Settings.Default.Save();
                    Application.Restart();
                    return;
                }
                // On Cancel, the check marks are set again from the saved setting, which is
                // unchanged.
                UpdateLocaleChecks();
            }
        }

        private void LogShow_Click(object sender, EventArgs e)
        {
            // The item does not check itself on click, so the state is flipped here and then
            // passed to Logger.LogState and flushed.
            MenuItemLogShow.Checked = !MenuItemLogShow.Checked;
            Logger.LogState(MenuItemLogShow.Checked);
            Logger.Flush();
        }

        /// <summary>
        /// Children are set to Normal first, because LayoutMdi leaves maximized or minimized
        /// windows out of the cascade.
        /// </summary>
        private void Cascade_Click(object sender, EventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                child.WindowState = FormWindowState.Normal;
            }
            LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// As in Cascade_Click, children are set to Normal so every one takes part in the tiling.
        /// </summary>
        private void TileHorizontal_Click(object sender, EventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                child.WindowState = FormWindowState.Normal;
            }
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void TileVertical_Click(object sender, EventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                child.WindowState = FormWindowState.Normal;
            }
            LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// ArrangeIcons only arranges minimized windows, so every child is minimized first.
        /// </summary>
        private void ArrangeIcons_Click(object sender, EventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                child.WindowState = FormWindowState.Minimized;
            }
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// MdiChildren returns an array, so closing children inside the loop does not disturb the
        /// loop. A child can still cancel its own close.
        /// </summary>
        private void CloseAll_Click(object sender, EventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                child.Close();
            }
        }

        /// <summary>
        /// Runs whenever the active child changes. Save commands follow whether that child is a
        /// ConfigForm, and write follows it too, but only while menuFontPack is enabled.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            ConfigForm child = this.ActiveMdiChild as ConfigForm;
            if (child != null)
            {
                // The activated document loads its font before it is worked with in front.
                child.EnsureFontLoaded();
                menuSaveFile.Enabled = true;
                menuSaveAsFile.Enabled = true;
                menuSaveFileEx.Enabled = true;
                // Copying menuFontPack.Enabled keeps write off while an import DeviceWindow is
                // open, even if another ConfigForm becomes active.
                menuWrite.Enabled = menuFontPack.Enabled;
                btnSaveFile.Enabled = true;
                btnWrite.Enabled = menuFontPack.Enabled;
                return;
            }
            // With no child or a non-ConfigForm child, such as the DeviceWindow, save and write
            // are all turned off.
            menuSaveFile.Enabled = false;
            menuSaveAsFile.Enabled = false;
            menuSaveFileEx.Enabled = false;
            menuWrite.Enabled = false;
            btnSaveFile.Enabled = false;
            btnWrite.Enabled = false;
        }

        private void Font_Click(object sender, EventArgs e)
        {
        }

        private void OpenFileEx_Click(object sender, EventArgs e)
        {
            // Any exception from the permission check or the session update is caught here, so
            // this handler never passes one on.
            try
            {
                if (PermissionCheck.IsAllowed()
                    && this.IsMdiContainer
                    && this.ActiveMdiChild != null
                    && this.ActiveMdiChild is ConfigForm)
                {
                    (this.ActiveMdiChild as ConfigForm).Project().GetSession().RaiseUpdated();
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void SaveFileEx_Click(object sender, EventArgs e)
        {
            try
            {
                if (PermissionCheck.IsAllowed())
                {
                    if (this.IsMdiContainer && this.ActiveMdiChild != null && this.ActiveMdiChild is ConfigForm)
                    {
                        (this.ActiveMdiChild as ConfigForm).Project().GetSession().RaiseUpdated();
                    }
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Marshals onto the UI thread with Invoke, so DocumentManager.ShowChildWindow creates the
        /// child window there, whichever thread reports completion.
        /// </summary>
        private void OnReadCompleted(ConfigForm child)
        {
            Invoke(new EventHandler((invokeSender, invokeArgs) => DocumentManager.ShowChildWindow(this, child)));
        }

        /// <summary>
        /// 清空设备数据
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Erase_Click(object sender, EventArgs e)
        {
            // Opened modally with no owner and no permission check, unlike the read and write
            // commands.
            EraseDeviceForm form = new EraseDeviceForm();
            form.ShowDialog();
        }

        private void Update_Click(object sender, EventArgs e)
        {
            FirmwareUpdateForm form = new FirmwareUpdateForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Ctrl+Shift+M reveals the hidden log item. Returning true consumes the key, so no other
        /// control sees it; all other keys go to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.M | Keys.Shift | Keys.Control))
            {
                MenuItemLogShow.Visible = true;
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
    }
}
