/*
 * Shows a page of check boxes, number boxes, two drop-downs and a password box that mirror a
 * FeatureSettings object taken from the step's session, and writes control values back into that
 * object when the page is validated. Per-control calls on the AccessPolicy from the step's context
 * decide which controls show and which settings members are read and written. Whole group boxes
 * are shown or hidden from the profile's status and mode flag bytes. On Load the page applies
 * translated texts, loads values and registers LoadSettings with the session so it can run again
 * later; both the text path and the load path marshal to the UI thread. A loading flag mutes the
 * CheckedChanged handlers while values are written, after which each master handler runs once;
 * master boxes then enable their group's items, and items clear their master when none of the
 * visible ones stays checked.
 */
namespace Alerts
{
    using App;
    using App.Options;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A UserControl whose layout is built in InitializeComponent and whose data binding is done by
    /// hand. LoadSettings copies FeatureSettings members into controls and SaveSettings copies them
    /// back, and each member uses the same AccessPolicy call on both sides, so a member skipped on
    /// load is also skipped on save. The visibility checks in ApplyTexts are a separate set of
    /// calls and do not always match those gates.
    /// </summary>
    internal class MenuSettingsPage : UserControl
    {
        /// <summary>
        /// Source of the context, which supplies the access policy, and of the session, which
        /// supplies the settings, the profile and the AddFinished registration.
        /// </summary>
        private MeasurementStep step;
        /// <summary>
        /// Fetched once in the constructor. Its Is/Has calls are asked again on each run of
        /// ApplyTexts, LoadSettings and SaveSettings, so no answer is cached on this page.
        /// </summary>
        private AccessPolicy accessPolicy;
        /// <summary>
        /// The settings object from the most recent LoadSettings. It is null until LoadSettings
        /// first runs, which is why SaveSettings checks for null. SaveSettings writes into
        /// whichever object is held here, so a later LoadSettings that fetches a different object
        /// redirects later saves to it.
        /// </summary>
        private FeatureSettings settings;
        /// <summary>
        /// True while LoadSettings writes values into controls. Every CheckedChanged handler here
        /// returns at once while it is set, either directly or through UncheckIfNoneChecked, so
        /// loaded values cannot set off master/item changes part-way through.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Copy of the profile's StatusFlags, tested by ModelRegistry.HasFlag8, HasFlag2 and
        /// HasFlag4 in ApplyModelVisibility.
        /// </summary>
        private byte modelFlags;
        /// <summary>
        /// Copy of the profile's ModeFlags, tested only by ModelRegistry.HasFlag1, which decides
        /// whether the denoise group shows.
        /// </summary>
        private byte optionFlags;
        private IContainer components;
        private Label labTitle;
        private TitledGroupBox gbxChCfg;
        private TableLayoutPanel tableChCfg;
        /// <summary>
        /// Sub-master for tableChCfg. Its handler enables gbxChCfg, and clearing the last visible
        /// checked item in tableChCfg clears it.
        /// </summary>
        private CheckBox chkChCfg;
        private CheckBox chkRxFreq;
        private CheckBox chkTxFreq;
        private CheckBox chkTot;
        private CheckBox chkName;
        private CheckBox chkSub;
        private CheckBox chkCce;
        private CheckBox chkSlotNum;
        private CheckBox chkTxContas;
        private CheckBox chkRxGrpList;
        private CheckBox chkChEncrypt;
        private CheckBox chkPower;
        private CheckBox chkSquelch;
        private TitledGroupBox gbxDeviceCfg;
        private TableLayoutPanel tableDeviceCfg;
        private CheckBox chkTalkaround;
        private CheckBox chkToneAlerts;
        private CheckBox chkLedIndicator;
        private CheckBox chkBacklight;
        private CheckBox chkBacklightBtn;
        private CheckBox chkLocale;
        private CheckBox chkIntroScreen;
        private CheckBox chkKeypadLock;
        private CheckBox chkChLock;
        private CheckBox chkTimeSetting;
        private CheckBox chkVoxLvl;
        private CheckBox chkPowerOnPwd;
        /// <summary>
        /// Sub-master for tableDeviceCfg. Its handler enables gbxDeviceCfg, and clearing the last
        /// visible checked item in tableDeviceCfg clears it.
        /// </summary>
        private CheckBox chkDeviceCfg;
        private CheckBox chkWorkAlone;
        private CheckBox chkUpend;
        private CheckBox chkDeviceEncryptMain;
        private CheckBox chkDeviceInfo;
        /// <summary>
        /// Top master over chkDeviceCfg and chkChCfg. Checking it checks and enables both of them,
        /// and it is cleared automatically once both are unchecked.
        /// </summary>
        private CheckBox chkConfigMain;
        private TitledGroupBox gbxLocation;
        private TableLayoutPanel tableLocation;
        /// <summary>
        /// Master for the three location items; its handler sets their Enabled state, and clearing
        /// all visible items clears it.
        /// </summary>
        private CheckBox chkLocationEnable;
        private CheckBox chkLocationOnOff;
        private CheckBox chkLocationInfo;
        private CheckBox chkLocationSend;
        private TitledGroupBox gbxRecord;
        private TableLayoutPanel tableRecord;
        /// <summary>
        /// Master for the three record items; its handler sets their Enabled state, and clearing
        /// all visible items clears it.
        /// </summary>
        private CheckBox chkRecordEnable;
        private CheckBox chkRecordFile;
        private CheckBox chkRecordClear;
        private TitledGroupBox gbxBluetooth;
        private TableLayoutPanel tableBluetooth;
        private CheckBox chkBluetooth;
        private TitledGroupBox gbxDial;
        private TableLayoutPanel tableDial;
        private CheckBox chkDialNewPrivate;
        private CheckBox chkDialNewGroup;
        private CheckBox chkDialPrivate;
        private CheckBox chkDialGroup;
        private TitledGroupBox gbxElse;
        private TableLayoutPanel tableElse;
        private CheckBox chkZone;
        private TitledGroupBox gbxCallLog;
        private TableLayoutPanel tableCall;
        private CheckBox chkCallClear;
        /// <summary>
        /// Master for tableCall; its handler enables or disables the whole table.
        /// </summary>
        private CheckBox chkCallEnable;
        private TitledGroupBox gbxMsg;
        private TableLayoutPanel tableSMS;
        /// <summary>
        /// Master for tableSMS. It is shown only when IsSerialized is true, which is also the call
        /// that gates its Flag44 on load and save.
        /// </summary>
        private CheckBox chkMsg;
        private CheckBox chkMsgNew;
        private CheckBox chkMsgPreset;
        private CheckBox chkMsgIn;
        private CheckBox chkMsgOut;
        private CheckBox chkMsgReply;
        private CheckBox chkMsgRepeat;
        private CheckBox chkMsgDel;
        private TitledGroupBox gbxRoam;
        private TableLayoutPanel tableRoam;
        /// <summary>
        /// Master for tableRoam; its handler enables or disables the whole table.
        /// </summary>
        private CheckBox chkRoamEnable;
        private CheckBox chkRoamOnOff;
        private CheckBox chkRoamEditList;
        private CheckBox chkRoamSite;
        private CheckBox chkRoamManual;
        private TitledGroupBox gbxScan;
        private TableLayoutPanel tableScan;
        /// <summary>
        /// Master for tableScan; its handler enables or disables the whole table.
        /// </summary>
        private CheckBox chkScanEnable;
        private CheckBox chkScanOnOff;
        private CheckBox chkScanEditList;
        private TitledGroupBox gbxGroup;
        private TableLayoutPanel tableGroup;
        private CheckBox chkDeviceEnable;
        private CheckBox chkRemoteMonitor;
        private CheckBox chkAddressEdit;
        private CheckBox chkCallAlert;
        private CheckBox chkDeviceDisable;
        private CheckBox chkDeviceCheck;
        private CheckBox chkAddressDel;
        private CheckBox chkGroup;
        private CheckBox chkAddressMsg;
        private TitledGroupBox gbxAddress;
        private TableLayoutPanel tableAddress;
        private CheckBox chkAddress;
        private CheckBox chkAddressList;
        private CheckBox chkFreqContact;
        private CheckBox chkAddressNew;
        private TitledGroupBox gbxGS;
        private TableLayoutPanel tableGS;
        private CheckBox chkMenuClose;
        private Label labMenuHangTime;
        /// <summary>
        /// Range is 0 to 30: the Minimum keeps its default and the Maximum is set in
        /// InitializeComponent. It is shown with its label only when IsReadOnly is true, the same
        /// call that gates IntSetting1.
        /// </summary>
        private NumericUpDown numMenuHangTime;
        private Label labLCDBacklightHangTime;
        private NumericUpDown numLCDBacklightHangTime;
        private Label labBacklightHangTime;
        private NumericUpDown numBacklightHangTime;
        private Label labFreqVisible;
        private Label labCallMode;
        /// <summary>
        /// Bound in ApplyTexts to keys 0, 1 and 2; the selected key is stored as IntSetting6.
        /// </summary>
        private ComboBox cbxCallMode;
        /// <summary>
        /// Bound in ApplyTexts to keys 1 and 2; the selected key is stored as IntSetting5.
        /// </summary>
        private ComboBox cbxFreqVisible;
        private CheckBox chkQuickCall;
        private CheckBox chkPowerOnUIVisible;
        private Label labPowerPwd;
        /// <summary>
        /// Typing is capped at 6 characters by MaxLength and masked with '*'. A shorter non-empty
        /// entry is wiped by txtPowerPwd_Validated, and the text is loaded and saved without any
        /// policy check.
        /// </summary>
        private TextBox txtPowerPwd;
        private CheckBox chkRecordOnOff;
        private TableLayoutPanel tableMain;
        private Label labAddressListTitle;
        private Label labAttachTitle;
        private Label labUtilitiesTitle;
        private CheckBox chkMissed;
        private CheckBox chkAnswered;
        private CheckBox chkOutgoing;
        private CheckBox chkMsgForward;
        private TableLayoutPanel tableSections;
        private CheckBox chkMsgClear;
        private CheckBox chkDenoise;
        private TitledGroupBox gbxDenoise;
        private TableLayoutPanel tableDenoise;
        private TableLayoutPanel tableRoamMain;
        private TableLayoutPanel tableScanMain;
        private TableLayoutPanel tableMsgMain;
        private TableLayoutPanel tableCallMain;
        private TableLayoutPanel tableLocationMain;
        private TableLayoutPanel tableRecordMain;
        private Label labTitleScan;
        private Label labTitleRoam;
        private Label labTitleSMS;
        private Label labTitleCallLog;
        private Label labTitleZone;
        private TableLayoutPanel tableConfig;
        private CheckBox chkSignalTrans;
        private CheckBox chkManualDial;

        /// <summary>
        /// Only reads the ref argument. The policy is fetched before InitializeComponent, so it is
        /// available when Load later runs ApplyTexts and LoadSettings.
        /// </summary>
        internal MenuSettingsPage(ref MeasurementStep step)
        {
            this.step = step;
            // The policy object is kept for the page's lifetime; it is not fetched again.
            this.accessPolicy = step.GetContext().GetAccessPolicy();
            this.InitializeComponent();
        }

        /// <summary>
        /// Order matters here. ApplyTexts assigns the combo boxes' DataSource, which resets their
        /// selection, so LoadSettings must run after it to select the stored values.
        /// </summary>
        private void MenuSettingsPage_Load(object sender, EventArgs e)
        {
            this.ApplyTexts();
            this.LoadSettings();
            // Hands the same LoadSettings to the session as a MethodInvoker so the session can run
            // it again. LoadSettings checks InvokeRequired, so such a later call may come from a
            // non-UI thread.
            this.step.GetSession().AddFinished(new MethodInvoker(this.LoadSettings));
        }

        /// <summary>
        /// Pushes control values into the settings object once the page as a whole has passed
        /// validation.
        /// </summary>
        private void MenuSettingsPage_Validated(object sender, EventArgs e)
        {
            this.SaveSettings();
        }

        /// <summary>
        /// Sets translated texts, the visibility of policy-gated controls and the combo box items.
        /// A call from another thread re-enters this method through Invoke, which blocks until the
        /// UI thread has finished. Without a window handle the method does nothing, so texts only
        /// change once it runs with a handle, as it does from Load.
        /// </summary>
        private void ApplyTexts()
        {
            // Invoke is used rather than BeginInvoke, so the caller waits for the texts to be
            // applied.
            if (base.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(this.ApplyTexts);
                base.Invoke(method);
            }
            else if (base.IsHandleCreated)
            {
                // Layout is suspended on tableMain and on the page while dozens of Text and
                // Visible changes land, then resumed once at the end so the layout runs a single
                // pass.
                this.tableMain.SuspendLayout();
                base.SuspendLayout();
                this.labTitle.Text = Localization.Translate(1283);
                this.gbxGS.Text = Localization.Translate(1281);
                // This pattern repeats below: Visible follows a policy call, and the Text is
                // translated only when the control will show. Here the label and its number box
                // share one assignment, so they appear or hide together.
                this.labMenuHangTime.Visible = this.numMenuHangTime.Visible = this.accessPolicy.IsReadOnly();
                if (this.accessPolicy.IsReadOnly())
                {
                    this.labMenuHangTime.Text = Localization.Translate(2304);
                }
                this.labLCDBacklightHangTime.Text = Localization.Translate(2314);
                this.labBacklightHangTime.Text = Localization.Translate(2313);
                this.labFreqVisible.Text = Localization.Translate(1974);
                this.labCallMode.Text = Localization.Translate(1973);
                // Items are KeyValuePair<int,string>. With DisplayMember "Value" and ValueMember
                // "Key", the list shows translated text while SelectedValue yields the boxed int
                // key, which is what LoadSettings and SaveSettings exchange with IntSetting5.
                List<KeyValuePair<int, string>> dataSource = new List<KeyValuePair<int, string>>();
                dataSource.Add(new KeyValuePair<int, string>(1, Localization.Translate(1934)));
                dataSource.Add(new KeyValuePair<int, string>(2, Localization.Translate(1935)));
                this.cbxFreqVisible.DisplayMember = "Value";
                this.cbxFreqVisible.ValueMember = "Key";
                // Assigning DataSource rebinds the list and moves the selection to the first item.
                // A second ApplyTexts run therefore needs a following LoadSettings to restore the
                // stored choice.
                this.cbxFreqVisible.DataSource = dataSource;
                // Call-mode keys run 0, 1 and 2, so a stored IntSetting6 of 0 selects the first
                // entry.
                List<KeyValuePair<int, string>> list2 = new List<KeyValuePair<int, string>>();
                list2.Add(new KeyValuePair<int, string>(0, Localization.Translate(1975)));
                list2.Add(new KeyValuePair<int, string>(1, Localization.Translate(1976)));
                list2.Add(new KeyValuePair<int, string>(2, Localization.Translate(1977)));
                this.cbxCallMode.DisplayMember = "Value";
                this.cbxCallMode.ValueMember = "Key";
                this.cbxCallMode.DataSource = list2;
                this.chkQuickCall.Text = Localization.Translate(1902);
                this.chkMenuClose.Text = Localization.Translate(1901);
                // The same IsSerialized call gates chkMsg's Flag44 in LoadSettings and
                // SaveSettings.
                this.chkMsg.Visible = this.accessPolicy.IsSerialized();
                if (this.accessPolicy.IsSerialized())
                {
                    this.chkMsg.Text = Localization.Translate(2328);
                }
                this.chkPowerOnUIVisible.Text = Localization.Translate(2325);
                this.labPowerPwd.Text = Localization.Translate(1820);
                this.gbxAddress.Text = Localization.Translate(2063);
                this.labAddressListTitle.Text = Localization.Translate(2063);
                this.chkAddress.Text = Localization.Translate(2063);
                this.chkAddressList.Text = Localization.Translate(2358);
                this.chkFreqContact.Text = Localization.Translate(2154);
                this.chkManualDial.Visible = this.accessPolicy.IsOfflineCapable();
                if (this.accessPolicy.IsOfflineCapable())
                {
                    this.chkManualDial.Text = Localization.Translate(2308);
                }
                this.chkAddressNew.Text = Localization.Translate(2361);
                this.gbxGroup.Text = Localization.Translate(2353);
                this.chkAddressEdit.Visible = this.accessPolicy.IsRemovable();
                if (this.accessPolicy.IsRemovable())
                {
                    this.chkAddressEdit.Text = Localization.Translate(2387);
                }
                this.chkAddressDel.Text = Localization.Translate(2388);
                this.chkGroup.Text = Localization.Translate(2372);
                this.chkAddressMsg.Text = Localization.Translate(2373);
                this.chkCallAlert.Visible = this.accessPolicy.HasCallAlert();
                if (this.accessPolicy.HasCallAlert())
                {
                    this.chkCallAlert.Text = Localization.Translate(2107);
                }
                this.chkDeviceCheck.Visible = this.accessPolicy.IsMetered();
                if (this.accessPolicy.IsMetered())
                {
                    this.chkDeviceCheck.Text = Localization.Translate(2309);
                }
                this.chkDeviceDisable.Visible = this.accessPolicy.IsRoaming();
                if (this.accessPolicy.IsRoaming())
                {
                    this.chkDeviceDisable.Text = Localization.Translate(2310);
                }
                this.chkDeviceEnable.Visible = this.accessPolicy.IsSecureTransport();
                if (this.accessPolicy.IsSecureTransport())
                {
                    this.chkDeviceEnable.Text = Localization.Translate(2311);
                }
                this.chkRemoteMonitor.Visible = this.accessPolicy.IsExperimental();
                if (this.accessPolicy.IsExperimental())
                {
                    this.chkRemoteMonitor.Text = Localization.Translate(2084);
                }
                this.gbxDial.Text = Localization.Translate(2308);
                this.chkDialPrivate.Text = Localization.Translate(2106);
                this.chkDialGroup.Text = Localization.Translate(2108);
                this.chkDialNewPrivate.Text = Localization.Translate(2375);
                this.chkDialNewGroup.Text = Localization.Translate(2376);
                // Several text ids are reused across a section title label, its group box and its
                // master box, so the three read alike.
                this.labTitleScan.Text = Localization.Translate(1293);
                this.gbxScan.Text = Localization.Translate(1293);
                // labAttachTitle follows HasAdminAccess, the same call that gates chkScanEnable's
                // Flag29 in LoadSettings and SaveSettings.
                this.labAttachTitle.Visible = this.accessPolicy.HasAdminAccess();
                if (this.accessPolicy.HasAdminAccess())
                {
                    this.labAttachTitle.Text = Localization.Translate(1027);
                }
                this.chkScanEnable.Text = Localization.Translate(1293);
                this.chkScanOnOff.Visible = this.accessPolicy.HasScanToggle();
                if (this.accessPolicy.HasScanToggle())
                {
                    this.chkScanOnOff.Text = Localization.Translate(2086);
                }
                this.chkScanEditList.Visible = this.accessPolicy.IsEnabledByPolicy();
                if (this.accessPolicy.IsEnabledByPolicy())
                {
                    this.chkScanEditList.Text = Localization.Translate(2315);
                }
                this.labTitleRoam.Text = Localization.Translate(1328);
                this.gbxRoam.Text = Localization.Translate(1328);
                this.chkRoamEnable.Text = Localization.Translate(1328);
                this.chkRoamOnOff.Text = Localization.Translate(2142);
                this.chkRoamEditList.Text = Localization.Translate(2315);
                this.chkRoamSite.Text = Localization.Translate(2133);
                this.chkRoamManual.Text = Localization.Translate(2134);
                this.labTitleSMS.Text = Localization.Translate(2328);
                this.gbxMsg.Text = Localization.Translate(2328);
                this.chkMsg.Text = Localization.Translate(2328);
                this.chkMsgNew.Text = Localization.Translate(5129);
                this.chkMsgPreset.Text = Localization.Translate(5130);
                this.chkMsgIn.Text = Localization.Translate(5131);
                this.chkMsgOut.Text = Localization.Translate(5132);
                this.chkMsgClear.Text = Localization.Translate(2380);
                this.chkMsgReply.Text = Localization.Translate(2382);
                this.chkMsgForward.Text = Localization.Translate(2383);
                this.chkMsgRepeat.Text = Localization.Translate(2384);
                this.chkMsgDel.Text = Localization.Translate(2326);
                this.labTitleCallLog.Text = Localization.Translate(2316);
                this.gbxCallLog.Text = Localization.Translate(2316);
                this.chkCallEnable.Text = Localization.Translate(2316);
                this.chkCallAlert.Text = Localization.Translate(2316);
                this.chkMissed.Visible = this.accessPolicy.IsListable();
                if (this.accessPolicy.IsListable())
                {
                    this.chkMissed.Text = Localization.Translate(2317);
                }
                this.chkAnswered.Visible = this.accessPolicy.IsSearchable();
                if (this.accessPolicy.IsSearchable())
                {
                    this.chkAnswered.Text = Localization.Translate(2318);
                }
                this.chkOutgoing.Visible = this.accessPolicy.IsTraceable();
                if (this.accessPolicy.IsTraceable())
                {
                    this.chkOutgoing.Text = Localization.Translate(2319);
                }
                this.chkCallClear.Text = Localization.Translate(2326);
                this.labTitleZone.Text = Localization.Translate(2357);
                this.gbxElse.Text = Localization.Translate(2357);
                this.chkZone.Text = Localization.Translate(2357);
                this.gbxRecord.Text = Localization.Translate(1910);
                this.chkRecordEnable.Text = Localization.Translate(1911);
                this.chkRecordFile.Text = Localization.Translate(2386);
                this.chkRecordOnOff.Text = Localization.Translate(2132);
                this.chkRecordClear.Text = Localization.Translate(2385);
                // Only the section title is gated here; chkConfigMain itself stays visible and
                // gets its text unconditionally.
                this.labUtilitiesTitle.Visible = this.accessPolicy.HasWriteAccess();
                if (this.accessPolicy.HasWriteAccess())
                {
                    this.labUtilitiesTitle.Text = Localization.Translate(2320);
                }
                this.chkConfigMain.Text = Localization.Translate(2320);
                this.chkDeviceCfg.Text = Localization.Translate(2334);
                this.gbxDeviceCfg.Text = Localization.Translate(2334);
                this.chkTalkaround.Visible = this.accessPolicy.IsOverwritable();
                if (this.accessPolicy.IsOverwritable())
                {
                    this.chkTalkaround.Text = Localization.Translate(2321);
                }
                this.chkToneAlerts.Visible = this.accessPolicy.IsTruncatable();
                if (this.accessPolicy.IsTruncatable())
                {
                    this.chkToneAlerts.Text = Localization.Translate(2322);
                }
                this.chkLedIndicator.Visible = this.accessPolicy.IsEncodable();
                if (this.accessPolicy.IsEncodable())
                {
                    this.chkLedIndicator.Text = Localization.Translate(2327);
                }
                this.chkBacklight.Visible = this.accessPolicy.IsExportable();
                if (this.accessPolicy.IsExportable())
                {
                    this.chkBacklight.Text = Localization.Translate(2324);
                }
                this.chkBacklightBtn.Text = Localization.Translate(2329);
                this.chkLocale.Visible = this.accessPolicy.IsAppendable();
                if (this.accessPolicy.IsAppendable())
                {
                    this.chkLocale.Text = Localization.Translate(1819);
                }
                this.chkIntroScreen.Visible = this.accessPolicy.IsImportable();
                if (this.accessPolicy.IsImportable())
                {
                    this.chkIntroScreen.Text = Localization.Translate(2325);
                }
                this.chkKeypadLock.Visible = this.accessPolicy.IsConvertible();
                if (this.accessPolicy.IsConvertible())
                {
                    this.chkKeypadLock.Text = Localization.Translate(2069);
                }
                this.chkPower.Visible = this.accessPolicy.HasPowerSetting();
                if (this.accessPolicy.HasPowerSetting())
                {
                    this.chkPower.Text = Localization.Translate(2323);
                }
                this.chkPowerOnPwd.Visible = this.accessPolicy.HasPowerOnPassword();
                if (this.accessPolicy.HasPowerOnPassword())
                {
                    this.chkPowerOnPwd.Text = Localization.Translate(1820);
                }
                this.chkChLock.Visible = this.accessPolicy.IsClosed();
                if (this.accessPolicy.IsClosed())
                {
                    this.chkChLock.Text = Localization.Translate(2135);
                }
                this.chkTimeSetting.Visible = this.accessPolicy.IsLoggable();
                if (this.accessPolicy.IsLoggable())
                {
                    this.chkTimeSetting.Text = Localization.Translate(2350);
                }
                this.chkVoxLvl.Visible = this.accessPolicy.HasVox();
                if (this.accessPolicy.HasVox())
                {
                    this.chkVoxLvl.Text = Localization.Translate(2331);
                }
                this.chkPowerOnPwd.Text = Localization.Translate(1820);
                this.chkWorkAlone.Text = Localization.Translate(1914);
                this.chkUpend.Text = Localization.Translate(1919);
                this.chkDeviceEncryptMain.Text = Localization.Translate(2367);
                this.chkDeviceInfo.Text = Localization.Translate(1822);
                this.gbxChCfg.Text = Localization.Translate(1821);
                // gbxChCfg's title is always set, while chkChCfg's text changes only when
                // HasChannelConfig is true. Its Visible is not touched, so otherwise it keeps the
                // text from InitializeComponent.
                if (this.accessPolicy.HasChannelConfig())
                {
                    this.chkChCfg.Text = Localization.Translate(1821);
                }
                this.chkPower.Text = Localization.Translate(2323);
                this.chkRxFreq.Visible = this.accessPolicy.IsGroupMember();
                if (this.accessPolicy.IsGroupMember())
                {
                    this.chkRxFreq.Text = Localization.Translate(2336);
                }
                this.chkTxFreq.Visible = this.accessPolicy.IsAdministrator();
                if (this.accessPolicy.IsAdministrator())
                {
                    this.chkTxFreq.Text = Localization.Translate(2337);
                }
                this.chkTot.Visible = this.accessPolicy.IsAnonymous();
                if (this.accessPolicy.IsAnonymous())
                {
                    this.chkTot.Text = Localization.Translate(2339);
                }
                this.chkName.Visible = this.accessPolicy.IsGuest();
                if (this.accessPolicy.IsGuest())
                {
                    this.chkName.Text = Localization.Translate(2338);
                }
                this.chkSquelch.Visible = this.accessPolicy.IsDecodable();
                if (this.accessPolicy.IsDecodable())
                {
                    this.chkSquelch.Text = Localization.Translate(2330);
                }
                this.chkSub.Text = Localization.Translate(2340);
                this.chkCce.Visible = this.accessPolicy.HasColorCode();
                if (this.accessPolicy.HasColorCode())
                {
                    this.chkCce.Text = Localization.Translate(2343);
                }
                this.chkSlotNum.Visible = this.accessPolicy.IsPending();
                if (this.accessPolicy.IsPending())
                {
                    this.chkSlotNum.Text = Localization.Translate(2344);
                }
                this.chkTxContas.Visible = this.accessPolicy.IsRevoked();
                if (this.accessPolicy.IsRevoked())
                {
                    this.chkTxContas.Text = Localization.Translate(2342);
                }
                this.chkRxGrpList.Visible = this.accessPolicy.HasRxGroupList();
                if (this.accessPolicy.HasRxGroupList())
                {
                    this.chkRxGrpList.Text = Localization.Translate(2347);
                }
                this.chkChEncrypt.Text = Localization.Translate(3710);
                this.chkSignalTrans.Text = Localization.Translate(2168);
                // Visible only with HasSingleFrequencyRepeater, the same call that gates Flag110
                // on load and save.
                this.chkSignalTrans.Visible = this.accessPolicy.HasSingleFrequencyRepeater();
                // ResumeLayout(false) skips the immediate layout; each explicit PerformLayout then
                // runs one pass, first for the table and then for the page.
                this.tableMain.ResumeLayout(false);
                this.tableMain.PerformLayout();
                base.ResumeLayout(false);
                base.PerformLayout();
            }
        }

        /// <summary>
        /// Shows or hides whole group boxes from the two flag bytes and the profile's Model, and
        /// sets their texts only on the shown branch. It relies on modelFlags and optionFlags being
        /// current, which LoadSettings ensures by reading them before calling it.
        /// </summary>
        private void ApplyModelVisibility()
        {
            // Bluetooth shows when HasFlag8 holds for the status flags; its Flag55 is still gated
            // separately by HasBluetooth on load and save.
            if (!ModelRegistry.HasFlag8(this.modelFlags))
            {
                this.gbxBluetooth.Visible = false;
            }
            else
            {
                this.gbxBluetooth.Visible = true;
                this.gbxBluetooth.Text = Localization.Translate(2369);
                this.chkBluetooth.Text = Localization.Translate(2369);
            }
            if (!ModelRegistry.HasFlag2(this.modelFlags))
            {
                this.gbxLocation.Visible = false;
            }
            else
            {
                this.gbxLocation.Visible = true;
                this.gbxLocation.Text = Localization.Translate(2354);
                this.chkLocationEnable.Text = Localization.Translate(2354);
                this.chkLocationOnOff.Text = Localization.Translate(2131);
                this.chkLocationInfo.Text = Localization.Translate(2356);
                this.chkLocationSend.Text = Localization.Translate(2368);
            }
            if (!ModelRegistry.HasFlag1(this.optionFlags))
            {
                this.gbxDenoise.Visible = false;
            }
            else
            {
                this.gbxDenoise.Visible = true;
                this.gbxDenoise.Text = Localization.Translate(1884);
                this.chkDenoise.Text = Localization.Translate(1884);
            }
            // When the profile's Model reports HasOptions, the record group follows HasFlag4 of
            // the status flags; otherwise it is always visible. For example, HasOptions true with
            // HasFlag4 false hides gbxRecord, while HasOptions false shows it whatever the flags
            // say.
            this.gbxRecord.Visible = (this.step.GetSession().GetProfile().Model.HasOptions) ? ModelRegistry.HasFlag4(this.modelFlags) : true;
        }

        /// <summary>
        /// Reads the settings object and both flag bytes from the session first, on whatever thread
        /// called. If a UI hop is needed it then runs itself again through Invoke, which reads them
        /// again on the UI thread. Without a window handle only these fields are refreshed and the
        /// controls stay untouched until the call from Load.
        /// </summary>
        private void LoadSettings()
        {
            this.settings = this.step.GetSession().GetFeatureSettings();
            this.modelFlags = this.step.GetSession().GetProfile().StatusFlags;
            this.optionFlags = this.step.GetSession().GetProfile().ModeFlags;
            // Invoke blocks the calling thread until the UI thread has finished the whole load.
            if (base.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(this.LoadSettings);
                base.Invoke(method);
            }
            else if (base.IsHandleCreated)
            {
                // The loading flag mutes the check-box handlers for the whole block. It must be
                // cleared again before the master handlers are called at the end, or they would
                // return without doing anything.
                this.loading = true;
                this.ApplyModelVisibility();
                if (this.accessPolicy.IsReadOnly())
                {
                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside
                    // Minimum..Maximum, so the stored hang times must lie in 0..30; the same holds
                    // for the next two boxes. The int converts implicitly to decimal.
                    this.numMenuHangTime.Value = this.settings.IntSetting1;
                }
                if (this.accessPolicy.IsHidden())
                {
                    this.numBacklightHangTime.Value = this.settings.IntSetting2;
                }
                if (this.accessPolicy.IsArchived())
                {
                    this.numLCDBacklightHangTime.Value = this.settings.IntSetting3;
                }
                if (this.accessPolicy.IsSyncEnabled())
                {
                    this.chkMenuClose.Checked = this.settings.Flag1;
                }
                if (this.accessPolicy.IsTemporary())
                {
                    // SelectedValue is matched against each item's Key. If no key matches, for
                    // example a stored 3 against keys 1 and 2, SelectedValue reads back null and
                    // the next step selects the first entry, so a later SaveSettings stores 1.
                    this.cbxFreqVisible.SelectedValue = this.settings.IntSetting5;
                    // The Items.Count guard keeps SelectedIndex = 0 from throwing on an empty
                    // list.
                    if ((this.cbxFreqVisible.SelectedValue == null) && (this.cbxFreqVisible.Items.Count > 0))
                    {
                        this.cbxFreqVisible.SelectedIndex = 0;
                    }
                }
                if (this.accessPolicy.IsEncrypted())
                {
                    // Same fallback for call mode: a stored 5 matches no key, so the entry with
                    // key 0 is selected.
                    this.cbxCallMode.SelectedValue = this.settings.IntSetting6;
                    if ((this.cbxCallMode.SelectedValue == null) && (this.cbxCallMode.Items.Count > 0))
                    {
                        this.cbxCallMode.SelectedIndex = 0;
                    }
                }
                if (this.accessPolicy.IsCompressed())
                {
                    this.chkQuickCall.Checked = this.settings.Flag78;
                }
                if (this.accessPolicy.IsSystemOwned())
                {
                    this.chkPowerOnUIVisible.Checked = this.settings.Flag2;
                }
                // Loaded with no policy check and no length check. MaxLength only limits what the
                // user types, not text assigned in code.
                this.txtPowerPwd.Text = this.settings.TextSetting;
                if (this.accessPolicy.HasAddressBook())
                {
                    this.chkAddress.Checked = this.settings.Flag3;
                }
                if (this.accessPolicy.IsIndexed())
                {
                    this.chkAddressList.Checked = this.settings.Flag4;
                }
                this.chkFreqContact.Checked = this.settings.Flag5;
                if (this.accessPolicy.IsOfflineCapable())
                {
                    this.chkManualDial.Checked = this.settings.Flag24;
                }
                if (this.accessPolicy.HasNewContact())
                {
                    this.chkAddressNew.Checked = this.settings.Flag10;
                }
                if (this.accessPolicy.IsRemovable())
                {
                    this.chkAddressEdit.Checked = this.settings.Flag23;
                }
                if (this.accessPolicy.HasContactDelete())
                {
                    this.chkAddressDel.Checked = this.settings.Flag12;
                }
                if (this.accessPolicy.IsVersioned())
                {
                    this.chkGroup.Checked = this.settings.Flag6;
                }
                this.chkAddressMsg.Checked = this.settings.Flag13;
                if (this.accessPolicy.HasCallAlert())
                {
                    this.chkCallAlert.Checked = this.settings.Flag7;
                }
                if (this.accessPolicy.IsMetered())
                {
                    this.chkDeviceCheck.Checked = this.settings.Flag25;
                }
                if (this.accessPolicy.IsRoaming())
                {
                    this.chkDeviceDisable.Checked = this.settings.Flag26;
                }
                if (this.accessPolicy.IsSecureTransport())
                {
                    this.chkDeviceEnable.Checked = this.settings.Flag27;
                }
                if (this.accessPolicy.IsExperimental())
                {
                    this.chkRemoteMonitor.Checked = this.settings.Flag28;
                }
                this.chkDialPrivate.Checked = this.settings.Flag16;
                this.chkDialGroup.Checked = this.settings.Flag17;
                if (this.accessPolicy.IsHighPriority())
                {
                    this.chkDialNewPrivate.Checked = this.settings.Flag18;
                }
                if (this.accessPolicy.IsLowPriority())
                {
                    this.chkDialNewGroup.Checked = this.settings.Flag19;
                }
                if (this.accessPolicy.HasAdminAccess())
                {
                    this.chkScanEnable.Checked = this.settings.Flag29;
                }
                if (this.accessPolicy.HasScanToggle())
                {
                    this.chkScanOnOff.Checked = this.settings.Flag30;
                }
                if (this.accessPolicy.IsEnabledByPolicy())
                {
                    this.chkScanEditList.Checked = this.settings.Flag31;
                }
                // All five roaming values hang on the single IsAuditable call, on load and on save
                // alike.
                if (this.accessPolicy.IsAuditable())
                {
                    this.chkRoamEnable.Checked = this.settings.Flag39;
                    this.chkRoamOnOff.Checked = this.settings.Flag40;
                    this.chkRoamEditList.Checked = this.settings.Flag41;
                    this.chkRoamSite.Checked = this.settings.Flag42;
                    this.chkRoamManual.Checked = this.settings.Flag43;
                }
                if (this.accessPolicy.IsSerialized())
                {
                    this.chkMsg.Checked = this.settings.Flag44;
                }
                if (this.accessPolicy.IsDeserialized())
                {
                    this.chkMsgNew.Checked = this.settings.Flag45;
                }
                if (this.accessPolicy.IsValidated())
                {
                    this.chkMsgPreset.Checked = this.settings.Flag46;
                }
                if (this.accessPolicy.IsSigned())
                {
                    this.chkMsgIn.Checked = this.settings.Flag47;
                }
                if (this.accessPolicy.IsCompressedStream())
                {
                    this.chkMsgOut.Checked = this.settings.Flag48;
                }
                if (this.accessPolicy.IsSnapshotted())
                {
                    this.chkMsgClear.Checked = this.settings.Flag49;
                }
                if (this.accessPolicy.IsStriped())
                {
                    this.chkMsgReply.Checked = this.settings.Flag52;
                }
                if (this.accessPolicy.IsMapped())
                {
                    this.chkMsgForward.Checked = this.settings.Flag53;
                }
                if (this.accessPolicy.IsTagged())
                {
                    this.chkMsgRepeat.Checked = this.settings.Flag51;
                }
                if (this.accessPolicy.IsIndexedFast())
                {
                    this.chkMsgDel.Checked = this.settings.Flag54;
                }
                if (this.accessPolicy.IsListing())
                {
                    this.chkZone.Checked = this.settings.Flag38;
                }
                // The call-log master and its clear item load without a gate; only the three
                // per-kind items are gated.
                this.chkCallEnable.Checked = this.settings.Flag65;
                this.chkCallClear.Checked = this.settings.Flag69;
                if (this.accessPolicy.IsListable())
                {
                    this.chkMissed.Checked = this.settings.Flag66;
                }
                if (this.accessPolicy.IsSearchable())
                {
                    this.chkAnswered.Checked = this.settings.Flag67;
                }
                if (this.accessPolicy.IsTraceable())
                {
                    this.chkOutgoing.Checked = this.settings.Flag68;
                }
                if (this.accessPolicy.HasBluetooth())
                {
                    this.chkBluetooth.Checked = this.settings.Flag55;
                }
                // Record, location and denoise values load unconditionally, even when
                // ApplyModelVisibility has just hidden their group boxes.
                this.chkRecordEnable.Checked = this.settings.Flag56;
                this.chkRecordOnOff.Checked = this.settings.Flag57;
                this.chkRecordFile.Checked = this.settings.Flag58;
                this.chkRecordClear.Checked = this.settings.Flag59;
                this.chkLocationEnable.Checked = this.settings.Flag60;
                this.chkLocationOnOff.Checked = this.settings.Flag61;
                this.chkLocationInfo.Checked = this.settings.Flag62;
                this.chkLocationSend.Checked = this.settings.Flag63;
                this.chkDenoise.Checked = this.settings.Flag64;
                this.chkConfigMain.Checked = this.settings.Flag70;
                this.chkDeviceCfg.Checked = this.settings.Flag71;
                if (this.accessPolicy.IsOverwritable())
                {
                    this.chkTalkaround.Checked = this.settings.Flag73;
                }
                if (this.accessPolicy.IsTruncatable())
                {
                    this.chkToneAlerts.Checked = this.settings.Flag74;
                }
                // Loaded without a gate, although ApplyTexts ties its visibility to IsEncodable.
                // chkLocale and chkTimeSetting below behave the same way. A hidden box still
                // carries its flag and is saved, but UncheckIfNoneChecked ignores it.
                this.chkLedIndicator.Checked = this.settings.Flag83;
                if (this.accessPolicy.IsExportable())
                {
                    this.chkBacklight.Checked = this.settings.Flag76;
                }
                this.chkBacklightBtn.Checked = this.settings.Flag77;
                this.chkLocale.Checked = this.settings.Flag85;
                if (this.accessPolicy.IsImportable())
                {
                    this.chkIntroScreen.Checked = this.settings.Flag81;
                }
                if (this.accessPolicy.IsConvertible())
                {
                    this.chkKeypadLock.Checked = this.settings.Flag82;
                }
                if (this.accessPolicy.IsClosed())
                {
                    this.chkChLock.Checked = this.settings.Flag105;
                }
                this.chkTimeSetting.Checked = this.settings.Flag90;
                if (this.accessPolicy.HasVox())
                {
                    this.chkVoxLvl.Checked = this.settings.Flag86;
                }
                if (this.accessPolicy.HasPowerOnPassword())
                {
                    this.chkPowerOnPwd.Checked = this.settings.Flag89;
                }
                this.chkWorkAlone.Checked = this.settings.Flag106;
                this.chkUpend.Checked = this.settings.Flag107;
                this.chkDeviceEncryptMain.Checked = this.settings.Flag108;
                this.chkDeviceInfo.Checked = this.settings.Flag72;
                // Both configuration sub-masters load unconditionally, while most of their items
                // have their own gates.
                this.chkChCfg.Checked = this.settings.Flag92;
                if (this.accessPolicy.HasPowerSetting())
                {
                    this.chkPower.Checked = this.settings.Flag75;
                }
                if (this.accessPolicy.IsGroupMember())
                {
                    this.chkRxFreq.Checked = this.settings.Flag93;
                }
                if (this.accessPolicy.IsAdministrator())
                {
                    this.chkTxFreq.Checked = this.settings.Flag94;
                }
                if (this.accessPolicy.IsGuest())
                {
                    this.chkName.Checked = this.settings.Flag95;
                }
                if (this.accessPolicy.IsAnonymous())
                {
                    this.chkTot.Checked = this.settings.Flag96;
                }
                if (this.accessPolicy.IsDecodable())
                {
                    this.chkSquelch.Checked = this.settings.Flag84;
                }
                if (this.accessPolicy.IsSuspended())
                {
                    this.chkSub.Checked = this.settings.Flag99;
                }
                if (this.accessPolicy.HasColorCode())
                {
                    this.chkCce.Checked = this.settings.Flag101;
                }
                if (this.accessPolicy.IsPending())
                {
                    this.chkSlotNum.Checked = this.settings.Flag102;
                }
                if (this.accessPolicy.IsRevoked())
                {
                    this.chkTxContas.Checked = this.settings.Flag100;
                }
                if (this.accessPolicy.HasRxGroupList())
                {
                    this.chkRxGrpList.Checked = this.settings.Flag104;
                }
                this.chkChEncrypt.Checked = this.settings.Flag109;
                if (this.accessPolicy.HasSingleFrequencyRepeater())
                {
                    this.chkSignalTrans.Checked = this.settings.Flag110;
                }
                // Nothing in this load applies the item-to-master rule, so a master can load
                // checked with none of its items checked. It is cleared only when an item later
                // changes.
                this.loading = false;
                // With loading cleared, each master handler runs once with null arguments, which
                // they ignore, to bring Enabled states in line with the loaded values.
                // chkConfigMain's handler runs before its two sub-masters' handlers. If
                // chkConfigMain loaded checked, that handler also checks both sub-masters,
                // replacing their loaded values, so the next save writes Flag71 and Flag92 as
                // true.
                this.chkRecordEnable_CheckedChanged(null, null);
                this.chkLocationEnable_CheckedChanged(null, null);
                this.chkConfigMain_CheckedChanged(null, null);
                this.chkDeviceCfg_CheckedChanged(null, null);
                this.chkChCfg_CheckedChanged(null, null);
                this.chkCallEnable_CheckedChanged(null, null);
                this.chkMsg_CheckedChanged(null, null);
                this.chkRoamEnable_CheckedChanged(null, null);
                this.chkScanEnable_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// The inverse of LoadSettings, with the same policy call for each member. Members whose
        /// call returns false keep whatever the settings object already held, and values of
        /// disabled or hidden controls are written as they stand.
        /// </summary>
        private void SaveSettings()
        {
            // Before the first LoadSettings, settings is null and nothing is saved.
            if (this.settings != null)
            {
                if (this.accessPolicy.IsReadOnly())
                {
                    // The explicit cast truncates the decimal Value toward zero; the box's range
                    // keeps the result in 0..30.
                    this.settings.IntSetting1 = (int)this.numMenuHangTime.Value;
                }
                if (this.accessPolicy.IsHidden())
                {
                    this.settings.IntSetting2 = (int)this.numBacklightHangTime.Value;
                }
                if (this.accessPolicy.IsArchived())
                {
                    this.settings.IntSetting3 = (int)this.numLCDBacklightHangTime.Value;
                }
                if (this.accessPolicy.IsSyncEnabled())
                {
                    this.settings.Flag1 = this.chkMenuClose.Checked;
                }
                if (this.accessPolicy.IsTemporary())
                {
                    // Precondition: an item is selected, because unboxing a null SelectedValue
                    // would throw. LoadSettings provides this by falling back to index 0 whenever
                    // the list is non-empty.
                    this.settings.IntSetting5 = (int)this.cbxFreqVisible.SelectedValue;
                }
                if (this.accessPolicy.IsEncrypted())
                {
                    this.settings.IntSetting6 = (int)this.cbxCallMode.SelectedValue;
                }
                if (this.accessPolicy.IsCompressed())
                {
                    this.settings.Flag78 = this.chkQuickCall.Checked;
                }
                if (this.accessPolicy.IsSystemOwned())
                {
                    this.settings.Flag2 = this.chkPowerOnUIVisible.Checked;
                }
                // Written unconditionally, after txtPowerPwd_Validated has had the chance to clear
                // an entry shorter than 6 characters.
                this.settings.TextSetting = this.txtPowerPwd.Text;
                if (this.accessPolicy.HasAddressBook())
                {
                    this.settings.Flag3 = this.chkAddress.Checked;
                }
                if (this.accessPolicy.IsIndexed())
                {
                    this.settings.Flag4 = this.chkAddressList.Checked;
                }
                this.settings.Flag5 = this.chkFreqContact.Checked;
                if (this.accessPolicy.IsOfflineCapable())
                {
                    this.settings.Flag24 = this.chkManualDial.Checked;
                }
                if (this.accessPolicy.HasNewContact())
                {
                    this.settings.Flag10 = this.chkAddressNew.Checked;
                }
                if (this.accessPolicy.IsRemovable())
                {
                    this.settings.Flag23 = this.chkAddressEdit.Checked;
                }
                if (this.accessPolicy.HasContactDelete())
                {
                    this.settings.Flag12 = this.chkAddressDel.Checked;
                }
                if (this.accessPolicy.IsVersioned())
                {
                    this.settings.Flag6 = this.chkGroup.Checked;
                }
                this.settings.Flag13 = this.chkAddressMsg.Checked;
                if (this.accessPolicy.HasCallAlert())
                {
                    this.settings.Flag7 = this.chkCallAlert.Checked;
                }
                if (this.accessPolicy.IsMetered())
                {
                    this.settings.Flag25 = this.chkDeviceCheck.Checked;
                }
                if (this.accessPolicy.IsRoaming())
                {
                    this.settings.Flag26 = this.chkDeviceDisable.Checked;
                }
                if (this.accessPolicy.IsSecureTransport())
                {
                    this.settings.Flag27 = this.chkDeviceEnable.Checked;
                }
                if (this.accessPolicy.IsExperimental())
                {
                    this.settings.Flag28 = this.chkRemoteMonitor.Checked;
                }
                this.settings.Flag16 = this.chkDialPrivate.Checked;
                this.settings.Flag17 = this.chkDialGroup.Checked;
                if (this.accessPolicy.IsHighPriority())
                {
                    this.settings.Flag18 = this.chkDialNewPrivate.Checked;
                }
                if (this.accessPolicy.IsLowPriority())
                {
                    this.settings.Flag19 = this.chkDialNewGroup.Checked;
                }
                if (this.accessPolicy.IsListing())
                {
                    this.settings.Flag38 = this.chkZone.Checked;
                }
                if (this.accessPolicy.HasAdminAccess())
                {
                    this.settings.Flag29 = this.chkScanEnable.Checked;
                }
                if (this.accessPolicy.HasScanToggle())
                {
                    this.settings.Flag30 = this.chkScanOnOff.Checked;
                }
                if (this.accessPolicy.IsEnabledByPolicy())
                {
                    this.settings.Flag31 = this.chkScanEditList.Checked;
                }
                if (this.accessPolicy.IsAuditable())
                {
                    this.settings.Flag39 = this.chkRoamEnable.Checked;
                    this.settings.Flag40 = this.chkRoamOnOff.Checked;
                    this.settings.Flag41 = this.chkRoamEditList.Checked;
                    this.settings.Flag42 = this.chkRoamSite.Checked;
                    this.settings.Flag43 = this.chkRoamManual.Checked;
                }
                if (this.accessPolicy.IsSerialized())
                {
                    this.settings.Flag44 = this.chkMsg.Checked;
                }
                if (this.accessPolicy.IsDeserialized())
                {
                    this.settings.Flag45 = this.chkMsgNew.Checked;
                }
                if (this.accessPolicy.IsValidated())
                {
                    this.settings.Flag46 = this.chkMsgPreset.Checked;
                }
                if (this.accessPolicy.IsSigned())
                {
                    this.settings.Flag47 = this.chkMsgIn.Checked;
                }
                if (this.accessPolicy.IsCompressedStream())
                {
                    this.settings.Flag48 = this.chkMsgOut.Checked;
                }
                if (this.accessPolicy.IsSnapshotted())
                {
                    this.settings.Flag49 = this.chkMsgClear.Checked;
                }
                if (this.accessPolicy.IsStriped())
                {
                    this.settings.Flag52 = this.chkMsgReply.Checked;
                }
                if (this.accessPolicy.IsMapped())
                {
                    this.settings.Flag53 = this.chkMsgForward.Checked;
                }
                if (this.accessPolicy.IsTagged())
                {
                    this.settings.Flag51 = this.chkMsgRepeat.Checked;
                }
                if (this.accessPolicy.IsIndexedFast())
                {
                    this.settings.Flag54 = this.chkMsgDel.Checked;
                }
                this.settings.Flag65 = this.chkCallEnable.Checked;
                this.settings.Flag69 = this.chkCallClear.Checked;
                if (this.accessPolicy.IsListable())
                {
                    this.settings.Flag66 = this.chkMissed.Checked;
                }
                if (this.accessPolicy.IsSearchable())
                {
                    this.settings.Flag67 = this.chkAnswered.Checked;
                }
                if (this.accessPolicy.IsTraceable())
                {
                    this.settings.Flag68 = this.chkOutgoing.Checked;
                }
                if (this.accessPolicy.HasBluetooth())
                {
                    this.settings.Flag55 = this.chkBluetooth.Checked;
                }
                // Record, location, denoise and both configuration masters are written
                // unconditionally, including groups hidden by ApplyModelVisibility or items
                // disabled by a master, which keep their Checked state.
                this.settings.Flag56 = this.chkRecordEnable.Checked;
                this.settings.Flag57 = this.chkRecordOnOff.Checked;
                this.settings.Flag58 = this.chkRecordFile.Checked;
                this.settings.Flag59 = this.chkRecordClear.Checked;
                this.settings.Flag60 = this.chkLocationEnable.Checked;
                this.settings.Flag61 = this.chkLocationOnOff.Checked;
                this.settings.Flag62 = this.chkLocationInfo.Checked;
                this.settings.Flag63 = this.chkLocationSend.Checked;
                this.settings.Flag64 = this.chkDenoise.Checked;
                this.settings.Flag70 = this.chkConfigMain.Checked;
                this.settings.Flag71 = this.chkDeviceCfg.Checked;
                if (this.accessPolicy.IsOverwritable())
                {
                    this.settings.Flag73 = this.chkTalkaround.Checked;
                }
                if (this.accessPolicy.IsTruncatable())
                {
                    this.settings.Flag74 = this.chkToneAlerts.Checked;
                }
                this.settings.Flag83 = this.chkLedIndicator.Checked;
                if (this.accessPolicy.IsExportable())
                {
                    this.settings.Flag76 = this.chkBacklight.Checked;
                }
                this.settings.Flag77 = this.chkBacklightBtn.Checked;
                this.settings.Flag85 = this.chkLocale.Checked;
                if (this.accessPolicy.IsImportable())
                {
                    this.settings.Flag81 = this.chkIntroScreen.Checked;
                }
                if (this.accessPolicy.IsConvertible())
                {
                    this.settings.Flag82 = this.chkKeypadLock.Checked;
                }
                if (this.accessPolicy.IsClosed())
                {
                    this.settings.Flag105 = this.chkChLock.Checked;
                }
                this.settings.Flag90 = this.chkTimeSetting.Checked;
                if (this.accessPolicy.HasVox())
                {
                    this.settings.Flag86 = this.chkVoxLvl.Checked;
                }
                if (this.accessPolicy.HasPowerOnPassword())
                {
                    this.settings.Flag89 = this.chkPowerOnPwd.Checked;
                }
                this.settings.Flag106 = this.chkWorkAlone.Checked;
                this.settings.Flag107 = this.chkUpend.Checked;
                this.settings.Flag108 = this.chkDeviceEncryptMain.Checked;
                this.settings.Flag72 = this.chkDeviceInfo.Checked;
                this.settings.Flag92 = this.chkChCfg.Checked;
                if (this.accessPolicy.HasPowerSetting())
                {
                    this.settings.Flag75 = this.chkPower.Checked;
                }
                if (this.accessPolicy.IsGroupMember())
                {
                    this.settings.Flag93 = this.chkRxFreq.Checked;
                }
                if (this.accessPolicy.IsAdministrator())
                {
                    this.settings.Flag94 = this.chkTxFreq.Checked;
                }
                if (this.accessPolicy.IsGuest())
                {
                    this.settings.Flag95 = this.chkName.Checked;
                }
                if (this.accessPolicy.IsAnonymous())
                {
                    this.settings.Flag96 = this.chkTot.Checked;
                }
                if (this.accessPolicy.IsDecodable())
                {
                    this.settings.Flag84 = this.chkSquelch.Checked;
                }
                if (this.accessPolicy.IsSuspended())
                {
                    this.settings.Flag99 = this.chkSub.Checked;
                }
                if (this.accessPolicy.HasColorCode())
                {
                    this.settings.Flag101 = this.chkCce.Checked;
                }
                if (this.accessPolicy.IsPending())
                {
                    this.settings.Flag102 = this.chkSlotNum.Checked;
                }
                if (this.accessPolicy.IsRevoked())
                {
                    this.settings.Flag100 = this.chkTxContas.Checked;
                }
                if (this.accessPolicy.HasRxGroupList())
                {
                    this.settings.Flag104 = this.chkRxGrpList.Checked;
                }
                this.settings.Flag109 = this.chkChEncrypt.Checked;
                if (this.accessPolicy.HasSingleFrequencyRepeater())
                {
                    this.settings.Flag110 = this.chkSignalTrans.Checked;
                }
            }
        }

        /// <summary>
        /// Wired to tableMain.Click and to the page's own Click. For the page the sender is the
        /// UserControl, so the cast yields null and nothing happens; for tableMain the panel is
        /// asked to take focus.
        /// </summary>
        private void Panel_Click(object sender, EventArgs e)
        {
            // The as-cast returns null instead of throwing for senders of other types.
            TableLayoutPanel panel = sender as TableLayoutPanel;
            if (panel != null)
            {
                panel.Select();
            }
        }

        /// <summary>
        /// The body is empty, so calling this has no effect.
        /// </summary>
        public void Reserved()
        {
        }

        /// <summary>
        /// Only an empty password or one of exactly 6 characters survives, since MaxLength already
        /// stops typing beyond 6. For example "1234" is cleared to "", "" is kept, and "123456" is
        /// kept.
        /// </summary>
        private void txtPowerPwd_Validated(object sender, EventArgs e)
        {
            string text = this.txtPowerPwd.Text;
            // IsNullOrEmpty comes first so that an empty box, which means no password, is never
            // touched.
            if (!string.IsNullOrEmpty(text) && text.Length < 6)
            {
                this.txtPowerPwd.Text = "";
            }
        }

        /// <summary>
        /// Keeps the three record items enabled only while the master is checked. Disabling them
        /// leaves their Checked values intact, and SaveSettings still writes them.
        /// </summary>
        private void chkRecordEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            // The chained assignment reads the master once and gives all three items the same
            // Enabled value.
            this.chkRecordOnOff.Enabled = this.chkRecordFile.Enabled = this.chkRecordClear.Enabled = this.chkRecordEnable.Checked;
        }

        private void chkLocationEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            this.chkLocationOnOff.Enabled = this.chkLocationInfo.Enabled = this.chkLocationSend.Enabled = this.chkLocationEnable.Checked;
        }

        /// <summary>
        /// Checking the top master enables and checks both sub-masters; unchecking it disables the
        /// sub-masters and their group boxes.
        /// </summary>
        private void chkConfigMain_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            // Runs on any change once loading is false, including the explicit call at the end of
            // LoadSettings.
            if (this.chkConfigMain.Checked)
            {
                this.chkDeviceCfg.Enabled = this.chkChCfg.Enabled = true;
                // In a chained assignment the right-most target is set first, so chkChCfg becomes
                // true before chkDeviceCfg. When chkChCfg's CheckedChanged reaches CheckConfigMain
                // it already reads true, so the master is not cleared part-way. Setting a box that
                // is already checked raises no event, which is why both handlers are called
                // explicitly next.
                this.chkDeviceCfg.Checked = this.chkChCfg.Checked = true;
                this.chkDeviceCfg_CheckedChanged(null, null);
                this.chkChCfg_CheckedChanged(null, null);
                return;
            }
            // Both sub-masters and both group boxes are disabled, but their Checked values stay
            // and are still saved.
            this.chkDeviceCfg.Enabled = this.gbxDeviceCfg.Enabled = this.chkChCfg.Enabled = this.gbxChCfg.Enabled = false;
        }

        /// <summary>
        /// Keeps the top master from staying checked while both sub-masters are unchecked. Example:
        /// chkDeviceCfg is already off and the user clears chkChCfg, so gbxChCfg is disabled, this
        /// sees false | false, chkConfigMain is unchecked, and its handler disables both
        /// sub-masters and group boxes. It does not check loading itself; it is only called from
        /// handlers that do.
        /// </summary>
        private void CheckConfigMain()
        {
            bool deviceCfg = this.chkDeviceCfg.Checked;
            bool chCfg = this.chkChCfg.Checked;
            // The non-short-circuit | reads both boxes; the result is the same as with ||.
            if (!(deviceCfg | chCfg))
            {
                this.chkConfigMain.Select();
                this.chkConfigMain.Checked = false;
            }
        }

        /// <summary>
        /// Enables gbxDeviceCfg from its own box, then lets CheckConfigMain clear the top master if
        /// chkChCfg is off too.
        /// </summary>
        private void chkDeviceCfg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            // Only the group box is toggled; chkDeviceCfg sits outside it in tableConfig, so it
            // stays clickable.
            this.gbxDeviceCfg.Enabled = this.chkDeviceCfg.Checked;
            this.CheckConfigMain();
        }

        /// <summary>
        /// Enables gbxChCfg from its own box, then lets CheckConfigMain clear the top master if
        /// chkDeviceCfg is off too.
        /// </summary>
        private void chkChCfg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            this.gbxChCfg.Enabled = this.chkChCfg.Checked;
            this.CheckConfigMain();
        }

        /// <summary>
        /// Enables tableCall as a whole, so its four items follow together. The master sits in
        /// tableCallMain, outside tableCall, so disabling the table never disables the master; the
        /// message, roaming and scan handlers below are built the same way.
        /// </summary>
        private void chkCallEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            // The Enabled of a parent disables its children as well, without changing their
            // Checked values.
            this.tableCall.Enabled = this.chkCallEnable.Checked;
        }

        private void chkMsg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            this.tableSMS.Enabled = this.chkMsg.Checked;
        }

        private void chkRoamEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            this.tableRoam.Enabled = this.chkRoamEnable.Checked;
        }

        private void chkScanEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loading)
            {
                return;
            }
            this.tableScan.Enabled = this.chkScanEnable.Checked;
        }

        /// <summary>
        /// Enforces the item-to-master rule for one group: when no visible check box directly
        /// inside the table is checked, the master is unchecked. It does nothing while loading.
        /// </summary>
        private void UncheckIfNoneChecked(TableLayoutPanel table, CheckBox master)
        {
            if (this.loading)
            {
                return;
            }
            bool anyChecked = false;
            // Only direct children are scanned; table.Controls is the table's own child list, not
            // its descendants.
            foreach (object control in table.Controls)
            {
                CheckBox box = control as CheckBox;
                // Boxes hidden by policy (Visible false) do not count, so a checked but hidden
                // item cannot keep the master on.
                if (box != null && box.Visible && box.Checked)
                {
                    anyChecked = true;
                    break;
                }
            }
            // It only ever clears the master; checking an item never re-checks it. Clearing the
            // master fires the master's own handler. For example, unchecking the last checked SMS
            // item clears chkMsg, which then disables tableSMS.
            if (!anyChecked)
            {
                master.Checked = false;
            }
        }

        /// <summary>
        /// Wired to all nine items in tableSMS. The scan, roam, call, record and location handlers
        /// below do the same for their 2, 4, 4, 3 and 3 items.
        /// </summary>
        private void SmsItem_CheckedChanged(object sender, EventArgs e)
        {
            this.UncheckIfNoneChecked(this.tableSMS, this.chkMsg);
        }

        private void ScanItem_CheckedChanged(object sender, EventArgs e)
        {
            this.UncheckIfNoneChecked(this.tableScan, this.chkScanEnable);
        }

        private void RoamItem_CheckedChanged(object sender, EventArgs e)
        {
            this.UncheckIfNoneChecked(this.tableRoam, this.chkRoamEnable);
        }

        private void CallItem_CheckedChanged(object sender, EventArgs e)
        {
            this.UncheckIfNoneChecked(this.tableCall, this.chkCallEnable);
        }

        private void RecordItem_CheckedChanged(object sender, EventArgs e)
        {
            this.UncheckIfNoneChecked(this.tableRecord, this.chkRecordEnable);
        }

        private void LocationItem_CheckedChanged(object sender, EventArgs e)
        {
            this.UncheckIfNoneChecked(this.tableLocation, this.chkLocationEnable);
        }

        /// <summary>
        /// Wired to all 16 items in tableDeviceCfg. Clearing chkDeviceCfg here runs its handler,
        /// which calls CheckConfigMain, so clearing the last device item can carry on up to
        /// chkConfigMain.
        /// </summary>
        private void DeviceCfgItem_CheckedChanged(object sender, EventArgs e)
        {
            this.UncheckIfNoneChecked(this.tableDeviceCfg, this.chkDeviceCfg);
        }

        /// <summary>
        /// Wired to all 13 items in tableChCfg; as with device items, the change can reach
        /// chkConfigMain through chkChCfg's handler.
        /// </summary>
        private void ChCfgItem_CheckedChanged(object sender, EventArgs e)
        {
            this.UncheckIfNoneChecked(this.tableChCfg, this.chkChCfg);
        }

        /// <summary>
        /// Disposes the components container only when disposing and only if one exists, then lets
        /// the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the whole control tree. It creates the controls, suspends layout on each
        /// container, places items in table cells and wires handlers: master boxes to their own
        /// handlers, items to their group's item handler, and txtPowerPwd to its Validated handler.
        /// Groups with no master (address, group, dial, zone, Bluetooth, denoise) get no handlers,
        /// so their boxes are independent. The Fill table is added to the page before the Top
        /// title, so the title takes the top edge and the table fills the rest. Load, Click and
        /// Validated are hooked last, then layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.chkConfigMain = new CheckBox();
            this.labUtilitiesTitle = new Label();
            this.labAttachTitle = new Label();
            this.labAddressListTitle = new Label();
            this.tableMain = new TableLayoutPanel();
            this.gbxGS = new TitledGroupBox();
            this.tableGS = new TableLayoutPanel();
            this.chkMenuClose = new CheckBox();
            this.labMenuHangTime = new Label();
            this.numMenuHangTime = new NumericUpDown();
            this.labLCDBacklightHangTime = new Label();
            this.numLCDBacklightHangTime = new NumericUpDown();
            this.labBacklightHangTime = new Label();
            this.numBacklightHangTime = new NumericUpDown();
            this.labFreqVisible = new Label();
            this.labCallMode = new Label();
            this.cbxCallMode = new ComboBox();
            this.cbxFreqVisible = new ComboBox();
            this.chkQuickCall = new CheckBox();
            this.chkPowerOnUIVisible = new CheckBox();
            this.labPowerPwd = new Label();
            this.txtPowerPwd = new TextBox();
            this.tableSections = new TableLayoutPanel();
            this.gbxAddress = new TitledGroupBox();
            this.tableAddress = new TableLayoutPanel();
            this.chkDialNewGroup = new CheckBox();
            this.chkDialNewPrivate = new CheckBox();
            this.chkAddress = new CheckBox();
            this.chkAddressList = new CheckBox();
            this.chkFreqContact = new CheckBox();
            this.chkAddressNew = new CheckBox();
            this.gbxGroup = new TitledGroupBox();
            this.tableGroup = new TableLayoutPanel();
            this.chkDeviceEnable = new CheckBox();
            this.chkRemoteMonitor = new CheckBox();
            this.chkAddressEdit = new CheckBox();
            this.chkCallAlert = new CheckBox();
            this.chkDeviceDisable = new CheckBox();
            this.chkDeviceCheck = new CheckBox();
            this.chkAddressDel = new CheckBox();
            this.chkGroup = new CheckBox();
            this.chkAddressMsg = new CheckBox();
            this.gbxDial = new TitledGroupBox();
            this.tableDial = new TableLayoutPanel();
            this.chkDialPrivate = new CheckBox();
            this.chkDialGroup = new CheckBox();
            this.chkManualDial = new CheckBox();
            this.labTitleScan = new Label();
            this.gbxScan = new TitledGroupBox();
            this.tableScanMain = new TableLayoutPanel();
            this.tableScan = new TableLayoutPanel();
            this.chkScanOnOff = new CheckBox();
            this.chkScanEditList = new CheckBox();
            this.chkScanEnable = new CheckBox();
            this.labTitleRoam = new Label();
            this.gbxRoam = new TitledGroupBox();
            this.tableRoamMain = new TableLayoutPanel();
            this.tableRoam = new TableLayoutPanel();
            this.chkRoamOnOff = new CheckBox();
            this.chkRoamEditList = new CheckBox();
            this.chkRoamSite = new CheckBox();
            this.chkRoamManual = new CheckBox();
            this.chkRoamEnable = new CheckBox();
            this.gbxMsg = new TitledGroupBox();
            this.tableMsgMain = new TableLayoutPanel();
            this.tableSMS = new TableLayoutPanel();
            this.chkMsgNew = new CheckBox();
            this.chkMsgPreset = new CheckBox();
            this.chkMsgClear = new CheckBox();
            this.chkMsgReply = new CheckBox();
            this.chkMsgRepeat = new CheckBox();
            this.chkMsgDel = new CheckBox();
            this.chkMsgForward = new CheckBox();
            this.chkMsgIn = new CheckBox();
            this.chkMsgOut = new CheckBox();
            this.chkMsg = new CheckBox();
            this.labTitleSMS = new Label();
            this.gbxCallLog = new TitledGroupBox();
            this.tableCallMain = new TableLayoutPanel();
            this.tableCall = new TableLayoutPanel();
            this.chkOutgoing = new CheckBox();
            this.chkAnswered = new CheckBox();
            this.chkMissed = new CheckBox();
            this.chkCallClear = new CheckBox();
            this.chkCallEnable = new CheckBox();
            this.gbxElse = new TitledGroupBox();
            this.tableElse = new TableLayoutPanel();
            this.chkZone = new CheckBox();
            this.labTitleCallLog = new Label();
            this.labTitleZone = new Label();
            this.gbxLocation = new TitledGroupBox();
            this.tableLocationMain = new TableLayoutPanel();
            this.chkLocationEnable = new CheckBox();
            this.tableLocation = new TableLayoutPanel();
            this.chkLocationOnOff = new CheckBox();
            this.chkLocationInfo = new CheckBox();
            this.chkLocationSend = new CheckBox();
            this.gbxBluetooth = new TitledGroupBox();
            this.tableBluetooth = new TableLayoutPanel();
            this.chkBluetooth = new CheckBox();
            this.gbxRecord = new TitledGroupBox();
            this.tableRecordMain = new TableLayoutPanel();
            this.chkRecordEnable = new CheckBox();
            this.tableRecord = new TableLayoutPanel();
            this.chkRecordFile = new CheckBox();
            this.chkRecordClear = new CheckBox();
            this.chkRecordOnOff = new CheckBox();
            this.gbxDenoise = new TitledGroupBox();
            this.tableDenoise = new TableLayoutPanel();
            this.chkDenoise = new CheckBox();
            this.tableConfig = new TableLayoutPanel();
            this.chkDeviceCfg = new CheckBox();
            this.chkChCfg = new CheckBox();
            this.gbxDeviceCfg = new TitledGroupBox();
            this.tableDeviceCfg = new TableLayoutPanel();
            this.chkTalkaround = new CheckBox();
            this.chkToneAlerts = new CheckBox();
            this.chkLedIndicator = new CheckBox();
            this.chkBacklight = new CheckBox();
            this.chkBacklightBtn = new CheckBox();
            this.chkLocale = new CheckBox();
            this.chkIntroScreen = new CheckBox();
            this.chkKeypadLock = new CheckBox();
            this.chkChLock = new CheckBox();
            this.chkTimeSetting = new CheckBox();
            this.chkVoxLvl = new CheckBox();
            this.chkPowerOnPwd = new CheckBox();
            this.chkWorkAlone = new CheckBox();
            this.chkUpend = new CheckBox();
            this.chkDeviceEncryptMain = new CheckBox();
            this.chkDeviceInfo = new CheckBox();
            this.gbxChCfg = new TitledGroupBox();
            this.tableChCfg = new TableLayoutPanel();
            this.chkRxFreq = new CheckBox();
            this.chkTxFreq = new CheckBox();
            this.chkPower = new CheckBox();
            this.chkCce = new CheckBox();
            this.chkSlotNum = new CheckBox();
            this.chkTot = new CheckBox();
            this.chkTxContas = new CheckBox();
            this.chkRxGrpList = new CheckBox();
            this.chkChEncrypt = new CheckBox();
            this.chkName = new CheckBox();
            this.chkSignalTrans = new CheckBox();
            this.chkSub = new CheckBox();
            this.chkSquelch = new CheckBox();
            this.tableMain.SuspendLayout();
            this.gbxGS.SuspendLayout();
            this.tableGS.SuspendLayout();
            this.numMenuHangTime.BeginInit();
            this.numLCDBacklightHangTime.BeginInit();
            this.numBacklightHangTime.BeginInit();
            this.tableSections.SuspendLayout();
            this.gbxAddress.SuspendLayout();
            this.tableAddress.SuspendLayout();
            this.gbxGroup.SuspendLayout();
            this.tableGroup.SuspendLayout();
            this.gbxDial.SuspendLayout();
            this.tableDial.SuspendLayout();
            this.gbxScan.SuspendLayout();
            this.tableScanMain.SuspendLayout();
            this.tableScan.SuspendLayout();
            this.gbxRoam.SuspendLayout();
            this.tableRoamMain.SuspendLayout();
            this.tableRoam.SuspendLayout();
            this.gbxMsg.SuspendLayout();
            this.tableMsgMain.SuspendLayout();
            this.tableSMS.SuspendLayout();
            this.gbxCallLog.SuspendLayout();
            this.tableCallMain.SuspendLayout();
            this.tableCall.SuspendLayout();
            this.gbxElse.SuspendLayout();
            this.tableElse.SuspendLayout();
            this.gbxLocation.SuspendLayout();
            this.tableLocationMain.SuspendLayout();
            this.tableLocation.SuspendLayout();
            this.gbxBluetooth.SuspendLayout();
            this.tableBluetooth.SuspendLayout();
            this.gbxRecord.SuspendLayout();
            this.tableRecordMain.SuspendLayout();
            this.tableRecord.SuspendLayout();
            this.gbxDenoise.SuspendLayout();
            this.tableDenoise.SuspendLayout();
            this.tableConfig.SuspendLayout();
            this.gbxDeviceCfg.SuspendLayout();
            this.tableDeviceCfg.SuspendLayout();
            this.gbxChCfg.SuspendLayout();
            this.tableChCfg.SuspendLayout();
            base.SuspendLayout();
            this.labTitle.BackColor = SystemColors.GradientActiveCaption;
            this.labTitle.Dock = DockStyle.Top;
            this.labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labTitle.Location = new Point(0, 0);
            this.labTitle.Margin = new Padding(6, 0, 6, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new Size(726, 42);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "界面配置";
            this.labTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.chkConfigMain.Anchor = AnchorStyles.None;
            this.chkConfigMain.AutoSize = true;
            this.chkConfigMain.CheckAlign = ContentAlignment.MiddleRight;
            this.chkConfigMain.Location = new Point(312, 1760);
            this.chkConfigMain.Margin = new Padding(6);
            this.chkConfigMain.Name = "chkConfigMain";
            this.chkConfigMain.Size = new Size(90, 28);
            this.chkConfigMain.TabIndex = 14;
            this.chkConfigMain.Text = "配置";
            this.chkConfigMain.UseVisualStyleBackColor = true;
            this.chkConfigMain.CheckedChanged += new EventHandler(this.chkConfigMain_CheckedChanged);
            this.labUtilitiesTitle.AutoSize = true;
            this.labUtilitiesTitle.BackColor = Color.LightSteelBlue;
            this.tableSections.SetColumnSpan(this.labUtilitiesTitle, 3);
            this.labUtilitiesTitle.Dock = DockStyle.Fill;
            this.labUtilitiesTitle.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labUtilitiesTitle.Location = new Point(6, 1714);
            this.labUtilitiesTitle.Margin = new Padding(6, 0, 6, 0);
            this.labUtilitiesTitle.Name = "labUtilitiesTitle";
            this.labUtilitiesTitle.Size = new Size(702, 40);
            this.labUtilitiesTitle.TabIndex = 28;
            this.labUtilitiesTitle.Text = "设置";
            this.labUtilitiesTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.labAttachTitle.AutoSize = true;
            this.labAttachTitle.BackColor = Color.LightSteelBlue;
            this.tableSections.SetColumnSpan(this.labAttachTitle, 3);
            this.labAttachTitle.Dock = DockStyle.Fill;
            this.labAttachTitle.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labAttachTitle.Location = new Point(6, 1410);
            this.labAttachTitle.Margin = new Padding(6, 0, 6, 0);
            this.labAttachTitle.Name = "labAttachTitle";
            this.labAttachTitle.Size = new Size(702, 40);
            this.labAttachTitle.TabIndex = 26;
            this.labAttachTitle.Text = "附件";
            this.labAttachTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.labAddressListTitle.AutoSize = true;
            this.labAddressListTitle.BackColor = Color.LightSteelBlue;
            this.tableSections.SetColumnSpan(this.labAddressListTitle, 3);
            this.labAddressListTitle.Dock = DockStyle.Fill;
            this.labAddressListTitle.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labAddressListTitle.Location = new Point(6, 0);
            this.labAddressListTitle.Margin = new Padding(6, 0, 6, 0);
            this.labAddressListTitle.Name = "labAddressListTitle";
            this.labAddressListTitle.Size = new Size(702, 40);
            this.labAddressListTitle.TabIndex = 25;
            this.labAddressListTitle.Text = "通信录";
            this.labAddressListTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.tableMain.AutoScroll = true;
            this.tableMain.AutoSize = true;
            this.tableMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableMain.ColumnCount = 5;
            this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableMain.ColumnStyles.Add(new ColumnStyle());
            this.tableMain.ColumnStyles.Add(new ColumnStyle());
            this.tableMain.ColumnStyles.Add(new ColumnStyle());
            this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableMain.Controls.Add(this.gbxGS, 1, 0);
            this.tableMain.Controls.Add(this.tableSections, 1, 1);
            this.tableMain.Dock = DockStyle.Fill;
            this.tableMain.Location = new Point(0, 42);
            this.tableMain.Margin = new Padding(6);
            this.tableMain.Name = "tableLayoutPanel1";
            this.tableMain.RowCount = 3;
            this.tableMain.RowStyles.Add(new RowStyle());
            this.tableMain.RowStyles.Add(new RowStyle());
            this.tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableMain.Size = new Size(726, 3048);
            this.tableMain.TabIndex = 0;
            this.tableMain.Click += new EventHandler(this.Panel_Click);
            this.gbxGS.AutoSize = true;
            this.gbxGS.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxGS.Controls.Add(this.tableGS);
            this.gbxGS.Location = new Point(6, 6);
            this.gbxGS.Margin = new Padding(6);
            this.gbxGS.Name = "gbxGS";
            this.gbxGS.Padding = new Padding(6);
            this.gbxGS.Size = new Size(662, 446);
            this.gbxGS.TabIndex = 46;
            this.gbxGS.TabStop = false;
            this.gbxGS.Text = "基础设置";
            this.tableGS.AutoSize = true;
            this.tableGS.ColumnCount = 2;
            this.tableGS.ColumnStyles.Add(new ColumnStyle());
            this.tableGS.ColumnStyles.Add(new ColumnStyle());
            this.tableGS.Controls.Add(this.chkMenuClose, 0, 6);
            this.tableGS.Controls.Add(this.labMenuHangTime, 0, 0);
            this.tableGS.Controls.Add(this.numMenuHangTime, 1, 0);
            this.tableGS.Controls.Add(this.labLCDBacklightHangTime, 0, 1);
            this.tableGS.Controls.Add(this.numLCDBacklightHangTime, 1, 1);
            this.tableGS.Controls.Add(this.labBacklightHangTime, 0, 2);
            this.tableGS.Controls.Add(this.numBacklightHangTime, 1, 2);
            this.tableGS.Controls.Add(this.labFreqVisible, 0, 3);
            this.tableGS.Controls.Add(this.labCallMode, 0, 4);
            this.tableGS.Controls.Add(this.cbxCallMode, 1, 4);
            this.tableGS.Controls.Add(this.cbxFreqVisible, 1, 3);
            this.tableGS.Controls.Add(this.chkQuickCall, 0, 5);
            this.tableGS.Controls.Add(this.chkPowerOnUIVisible, 0, 7);
            this.tableGS.Controls.Add(this.labPowerPwd, 0, 8);
            this.tableGS.Controls.Add(this.txtPowerPwd, 1, 8);
            this.tableGS.Dock = DockStyle.Fill;
            this.tableGS.Location = new Point(6, 34);
            this.tableGS.Margin = new Padding(6);
            this.tableGS.Name = "tableLayoutPanel2";
            this.tableGS.RowCount = 10;
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle());
            this.tableGS.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableGS.Size = new Size(650, 406);
            this.tableGS.TabIndex = 0;
            this.chkMenuClose.Anchor = AnchorStyles.Right;
            this.chkMenuClose.AutoSize = true;
            this.chkMenuClose.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMenuClose.Location = new Point(94, 275);
            this.chkMenuClose.Margin = new Padding(6);
            this.chkMenuClose.Name = "chkMenuClose";
            this.chkMenuClose.Size = new Size(162, 28);
            this.chkMenuClose.TabIndex = 57;
            this.chkMenuClose.Text = "菜单键关闭";
            this.chkMenuClose.UseVisualStyleBackColor = true;
            this.labMenuHangTime.Anchor = AnchorStyles.Right;
            this.labMenuHangTime.AutoSize = true;
            this.labMenuHangTime.Location = new Point(54, 11);
            this.labMenuHangTime.Margin = new Padding(6, 0, 6, 0);
            this.labMenuHangTime.Name = "labMenuHangTime";
            this.labMenuHangTime.Size = new Size(202, 24);
            this.labMenuHangTime.TabIndex = 29;
            this.labMenuHangTime.Text = "菜单挂起时间(秒)";
            this.numMenuHangTime.Location = new Point(268, 6);
            this.numMenuHangTime.Margin = new Padding(6);
            this.numMenuHangTime.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numMenuHangTime.Name = "numMenuHangTime";
            this.numMenuHangTime.Size = new Size(200, 35);
            this.numMenuHangTime.TabIndex = 0;
            this.labLCDBacklightHangTime.Anchor = AnchorStyles.Right;
            this.labLCDBacklightHangTime.AutoSize = true;
            this.labLCDBacklightHangTime.Location = new Point(6, 58);
            this.labLCDBacklightHangTime.Margin = new Padding(6, 0, 6, 0);
            this.labLCDBacklightHangTime.Name = "labLCDBacklightHangTime";
            this.labLCDBacklightHangTime.Size = new Size(250, 24);
            this.labLCDBacklightHangTime.TabIndex = 52;
            this.labLCDBacklightHangTime.Text = "液晶背光挂起时间(秒)";
            this.numLCDBacklightHangTime.Location = new Point(268, 53);
            this.numLCDBacklightHangTime.Margin = new Padding(6);
            this.numLCDBacklightHangTime.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numLCDBacklightHangTime.Name = "numLCDBacklightHangTime";
            this.numLCDBacklightHangTime.Size = new Size(200, 35);
            this.numLCDBacklightHangTime.TabIndex = 47;
            this.numLCDBacklightHangTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.labBacklightHangTime.Anchor = AnchorStyles.Right;
            this.labBacklightHangTime.AutoSize = true;
            this.labBacklightHangTime.Location = new Point(6, 105);
            this.labBacklightHangTime.Margin = new Padding(6, 0, 6, 0);
            this.labBacklightHangTime.Name = "labBacklightHangTime";
            this.labBacklightHangTime.Size = new Size(250, 24);
            this.labBacklightHangTime.TabIndex = 53;
            this.labBacklightHangTime.Text = "键盘背光挂起时间(秒)";
            this.numBacklightHangTime.Location = new Point(268, 100);
            this.numBacklightHangTime.Margin = new Padding(6);
            this.numBacklightHangTime.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numBacklightHangTime.Name = "numBacklightHangTime";
            this.numBacklightHangTime.Size = new Size(200, 35);
            this.numBacklightHangTime.TabIndex = 48;
            this.numBacklightHangTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.labFreqVisible.Anchor = AnchorStyles.Right;
            this.labFreqVisible.AutoSize = true;
            this.labFreqVisible.Location = new Point(102, 151);
            this.labFreqVisible.Margin = new Padding(6, 0, 6, 0);
            this.labFreqVisible.Name = "labFreqVisible";
            this.labFreqVisible.Size = new Size(154, 24);
            this.labFreqVisible.TabIndex = 49;
            this.labFreqVisible.Text = "信道显示模式";
            this.labCallMode.Anchor = AnchorStyles.Right;
            this.labCallMode.AutoSize = true;
            this.labCallMode.Location = new Point(102, 195);
            this.labCallMode.Margin = new Padding(6, 0, 6, 0);
            this.labCallMode.Name = "labCallMode";
            this.labCallMode.Size = new Size(154, 24);
            this.labCallMode.TabIndex = 50;
            this.labCallMode.Text = "呼叫显示模式";
            this.cbxCallMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxCallMode.FormattingEnabled = true;
            this.cbxCallMode.Location = new Point(268, 191);
            this.cbxCallMode.Margin = new Padding(6);
            this.cbxCallMode.Name = "cbxCallMode";
            this.cbxCallMode.Size = new Size(376, 32);
            this.cbxCallMode.TabIndex = 55;
            this.cbxFreqVisible.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxFreqVisible.FormattingEnabled = true;
            this.cbxFreqVisible.Location = new Point(268, 147);
            this.cbxFreqVisible.Margin = new Padding(6);
            this.cbxFreqVisible.Name = "cbxFreqVisible";
            this.cbxFreqVisible.Size = new Size(376, 32);
            this.cbxFreqVisible.TabIndex = 54;
            this.chkQuickCall.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkQuickCall.AutoSize = true;
            this.chkQuickCall.CheckAlign = ContentAlignment.MiddleRight;
            this.chkQuickCall.Location = new Point(46, 235);
            this.chkQuickCall.Margin = new Padding(6);
            this.chkQuickCall.Name = "chkQuickCall";
            this.chkQuickCall.Size = new Size(210, 28);
            this.chkQuickCall.TabIndex = 59;
            this.chkQuickCall.Text = "数字键快捷拨号";
            this.chkQuickCall.UseVisualStyleBackColor = true;
            this.chkPowerOnUIVisible.Anchor = AnchorStyles.Right;
            this.chkPowerOnUIVisible.AutoSize = true;
            this.chkPowerOnUIVisible.CheckAlign = ContentAlignment.MiddleRight;
            this.chkPowerOnUIVisible.Location = new Point(70, 315);
            this.chkPowerOnUIVisible.Margin = new Padding(6);
            this.chkPowerOnUIVisible.Name = "chkPowerOnUIVisible";
            this.chkPowerOnUIVisible.Size = new Size(186, 28);
            this.chkPowerOnUIVisible.TabIndex = 58;
            this.chkPowerOnUIVisible.Text = "开机界面显示";
            this.chkPowerOnUIVisible.UseVisualStyleBackColor = true;
            this.labPowerPwd.Anchor = AnchorStyles.Right;
            this.labPowerPwd.AutoSize = true;
            this.labPowerPwd.Location = new Point(150, 360);
            this.labPowerPwd.Margin = new Padding(6, 0, 6, 0);
            this.labPowerPwd.Name = "labPowerPwd";
            this.labPowerPwd.Size = new Size(106, 24);
            this.labPowerPwd.TabIndex = 60;
            this.labPowerPwd.Text = "开机密码";
            this.txtPowerPwd.Location = new Point(268, 355);
            this.txtPowerPwd.Margin = new Padding(6);
            this.txtPowerPwd.MaxLength = 6;
            this.txtPowerPwd.Name = "txtPowerPwd";
            this.txtPowerPwd.PasswordChar = '*';
            this.txtPowerPwd.Size = new Size(196, 35);
            this.txtPowerPwd.TabIndex = 62;
            this.txtPowerPwd.Validated += new EventHandler(this.txtPowerPwd_Validated);
            this.tableSections.AutoSize = true;
            this.tableSections.ColumnCount = 3;
            this.tableMain.SetColumnSpan(this.tableSections, 2);
            this.tableSections.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableSections.ColumnStyles.Add(new ColumnStyle());
            this.tableSections.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableSections.Controls.Add(this.labUtilitiesTitle, 0, 13);
            this.tableSections.Controls.Add(this.chkConfigMain, 1, 14);
            this.tableSections.Controls.Add(this.labAttachTitle, 0, 9);
            this.tableSections.Controls.Add(this.labAddressListTitle, 0, 0);
            this.tableSections.Controls.Add(this.gbxAddress, 0, 1);
            this.tableSections.Controls.Add(this.gbxGroup, 1, 1);
            this.tableSections.Controls.Add(this.gbxDial, 2, 1);
            this.tableSections.Controls.Add(this.labTitleScan, 0, 3);
            this.tableSections.Controls.Add(this.gbxScan, 0, 4);
            this.tableSections.Controls.Add(this.labTitleRoam, 1, 3);
            this.tableSections.Controls.Add(this.gbxRoam, 1, 4);
            this.tableSections.Controls.Add(this.gbxMsg, 2, 4);
            this.tableSections.Controls.Add(this.labTitleSMS, 2, 3);
            this.tableSections.Controls.Add(this.gbxCallLog, 0, 7);
            this.tableSections.Controls.Add(this.gbxElse, 1, 7);
            this.tableSections.Controls.Add(this.labTitleCallLog, 0, 6);
            this.tableSections.Controls.Add(this.labTitleZone, 1, 6);
            this.tableSections.Controls.Add(this.gbxLocation, 0, 10);
            this.tableSections.Controls.Add(this.gbxBluetooth, 2, 10);
            this.tableSections.Controls.Add(this.gbxRecord, 1, 10);
            this.tableSections.Controls.Add(this.gbxDenoise, 2, 11);
            this.tableSections.Controls.Add(this.tableConfig, 0, 15);
            this.tableSections.Dock = DockStyle.Fill;
            this.tableSections.Location = new Point(6, 464);
            this.tableSections.Margin = new Padding(6);
            this.tableSections.Name = "tableLayoutPanel9";
            this.tableSections.RowCount = 17;
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle());
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle());
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle());
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle());
            this.tableSections.RowStyles.Add(new RowStyle());
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.RowStyles.Add(new RowStyle());
            this.tableSections.RowStyles.Add(new RowStyle());
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableSections.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableSections.Size = new Size(714, 2568);
            this.tableSections.TabIndex = 48;
            this.gbxAddress.AutoSize = true;
            this.gbxAddress.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxAddress.Controls.Add(this.tableAddress);
            this.gbxAddress.Dock = DockStyle.Top;
            this.gbxAddress.Location = new Point(6, 46);
            this.gbxAddress.Margin = new Padding(6);
            this.gbxAddress.Name = "gbxAddress";
            this.gbxAddress.Padding = new Padding(6);
            this.gbxAddress.Size = new Size(222, 290);
            this.gbxAddress.TabIndex = 47;
            this.gbxAddress.TabStop = false;
            this.gbxAddress.Text = "通信录";
            this.tableAddress.AutoSize = true;
            this.tableAddress.ColumnCount = 1;
            this.tableAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableAddress.Controls.Add(this.chkDialNewGroup, 0, 5);
            this.tableAddress.Controls.Add(this.chkDialNewPrivate, 0, 4);
            this.tableAddress.Controls.Add(this.chkAddress, 0, 0);
            this.tableAddress.Controls.Add(this.chkFreqContact, 0, 1);
            this.tableAddress.Controls.Add(this.chkAddressNew, 0, 3);
            this.tableAddress.Controls.Add(this.chkAddressList, 0, 2);
            this.tableAddress.Dock = DockStyle.Fill;
            this.tableAddress.Location = new Point(6, 34);
            this.tableAddress.Margin = new Padding(6);
            this.tableAddress.Name = "tableLayoutPanel3";
            this.tableAddress.RowCount = 7;
            this.tableAddress.RowStyles.Add(new RowStyle());
            this.tableAddress.RowStyles.Add(new RowStyle());
            this.tableAddress.RowStyles.Add(new RowStyle());
            this.tableAddress.RowStyles.Add(new RowStyle());
            this.tableAddress.RowStyles.Add(new RowStyle());
            this.tableAddress.RowStyles.Add(new RowStyle());
            this.tableAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableAddress.Size = new Size(210, 250);
            this.tableAddress.TabIndex = 0;
            this.chkDialNewGroup.Anchor = AnchorStyles.Right;
            this.chkDialNewGroup.AutoSize = true;
            this.chkDialNewGroup.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDialNewGroup.Location = new Point(66, 206);
            this.chkDialNewGroup.Margin = new Padding(6);
            this.chkDialNewGroup.Name = "chkDialNewGroup";
            this.chkDialNewGroup.Size = new Size(138, 28);
            this.chkDialNewGroup.TabIndex = 8;
            this.chkDialNewGroup.Text = "新建组呼";
            this.chkDialNewGroup.UseVisualStyleBackColor = true;
            this.chkDialNewPrivate.Anchor = AnchorStyles.Right;
            this.chkDialNewPrivate.AutoSize = true;
            this.chkDialNewPrivate.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDialNewPrivate.Location = new Point(66, 166);
            this.chkDialNewPrivate.Margin = new Padding(6);
            this.chkDialNewPrivate.Name = "chkDialNewPrivate";
            this.chkDialNewPrivate.Size = new Size(138, 28);
            this.chkDialNewPrivate.TabIndex = 8;
            this.chkDialNewPrivate.Text = "新建单呼";
            this.chkDialNewPrivate.UseVisualStyleBackColor = true;
            this.chkAddress.Anchor = AnchorStyles.Right;
            this.chkAddress.AutoSize = true;
            this.chkAddress.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAddress.Location = new Point(90, 6);
            this.chkAddress.Margin = new Padding(6);
            this.chkAddress.Name = "chkAddress";
            this.chkAddress.Size = new Size(114, 28);
            this.chkAddress.TabIndex = 8;
            this.chkAddress.Text = "通讯录";
            this.chkAddress.UseVisualStyleBackColor = true;
            this.chkAddressList.Anchor = AnchorStyles.Right;
            this.chkAddressList.AutoSize = true;
            this.chkAddressList.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAddressList.Location = new Point(42, 86);
            this.chkAddressList.Margin = new Padding(6);
            this.chkAddressList.Name = "chkAddressList";
            this.chkAddressList.Size = new Size(162, 28);
            this.chkAddressList.TabIndex = 8;
            this.chkAddressList.Text = "联系人列表";
            this.chkAddressList.UseVisualStyleBackColor = true;
            this.chkFreqContact.Anchor = AnchorStyles.Right;
            this.chkFreqContact.AutoSize = true;
            this.chkFreqContact.CheckAlign = ContentAlignment.MiddleRight;
            this.chkFreqContact.Location = new Point(42, 46);
            this.chkFreqContact.Margin = new Padding(6);
            this.chkFreqContact.Name = "chkFreqContact";
            this.chkFreqContact.Size = new Size(162, 28);
            this.chkFreqContact.TabIndex = 8;
            this.chkFreqContact.Text = "常用联系人";
            this.chkFreqContact.UseVisualStyleBackColor = true;
            this.chkAddressNew.Anchor = AnchorStyles.Right;
            this.chkAddressNew.AutoSize = true;
            this.chkAddressNew.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAddressNew.Location = new Point(42, 126);
            this.chkAddressNew.Margin = new Padding(6);
            this.chkAddressNew.Name = "chkAddressNew";
            this.chkAddressNew.Size = new Size(162, 28);
            this.chkAddressNew.TabIndex = 8;
            this.chkAddressNew.Text = "新建联系人";
            this.chkAddressNew.UseVisualStyleBackColor = true;
            this.gbxGroup.AutoSize = true;
            this.gbxGroup.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxGroup.Controls.Add(this.tableGroup);
            this.gbxGroup.Dock = DockStyle.Fill;
            this.gbxGroup.Location = new Point(240, 46);
            this.gbxGroup.Margin = new Padding(6);
            this.gbxGroup.Name = "gbxGroup";
            this.gbxGroup.Padding = new Padding(6);
            this.gbxGroup.Size = new Size(234, 410);
            this.gbxGroup.TabIndex = 47;
            this.gbxGroup.TabStop = false;
            this.gbxGroup.Text = "联系人及群组";
            this.tableGroup.AutoSize = true;
            this.tableGroup.ColumnCount = 1;
            this.tableGroup.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableGroup.Controls.Add(this.chkDeviceEnable, 0, 7);
            this.tableGroup.Controls.Add(this.chkRemoteMonitor, 0, 6);
            this.tableGroup.Controls.Add(this.chkAddressEdit, 0, 0);
            this.tableGroup.Controls.Add(this.chkCallAlert, 0, 4);
            this.tableGroup.Controls.Add(this.chkDeviceDisable, 0, 8);
            this.tableGroup.Controls.Add(this.chkDeviceCheck, 0, 5);
            this.tableGroup.Controls.Add(this.chkAddressDel, 0, 1);
            this.tableGroup.Controls.Add(this.chkGroup, 0, 2);
            this.tableGroup.Controls.Add(this.chkAddressMsg, 0, 3);
            this.tableGroup.Dock = DockStyle.Fill;
            this.tableGroup.Location = new Point(6, 34);
            this.tableGroup.Margin = new Padding(6);
            this.tableGroup.Name = "tableLayoutPanel4";
            this.tableGroup.RowCount = 10;
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle());
            this.tableGroup.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableGroup.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableGroup.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableGroup.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableGroup.Size = new Size(222, 370);
            this.tableGroup.TabIndex = 0;
            this.chkDeviceEnable.Anchor = AnchorStyles.Right;
            this.chkDeviceEnable.AutoSize = true;
            this.chkDeviceEnable.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDeviceEnable.Location = new Point(78, 286);
            this.chkDeviceEnable.Margin = new Padding(6);
            this.chkDeviceEnable.Name = "chkDeviceEnable";
            this.chkDeviceEnable.Size = new Size(138, 28);
            this.chkDeviceEnable.TabIndex = 7;
            this.chkDeviceEnable.Text = "设备激活";
            this.chkDeviceEnable.UseVisualStyleBackColor = true;
            this.chkRemoteMonitor.Anchor = AnchorStyles.Right;
            this.chkRemoteMonitor.AutoSize = true;
            this.chkRemoteMonitor.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRemoteMonitor.Location = new Point(78, 246);
            this.chkRemoteMonitor.Margin = new Padding(6);
            this.chkRemoteMonitor.Name = "chkRemoteMonitor";
            this.chkRemoteMonitor.Size = new Size(138, 28);
            this.chkRemoteMonitor.TabIndex = 8;
            this.chkRemoteMonitor.Text = "远程监听";
            this.chkRemoteMonitor.UseVisualStyleBackColor = true;
            this.chkAddressEdit.Anchor = AnchorStyles.Right;
            this.chkAddressEdit.AutoSize = true;
            this.chkAddressEdit.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAddressEdit.Location = new Point(54, 6);
            this.chkAddressEdit.Margin = new Padding(6);
            this.chkAddressEdit.Name = "chkAddressEdit";
            this.chkAddressEdit.Size = new Size(162, 28);
            this.chkAddressEdit.TabIndex = 3;
            this.chkAddressEdit.Text = "联系人编辑";
            this.chkAddressEdit.UseVisualStyleBackColor = true;
            this.chkCallAlert.Anchor = AnchorStyles.Right;
            this.chkCallAlert.AutoSize = true;
            this.chkCallAlert.CheckAlign = ContentAlignment.MiddleRight;
            this.chkCallAlert.Location = new Point(78, 166);
            this.chkCallAlert.Margin = new Padding(6);
            this.chkCallAlert.Name = "chkCallAlert";
            this.chkCallAlert.Size = new Size(138, 28);
            this.chkCallAlert.TabIndex = 2;
            this.chkCallAlert.Text = "呼叫提示";
            this.chkCallAlert.UseVisualStyleBackColor = true;
            this.chkDeviceDisable.Anchor = AnchorStyles.Right;
            this.chkDeviceDisable.AutoSize = true;
            this.chkDeviceDisable.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDeviceDisable.Location = new Point(78, 326);
            this.chkDeviceDisable.Margin = new Padding(6);
            this.chkDeviceDisable.Name = "chkDeviceDisable";
            this.chkDeviceDisable.Size = new Size(138, 28);
            this.chkDeviceDisable.TabIndex = 6;
            this.chkDeviceDisable.Text = "设备遥毙";
            this.chkDeviceDisable.UseVisualStyleBackColor = true;
            this.chkDeviceCheck.Anchor = AnchorStyles.Right;
            this.chkDeviceCheck.AutoSize = true;
            this.chkDeviceCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDeviceCheck.Location = new Point(78, 206);
            this.chkDeviceCheck.Margin = new Padding(6);
            this.chkDeviceCheck.Name = "chkDeviceCheck";
            this.chkDeviceCheck.Size = new Size(138, 28);
            this.chkDeviceCheck.TabIndex = 5;
            this.chkDeviceCheck.Text = "呼叫检测";
            this.chkDeviceCheck.UseVisualStyleBackColor = true;
            this.chkAddressDel.Anchor = AnchorStyles.Right;
            this.chkAddressDel.AutoSize = true;
            this.chkAddressDel.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAddressDel.Location = new Point(54, 46);
            this.chkAddressDel.Margin = new Padding(6);
            this.chkAddressDel.Name = "chkAddressDel";
            this.chkAddressDel.Size = new Size(162, 28);
            this.chkAddressDel.TabIndex = 8;
            this.chkAddressDel.Text = "联系人删除";
            this.chkAddressDel.UseVisualStyleBackColor = true;
            this.chkGroup.Anchor = AnchorStyles.Right;
            this.chkGroup.AutoSize = true;
            this.chkGroup.CheckAlign = ContentAlignment.MiddleRight;
            this.chkGroup.Location = new Point(6, 86);
            this.chkGroup.Margin = new Padding(6);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new Size(210, 28);
            this.chkGroup.TabIndex = 8;
            this.chkGroup.Text = "加入或退出群组";
            this.chkGroup.UseVisualStyleBackColor = true;
            this.chkAddressMsg.Anchor = AnchorStyles.Right;
            this.chkAddressMsg.AutoSize = true;
            this.chkAddressMsg.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAddressMsg.Location = new Point(78, 126);
            this.chkAddressMsg.Margin = new Padding(6);
            this.chkAddressMsg.Name = "chkAddressMsg";
            this.chkAddressMsg.Size = new Size(138, 28);
            this.chkAddressMsg.TabIndex = 8;
            this.chkAddressMsg.Text = "发送短信";
            this.chkAddressMsg.UseVisualStyleBackColor = true;
            this.gbxDial.AutoSize = true;
            this.gbxDial.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxDial.Controls.Add(this.tableDial);
            this.gbxDial.Dock = DockStyle.Top;
            this.gbxDial.Location = new Point(486, 46);
            this.gbxDial.Margin = new Padding(6);
            this.gbxDial.Name = "gbxDial";
            this.gbxDial.Padding = new Padding(6);
            this.gbxDial.Size = new Size(222, 250);
            this.gbxDial.TabIndex = 47;
            this.gbxDial.TabStop = false;
            this.gbxDial.Text = "手动拨号";
            this.tableDial.AutoSize = true;
            this.tableDial.ColumnCount = 1;
            this.tableDial.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableDial.Controls.Add(this.chkDialPrivate, 0, 1);
            this.tableDial.Controls.Add(this.chkDialGroup, 0, 2);
            this.tableDial.Controls.Add(this.chkManualDial, 0, 0);
            this.tableDial.Dock = DockStyle.Fill;
            this.tableDial.Location = new Point(6, 34);
            this.tableDial.Margin = new Padding(6);
            this.tableDial.Name = "tableLayoutPanel14";
            this.tableDial.RowCount = 6;
            this.tableDial.RowStyles.Add(new RowStyle());
            this.tableDial.RowStyles.Add(new RowStyle());
            this.tableDial.RowStyles.Add(new RowStyle());
            this.tableDial.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableDial.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableDial.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableDial.Size = new Size(210, 210);
            this.tableDial.TabIndex = 0;
            this.chkDialPrivate.Anchor = AnchorStyles.Right;
            this.chkDialPrivate.AutoSize = true;
            this.chkDialPrivate.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDialPrivate.Location = new Point(114, 46);
            this.chkDialPrivate.Margin = new Padding(6);
            this.chkDialPrivate.Name = "chkDialPrivate";
            this.chkDialPrivate.Size = new Size(90, 28);
            this.chkDialPrivate.TabIndex = 8;
            this.chkDialPrivate.Text = "单呼";
            this.chkDialPrivate.UseVisualStyleBackColor = true;
            this.chkDialGroup.Anchor = AnchorStyles.Right;
            this.chkDialGroup.AutoSize = true;
            this.chkDialGroup.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDialGroup.Location = new Point(114, 86);
            this.chkDialGroup.Margin = new Padding(6);
            this.chkDialGroup.Name = "chkDialGroup";
            this.chkDialGroup.Size = new Size(90, 28);
            this.chkDialGroup.TabIndex = 8;
            this.chkDialGroup.Text = "组呼";
            this.chkDialGroup.UseVisualStyleBackColor = true;
            this.chkManualDial.Anchor = AnchorStyles.Right;
            this.chkManualDial.AutoSize = true;
            this.chkManualDial.CheckAlign = ContentAlignment.MiddleRight;
            this.chkManualDial.Location = new Point(66, 6);
            this.chkManualDial.Margin = new Padding(6);
            this.chkManualDial.Name = "chkManualDial";
            this.chkManualDial.Size = new Size(138, 28);
            this.chkManualDial.TabIndex = 4;
            this.chkManualDial.Text = "手动拨号";
            this.chkManualDial.UseVisualStyleBackColor = true;
            this.labTitleScan.AutoSize = true;
            this.labTitleScan.BackColor = Color.LightSteelBlue;
            this.labTitleScan.Dock = DockStyle.Fill;
            this.labTitleScan.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labTitleScan.Location = new Point(6, 502);
            this.labTitleScan.Margin = new Padding(6, 0, 6, 0);
            this.labTitleScan.Name = "labTitleScan";
            this.labTitleScan.Size = new Size(222, 40);
            this.labTitleScan.TabIndex = 25;
            this.labTitleScan.Text = "扫描";
            this.labTitleScan.TextAlign = ContentAlignment.MiddleCenter;
            this.gbxScan.AutoSize = true;
            this.gbxScan.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxScan.Controls.Add(this.tableScanMain);
            this.gbxScan.Dock = DockStyle.Top;
            this.gbxScan.Location = new Point(6, 548);
            this.gbxScan.Margin = new Padding(6);
            this.gbxScan.Name = "gbxScan";
            this.gbxScan.Padding = new Padding(6);
            this.gbxScan.Size = new Size(222, 182);
            this.gbxScan.TabIndex = 47;
            this.gbxScan.TabStop = false;
            this.gbxScan.Text = "扫描";
            this.tableScanMain.AutoSize = true;
            this.tableScanMain.ColumnCount = 2;
            this.tableScanMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableScanMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
            this.tableScanMain.Controls.Add(this.tableScan, 0, 1);
            this.tableScanMain.Controls.Add(this.chkScanEnable, 0, 0);
            this.tableScanMain.Dock = DockStyle.Fill;
            this.tableScanMain.Location = new Point(6, 34);
            this.tableScanMain.Margin = new Padding(6);
            this.tableScanMain.Name = "tableLayoutPanel11";
            this.tableScanMain.RowCount = 2;
            this.tableScanMain.RowStyles.Add(new RowStyle());
            this.tableScanMain.RowStyles.Add(new RowStyle());
            this.tableScanMain.Size = new Size(210, 142);
            this.tableScanMain.TabIndex = 48;
            this.tableScan.AutoSize = true;
            this.tableScan.ColumnCount = 1;
            this.tableScanMain.SetColumnSpan(this.tableScan, 2);
            this.tableScan.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableScan.Controls.Add(this.chkScanOnOff, 0, 0);
            this.tableScan.Controls.Add(this.chkScanEditList, 0, 1);
            this.tableScan.Dock = DockStyle.Fill;
            this.tableScan.Location = new Point(6, 46);
            this.tableScan.Margin = new Padding(6);
            this.tableScan.Name = "tableScan";
            this.tableScan.RowCount = 3;
            this.tableScan.RowStyles.Add(new RowStyle());
            this.tableScan.RowStyles.Add(new RowStyle());
            this.tableScan.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableScan.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableScan.Size = new Size(198, 90);
            this.tableScan.TabIndex = 0;
            this.chkScanOnOff.Anchor = AnchorStyles.Right;
            this.chkScanOnOff.AutoSize = true;
            this.chkScanOnOff.CheckAlign = ContentAlignment.MiddleRight;
            this.chkScanOnOff.Location = new Point(42, 6);
            this.chkScanOnOff.Margin = new Padding(6);
            this.chkScanOnOff.Name = "chkScanOnOff";
            this.chkScanOnOff.Size = new Size(150, 28);
            this.chkScanOnOff.TabIndex = 9;
            this.chkScanOnOff.Text = "扫描开/关";
            this.chkScanOnOff.UseVisualStyleBackColor = true;
            this.chkScanOnOff.CheckedChanged += new EventHandler(this.ScanItem_CheckedChanged);
            this.chkScanEditList.Anchor = AnchorStyles.Right;
            this.chkScanEditList.AutoSize = true;
            this.chkScanEditList.CheckAlign = ContentAlignment.MiddleRight;
            this.chkScanEditList.Location = new Point(54, 46);
            this.chkScanEditList.Margin = new Padding(6);
            this.chkScanEditList.Name = "chkScanEditList";
            this.chkScanEditList.Size = new Size(138, 28);
            this.chkScanEditList.TabIndex = 10;
            this.chkScanEditList.Text = "编辑列表";
            this.chkScanEditList.UseVisualStyleBackColor = true;
            this.chkScanEditList.CheckedChanged += new EventHandler(this.ScanItem_CheckedChanged);
            this.chkScanEnable.Anchor = AnchorStyles.Right;
            this.chkScanEnable.AutoSize = true;
            this.chkScanEnable.CheckAlign = ContentAlignment.MiddleRight;
            this.chkScanEnable.Location = new Point(108, 6);
            this.chkScanEnable.Margin = new Padding(6);
            this.chkScanEnable.Name = "chkScanEnable";
            this.chkScanEnable.Size = new Size(90, 28);
            this.chkScanEnable.TabIndex = 9;
            this.chkScanEnable.Text = "扫描";
            this.chkScanEnable.UseVisualStyleBackColor = true;
            this.chkScanEnable.CheckedChanged += new EventHandler(this.chkScanEnable_CheckedChanged);
            this.labTitleRoam.AutoSize = true;
            this.labTitleRoam.BackColor = Color.LightSteelBlue;
            this.labTitleRoam.Dock = DockStyle.Fill;
            this.labTitleRoam.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labTitleRoam.Location = new Point(240, 502);
            this.labTitleRoam.Margin = new Padding(6, 0, 6, 0);
            this.labTitleRoam.Name = "labTitleRoam";
            this.labTitleRoam.Size = new Size(234, 40);
            this.labTitleRoam.TabIndex = 25;
            this.labTitleRoam.Text = "漫游";
            this.labTitleRoam.TextAlign = ContentAlignment.MiddleCenter;
            this.gbxRoam.AutoSize = true;
            this.gbxRoam.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxRoam.Controls.Add(this.tableRoamMain);
            this.gbxRoam.Dock = DockStyle.Top;
            this.gbxRoam.Location = new Point(240, 548);
            this.gbxRoam.Margin = new Padding(6);
            this.gbxRoam.Name = "gbxRoam";
            this.gbxRoam.Padding = new Padding(6);
            this.gbxRoam.Size = new Size(234, 262);
            this.gbxRoam.TabIndex = 47;
            this.gbxRoam.TabStop = false;
            this.gbxRoam.Text = "漫游";
            this.tableRoamMain.AutoSize = true;
            this.tableRoamMain.ColumnCount = 2;
            this.tableRoamMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableRoamMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
            this.tableRoamMain.Controls.Add(this.tableRoam, 0, 1);
            this.tableRoamMain.Controls.Add(this.chkRoamEnable, 0, 0);
            this.tableRoamMain.Dock = DockStyle.Fill;
            this.tableRoamMain.Location = new Point(6, 34);
            this.tableRoamMain.Margin = new Padding(6);
            this.tableRoamMain.Name = "tableLayoutPanel12";
            this.tableRoamMain.RowCount = 2;
            this.tableRoamMain.RowStyles.Add(new RowStyle());
            this.tableRoamMain.RowStyles.Add(new RowStyle());
            this.tableRoamMain.Size = new Size(222, 222);
            this.tableRoamMain.TabIndex = 48;
            this.tableRoam.AutoSize = true;
            this.tableRoam.ColumnCount = 1;
            this.tableRoamMain.SetColumnSpan(this.tableRoam, 2);
            this.tableRoam.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableRoam.Controls.Add(this.chkRoamOnOff, 0, 1);
            this.tableRoam.Controls.Add(this.chkRoamEditList, 0, 2);
            this.tableRoam.Controls.Add(this.chkRoamSite, 0, 3);
            this.tableRoam.Controls.Add(this.chkRoamManual, 0, 4);
            this.tableRoam.Dock = DockStyle.Fill;
            this.tableRoam.Location = new Point(6, 46);
            this.tableRoam.Margin = new Padding(6);
            this.tableRoam.Name = "tableRoam";
            this.tableRoam.RowCount = 6;
            this.tableRoam.RowStyles.Add(new RowStyle());
            this.tableRoam.RowStyles.Add(new RowStyle());
            this.tableRoam.RowStyles.Add(new RowStyle());
            this.tableRoam.RowStyles.Add(new RowStyle());
            this.tableRoam.RowStyles.Add(new RowStyle());
            this.tableRoam.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableRoam.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableRoam.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableRoam.Size = new Size(210, 170);
            this.tableRoam.TabIndex = 0;
            this.chkRoamOnOff.Anchor = AnchorStyles.Right;
            this.chkRoamOnOff.AutoSize = true;
            this.chkRoamOnOff.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRoamOnOff.Location = new Point(54, 6);
            this.chkRoamOnOff.Margin = new Padding(6);
            this.chkRoamOnOff.Name = "chkRoamOnOff";
            this.chkRoamOnOff.Size = new Size(150, 28);
            this.chkRoamOnOff.TabIndex = 9;
            this.chkRoamOnOff.Text = "漫游开/关";
            this.chkRoamOnOff.UseVisualStyleBackColor = true;
            this.chkRoamOnOff.CheckedChanged += new EventHandler(this.RoamItem_CheckedChanged);
            this.chkRoamEditList.Anchor = AnchorStyles.Right;
            this.chkRoamEditList.AutoSize = true;
            this.chkRoamEditList.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRoamEditList.Location = new Point(66, 46);
            this.chkRoamEditList.Margin = new Padding(6);
            this.chkRoamEditList.Name = "chkRoamEditList";
            this.chkRoamEditList.Size = new Size(138, 28);
            this.chkRoamEditList.TabIndex = 9;
            this.chkRoamEditList.Text = "编辑列表";
            this.chkRoamEditList.UseVisualStyleBackColor = true;
            this.chkRoamEditList.CheckedChanged += new EventHandler(this.RoamItem_CheckedChanged);
            this.chkRoamSite.Anchor = AnchorStyles.Right;
            this.chkRoamSite.AutoSize = true;
            this.chkRoamSite.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRoamSite.Location = new Point(66, 86);
            this.chkRoamSite.Margin = new Padding(6);
            this.chkRoamSite.Name = "chkRoamSite";
            this.chkRoamSite.Size = new Size(138, 28);
            this.chkRoamSite.TabIndex = 9;
            this.chkRoamSite.Text = "锁定站点";
            this.chkRoamSite.UseVisualStyleBackColor = true;
            this.chkRoamSite.CheckedChanged += new EventHandler(this.RoamItem_CheckedChanged);
            this.chkRoamManual.Anchor = AnchorStyles.Right;
            this.chkRoamManual.AutoSize = true;
            this.chkRoamManual.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRoamManual.Location = new Point(18, 126);
            this.chkRoamManual.Margin = new Padding(6);
            this.chkRoamManual.Name = "chkRoamManual";
            this.chkRoamManual.Size = new Size(186, 28);
            this.chkRoamManual.TabIndex = 9;
            this.chkRoamManual.Text = "手动站点漫游";
            this.chkRoamManual.UseVisualStyleBackColor = true;
            this.chkRoamManual.CheckedChanged += new EventHandler(this.RoamItem_CheckedChanged);
            this.chkRoamEnable.Anchor = AnchorStyles.Right;
            this.chkRoamEnable.AutoSize = true;
            this.chkRoamEnable.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRoamEnable.Location = new Point(120, 6);
            this.chkRoamEnable.Margin = new Padding(6);
            this.chkRoamEnable.Name = "chkRoamEnable";
            this.chkRoamEnable.Size = new Size(90, 28);
            this.chkRoamEnable.TabIndex = 25;
            this.chkRoamEnable.Text = "漫游";
            this.chkRoamEnable.UseVisualStyleBackColor = true;
            this.chkRoamEnable.CheckedChanged += new EventHandler(this.chkRoamEnable_CheckedChanged);
            this.gbxMsg.AutoSize = true;
            this.gbxMsg.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxMsg.Controls.Add(this.tableMsgMain);
            this.gbxMsg.Dock = DockStyle.Fill;
            this.gbxMsg.Location = new Point(486, 548);
            this.gbxMsg.Margin = new Padding(6);
            this.gbxMsg.Name = "gbxMsg";
            this.gbxMsg.Padding = new Padding(6);
            this.gbxMsg.Size = new Size(222, 462);
            this.gbxMsg.TabIndex = 47;
            this.gbxMsg.TabStop = false;
            this.gbxMsg.Text = "短信";
            this.tableMsgMain.AutoSize = true;
            this.tableMsgMain.ColumnCount = 2;
            this.tableMsgMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableMsgMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
            this.tableMsgMain.Controls.Add(this.tableSMS, 0, 1);
            this.tableMsgMain.Controls.Add(this.chkMsg, 0, 0);
            this.tableMsgMain.Dock = DockStyle.Fill;
            this.tableMsgMain.Location = new Point(6, 34);
            this.tableMsgMain.Margin = new Padding(6);
            this.tableMsgMain.Name = "tableLayoutPanel20";
            this.tableMsgMain.RowCount = 2;
            this.tableMsgMain.RowStyles.Add(new RowStyle());
            this.tableMsgMain.RowStyles.Add(new RowStyle());
            this.tableMsgMain.Size = new Size(210, 422);
            this.tableMsgMain.TabIndex = 48;
            this.tableSMS.AutoSize = true;
            this.tableSMS.ColumnCount = 1;
            this.tableMsgMain.SetColumnSpan(this.tableSMS, 2);
            this.tableSMS.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableSMS.Controls.Add(this.chkMsgNew, 0, 1);
            this.tableSMS.Controls.Add(this.chkMsgPreset, 0, 4);
            this.tableSMS.Controls.Add(this.chkMsgClear, 0, 5);
            this.tableSMS.Controls.Add(this.chkMsgReply, 0, 6);
            this.tableSMS.Controls.Add(this.chkMsgRepeat, 0, 9);
            this.tableSMS.Controls.Add(this.chkMsgDel, 0, 10);
            this.tableSMS.Controls.Add(this.chkMsgForward, 0, 8);
            this.tableSMS.Controls.Add(this.chkMsgIn, 0, 2);
            this.tableSMS.Controls.Add(this.chkMsgOut, 0, 3);
            this.tableSMS.Dock = DockStyle.Fill;
            this.tableSMS.Location = new Point(6, 46);
            this.tableSMS.Margin = new Padding(6);
            this.tableSMS.Name = "tableSMS";
            this.tableSMS.RowCount = 12;
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle());
            this.tableSMS.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableSMS.Size = new Size(198, 370);
            this.tableSMS.TabIndex = 0;
            this.chkMsgNew.Anchor = AnchorStyles.Right;
            this.chkMsgNew.AutoSize = true;
            this.chkMsgNew.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgNew.Location = new Point(54, 6);
            this.chkMsgNew.Margin = new Padding(6);
            this.chkMsgNew.Name = "chkMsgNew";
            this.chkMsgNew.Size = new Size(138, 28);
            this.chkMsgNew.TabIndex = 1;
            this.chkMsgNew.Text = "新建短信";
            this.chkMsgNew.UseVisualStyleBackColor = true;
            this.chkMsgNew.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsgPreset.Anchor = AnchorStyles.Right;
            this.chkMsgPreset.AutoSize = true;
            this.chkMsgPreset.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgPreset.Location = new Point(54, 126);
            this.chkMsgPreset.Margin = new Padding(6);
            this.chkMsgPreset.Name = "chkMsgPreset";
            this.chkMsgPreset.Size = new Size(138, 28);
            this.chkMsgPreset.TabIndex = 1;
            this.chkMsgPreset.Text = "预制短信";
            this.chkMsgPreset.UseVisualStyleBackColor = true;
            this.chkMsgPreset.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsgClear.Anchor = AnchorStyles.Right;
            this.chkMsgClear.AutoSize = true;
            this.chkMsgClear.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgClear.Location = new Point(54, 166);
            this.chkMsgClear.Margin = new Padding(6);
            this.chkMsgClear.Name = "chkMsgClear";
            this.chkMsgClear.Size = new Size(138, 28);
            this.chkMsgClear.TabIndex = 1;
            this.chkMsgClear.Text = "短信清空";
            this.chkMsgClear.UseVisualStyleBackColor = true;
            this.chkMsgClear.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsgReply.Anchor = AnchorStyles.Right;
            this.chkMsgReply.AutoSize = true;
            this.chkMsgReply.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgReply.Location = new Point(102, 206);
            this.chkMsgReply.Margin = new Padding(6);
            this.chkMsgReply.Name = "chkMsgReply";
            this.chkMsgReply.Size = new Size(90, 28);
            this.chkMsgReply.TabIndex = 1;
            this.chkMsgReply.Text = "回复";
            this.chkMsgReply.UseVisualStyleBackColor = true;
            this.chkMsgReply.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsgRepeat.Anchor = AnchorStyles.Right;
            this.chkMsgRepeat.AutoSize = true;
            this.chkMsgRepeat.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgRepeat.Location = new Point(102, 286);
            this.chkMsgRepeat.Margin = new Padding(6);
            this.chkMsgRepeat.Name = "chkMsgRepeate";
            this.chkMsgRepeat.Size = new Size(90, 28);
            this.chkMsgRepeat.TabIndex = 1;
            this.chkMsgRepeat.Text = "重发";
            this.chkMsgRepeat.UseVisualStyleBackColor = true;
            this.chkMsgRepeat.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsgDel.Anchor = AnchorStyles.Right;
            this.chkMsgDel.AutoSize = true;
            this.chkMsgDel.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgDel.Location = new Point(102, 326);
            this.chkMsgDel.Margin = new Padding(6);
            this.chkMsgDel.Name = "chkMsgDel";
            this.chkMsgDel.Size = new Size(90, 28);
            this.chkMsgDel.TabIndex = 1;
            this.chkMsgDel.Text = "删除";
            this.chkMsgDel.UseVisualStyleBackColor = true;
            this.chkMsgDel.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsgForward.Anchor = AnchorStyles.Right;
            this.chkMsgForward.AutoSize = true;
            this.chkMsgForward.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgForward.Location = new Point(102, 246);
            this.chkMsgForward.Margin = new Padding(6);
            this.chkMsgForward.Name = "chkMsgForward";
            this.chkMsgForward.Size = new Size(90, 28);
            this.chkMsgForward.TabIndex = 1;
            this.chkMsgForward.Text = "转发";
            this.chkMsgForward.UseVisualStyleBackColor = true;
            this.chkMsgForward.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsgIn.Anchor = AnchorStyles.Right;
            this.chkMsgIn.AutoSize = true;
            this.chkMsgIn.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgIn.Location = new Point(78, 46);
            this.chkMsgIn.Margin = new Padding(6);
            this.chkMsgIn.Name = "chkMsgIn";
            this.chkMsgIn.Size = new Size(114, 28);
            this.chkMsgIn.TabIndex = 1;
            this.chkMsgIn.Text = "收件箱";
            this.chkMsgIn.UseVisualStyleBackColor = true;
            this.chkMsgIn.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsgOut.Anchor = AnchorStyles.Right;
            this.chkMsgOut.AutoSize = true;
            this.chkMsgOut.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsgOut.Location = new Point(78, 86);
            this.chkMsgOut.Margin = new Padding(6);
            this.chkMsgOut.Name = "chkMsgOut";
            this.chkMsgOut.Size = new Size(114, 28);
            this.chkMsgOut.TabIndex = 1;
            this.chkMsgOut.Text = "发件箱";
            this.chkMsgOut.UseVisualStyleBackColor = true;
            this.chkMsgOut.CheckedChanged += new EventHandler(this.SmsItem_CheckedChanged);
            this.chkMsg.Anchor = AnchorStyles.Right;
            this.chkMsg.AutoSize = true;
            this.chkMsg.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMsg.Location = new Point(108, 6);
            this.chkMsg.Margin = new Padding(6);
            this.chkMsg.Name = "chkMsg";
            this.chkMsg.Size = new Size(90, 28);
            this.chkMsg.TabIndex = 1;
            this.chkMsg.Text = "短信";
            this.chkMsg.UseVisualStyleBackColor = true;
            this.chkMsg.CheckedChanged += new EventHandler(this.chkMsg_CheckedChanged);
            this.labTitleSMS.AutoSize = true;
            this.labTitleSMS.BackColor = Color.LightSteelBlue;
            this.labTitleSMS.Dock = DockStyle.Fill;
            this.labTitleSMS.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labTitleSMS.Location = new Point(486, 502);
            this.labTitleSMS.Margin = new Padding(6, 0, 6, 0);
            this.labTitleSMS.Name = "labTitleSMS";
            this.labTitleSMS.Size = new Size(222, 40);
            this.labTitleSMS.TabIndex = 25;
            this.labTitleSMS.Text = "短信";
            this.labTitleSMS.TextAlign = ContentAlignment.MiddleCenter;
            this.gbxCallLog.AutoSize = true;
            this.gbxCallLog.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxCallLog.Controls.Add(this.tableCallMain);
            this.gbxCallLog.Dock = DockStyle.Fill;
            this.gbxCallLog.Location = new Point(6, 1102);
            this.gbxCallLog.Margin = new Padding(6);
            this.gbxCallLog.Name = "gbxCallLog";
            this.gbxCallLog.Padding = new Padding(6);
            this.gbxCallLog.Size = new Size(222, 262);
            this.gbxCallLog.TabIndex = 47;
            this.gbxCallLog.TabStop = false;
            this.gbxCallLog.Text = "呼叫记录";
            this.tableCallMain.AutoSize = true;
            this.tableCallMain.ColumnCount = 2;
            this.tableCallMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableCallMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
            this.tableCallMain.Controls.Add(this.tableCall, 0, 1);
            this.tableCallMain.Controls.Add(this.chkCallEnable, 0, 0);
            this.tableCallMain.Dock = DockStyle.Fill;
            this.tableCallMain.Location = new Point(6, 34);
            this.tableCallMain.Margin = new Padding(6);
            this.tableCallMain.Name = "tableCallMain";
            this.tableCallMain.RowCount = 2;
            this.tableCallMain.RowStyles.Add(new RowStyle());
            this.tableCallMain.RowStyles.Add(new RowStyle());
            this.tableCallMain.Size = new Size(210, 222);
            this.tableCallMain.TabIndex = 48;
            this.tableCall.AutoSize = true;
            this.tableCall.ColumnCount = 1;
            this.tableCallMain.SetColumnSpan(this.tableCall, 2);
            this.tableCall.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableCall.Controls.Add(this.chkOutgoing, 0, 3);
            this.tableCall.Controls.Add(this.chkAnswered, 0, 2);
            this.tableCall.Controls.Add(this.chkMissed, 0, 1);
            this.tableCall.Controls.Add(this.chkCallClear, 0, 4);
            this.tableCall.Dock = DockStyle.Fill;
            this.tableCall.Location = new Point(6, 46);
            this.tableCall.Margin = new Padding(6);
            this.tableCall.Name = "tableCall";
            this.tableCall.RowCount = 6;
            this.tableCall.RowStyles.Add(new RowStyle());
            this.tableCall.RowStyles.Add(new RowStyle());
            this.tableCall.RowStyles.Add(new RowStyle());
            this.tableCall.RowStyles.Add(new RowStyle());
            this.tableCall.RowStyles.Add(new RowStyle());
            this.tableCall.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableCall.Size = new Size(198, 170);
            this.tableCall.TabIndex = 0;
            this.chkOutgoing.Anchor = AnchorStyles.Right;
            this.chkOutgoing.AutoSize = true;
            this.chkOutgoing.CheckAlign = ContentAlignment.MiddleRight;
            this.chkOutgoing.Location = new Point(102, 86);
            this.chkOutgoing.Margin = new Padding(6);
            this.chkOutgoing.Name = "chkOutgoing";
            this.chkOutgoing.Size = new Size(90, 28);
            this.chkOutgoing.TabIndex = 13;
            this.chkOutgoing.Text = "呼出";
            this.chkOutgoing.UseVisualStyleBackColor = true;
            this.chkOutgoing.CheckedChanged += new EventHandler(this.CallItem_CheckedChanged);
            this.chkAnswered.Anchor = AnchorStyles.Right;
            this.chkAnswered.AutoSize = true;
            this.chkAnswered.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAnswered.Location = new Point(102, 46);
            this.chkAnswered.Margin = new Padding(6);
            this.chkAnswered.Name = "chkAnswered";
            this.chkAnswered.Size = new Size(90, 28);
            this.chkAnswered.TabIndex = 12;
            this.chkAnswered.Text = "已接";
            this.chkAnswered.UseVisualStyleBackColor = true;
            this.chkAnswered.CheckedChanged += new EventHandler(this.CallItem_CheckedChanged);
            this.chkMissed.Anchor = AnchorStyles.Right;
            this.chkMissed.AutoSize = true;
            this.chkMissed.CheckAlign = ContentAlignment.MiddleRight;
            this.chkMissed.Location = new Point(102, 6);
            this.chkMissed.Margin = new Padding(6);
            this.chkMissed.Name = "chkMissed";
            this.chkMissed.Size = new Size(90, 28);
            this.chkMissed.TabIndex = 11;
            this.chkMissed.Text = "未接";
            this.chkMissed.UseVisualStyleBackColor = true;
            this.chkMissed.CheckedChanged += new EventHandler(this.CallItem_CheckedChanged);
            this.chkCallClear.Anchor = AnchorStyles.Right;
            this.chkCallClear.AutoSize = true;
            this.chkCallClear.CheckAlign = ContentAlignment.MiddleRight;
            this.chkCallClear.Location = new Point(102, 126);
            this.chkCallClear.Margin = new Padding(6);
            this.chkCallClear.Name = "chkCallClear";
            this.chkCallClear.Size = new Size(90, 28);
            this.chkCallClear.TabIndex = 13;
            this.chkCallClear.Text = "清空";
            this.chkCallClear.UseVisualStyleBackColor = true;
            this.chkCallClear.CheckedChanged += new EventHandler(this.CallItem_CheckedChanged);
            this.chkCallEnable.Anchor = AnchorStyles.Right;
            this.chkCallEnable.AutoSize = true;
            this.chkCallEnable.CheckAlign = ContentAlignment.MiddleRight;
            this.chkCallEnable.Location = new Point(60, 6);
            this.chkCallEnable.Margin = new Padding(6);
            this.chkCallEnable.Name = "chkCallEnable";
            this.chkCallEnable.Size = new Size(138, 28);
            this.chkCallEnable.TabIndex = 11;
            this.chkCallEnable.Text = "呼叫记录";
            this.chkCallEnable.UseVisualStyleBackColor = true;
            this.chkCallEnable.CheckedChanged += new EventHandler(this.chkCallEnable_CheckedChanged);
            this.gbxElse.AutoSize = true;
            this.gbxElse.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxElse.Controls.Add(this.tableElse);
            this.gbxElse.Dock = DockStyle.Top;
            this.gbxElse.Location = new Point(240, 1102);
            this.gbxElse.Margin = new Padding(6);
            this.gbxElse.Name = "gbxElse";
            this.gbxElse.Padding = new Padding(6);
            this.gbxElse.Size = new Size(234, 90);
            this.gbxElse.TabIndex = 47;
            this.gbxElse.TabStop = false;
            this.gbxElse.Text = "其它";
            this.tableElse.AutoSize = true;
            this.tableElse.ColumnCount = 1;
            this.tableElse.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableElse.Controls.Add(this.chkZone, 0, 0);
            this.tableElse.Dock = DockStyle.Fill;
            this.tableElse.Location = new Point(6, 34);
            this.tableElse.Margin = new Padding(6);
            this.tableElse.Name = "tableLayoutPanel13";
            this.tableElse.RowCount = 2;
            this.tableElse.RowStyles.Add(new RowStyle());
            this.tableElse.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableElse.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableElse.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableElse.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableElse.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableElse.Size = new Size(222, 50);
            this.tableElse.TabIndex = 0;
            this.chkZone.Anchor = AnchorStyles.Right;
            this.chkZone.AutoSize = true;
            this.chkZone.CheckAlign = ContentAlignment.MiddleRight;
            this.chkZone.Location = new Point(126, 6);
            this.chkZone.Margin = new Padding(6);
            this.chkZone.Name = "chkZone";
            this.chkZone.Size = new Size(90, 28);
            this.chkZone.TabIndex = 1;
            this.chkZone.Text = "区域";
            this.chkZone.UseVisualStyleBackColor = true;
            this.labTitleCallLog.AutoSize = true;
            this.labTitleCallLog.BackColor = Color.LightSteelBlue;
            this.labTitleCallLog.Dock = DockStyle.Fill;
            this.labTitleCallLog.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labTitleCallLog.Location = new Point(6, 1056);
            this.labTitleCallLog.Margin = new Padding(6, 0, 6, 0);
            this.labTitleCallLog.Name = "labTitleCallLog";
            this.labTitleCallLog.Size = new Size(222, 40);
            this.labTitleCallLog.TabIndex = 25;
            this.labTitleCallLog.Text = "呼叫记录";
            this.labTitleCallLog.TextAlign = ContentAlignment.MiddleCenter;
            this.labTitleZone.AutoSize = true;
            this.labTitleZone.BackColor = Color.LightSteelBlue;
            this.labTitleZone.Dock = DockStyle.Fill;
            this.labTitleZone.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labTitleZone.Location = new Point(240, 1056);
            this.labTitleZone.Margin = new Padding(6, 0, 6, 0);
            this.labTitleZone.Name = "labTitleZone";
            this.labTitleZone.Size = new Size(234, 40);
            this.labTitleZone.TabIndex = 25;
            this.labTitleZone.Text = "区域";
            this.labTitleZone.TextAlign = ContentAlignment.MiddleCenter;
            this.gbxLocation.AutoSize = true;
            this.gbxLocation.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxLocation.Controls.Add(this.tableLocationMain);
            this.gbxLocation.Dock = DockStyle.Fill;
            this.gbxLocation.Location = new Point(6, 1456);
            this.gbxLocation.Margin = new Padding(6);
            this.gbxLocation.Name = "gbxLocation";
            this.gbxLocation.Padding = new Padding(6);
            this.tableSections.SetRowSpan(this.gbxLocation, 2);
            this.gbxLocation.Size = new Size(222, 212);
            this.gbxLocation.TabIndex = 47;
            this.gbxLocation.TabStop = false;
            this.gbxLocation.Text = "定位";
            this.tableLocationMain.AutoSize = true;
            this.tableLocationMain.ColumnCount = 2;
            this.tableLocationMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLocationMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
            this.tableLocationMain.Controls.Add(this.chkLocationEnable, 0, 0);
            this.tableLocationMain.Controls.Add(this.tableLocation, 0, 1);
            this.tableLocationMain.Dock = DockStyle.Fill;
            this.tableLocationMain.Location = new Point(6, 34);
            this.tableLocationMain.Margin = new Padding(6);
            this.tableLocationMain.Name = "tableLayoutPanel5";
            this.tableLocationMain.RowCount = 2;
            this.tableLocationMain.RowStyles.Add(new RowStyle());
            this.tableLocationMain.RowStyles.Add(new RowStyle());
            this.tableLocationMain.Size = new Size(210, 172);
            this.tableLocationMain.TabIndex = 1;
            this.chkLocationEnable.Anchor = AnchorStyles.Right;
            this.chkLocationEnable.AutoSize = true;
            this.chkLocationEnable.CheckAlign = ContentAlignment.MiddleRight;
            this.chkLocationEnable.Location = new Point(108, 6);
            this.chkLocationEnable.Margin = new Padding(6);
            this.chkLocationEnable.Name = "chkLocationEnable";
            this.chkLocationEnable.Size = new Size(90, 28);
            this.chkLocationEnable.TabIndex = 13;
            this.chkLocationEnable.Text = "使能";
            this.chkLocationEnable.UseVisualStyleBackColor = true;
            this.chkLocationEnable.CheckedChanged += new EventHandler(this.chkLocationEnable_CheckedChanged);
            this.tableLocation.AutoSize = true;
            this.tableLocation.ColumnCount = 1;
            this.tableLocationMain.SetColumnSpan(this.tableLocation, 2);
            this.tableLocation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLocation.Controls.Add(this.chkLocationOnOff, 0, 1);
            this.tableLocation.Controls.Add(this.chkLocationInfo, 0, 2);
            this.tableLocation.Controls.Add(this.chkLocationSend, 0, 3);
            this.tableLocation.Dock = DockStyle.Fill;
            this.tableLocation.Location = new Point(6, 46);
            this.tableLocation.Margin = new Padding(6);
            this.tableLocation.Name = "tableLocation";
            this.tableLocation.RowCount = 4;
            this.tableLocation.RowStyles.Add(new RowStyle());
            this.tableLocation.RowStyles.Add(new RowStyle());
            this.tableLocation.RowStyles.Add(new RowStyle());
            this.tableLocation.RowStyles.Add(new RowStyle());
            this.tableLocation.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableLocation.Size = new Size(198, 120);
            this.tableLocation.TabIndex = 0;
            this.chkLocationOnOff.Anchor = AnchorStyles.Right;
            this.chkLocationOnOff.AutoSize = true;
            this.chkLocationOnOff.CheckAlign = ContentAlignment.MiddleRight;
            this.chkLocationOnOff.Location = new Point(54, 6);
            this.chkLocationOnOff.Margin = new Padding(6);
            this.chkLocationOnOff.Name = "chkLocationOnOff";
            this.chkLocationOnOff.Size = new Size(138, 28);
            this.chkLocationOnOff.TabIndex = 13;
            this.chkLocationOnOff.Text = "定位开关";
            this.chkLocationOnOff.UseVisualStyleBackColor = true;
            this.chkLocationOnOff.CheckedChanged += new EventHandler(this.LocationItem_CheckedChanged);
            this.chkLocationInfo.Anchor = AnchorStyles.Right;
            this.chkLocationInfo.AutoSize = true;
            this.chkLocationInfo.CheckAlign = ContentAlignment.MiddleRight;
            this.chkLocationInfo.Location = new Point(54, 46);
            this.chkLocationInfo.Margin = new Padding(6);
            this.chkLocationInfo.Name = "chkLocationInfo";
            this.chkLocationInfo.Size = new Size(138, 28);
            this.chkLocationInfo.TabIndex = 13;
            this.chkLocationInfo.Text = "定位信息";
            this.chkLocationInfo.UseVisualStyleBackColor = true;
            this.chkLocationInfo.CheckedChanged += new EventHandler(this.LocationItem_CheckedChanged);
            this.chkLocationSend.Anchor = AnchorStyles.Right;
            this.chkLocationSend.AutoSize = true;
            this.chkLocationSend.CheckAlign = ContentAlignment.MiddleRight;
            this.chkLocationSend.Location = new Point(6, 86);
            this.chkLocationSend.Margin = new Padding(6);
            this.chkLocationSend.Name = "chkLocationSend";
            this.chkLocationSend.Size = new Size(186, 28);
            this.chkLocationSend.TabIndex = 13;
            this.chkLocationSend.Text = "发送定位信息";
            this.chkLocationSend.UseVisualStyleBackColor = true;
            this.chkLocationSend.CheckedChanged += new EventHandler(this.LocationItem_CheckedChanged);
            this.gbxBluetooth.AutoSize = true;
            this.gbxBluetooth.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxBluetooth.Controls.Add(this.tableBluetooth);
            this.gbxBluetooth.Dock = DockStyle.Fill;
            this.gbxBluetooth.Location = new Point(486, 1456);
            this.gbxBluetooth.Margin = new Padding(6);
            this.gbxBluetooth.Name = "gbxBluetooth";
            this.gbxBluetooth.Padding = new Padding(6);
            this.gbxBluetooth.Size = new Size(222, 90);
            this.gbxBluetooth.TabIndex = 47;
            this.gbxBluetooth.TabStop = false;
            this.gbxBluetooth.Text = "蓝牙";
            this.tableBluetooth.AutoSize = true;
            this.tableBluetooth.ColumnCount = 1;
            this.tableBluetooth.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableBluetooth.Controls.Add(this.chkBluetooth, 0, 0);
            this.tableBluetooth.Dock = DockStyle.Fill;
            this.tableBluetooth.Location = new Point(6, 34);
            this.tableBluetooth.Margin = new Padding(6);
            this.tableBluetooth.Name = "tableLayoutPanel15";
            this.tableBluetooth.RowCount = 2;
            this.tableBluetooth.RowStyles.Add(new RowStyle());
            this.tableBluetooth.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableBluetooth.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableBluetooth.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableBluetooth.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableBluetooth.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableBluetooth.Size = new Size(210, 50);
            this.tableBluetooth.TabIndex = 0;
            this.chkBluetooth.Anchor = AnchorStyles.Right;
            this.chkBluetooth.AutoSize = true;
            this.chkBluetooth.CheckAlign = ContentAlignment.MiddleRight;
            this.chkBluetooth.Location = new Point(114, 6);
            this.chkBluetooth.Margin = new Padding(6);
            this.chkBluetooth.Name = "chkBluetooth";
            this.chkBluetooth.Size = new Size(90, 28);
            this.chkBluetooth.TabIndex = 1;
            this.chkBluetooth.Text = "蓝牙";
            this.chkBluetooth.UseVisualStyleBackColor = true;
            this.gbxRecord.AutoSize = true;
            this.gbxRecord.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxRecord.Controls.Add(this.tableRecordMain);
            this.gbxRecord.Dock = DockStyle.Fill;
            this.gbxRecord.Location = new Point(240, 1456);
            this.gbxRecord.Margin = new Padding(6);
            this.gbxRecord.Name = "gbxRecord";
            this.gbxRecord.Padding = new Padding(6);
            this.tableSections.SetRowSpan(this.gbxRecord, 2);
            this.gbxRecord.Size = new Size(234, 212);
            this.gbxRecord.TabIndex = 47;
            this.gbxRecord.TabStop = false;
            this.gbxRecord.Text = "录音";
            this.tableRecordMain.AutoSize = true;
            this.tableRecordMain.ColumnCount = 2;
            this.tableRecordMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableRecordMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
            this.tableRecordMain.Controls.Add(this.chkRecordEnable, 0, 0);
            this.tableRecordMain.Controls.Add(this.tableRecord, 0, 1);
            this.tableRecordMain.Dock = DockStyle.Fill;
            this.tableRecordMain.Location = new Point(6, 34);
            this.tableRecordMain.Margin = new Padding(6);
            this.tableRecordMain.Name = "tableLayoutPanel6";
            this.tableRecordMain.RowCount = 2;
            this.tableRecordMain.RowStyles.Add(new RowStyle());
            this.tableRecordMain.RowStyles.Add(new RowStyle());
            this.tableRecordMain.Size = new Size(222, 172);
            this.tableRecordMain.TabIndex = 1;
            this.chkRecordEnable.Anchor = AnchorStyles.Right;
            this.chkRecordEnable.AutoSize = true;
            this.chkRecordEnable.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRecordEnable.Location = new Point(120, 6);
            this.chkRecordEnable.Margin = new Padding(6);
            this.chkRecordEnable.Name = "chkRecordEnable";
            this.chkRecordEnable.Size = new Size(90, 28);
            this.chkRecordEnable.TabIndex = 13;
            this.chkRecordEnable.Text = "使能";
            this.chkRecordEnable.UseVisualStyleBackColor = true;
            this.chkRecordEnable.CheckedChanged += new EventHandler(this.chkRecordEnable_CheckedChanged);
            this.tableRecord.AutoSize = true;
            this.tableRecord.ColumnCount = 1;
            this.tableRecordMain.SetColumnSpan(this.tableRecord, 2);
            this.tableRecord.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableRecord.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
            this.tableRecord.Controls.Add(this.chkRecordFile, 1, 2);
            this.tableRecord.Controls.Add(this.chkRecordClear, 0, 3);
            this.tableRecord.Controls.Add(this.chkRecordOnOff, 0, 1);
            this.tableRecord.Dock = DockStyle.Fill;
            this.tableRecord.Location = new Point(6, 46);
            this.tableRecord.Margin = new Padding(6);
            this.tableRecord.Name = "tableRecord";
            this.tableRecord.RowCount = 4;
            this.tableRecord.RowStyles.Add(new RowStyle());
            this.tableRecord.RowStyles.Add(new RowStyle());
            this.tableRecord.RowStyles.Add(new RowStyle());
            this.tableRecord.RowStyles.Add(new RowStyle());
            this.tableRecord.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableRecord.Size = new Size(210, 120);
            this.tableRecord.TabIndex = 0;
            this.chkRecordFile.Anchor = AnchorStyles.Right;
            this.chkRecordFile.AutoSize = true;
            this.chkRecordFile.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRecordFile.Location = new Point(66, 46);
            this.chkRecordFile.Margin = new Padding(6);
            this.chkRecordFile.Name = "chkRecordFile";
            this.chkRecordFile.Size = new Size(138, 28);
            this.chkRecordFile.TabIndex = 13;
            this.chkRecordFile.Text = "录音文件";
            this.chkRecordFile.UseVisualStyleBackColor = true;
            this.chkRecordFile.CheckedChanged += new EventHandler(this.RecordItem_CheckedChanged);
            this.chkRecordClear.Anchor = AnchorStyles.Right;
            this.chkRecordClear.AutoSize = true;
            this.chkRecordClear.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRecordClear.Location = new Point(18, 86);
            this.chkRecordClear.Margin = new Padding(6);
            this.chkRecordClear.Name = "chkRecordClear";
            this.chkRecordClear.Size = new Size(186, 28);
            this.chkRecordClear.TabIndex = 13;
            this.chkRecordClear.Text = "清空录音文件";
            this.chkRecordClear.UseVisualStyleBackColor = true;
            this.chkRecordClear.CheckedChanged += new EventHandler(this.RecordItem_CheckedChanged);
            this.chkRecordOnOff.Anchor = AnchorStyles.Right;
            this.chkRecordOnOff.AutoSize = true;
            this.chkRecordOnOff.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRecordOnOff.Location = new Point(114, 6);
            this.chkRecordOnOff.Margin = new Padding(6);
            this.chkRecordOnOff.Name = "chkRecordOnOff";
            this.chkRecordOnOff.Size = new Size(90, 28);
            this.chkRecordOnOff.TabIndex = 25;
            this.chkRecordOnOff.Text = "录音";
            this.chkRecordOnOff.UseVisualStyleBackColor = true;
            this.chkRecordOnOff.CheckedChanged += new EventHandler(this.RecordItem_CheckedChanged);
            this.gbxDenoise.AutoSize = true;
            this.gbxDenoise.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxDenoise.Controls.Add(this.tableDenoise);
            this.gbxDenoise.Dock = DockStyle.Top;
            this.gbxDenoise.Location = new Point(486, 1558);
            this.gbxDenoise.Margin = new Padding(6);
            this.gbxDenoise.Name = "gbxDenoise";
            this.gbxDenoise.Padding = new Padding(6);
            this.gbxDenoise.Size = new Size(222, 90);
            this.gbxDenoise.TabIndex = 47;
            this.gbxDenoise.TabStop = false;
            this.gbxDenoise.Text = "降噪";
            this.tableDenoise.AutoSize = true;
            this.tableDenoise.ColumnCount = 1;
            this.tableDenoise.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableDenoise.Controls.Add(this.chkDenoise, 0, 0);
            this.tableDenoise.Dock = DockStyle.Fill;
            this.tableDenoise.Location = new Point(6, 34);
            this.tableDenoise.Margin = new Padding(6);
            this.tableDenoise.Name = "tableLayoutPanel10";
            this.tableDenoise.RowCount = 2;
            this.tableDenoise.RowStyles.Add(new RowStyle());
            this.tableDenoise.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableDenoise.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableDenoise.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableDenoise.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableDenoise.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableDenoise.Size = new Size(210, 50);
            this.tableDenoise.TabIndex = 0;
            this.chkDenoise.Anchor = AnchorStyles.Right;
            this.chkDenoise.AutoSize = true;
            this.chkDenoise.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDenoise.Location = new Point(114, 6);
            this.chkDenoise.Margin = new Padding(6);
            this.chkDenoise.Name = "chkDenoise";
            this.chkDenoise.Size = new Size(90, 28);
            this.chkDenoise.TabIndex = 13;
            this.chkDenoise.Text = "降噪";
            this.chkDenoise.UseVisualStyleBackColor = true;
            this.tableConfig.AutoSize = true;
            this.tableConfig.ColumnCount = 3;
            this.tableSections.SetColumnSpan(this.tableConfig, 3);
            this.tableConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
            this.tableConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableConfig.Controls.Add(this.chkDeviceCfg, 0, 0);
            this.tableConfig.Controls.Add(this.chkChCfg, 2, 0);
            this.tableConfig.Controls.Add(this.gbxDeviceCfg, 0, 1);
            this.tableConfig.Controls.Add(this.gbxChCfg, 2, 1);
            this.tableConfig.Dock = DockStyle.Fill;
            this.tableConfig.Location = new Point(6, 1800);
            this.tableConfig.Margin = new Padding(6);
            this.tableConfig.Name = "tableLayoutPanel7";
            this.tableConfig.RowCount = 2;
            this.tableConfig.RowStyles.Add(new RowStyle());
            this.tableConfig.RowStyles.Add(new RowStyle());
            this.tableConfig.Size = new Size(702, 742);
            this.tableConfig.TabIndex = 48;
            this.chkDeviceCfg.Anchor = AnchorStyles.None;
            this.chkDeviceCfg.AutoSize = true;
            this.chkDeviceCfg.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDeviceCfg.Location = new Point(84, 6);
            this.chkDeviceCfg.Margin = new Padding(6);
            this.chkDeviceCfg.Name = "chkDeviceCfg";
            this.chkDeviceCfg.Size = new Size(162, 28);
            this.chkDeviceCfg.TabIndex = 14;
            this.chkDeviceCfg.Text = "对讲机设置";
            this.chkDeviceCfg.UseVisualStyleBackColor = true;
            this.chkDeviceCfg.CheckedChanged += new EventHandler(this.chkDeviceCfg_CheckedChanged);
            this.chkChCfg.Anchor = AnchorStyles.Top;
            this.chkChCfg.AutoSize = true;
            this.chkChCfg.CheckAlign = ContentAlignment.MiddleRight;
            this.chkChCfg.Location = new Point(431, 6);
            this.chkChCfg.Margin = new Padding(6);
            this.chkChCfg.Name = "chkChCfg";
            this.chkChCfg.Size = new Size(210, 28);
            this.chkChCfg.TabIndex = 31;
            this.chkChCfg.Text = "信道配置总开关";
            this.chkChCfg.TextAlign = ContentAlignment.MiddleRight;
            this.chkChCfg.UseVisualStyleBackColor = true;
            this.chkChCfg.CheckedChanged += new EventHandler(this.chkChCfg_CheckedChanged);
            this.gbxDeviceCfg.AutoSize = true;
            this.gbxDeviceCfg.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxDeviceCfg.Controls.Add(this.tableDeviceCfg);
            this.gbxDeviceCfg.Dock = DockStyle.Fill;
            this.gbxDeviceCfg.Location = new Point(6, 46);
            this.gbxDeviceCfg.Margin = new Padding(6);
            this.gbxDeviceCfg.Name = "gbxDeviceCfg";
            this.gbxDeviceCfg.Padding = new Padding(6);
            this.gbxDeviceCfg.Size = new Size(319, 690);
            this.gbxDeviceCfg.TabIndex = 47;
            this.gbxDeviceCfg.TabStop = false;
            this.gbxDeviceCfg.Text = "对讲机设置";
            this.tableDeviceCfg.AutoSize = true;
            this.tableDeviceCfg.ColumnCount = 1;
            this.tableDeviceCfg.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableDeviceCfg.Controls.Add(this.chkTalkaround, 0, 0);
            this.tableDeviceCfg.Controls.Add(this.chkToneAlerts, 0, 1);
            this.tableDeviceCfg.Controls.Add(this.chkLedIndicator, 0, 2);
            this.tableDeviceCfg.Controls.Add(this.chkBacklight, 0, 3);
            this.tableDeviceCfg.Controls.Add(this.chkBacklightBtn, 0, 4);
            this.tableDeviceCfg.Controls.Add(this.chkLocale, 0, 5);
            this.tableDeviceCfg.Controls.Add(this.chkIntroScreen, 0, 6);
            this.tableDeviceCfg.Controls.Add(this.chkKeypadLock, 0, 7);
            this.tableDeviceCfg.Controls.Add(this.chkChLock, 0, 8);
            this.tableDeviceCfg.Controls.Add(this.chkTimeSetting, 0, 9);
            this.tableDeviceCfg.Controls.Add(this.chkVoxLvl, 0, 10);
            this.tableDeviceCfg.Controls.Add(this.chkPowerOnPwd, 0, 11);
            this.tableDeviceCfg.Controls.Add(this.chkWorkAlone, 0, 12);
            this.tableDeviceCfg.Controls.Add(this.chkUpend, 0, 13);
            this.tableDeviceCfg.Controls.Add(this.chkDeviceEncryptMain, 0, 14);
            this.tableDeviceCfg.Controls.Add(this.chkDeviceInfo, 0, 15);
            this.tableDeviceCfg.Dock = DockStyle.Fill;
            this.tableDeviceCfg.Location = new Point(6, 34);
            this.tableDeviceCfg.Margin = new Padding(6);
            this.tableDeviceCfg.Name = "tableDeviceCfg";
            this.tableDeviceCfg.RowCount = 17;
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle());
            this.tableDeviceCfg.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableDeviceCfg.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableDeviceCfg.Size = new Size(307, 650);
            this.tableDeviceCfg.TabIndex = 0;
            this.chkTalkaround.Anchor = AnchorStyles.Right;
            this.chkTalkaround.AutoSize = true;
            this.chkTalkaround.CheckAlign = ContentAlignment.MiddleRight;
            this.chkTalkaround.Location = new Point(211, 6);
            this.chkTalkaround.Margin = new Padding(6);
            this.chkTalkaround.Name = "chkTalkaround";
            this.chkTalkaround.Size = new Size(90, 28);
            this.chkTalkaround.TabIndex = 15;
            this.chkTalkaround.Text = "脱网";
            this.chkTalkaround.UseVisualStyleBackColor = true;
            this.chkTalkaround.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkToneAlerts.Anchor = AnchorStyles.Right;
            this.chkToneAlerts.AutoSize = true;
            this.chkToneAlerts.CheckAlign = ContentAlignment.MiddleRight;
            this.chkToneAlerts.Location = new Point(151, 46);
            this.chkToneAlerts.Margin = new Padding(6);
            this.chkToneAlerts.Name = "chkToneAlerts";
            this.chkToneAlerts.Size = new Size(150, 28);
            this.chkToneAlerts.TabIndex = 16;
            this.chkToneAlerts.Text = "音调/提示";
            this.chkToneAlerts.UseVisualStyleBackColor = true;
            this.chkToneAlerts.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkLedIndicator.Anchor = AnchorStyles.Right;
            this.chkLedIndicator.AutoSize = true;
            this.chkLedIndicator.CheckAlign = ContentAlignment.MiddleRight;
            this.chkLedIndicator.Location = new Point(139, 86);
            this.chkLedIndicator.Margin = new Padding(6);
            this.chkLedIndicator.Name = "chkLedIndicator";
            this.chkLedIndicator.Size = new Size(162, 28);
            this.chkLedIndicator.TabIndex = 22;
            this.chkLedIndicator.Text = "LED 指示灯";
            this.chkLedIndicator.UseVisualStyleBackColor = true;
            this.chkLedIndicator.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkBacklight.Anchor = AnchorStyles.Right;
            this.chkBacklight.AutoSize = true;
            this.chkBacklight.CheckAlign = ContentAlignment.MiddleRight;
            this.chkBacklight.Location = new Point(163, 126);
            this.chkBacklight.Margin = new Padding(6);
            this.chkBacklight.Name = "chkBacklight";
            this.chkBacklight.Size = new Size(138, 28);
            this.chkBacklight.TabIndex = 18;
            this.chkBacklight.Text = "显示背光";
            this.chkBacklight.UseVisualStyleBackColor = true;
            this.chkBacklight.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkBacklightBtn.Anchor = AnchorStyles.Right;
            this.chkBacklightBtn.AutoSize = true;
            this.chkBacklightBtn.CheckAlign = ContentAlignment.MiddleRight;
            this.chkBacklightBtn.Location = new Point(163, 166);
            this.chkBacklightBtn.Margin = new Padding(6);
            this.chkBacklightBtn.Name = "chkBacklightBtn";
            this.chkBacklightBtn.Size = new Size(138, 28);
            this.chkBacklightBtn.TabIndex = 18;
            this.chkBacklightBtn.Text = "按键背光";
            this.chkBacklightBtn.UseVisualStyleBackColor = true;
            this.chkBacklightBtn.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkLocale.Anchor = AnchorStyles.Right;
            this.chkLocale.AutoSize = true;
            this.chkLocale.CheckAlign = ContentAlignment.MiddleRight;
            this.chkLocale.Location = new Point(163, 206);
            this.chkLocale.Margin = new Padding(6);
            this.chkLocale.Name = "chkLocale";
            this.chkLocale.Size = new Size(138, 28);
            this.chkLocale.TabIndex = 14;
            this.chkLocale.Text = "语言环境";
            this.chkLocale.UseVisualStyleBackColor = true;
            this.chkLocale.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkIntroScreen.Anchor = AnchorStyles.Right;
            this.chkIntroScreen.AutoSize = true;
            this.chkIntroScreen.CheckAlign = ContentAlignment.MiddleRight;
            this.chkIntroScreen.Location = new Point(163, 246);
            this.chkIntroScreen.Margin = new Padding(6);
            this.chkIntroScreen.Name = "chkIntroScreen";
            this.chkIntroScreen.Size = new Size(138, 28);
            this.chkIntroScreen.TabIndex = 19;
            this.chkIntroScreen.Text = "开机界面";
            this.chkIntroScreen.UseVisualStyleBackColor = true;
            this.chkIntroScreen.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkKeypadLock.Anchor = AnchorStyles.Right;
            this.chkKeypadLock.AutoSize = true;
            this.chkKeypadLock.CheckAlign = ContentAlignment.MiddleRight;
            this.chkKeypadLock.Location = new Point(187, 286);
            this.chkKeypadLock.Margin = new Padding(6);
            this.chkKeypadLock.Name = "chkKeypadLock";
            this.chkKeypadLock.Size = new Size(114, 28);
            this.chkKeypadLock.TabIndex = 21;
            this.chkKeypadLock.Text = "键盘锁";
            this.chkKeypadLock.UseVisualStyleBackColor = true;
            this.chkKeypadLock.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkChLock.Anchor = AnchorStyles.Right;
            this.chkChLock.AutoSize = true;
            this.chkChLock.CheckAlign = ContentAlignment.MiddleRight;
            this.chkChLock.Location = new Point(163, 326);
            this.chkChLock.Margin = new Padding(6);
            this.chkChLock.Name = "chkChLock";
            this.chkChLock.Size = new Size(138, 28);
            this.chkChLock.TabIndex = 25;
            this.chkChLock.Text = "信道锁定";
            this.chkChLock.UseVisualStyleBackColor = true;
            this.chkChLock.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkTimeSetting.Anchor = AnchorStyles.Right;
            this.chkTimeSetting.AutoSize = true;
            this.chkTimeSetting.CheckAlign = ContentAlignment.MiddleRight;
            this.chkTimeSetting.Location = new Point(163, 366);
            this.chkTimeSetting.Margin = new Padding(6);
            this.chkTimeSetting.Name = "chkTimeSetting";
            this.chkTimeSetting.Size = new Size(138, 28);
            this.chkTimeSetting.TabIndex = 25;
            this.chkTimeSetting.Text = "时间设置";
            this.chkTimeSetting.UseVisualStyleBackColor = true;
            this.chkTimeSetting.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkVoxLvl.Anchor = AnchorStyles.Right;
            this.chkVoxLvl.AutoSize = true;
            this.chkVoxLvl.CheckAlign = ContentAlignment.MiddleRight;
            this.chkVoxLvl.Location = new Point(211, 406);
            this.chkVoxLvl.Margin = new Padding(6);
            this.chkVoxLvl.Name = "chkVoxLvl";
            this.chkVoxLvl.Size = new Size(90, 28);
            this.chkVoxLvl.TabIndex = 24;
            this.chkVoxLvl.Text = "声控";
            this.chkVoxLvl.UseVisualStyleBackColor = true;
            this.chkVoxLvl.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkPowerOnPwd.Anchor = AnchorStyles.Right;
            this.chkPowerOnPwd.AutoSize = true;
            this.chkPowerOnPwd.CheckAlign = ContentAlignment.MiddleRight;
            this.chkPowerOnPwd.Location = new Point(163, 446);
            this.chkPowerOnPwd.Margin = new Padding(6);
            this.chkPowerOnPwd.Name = "chkPowerOnPwd";
            this.chkPowerOnPwd.Size = new Size(138, 28);
            this.chkPowerOnPwd.TabIndex = 20;
            this.chkPowerOnPwd.Text = "开机密码";
            this.chkPowerOnPwd.UseVisualStyleBackColor = true;
            this.chkPowerOnPwd.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkWorkAlone.Anchor = AnchorStyles.Right;
            this.chkWorkAlone.AutoSize = true;
            this.chkWorkAlone.CheckAlign = ContentAlignment.MiddleRight;
            this.chkWorkAlone.Location = new Point(163, 486);
            this.chkWorkAlone.Margin = new Padding(6);
            this.chkWorkAlone.Name = "chkWorkAlone";
            this.chkWorkAlone.Size = new Size(138, 28);
            this.chkWorkAlone.TabIndex = 20;
            this.chkWorkAlone.Text = "单独工作";
            this.chkWorkAlone.UseVisualStyleBackColor = true;
            this.chkWorkAlone.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkUpend.Anchor = AnchorStyles.Right;
            this.chkUpend.AutoSize = true;
            this.chkUpend.CheckAlign = ContentAlignment.MiddleRight;
            this.chkUpend.Location = new Point(211, 526);
            this.chkUpend.Margin = new Padding(6);
            this.chkUpend.Name = "chkUpend";
            this.chkUpend.Size = new Size(90, 28);
            this.chkUpend.TabIndex = 20;
            this.chkUpend.Text = "倒放";
            this.chkUpend.UseVisualStyleBackColor = true;
            this.chkUpend.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkDeviceEncryptMain.Anchor = AnchorStyles.Right;
            this.chkDeviceEncryptMain.AutoSize = true;
            this.chkDeviceEncryptMain.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDeviceEncryptMain.Location = new Point(139, 566);
            this.chkDeviceEncryptMain.Margin = new Padding(6);
            this.chkDeviceEncryptMain.Name = "chkDeviceEncryptMain";
            this.chkDeviceEncryptMain.Size = new Size(162, 28);
            this.chkDeviceEncryptMain.TabIndex = 20;
            this.chkDeviceEncryptMain.Text = "加密总开关";
            this.chkDeviceEncryptMain.UseVisualStyleBackColor = true;
            this.chkDeviceEncryptMain.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.chkDeviceInfo.Anchor = AnchorStyles.Right;
            this.chkDeviceInfo.AutoSize = true;
            this.chkDeviceInfo.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDeviceInfo.Location = new Point(139, 606);
            this.chkDeviceInfo.Margin = new Padding(6);
            this.chkDeviceInfo.Name = "chkDeviceInfo";
            this.chkDeviceInfo.Size = new Size(162, 28);
            this.chkDeviceInfo.TabIndex = 20;
            this.chkDeviceInfo.Text = "对讲机信息";
            this.chkDeviceInfo.UseVisualStyleBackColor = true;
            this.chkDeviceInfo.CheckedChanged += new EventHandler(this.DeviceCfgItem_CheckedChanged);
            this.gbxChCfg.AutoSize = true;
            this.gbxChCfg.SetBorderColor(SystemColors.GradientActiveCaption);
            this.gbxChCfg.Controls.Add(this.tableChCfg);
            this.gbxChCfg.Dock = DockStyle.Top;
            this.gbxChCfg.Location = new Point(377, 46);
            this.gbxChCfg.Margin = new Padding(6);
            this.gbxChCfg.Name = "gbxChCfg";
            this.gbxChCfg.Padding = new Padding(6);
            this.gbxChCfg.Size = new Size(319, 570);
            this.gbxChCfg.TabIndex = 47;
            this.gbxChCfg.TabStop = false;
            this.gbxChCfg.Text = "信道配置";
            this.tableChCfg.AutoSize = true;
            this.tableChCfg.ColumnCount = 1;
            this.tableChCfg.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableChCfg.Controls.Add(this.chkRxFreq, 0, 1);
            this.tableChCfg.Controls.Add(this.chkTxFreq, 0, 2);
            this.tableChCfg.Controls.Add(this.chkPower, 0, 0);
            this.tableChCfg.Controls.Add(this.chkCce, 0, 3);
            this.tableChCfg.Controls.Add(this.chkSlotNum, 0, 4);
            this.tableChCfg.Controls.Add(this.chkTot, 0, 5);
            this.tableChCfg.Controls.Add(this.chkTxContas, 0, 6);
            this.tableChCfg.Controls.Add(this.chkRxGrpList, 0, 7);
            this.tableChCfg.Controls.Add(this.chkChEncrypt, 0, 8);
            this.tableChCfg.Controls.Add(this.chkName, 0, 9);
            this.tableChCfg.Controls.Add(this.chkSignalTrans, 0, 10);
            this.tableChCfg.Controls.Add(this.chkSub, 0, 11);
            this.tableChCfg.Controls.Add(this.chkSquelch, 0, 12);
            this.tableChCfg.Dock = DockStyle.Fill;
            this.tableChCfg.Location = new Point(6, 34);
            this.tableChCfg.Margin = new Padding(6);
            this.tableChCfg.Name = "tableChCfg";
            this.tableChCfg.RowCount = 14;
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle());
            this.tableChCfg.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableChCfg.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableChCfg.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableChCfg.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableChCfg.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableChCfg.Size = new Size(307, 530);
            this.tableChCfg.TabIndex = 0;
            this.chkRxFreq.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkRxFreq.AutoSize = true;
            this.chkRxFreq.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRxFreq.Location = new Point(163, 46);
            this.chkRxFreq.Margin = new Padding(6);
            this.chkRxFreq.Name = "chkRxFreq";
            this.chkRxFreq.Size = new Size(138, 28);
            this.chkRxFreq.TabIndex = 32;
            this.chkRxFreq.Text = "接收频率";
            this.chkRxFreq.TextAlign = ContentAlignment.MiddleRight;
            this.chkRxFreq.UseVisualStyleBackColor = true;
            this.chkRxFreq.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkTxFreq.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkTxFreq.AutoSize = true;
            this.chkTxFreq.CheckAlign = ContentAlignment.MiddleRight;
            this.chkTxFreq.Location = new Point(163, 86);
            this.chkTxFreq.Margin = new Padding(6);
            this.chkTxFreq.Name = "chkTxFreq";
            this.chkTxFreq.Size = new Size(138, 28);
            this.chkTxFreq.TabIndex = 33;
            this.chkTxFreq.Text = "发射频率";
            this.chkTxFreq.TextAlign = ContentAlignment.MiddleRight;
            this.chkTxFreq.UseVisualStyleBackColor = true;
            this.chkTxFreq.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkPower.Anchor = AnchorStyles.Right;
            this.chkPower.AutoSize = true;
            this.chkPower.CheckAlign = ContentAlignment.MiddleRight;
            this.chkPower.Location = new Point(163, 6);
            this.chkPower.Margin = new Padding(6);
            this.chkPower.Name = "chkPower";
            this.chkPower.Size = new Size(138, 28);
            this.chkPower.TabIndex = 17;
            this.chkPower.Text = "发射功率";
            this.chkPower.UseVisualStyleBackColor = true;
            this.chkPower.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkCce.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCce.AutoSize = true;
            this.chkCce.CheckAlign = ContentAlignment.MiddleRight;
            this.chkCce.Location = new Point(187, 126);
            this.chkCce.Margin = new Padding(6);
            this.chkCce.Name = "chkCce";
            this.chkCce.Size = new Size(114, 28);
            this.chkCce.TabIndex = 39;
            this.chkCce.Text = "彩色码";
            this.chkCce.UseVisualStyleBackColor = true;
            this.chkCce.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkSlotNum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkSlotNum.AutoSize = true;
            this.chkSlotNum.CheckAlign = ContentAlignment.MiddleRight;
            this.chkSlotNum.Location = new Point(211, 166);
            this.chkSlotNum.Margin = new Padding(6);
            this.chkSlotNum.Name = "chkSlotNum";
            this.chkSlotNum.Size = new Size(90, 28);
            this.chkSlotNum.TabIndex = 40;
            this.chkSlotNum.Text = "时隙";
            this.chkSlotNum.UseVisualStyleBackColor = true;
            this.chkSlotNum.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkTot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkTot.AutoSize = true;
            this.chkTot.CheckAlign = ContentAlignment.MiddleRight;
            this.chkTot.Location = new Point(163, 206);
            this.chkTot.Margin = new Padding(6);
            this.chkTot.Name = "chkTot";
            this.chkTot.Size = new Size(138, 28);
            this.chkTot.TabIndex = 35;
            this.chkTot.Text = "发射限时";
            this.chkTot.TextAlign = ContentAlignment.MiddleRight;
            this.chkTot.UseVisualStyleBackColor = true;
            this.chkTot.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkTxContas.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkTxContas.AutoSize = true;
            this.chkTxContas.CheckAlign = ContentAlignment.MiddleRight;
            this.chkTxContas.Location = new Point(139, 246);
            this.chkTxContas.Margin = new Padding(6);
            this.chkTxContas.Name = "chkTxContas";
            this.chkTxContas.Size = new Size(162, 28);
            this.chkTxContas.TabIndex = 38;
            this.chkTxContas.Text = "发射联系人";
            this.chkTxContas.UseVisualStyleBackColor = true;
            this.chkTxContas.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkRxGrpList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkRxGrpList.AutoSize = true;
            this.chkRxGrpList.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRxGrpList.Location = new Point(139, 286);
            this.chkRxGrpList.Margin = new Padding(6);
            this.chkRxGrpList.Name = "chkRxGrpList";
            this.chkRxGrpList.Size = new Size(162, 28);
            this.chkRxGrpList.TabIndex = 42;
            this.chkRxGrpList.Text = "接收组列表";
            this.chkRxGrpList.UseVisualStyleBackColor = true;
            this.chkRxGrpList.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkChEncrypt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkChEncrypt.AutoSize = true;
            this.chkChEncrypt.CheckAlign = ContentAlignment.MiddleRight;
            this.chkChEncrypt.Location = new Point(163, 326);
            this.chkChEncrypt.Margin = new Padding(6);
            this.chkChEncrypt.Name = "chkChEncrypt";
            this.chkChEncrypt.Size = new Size(138, 28);
            this.chkChEncrypt.TabIndex = 42;
            this.chkChEncrypt.Text = "加密开关";
            this.chkChEncrypt.UseVisualStyleBackColor = true;
            this.chkChEncrypt.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkName.AutoSize = true;
            this.chkName.CheckAlign = ContentAlignment.MiddleRight;
            this.chkName.Location = new Point(163, 366);
            this.chkName.Margin = new Padding(6);
            this.chkName.Name = "chkName";
            this.chkName.Size = new Size(138, 28);
            this.chkName.TabIndex = 34;
            this.chkName.Text = "信道名称";
            this.chkName.TextAlign = ContentAlignment.MiddleRight;
            this.chkName.UseVisualStyleBackColor = true;
            this.chkName.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkSignalTrans.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkSignalTrans.AutoSize = true;
            this.chkSignalTrans.CheckAlign = ContentAlignment.MiddleRight;
            this.chkSignalTrans.Location = new Point(163, 406);
            this.chkSignalTrans.Margin = new Padding(6);
            this.chkSignalTrans.Name = "chkSignalTrans";
            this.chkSignalTrans.Size = new Size(138, 28);
            this.chkSignalTrans.TabIndex = 42;
            this.chkSignalTrans.Text = "单频中继";
            this.chkSignalTrans.UseVisualStyleBackColor = true;
            this.chkSignalTrans.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkSub.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkSub.AutoSize = true;
            this.chkSub.CheckAlign = ContentAlignment.MiddleRight;
            this.chkSub.Location = new Point(139, 446);
            this.chkSub.Margin = new Padding(6);
            this.chkSub.Name = "chkSub";
            this.chkSub.Size = new Size(162, 28);
            this.chkSub.TabIndex = 36;
            this.chkSub.Text = "亚音频设置";
            this.chkSub.UseVisualStyleBackColor = true;
            this.chkSub.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            this.chkSquelch.Anchor = AnchorStyles.Right;
            this.chkSquelch.AutoSize = true;
            this.chkSquelch.CheckAlign = ContentAlignment.MiddleRight;
            this.chkSquelch.Location = new Point(211, 486);
            this.chkSquelch.Margin = new Padding(6);
            this.chkSquelch.Name = "chkSquelch";
            this.chkSquelch.Size = new Size(90, 28);
            this.chkSquelch.TabIndex = 23;
            this.chkSquelch.Text = "静噪";
            this.chkSquelch.UseVisualStyleBackColor = true;
            this.chkSquelch.CheckedChanged += new EventHandler(this.ChCfgItem_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(12f, 24f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            base.Controls.Add(this.tableMain);
            base.Controls.Add(this.labTitle);
            base.DoubleBuffered = true;
            base.Margin = new Padding(6);
            base.Name = "MenuSettingsPage";
            base.Size = new Size(726, 3090);
            base.Load += new EventHandler(this.MenuSettingsPage_Load);
            base.Click += new EventHandler(this.Panel_Click);
            base.Validated += new EventHandler(this.MenuSettingsPage_Validated);
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.gbxGS.ResumeLayout(false);
            this.gbxGS.PerformLayout();
            this.tableGS.ResumeLayout(false);
            this.tableGS.PerformLayout();
            this.numMenuHangTime.EndInit();
            this.numLCDBacklightHangTime.EndInit();
            this.numBacklightHangTime.EndInit();
            this.tableSections.ResumeLayout(false);
            this.tableSections.PerformLayout();
            this.gbxAddress.ResumeLayout(false);
            this.gbxAddress.PerformLayout();
            this.tableAddress.ResumeLayout(false);
            this.tableAddress.PerformLayout();
            this.gbxGroup.ResumeLayout(false);
            this.gbxGroup.PerformLayout();
            this.tableGroup.ResumeLayout(false);
            this.tableGroup.PerformLayout();
            this.gbxDial.ResumeLayout(false);
            this.gbxDial.PerformLayout();
            this.tableDial.ResumeLayout(false);
            this.tableDial.PerformLayout();
            this.gbxScan.ResumeLayout(false);
            this.gbxScan.PerformLayout();
            this.tableScanMain.ResumeLayout(false);
            this.tableScanMain.PerformLayout();
            this.tableScan.ResumeLayout(false);
            this.tableScan.PerformLayout();
            this.gbxRoam.ResumeLayout(false);
            this.gbxRoam.PerformLayout();
            this.tableRoamMain.ResumeLayout(false);
            this.tableRoamMain.PerformLayout();
            this.tableRoam.ResumeLayout(false);
            this.tableRoam.PerformLayout();
            this.gbxMsg.ResumeLayout(false);
            this.gbxMsg.PerformLayout();
            this.tableMsgMain.ResumeLayout(false);
            this.tableMsgMain.PerformLayout();
            this.tableSMS.ResumeLayout(false);
            this.tableSMS.PerformLayout();
            this.gbxCallLog.ResumeLayout(false);
            this.gbxCallLog.PerformLayout();
            this.tableCallMain.ResumeLayout(false);
            this.tableCallMain.PerformLayout();
            this.tableCall.ResumeLayout(false);
            this.tableCall.PerformLayout();
            this.gbxElse.ResumeLayout(false);
            this.gbxElse.PerformLayout();
            this.tableElse.ResumeLayout(false);
            this.tableElse.PerformLayout();
            this.gbxLocation.ResumeLayout(false);
            this.gbxLocation.PerformLayout();
            this.tableLocationMain.ResumeLayout(false);
            this.tableLocationMain.PerformLayout();
            this.tableLocation.ResumeLayout(false);
            this.tableLocation.PerformLayout();
            this.gbxBluetooth.ResumeLayout(false);
            this.gbxBluetooth.PerformLayout();
            this.tableBluetooth.ResumeLayout(false);
            this.tableBluetooth.PerformLayout();
            this.gbxRecord.ResumeLayout(false);
            this.gbxRecord.PerformLayout();
            this.tableRecordMain.ResumeLayout(false);
            this.tableRecordMain.PerformLayout();
            this.tableRecord.ResumeLayout(false);
            this.tableRecord.PerformLayout();
            this.gbxDenoise.ResumeLayout(false);
            this.gbxDenoise.PerformLayout();
            this.tableDenoise.ResumeLayout(false);
            this.tableDenoise.PerformLayout();
            this.tableConfig.ResumeLayout(false);
            this.tableConfig.PerformLayout();
            this.gbxDeviceCfg.ResumeLayout(false);
            this.gbxDeviceCfg.PerformLayout();
            this.tableDeviceCfg.ResumeLayout(false);
            this.tableDeviceCfg.PerformLayout();
            this.gbxChCfg.ResumeLayout(false);
            this.gbxChCfg.PerformLayout();
            this.tableChCfg.ResumeLayout(false);
            this.tableChCfg.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
