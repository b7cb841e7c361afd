/*
 * Edits one device header record in a WinForms page, with a control per setting. The constructor
 * keeps the measurement step and reads its control rules; those rules decide which controls are
 * shown and which values are loaded and saved. On Load, the page sets texts and visibility, then
 * registers SaveSettings and LoadSettings with the session's updated and finished callbacks. It
 * then creates a one-second timer and copies the session header into the controls. While the
 * PC-sync box is checked, the timer overwrites the date and time editors and the header each
 * second. SaveSettings writes the controls back when the page is validated or the session reports
 * an update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Options;

namespace Alerts {
    /// <summary>
    /// The page gets its header record from step's session at load time and keeps a reference to
    /// it, so every Set call in this class changes that shared record directly.
    /// </summary>
    internal class GeneralSettingsPage : UserControl {
        private enum PageSection {
            Header,
            Body,
            Footer
        }

        /// <summary>
        /// Source of the session, which supplies the header record and takes the load and save
        /// callbacks.
        /// </summary>
        private MeasurementStep step;

        /// <summary>
        /// The header record being edited; it stays null until LoadSettings finds one, and
        /// LoadSettings and SaveSettings both do nothing while it is null.
        /// </summary>
        private ColumnFormat settings;

        /// <summary>
        /// Per-device rules. Each rule decides both whether a control is shown and whether its
        /// value is read from or written to the header.
        /// </summary>
        private ControlRules rules;

        /// <summary>
        /// Standard .NET fixed-point format string with six decimal places.
        /// </summary>
        private const string ValueFormat = "F6";

        private decimal minimumValue;

        private decimal maximumValue;

        /// <summary>
        /// Created in the Load handler before LoadSettings runs, because checking chkSynPC starts
        /// and stops this timer.
        /// </summary>
        private Timer syncTimer;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;

        private Label labTitle;

        private Label labDeviceID;

        private TableLayoutPanel tableLayoutPanel1;

        private Label labName;

        private Label labTXPreDuration;

        private Label labGroupCallHangTime;

        private Label labPrivateCallHangTime;

        private CheckBox chkBatterySaver;

        private CheckBox chkDisableAllAudio;

        private CheckBox chkChannelFreeIndication;

        private NumericUpDown numPrivateCallHangTime;

        private NumericUpDown numGroupCallHangTime;

        private NumericUpDown numTXPreDuration;

        private TextBox txtName;

        private Label labRXLowBatteryInterval;

        private NumericUpDown numRXLowBatteryInterval;

        private ComboBox cbxTalkPermitIndication;

        private Label labTalkPermitIndication;

        private NumericUpDown numDeviceID;

        private Label labLocale;

        private ComboBox cbxLocale;

        private ComboBox cbxBatterySaver;

        private Label labBatterySaver;

        private Label labRepeaterID;

        private NumericUpDown numRepeaterID;

        private CheckBox chkRejectStrangeCall;

        private Label labVoxLvl;

        private NumericUpDown numVoxLvl;

        private CheckBox chkVoiceIndication;

        private Label labVoxDelay;

        private NumericUpDown numVoxDelay;

        private NumericUpDown numZoneH;

        private NumericUpDown numZoneM;

        private NumericUpDown numYear;

        private NumericUpDown numMonth;

        private NumericUpDown numDay;

        private NumericUpDown numHour;

        private NumericUpDown numMinute;

        private NumericUpDown numSecond;

        private Label labZoneH;

        private Label labZoneM;

        private Label labYear;

        private Label labMonth;

        private Label labDay;

        private Label labHour;

        private Label labMinute;

        private Label labSecond;

        private TitledGroupBox gbxGeneral;

        private TableLayoutPanel tableLayoutPanel2;

        private TitledGroupBox gbxTone;

        private TableLayoutPanel tableLayoutPanel3;

        private TitledGroupBox gbxBatterySaver;

        private TableLayoutPanel tableLayoutPanel5;

        private TitledGroupBox gbxVOX;

        private TableLayoutPanel tableLayoutPanel7;

        private TitledGroupBox gbxTime;

        private TableLayoutPanel panelTime;

        private Label labBatteryDelay;

        private NumericUpDown numBatterySaver;

        private CheckBox chkVOX;

        private Label labPwd;

        private TextBox txtPwd;

        private CheckBox chkLED;

        private CheckBox chkSynPC;

        private TableLayoutPanel tableLayoutPanel4;

        /// <summary>
        /// Returns VoltageRange.Empty when the step, its session or the session's profile is null;
        /// otherwise returns element 0 of the profile's Ranges.
        /// </summary>
        private VoltageRange GetFirstVoltageRange() {
            if (step == null || step.GetSession() == null || step.GetSession().GetProfile() == null) {
                return VoltageRange.Empty;
            }
            return step.GetSession().GetProfile().Ranges[0];
        }

        /// <summary>
        /// step is dereferenced at once to fetch the rules, so it must not be null. rules is
        /// assigned before InitializeComponent, and the handlers wired there rely on it.
        /// </summary>
        internal GeneralSettingsPage(ref MeasurementStep step) {
            this.step = step;
            rules = step.GetContext().GetControlRules();
            InitializeComponent();
        }

        /// <summary>
        /// Texts are set first so the combo boxes have items before LoadSettings picks indexes in
        /// them.
        /// </summary>
        private void GeneralSettingsPage_Load(object sender, EventArgs e) {
            RefreshTexts();
            step.GetSession().AddUpdated(new MethodInvoker(SaveSettings));
            step.GetSession().AddFinished(new MethodInvoker(LoadSettings));
            // The timer must exist before LoadSettings checks chkSynPC, because that fires
            // chkSynPC_CheckedChanged, which calls syncTimer.Start.
            syncTimer = new Timer();
            syncTimer.Interval = 1000;
            syncTimer.Tick += SyncTimer_Tick;
            LoadSettings();
        }

        /// <summary>
        /// Validated fires only after validation succeeds, for example once txtName_Validating has
        /// not cancelled, so only accepted input is written back.
        /// </summary>
        private void GeneralSettingsPage_Validated(object sender, EventArgs e) {
            SaveSettings();
        }

        private void SyncTimer_Tick(object sender, EventArgs e) {
            SyncWithPcClock();
        }

        /// <summary>
        /// Each date or time part is copied only when its rule allows it. The part goes both to its
        /// editor and straight into the header, so the header follows the PC clock even without a
        /// save.
        /// </summary>
        private void SyncWithPcClock() {
            DateTime now = DateTime.Now;
            // Year and month are set before day. Their ValueChanged handler resets numDay.Maximum,
            // and assigning a day above the old maximum would throw. For example, going from
            // February to the 31st of March works only once the month is 3 and the maximum is 31.
            if (rules.ShowsYear()) {
                numYear.Value = now.Year;
                settings.SetYear((short)now.Year);
            }
            if (rules.AllowsCallLog()) {
                numMonth.Value = now.Month;
                settings.SetMonth((short)now.Month);
            }
            if (rules.AllowsAudioMixing()) {
                numDay.Value = now.Day;
                settings.SetDay((short)now.Day);
            }
            if (rules.AllowsCallBarring()) {
                numHour.Value = now.Hour;
                settings.SetHour((short)now.Hour);
            }
            if (rules.ShowsMinute()) {
                numMinute.Value = now.Minute;
                settings.SetMinute((short)now.Minute);
            }
            if (rules.AllowsTrunking()) {
                numSecond.Value = now.Second;
                settings.SetSecond((short)now.Second);
            }
        }

        /// <summary>
        /// Sets localized texts and shows or hides controls according to rules. A control is hidden
        /// together with its label, and its text is set only when it is shown.
        /// </summary>
        private void RefreshTexts() {
            // Called from another thread, the method re-runs itself on the UI thread through
            // Invoke and then returns.
            if (InvokeRequired) {
                MethodInvoker method = RefreshTexts;
                Invoke(method);
                return;
            }
            // Before the handle exists, nothing is changed; the Load handler calls this once the
            // handle is available.
            if (IsHandleCreated) {
                tableLayoutPanel1.SuspendLayout();
                SuspendLayout();
                labTitle.Text = Localization.Translate(1281);
                gbxGeneral.Text = Localization.Translate(1281);
                labName.Visible = txtName.Visible = rules.AllowsIncoming();
                if (rules.AllowsIncoming()) {
                    labName.Text = Localization.Translate(1792);
                }
                labDeviceID.Visible = numDeviceID.Visible = rules.AllowsSms();
                if (rules.AllowsSms()) {
                    labDeviceID.Text = Localization.Translate(1793);
                }
                labRepeaterID.Visible = numRepeaterID.Visible = rules.AllowsConference();
                if (rules.AllowsConference()) {
                    labRepeaterID.Text = Localization.Translate(1795);
                }
                labLocale.Visible = cbxLocale.Visible = rules.AllowsTransfer();
                if (rules.AllowsTransfer()) {
                    labLocale.Text = Localization.Translate(1799);
                    // Clearing before AddRange keeps repeated calls from duplicating entries. The
                    // item order is the index that LoadSettings and SaveSettings exchange with the
                    // header's language value.
                    cbxLocale.Items.Clear();
                    cbxLocale.Items.AddRange(new object[] {
                        Localization.Translate(1552),
                        Localization.Translate(1553)
                    });
                }
                labTXPreDuration.Visible = numTXPreDuration.Visible = rules.AllowsHold();
                if (rules.AllowsHold()) {
                    labTXPreDuration.Text = Localization.Translate(1796);
                }
                labGroupCallHangTime.Visible = numGroupCallHangTime.Visible = rules.AllowsMute();
                if (rules.AllowsMute()) {
                    labGroupCallHangTime.Text = Localization.Translate(1797);
                }
                labPrivateCallHangTime.Visible = numPrivateCallHangTime.Visible = rules.AllowsRedial();
                if (rules.AllowsRedial()) {
                    labPrivateCallHangTime.Text = Localization.Translate(1798);
                }
                chkRejectStrangeCall.Visible = rules.AllowsEmergency();
                if (rules.AllowsEmergency()) {
                    chkRejectStrangeCall.Text = Localization.Translate(1800);
                }
                chkLED.Text = Localization.Translate(1804);
                labPwd.Text = Localization.Translate(1794);
                gbxBatterySaver.Text = Localization.Translate(1829);
                chkBatterySaver.Text = Localization.Translate(1801);
                labBatterySaver.Text = Localization.Translate(1801);
                labBatteryDelay.Text = Localization.Translate(1803);
                // Chained assignment: the delay label and its editor share one visibility, and the
                // line below hides the whole group when AllowsCallWaiting is false.
                labBatteryDelay.Visible = (numBatterySaver.Visible = rules.AllowsCallWaiting());
                gbxBatterySaver.Visible = (cbxBatterySaver.Visible = (labBatterySaver.Visible = (chkBatterySaver.Visible = rules.AllowsCallWaiting())));
                if (rules.AllowsCallWaiting()) {
                    // Binding to key/value pairs makes SelectedValue the int key (1 to 4) while
                    // the "1:n" text is displayed. LoadSettings and SaveSettings exchange that key
                    // with the header.
                    List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
                    list.Add(new KeyValuePair<int, string>(1, "1:1"));
                    list.Add(new KeyValuePair<int, string>(2, "1:2"));
                    list.Add(new KeyValuePair<int, string>(3, "1:3"));
                    list.Add(new KeyValuePair<int, string>(4, "1:4"));
                    cbxBatterySaver.DisplayMember = "Value";
                    cbxBatterySaver.ValueMember = "Key";
                    cbxBatterySaver.DataSource = list;
                }
                // The group's visibility comes from its own rule, separate from the rules for the
                // controls inside it.
                gbxTone.Visible = rules.AllowsCallDataOptions();
                gbxTone.Text = Localization.Translate(1805);
                chkDisableAllAudio.Visible = rules.AllowsRecording();
                if (rules.AllowsRecording()) {
                    chkDisableAllAudio.Text = Localization.Translate(1806);
                    // Applies the mute state to the other tone controls right away, instead of
                    // waiting for a CheckedChanged event.
                    UpdateToneControls();
                }
                chkChannelFreeIndication.Visible = rules.AllowsVoicemail();
                if (rules.AllowsVoicemail()) {
                    chkChannelFreeIndication.Text = Localization.Translate(1808);
                }
                labTalkPermitIndication.Visible = cbxTalkPermitIndication.Visible = rules.AllowsMessaging();
                if (rules.AllowsMessaging()) {
                    labTalkPermitIndication.Text = Localization.Translate(1809);
                    // The position of each entry is the tone value stored in the header, so
                    // changing the order changes what gets saved.
                    cbxTalkPermitIndication.Items.Clear();
                    cbxTalkPermitIndication.Items.AddRange(new object[] {
                        Localization.Translate(1558),
                        Localization.Translate(1554),
                        Localization.Translate(1810),
                        Localization.Translate(1555)
                    });
                }
                labRXLowBatteryInterval.Visible = numRXLowBatteryInterval.Visible = rules.AllowsSpeedDial();
                if (rules.AllowsSpeedDial()) {
                    labRXLowBatteryInterval.Text = Localization.Translate(1811);
                }
                chkVoiceIndication.Visible = rules.AllowsCallForward();
                if (rules.AllowsCallForward()) {
                    chkVoiceIndication.Text = Localization.Translate(1807);
                }
                gbxVOX.Text = Localization.Translate(1830);
                // Only the level label and editor are shown or hidden here; chkVOX keeps its
                // visibility and only gets its text under this rule.
                labVoxLvl.Visible = (numVoxLvl.Visible = rules.AllowsPark());
                if (rules.AllowsPark()) {
                    chkVOX.Text = Localization.Translate(1812);
                    labVoxLvl.Text = Localization.Translate(1812);
                }
                labVoxDelay.Visible = (numVoxDelay.Visible = rules.ShowsVoxDelay());
                if (rules.ShowsVoxDelay()) {
                    labVoxDelay.Text = Localization.Translate(1813);
                }
                gbxTime.Text = Localization.Translate(1814);
                // Visibility of the whole time group comes from this rule, while each field inside
                // has its own rule below.
                gbxTime.Visible = rules.AllowsAnyDivert();
                chkSynPC.Text = Localization.Translate(1831);
                labZoneH.Visible = (numZoneH.Visible = rules.AllowsBlockList());
                if (rules.AllowsBlockList()) {
                    labZoneH.Text = Localization.Translate(1815);
                }
                labZoneM.Visible = (numZoneM.Visible = rules.ShowsZoneMinute());
                if (rules.ShowsZoneMinute()) {
                    labZoneM.Text = Localization.Translate(1816);
                }
                labYear.Visible = (numYear.Visible = rules.ShowsYear());
                if (rules.ShowsYear()) {
                    labYear.Text = Localization.Translate(1817);
                }
                labMonth.Visible = (numMonth.Visible = rules.AllowsCallLog());
                if (rules.AllowsCallLog()) {
                    labMonth.Text = Localization.Translate(1818);
                }
                labDay.Visible = (numDay.Visible = rules.AllowsAudioMixing());
                if (rules.AllowsAudioMixing()) {
                    labDay.Text = Localization.Translate(1824);
                }
                labHour.Visible = (numHour.Visible = rules.AllowsCallBarring());
                if (rules.AllowsCallBarring()) {
                    labHour.Text = Localization.Translate(1825);
                }
                labMinute.Visible = (numMinute.Visible = rules.ShowsMinute());
                if (rules.ShowsMinute()) {
                    labMinute.Text = Localization.Translate(1826);
                }
                labSecond.Visible = (numSecond.Visible = rules.AllowsTrunking());
                if (rules.AllowsTrunking()) {
                    labSecond.Text = Localization.Translate(1827);
                }
                // Layout is resumed for both containers suspended above, then run once so the
                // visibility changes take effect together.
                tableLayoutPanel1.ResumeLayout(false);
                tableLayoutPanel1.PerformLayout();
                ResumeLayout(false);
                PerformLayout();
            }
        }

        /// <summary>
        /// The header is fetched before the thread check. A cross-thread call therefore fetches it,
        /// re-invokes itself on the UI thread, and fetches it again there.
        /// </summary>
        private void LoadSettings() {
            settings = step.GetSession().GetHeader();
            // With no header available, the controls keep their current values and settings stays
            // null, so SaveSettings also does nothing.
            if (settings == null) {
                return;
            }
            if (InvokeRequired) {
                MethodInvoker method = LoadSettings;
                Invoke(method);
                return;
            }
            if (IsHandleCreated) {
                // When the box was unchecked, this fires chkSynPC_CheckedChanged, which fills the
                // zone and clock fields from the PC and starts the timer. The header values
                // assigned at the end of this method then replace them until the next tick
                // refreshes date and time.
                chkSynPC.Checked = true;
                if (rules.AllowsIncoming()) {
                    txtName.Text = settings.GetRadioName();
                }
                txtPwd.Text = settings.GetPassword();
                if (rules.AllowsSms()) {
                    numDeviceID.Value = settings.GetRadioId();
                }
                if (rules.AllowsConference()) {
                    numRepeaterID.Value = settings.GetRepeaterId();
                }
                if (rules.AllowsHold()) {
                    numTXPreDuration.Value = settings.GetTxPreambleDuration();
                }
                if (rules.AllowsMute()) {
                    numGroupCallHangTime.Value = settings.GetGroupCallHangTime();
                }
                if (rules.AllowsRedial()) {
                    numPrivateCallHangTime.Value = settings.GetPrivateCallHangTime();
                }
                if (rules.AllowsTransfer()) {
                    cbxLocale.SelectedIndex = settings.GetLanguage();
                }
                if (rules.AllowsEmergency()) {
                    chkRejectStrangeCall.Checked = settings.GetRejectsUnknownCalls();
                }
                chkLED.Checked = settings.GetIsLedDisabled();
                if (rules.AllowsCallWaiting()) {
                    chkBatterySaver.Checked = settings.GetIsBatterySaver();
                    // If no item has the stored key, for example a stored mode of 7, SelectedValue
                    // stays null and the first entry (key 1) is selected instead.
                    cbxBatterySaver.SelectedValue = settings.GetBatterySaverMode();
                    if (cbxBatterySaver.SelectedValue == null && cbxBatterySaver.Items.Count > 0) {
                        cbxBatterySaver.SelectedIndex = 0;
                    }
                    numBatterySaver.Value = settings.GetBatterySaverDelay();
                    // Setting Checked to the value it already has raises no CheckedChanged, so the
                    // handler is called directly to bring the enabled state of the mode and delay
                    // editors in line.
                    chkBatterySaver_CheckedChanged(null, null);
                }
                if (rules.AllowsRecording()) {
                    chkDisableAllAudio.Checked = settings.GetIsToneMuted();
                }
                if (rules.AllowsVoicemail()) {
                    chkChannelFreeIndication.Checked = settings.GetIsChannelFreeIndication();
                }
                if (rules.AllowsMessaging()) {
                    cbxTalkPermitIndication.SelectedIndex = settings.GetTalkPermitTone();
                }
                if (rules.AllowsSpeedDial()) {
                    numRXLowBatteryInterval.Value = settings.GetLowBatteryAlertInterval();
                }
                if (rules.AllowsCallForward()) {
                    chkVoiceIndication.Checked = settings.GetIsVoicePrompt();
                }
                if (rules.AllowsPark()) {
                    chkVOX.Checked = settings.GetIsVox();
                    numVoxLvl.Value = settings.GetVoxLevel();
                    numVoxDelay.Value = settings.GetVoxDelay();
                    // Called directly for the same reason as the battery saver handler, so the
                    // level and delay editors follow chkVOX even when its value did not change.
                    chkVOX_CheckedChanged(null, null);
                }
                // Unlike the rest of this method, these assignments are not gated by rules. Year
                // and month come before day so the day maximum is already right for the loaded
                // month.
                numZoneH.Value = settings.GetTimeZoneHours();
                numZoneM.Value = settings.GetTimeZoneMinutes();
                numYear.Value = settings.GetYear();
                numMonth.Value = settings.GetMonth();
                numDay.Value = settings.GetDay();
                numHour.Value = settings.GetHour();
                numMinute.Value = settings.GetMinute();
                numSecond.Value = settings.GetSecond();
            }
        }

        /// <summary>
        /// Runs on page validation and as the session's update callback. It writes each value only
        /// when the same rule that shows its control allows it, so hidden fields keep their header
        /// values.
        /// </summary>
        private void SaveSettings() {
            if (settings == null) {
                return;
            }
            if (rules.AllowsIncoming()) {
                settings.SetRadioName(txtName.Text);
            }
            // Password and LED state are written every time, matching LoadSettings, which also
            // reads them with no rule check.
            settings.SetPassword(txtPwd.Text);
            if (rules.AllowsSms()) {
                settings.SetRadioId((int)numDeviceID.Value);
            }
            if (rules.AllowsConference()) {
                settings.SetRepeaterId((int)numRepeaterID.Value);
            }
            if (rules.AllowsHold()) {
                settings.SetTxPreambleDuration((int)numTXPreDuration.Value);
            }
            if (rules.AllowsMute()) {
                settings.SetGroupCallHangTime((int)numGroupCallHangTime.Value);
            }
            if (rules.AllowsRedial()) {
                settings.SetPrivateCallHangTime((int)numPrivateCallHangTime.Value);
            }
            if (rules.AllowsTransfer()) {
                settings.SetLanguage(cbxLocale.SelectedIndex);
            }
            if (rules.AllowsEmergency()) {
                settings.SetRejectsUnknownCalls(chkRejectStrangeCall.Checked);
            }
            settings.SetIsLedDisabled(chkLED.Checked);
            if (rules.AllowsCallWaiting()) {
                settings.SetIsBatterySaver(chkBatterySaver.Checked);
                // SelectedValue holds the boxed int key from the bound list, which is why it can
                // be unboxed as int.
                settings.SetBatterySaverMode((int)cbxBatterySaver.SelectedValue);
                settings.SetBatterySaverDelay((int)numBatterySaver.Value);
            }
            if (rules.AllowsRecording()) {
                settings.SetIsToneMuted(chkDisableAllAudio.Checked);
            }
            if (rules.AllowsVoicemail()) {
                settings.SetIsChannelFreeIndication(chkChannelFreeIndication.Checked);
            }
            if (rules.AllowsMessaging()) {
                settings.SetTalkPermitTone(cbxTalkPermitIndication.SelectedIndex);
            }
            if (rules.AllowsSpeedDial()) {
                settings.SetLowBatteryAlertInterval((int)numRXLowBatteryInterval.Value);
            }
            if (rules.AllowsCallForward()) {
                settings.SetIsVoicePrompt(chkVoiceIndication.Checked);
            }
            if (rules.AllowsPark()) {
                settings.SetIsVox(chkVOX.Checked);
                settings.SetVoxLevel((int)numVoxLvl.Value);
                settings.SetVoxDelay((int)numVoxDelay.Value);
            }
            // The zone and clock fields go through rules here even though LoadSettings reads them
            // all with no rule.
            if (rules.AllowsBlockList()) {
                settings.SetTimeZoneHours((int)numZoneH.Value);
            }
            if (rules.ShowsZoneMinute()) {
                settings.SetTimeZoneMinutes((int)numZoneM.Value);
            }
            if (rules.ShowsYear()) {
                settings.SetYear((short)numYear.Value);
            }
            if (rules.AllowsCallLog()) {
                settings.SetMonth((short)numMonth.Value);
            }
            if (rules.AllowsAudioMixing()) {
                settings.SetDay((short)numDay.Value);
            }
            if (rules.AllowsCallBarring()) {
                settings.SetHour((short)numHour.Value);
            }
            if (rules.ShowsMinute()) {
                settings.SetMinute((short)numMinute.Value);
            }
            if (rules.AllowsTrunking()) {
                settings.SetSecond((short)numSecond.Value);
            }
        }

        private void chkDisableAllAudio_CheckedChanged(object sender, EventArgs e) {
            UpdateToneControls();
        }

        /// <summary>
        /// While all tones are muted, the four dependent controls are disabled but keep their
        /// values, and SaveSettings still writes those values.
        /// </summary>
        private void UpdateToneControls() {
            chkChannelFreeIndication.Enabled = !chkDisableAllAudio.Checked;
            cbxTalkPermitIndication.Enabled = !chkDisableAllAudio.Checked;
            chkVoiceIndication.Enabled = !chkDisableAllAudio.Checked;
            numRXLowBatteryInterval.Enabled = !chkDisableAllAudio.Checked;
        }

        /// <summary>
        /// An empty name, or one longer than 16 characters, shows a message and cancels validation.
        /// This keeps focus in the box and stops the page's Validated save.
        /// </summary>
        private void txtName_Validating(object sender, CancelEventArgs e) {
            TextBox textBox = sender as TextBox;
            if (textBox != null && (textBox.TextLength == 0 || textBox.TextLength > 16)) {
                MessageHelper.ShowMessage(ParentForm, Localization.Translate(5645));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Any sender that is not a TableLayoutPanel is ignored.
        /// </summary>
        private void tableLayoutPanel1_Click(object sender, EventArgs e) {
            TableLayoutPanel tableLayoutPanel = sender as TableLayoutPanel;
            if (tableLayoutPanel != null) {
                tableLayoutPanel.Select();
            }
        }

        /// <summary>
        /// Wired to both year and month, so the day limit is recomputed whenever either changes.
        /// NumericUpDown lowers Value to a new smaller Maximum, so day 31 becomes 30 when the month
        /// changes to 4.
        /// </summary>
        private void numDate_ValueChanged(object sender, EventArgs e) {
            int month = (int)numMonth.Value;
            if (month == 2) {
                int year = (int)numYear.Value;
                // Gregorian leap rule: 2024 and 2000 give 29 days, 1900 gives 28.
                if ((year % 4 == 0 && year % 100 != 0) || year % 400 == 0) {
                    numDay.Maximum = 29m;
                    return;
                }
                numDay.Maximum = 28m;
                return;
            }
            numDay.Maximum = DaysInMonth(month);
        }

        /// <summary>
        /// Any month not listed falls back to 30. February never gets here because
        /// numDate_ValueChanged handles it first.
        /// </summary>
        private int DaysInMonth(int month) {
            int result = 30;
            switch (month) {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    result = 31;
                    break;
                case 4:
                case 6:
                case 9:
                case 11:
                    result = 30;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The mode and delay editors can be used only while battery saver is checked; their values
        /// are still saved either way.
        /// </summary>
        private void chkBatterySaver_CheckedChanged(object sender, EventArgs e) {
            cbxBatterySaver.Enabled = (numBatterySaver.Enabled = chkBatterySaver.Checked);
        }

        private void chkVOX_CheckedChanged(object sender, EventArgs e) {
            numVoxLvl.Enabled = (numVoxDelay.Enabled = chkVOX.Checked);
        }

        /// <summary>
        /// While syncing, the manual time fields are disabled and refreshed every second;
        /// unchecking stops the timer and leaves the last values in place.
        /// </summary>
        private void chkSynPC_CheckedChanged(object sender, EventArgs e) {
            panelTime.Enabled = !chkSynPC.Checked;
            if (chkSynPC.Checked) {
                // The offset is taken at the current moment, so it includes daylight saving when
                // that is in effect.
                TimeSpan utcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                numZoneH.Value = utcOffset.Hours;
                // Minutes are stored without sign because the hour carries it: an offset of -5:30
                // gives hours -5 and minutes 30, and +5:45 gives 5 and 45.
                numZoneM.Value = Math.Abs(utcOffset.Minutes);
                SyncWithPcClock();
                syncTimer.Start();
                return;
            }
            syncTimer.Stop();
        }

        /// <summary>
        /// Standard disposal: the component container is disposed only on an explicit Dispose, then
        /// the base class releases the control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Five group boxes sit in column 1 of the main layout: general,
        /// battery saver, tone, VOX and time, from top to bottom. It also wires the handlers used
        /// above and sets the editor ranges, for example days 1 to 31, months 1 to 12 and years
        /// 1970 to 5000. The sign bit in the fourth decimal element makes the zone hour minimum
        /// -12.
        /// </summary>
        private void InitializeComponent()
        {
            labTitle = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            gbxTime = new TitledGroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            chkSynPC = new CheckBox();
            panelTime = new TableLayoutPanel();
            labZoneH = new Label();
            numZoneH = new NumericUpDown();
            labZoneM = new Label();
            numZoneM = new NumericUpDown();
            numSecond = new NumericUpDown();
            numMinute = new NumericUpDown();
            labSecond = new Label();
            numHour = new NumericUpDown();
            numDay = new NumericUpDown();
            labMinute = new Label();
            numMonth = new NumericUpDown();
            numYear = new NumericUpDown();
            labHour = new Label();
            labYear = new Label();
            labMonth = new Label();
            labDay = new Label();
            gbxGeneral = new TitledGroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            labName = new Label();
            labDeviceID = new Label();
            numDeviceID = new NumericUpDown();
            labRepeaterID = new Label();
            numRepeaterID = new NumericUpDown();
            txtName = new TextBox();
            labTXPreDuration = new Label();
            numTXPreDuration = new NumericUpDown();
            labGroupCallHangTime = new Label();
            numGroupCallHangTime = new NumericUpDown();
            labPrivateCallHangTime = new Label();
            numPrivateCallHangTime = new NumericUpDown();
            labLocale = new Label();
            cbxLocale = new ComboBox();
            chkRejectStrangeCall = new CheckBox();
            labPwd = new Label();
            txtPwd = new TextBox();
            chkLED = new CheckBox();
            gbxVOX = new TitledGroupBox();
            tableLayoutPanel7 = new TableLayoutPanel();
            labVoxLvl = new Label();
            labVoxDelay = new Label();
            numVoxDelay = new NumericUpDown();
            numVoxLvl = new NumericUpDown();
            chkVOX = new CheckBox();
            gbxTone = new TitledGroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            numRXLowBatteryInterval = new NumericUpDown();
            labRXLowBatteryInterval = new Label();
            chkDisableAllAudio = new CheckBox();
            chkVoiceIndication = new CheckBox();
            chkChannelFreeIndication = new CheckBox();
            labTalkPermitIndication = new Label();
            cbxTalkPermitIndication = new ComboBox();
            gbxBatterySaver = new TitledGroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            labBatterySaver = new Label();
            labBatteryDelay = new Label();
            cbxBatterySaver = new ComboBox();
            numBatterySaver = new NumericUpDown();
            chkBatterySaver = new CheckBox();
            tableLayoutPanel1.SuspendLayout();
            gbxTime.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            panelTime.SuspendLayout();
            ((ISupportInitialize)numZoneH).BeginInit();
            ((ISupportInitialize)numZoneM).BeginInit();
            ((ISupportInitialize)numSecond).BeginInit();
            ((ISupportInitialize)numMinute).BeginInit();
            ((ISupportInitialize)numHour).BeginInit();
            ((ISupportInitialize)numDay).BeginInit();
            ((ISupportInitialize)numMonth).BeginInit();
            ((ISupportInitialize)numYear).BeginInit();
            gbxGeneral.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)numDeviceID).BeginInit();
            ((ISupportInitialize)numRepeaterID).BeginInit();
            ((ISupportInitialize)numTXPreDuration).BeginInit();
            ((ISupportInitialize)numGroupCallHangTime).BeginInit();
            ((ISupportInitialize)numPrivateCallHangTime).BeginInit();
            gbxVOX.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            ((ISupportInitialize)numVoxDelay).BeginInit();
            ((ISupportInitialize)numVoxLvl).BeginInit();
            gbxTone.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)numRXLowBatteryInterval).BeginInit();
            gbxBatterySaver.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)numBatterySaver).BeginInit();
            SuspendLayout();
            labTitle.BackColor = SystemColors.GradientActiveCaption;
            labTitle.Dock = DockStyle.Top;
            labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            labTitle.Location = new Point(0, 0);
            labTitle.Name = "labTitle";
            labTitle.Size = new Size(321, 21);
            labTitle.TabIndex = 0;
            labTitle.Text = "常规设置";
            labTitle.TextAlign = ContentAlignment.MiddleCenter;
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Controls.Add(gbxTime, 1, 5);
            tableLayoutPanel1.Controls.Add(gbxGeneral, 1, 0);
            tableLayoutPanel1.Controls.Add(gbxVOX, 1, 3);
            tableLayoutPanel1.Controls.Add(gbxTone, 1, 2);
            tableLayoutPanel1.Controls.Add(gbxBatterySaver, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 21);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.Size = new Size(321, 963);
            tableLayoutPanel1.TabIndex = 0;
            tableLayoutPanel1.Click += new EventHandler(tableLayoutPanel1_Click);
            gbxTime.AutoSize = true;
            gbxTime.SetBorderColor(SystemColors.GradientActiveCaption);
            gbxTime.Controls.Add(tableLayoutPanel4);
            gbxTime.Dock = DockStyle.Fill;
            gbxTime.Location = new Point(3, 671);
            gbxTime.Name = "gbxTime";
            gbxTime.Size = new Size(315, 269);
            gbxTime.TabIndex = 3;
            gbxTime.TabStop = false;
            gbxTime.Text = "时间设置";
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel4.Controls.Add(chkSynPC, 0, 0);
            tableLayoutPanel4.Controls.Add(panelTime, 0, 1);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 17);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.Size = new Size(309, 249);
            tableLayoutPanel4.TabIndex = 110;
            chkSynPC.AutoSize = true;
            chkSynPC.Location = new Point(3, 3);
            chkSynPC.Name = "chkSynPC";
            chkSynPC.Size = new Size(96, 16);
            chkSynPC.TabIndex = 109;
            chkSynPC.Text = "同步电脑时间";
            chkSynPC.UseVisualStyleBackColor = true;
            chkSynPC.CheckedChanged += new EventHandler(chkSynPC_CheckedChanged);
            panelTime.AutoSize = true;
            panelTime.ColumnCount = 2;
            panelTime.ColumnStyles.Add(new ColumnStyle());
            panelTime.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            panelTime.Controls.Add(labZoneH, 0, 0);
            panelTime.Controls.Add(numZoneH, 1, 0);
            panelTime.Controls.Add(labZoneM, 0, 1);
            panelTime.Controls.Add(numZoneM, 1, 1);
            panelTime.Controls.Add(numSecond, 1, 7);
            panelTime.Controls.Add(numMinute, 1, 6);
            panelTime.Controls.Add(labSecond, 0, 7);
            panelTime.Controls.Add(numHour, 1, 5);
            panelTime.Controls.Add(numDay, 1, 4);
            panelTime.Controls.Add(labMinute, 0, 6);
            panelTime.Controls.Add(numMonth, 1, 3);
            panelTime.Controls.Add(numYear, 1, 2);
            panelTime.Controls.Add(labHour, 0, 5);
            panelTime.Controls.Add(labYear, 0, 2);
            panelTime.Controls.Add(labMonth, 0, 3);
            panelTime.Controls.Add(labDay, 0, 4);
            panelTime.Location = new Point(3, 25);
            panelTime.Name = "panelTime";
            panelTime.RowCount = 9;
            panelTime.RowStyles.Add(new RowStyle());
            panelTime.RowStyles.Add(new RowStyle());
            panelTime.RowStyles.Add(new RowStyle());
            panelTime.RowStyles.Add(new RowStyle());
            panelTime.RowStyles.Add(new RowStyle());
            panelTime.RowStyles.Add(new RowStyle());
            panelTime.RowStyles.Add(new RowStyle());
            panelTime.RowStyles.Add(new RowStyle());
            panelTime.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            panelTime.Size = new Size(213, 221);
            panelTime.TabIndex = 0;
            labZoneH.Anchor = AnchorStyles.Right;
            labZoneH.AutoSize = true;
            labZoneH.Location = new Point(3, 7);
            labZoneH.Name = "labZoneH";
            labZoneH.Size = new Size(53, 12);
            labZoneH.TabIndex = 101;
            labZoneH.Text = "时区小时";
            numZoneH.Location = new Point(62, 3);
            numZoneH.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            numZoneH.Minimum = new decimal(new int[] { 12, 0, 0, -2147483648 });
            numZoneH.Name = "numZoneH";
            numZoneH.Size = new Size(148, 21);
            numZoneH.TabIndex = 43;
            labZoneM.Anchor = AnchorStyles.Right;
            labZoneM.AutoSize = true;
            labZoneM.Location = new Point(3, 34);
            labZoneM.Name = "labZoneM";
            labZoneM.Size = new Size(53, 12);
            labZoneM.TabIndex = 102;
            labZoneM.Text = "时区分钟";
            numZoneM.Location = new Point(62, 30);
            numZoneM.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            numZoneM.Name = "numZoneM";
            numZoneM.Size = new Size(148, 21);
            numZoneM.TabIndex = 44;
            numSecond.Location = new Point(62, 192);
            numSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            numSecond.Name = "numSecond";
            numSecond.Size = new Size(148, 21);
            numSecond.TabIndex = 50;
            numMinute.Location = new Point(62, 165);
            numMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            numMinute.Name = "numMinute";
            numMinute.Size = new Size(148, 21);
            numMinute.TabIndex = 49;
            labSecond.Anchor = AnchorStyles.Right;
            labSecond.AutoSize = true;
            labSecond.Location = new Point(39, 196);
            labSecond.Name = "labSecond";
            labSecond.Size = new Size(17, 12);
            labSecond.TabIndex = 108;
            labSecond.Text = "秒";
            numHour.Location = new Point(62, 138);
            numHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            numHour.Name = "numHour";
            numHour.Size = new Size(148, 21);
            numHour.TabIndex = 48;
            numDay.Location = new Point(62, 111);
            numDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numDay.Name = "numDay";
            numDay.Size = new Size(148, 21);
            numDay.TabIndex = 47;
            numDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            labMinute.Anchor = AnchorStyles.Right;
            labMinute.AutoSize = true;
            labMinute.Location = new Point(27, 169);
            labMinute.Name = "labMinute";
            labMinute.Size = new Size(29, 12);
            labMinute.TabIndex = 107;
            labMinute.Text = "分钟";
            numMonth.Location = new Point(62, 84);
            numMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            numMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numMonth.Name = "numMonth";
            numMonth.Size = new Size(148, 21);
            numMonth.TabIndex = 46;
            numMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numMonth.ValueChanged += new EventHandler(numDate_ValueChanged);
            numYear.Location = new Point(62, 57);
            numYear.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            numYear.Minimum = new decimal(new int[] { 1970, 0, 0, 0 });
            numYear.Name = "numYear";
            numYear.Size = new Size(148, 21);
            numYear.TabIndex = 45;
            numYear.Value = new decimal(new int[] { 1970, 0, 0, 0 });
            numYear.ValueChanged += new EventHandler(numDate_ValueChanged);
            labHour.Anchor = AnchorStyles.Right;
            labHour.AutoSize = true;
            labHour.Location = new Point(27, 142);
            labHour.Name = "labHour";
            labHour.Size = new Size(29, 12);
            labHour.TabIndex = 106;
            labHour.Text = "小时";
            labYear.Anchor = AnchorStyles.Right;
            labYear.AutoSize = true;
            labYear.Location = new Point(27, 61);
            labYear.Name = "labYear";
            labYear.Size = new Size(29, 12);
            labYear.TabIndex = 103;
            labYear.Text = "年份";
            labMonth.Anchor = AnchorStyles.Right;
            labMonth.AutoSize = true;
            labMonth.Location = new Point(27, 88);
            labMonth.Name = "labMonth";
            labMonth.Size = new Size(29, 12);
            labMonth.TabIndex = 104;
            labMonth.Text = "月份";
            labDay.Anchor = AnchorStyles.Right;
            labDay.AutoSize = true;
            labDay.Location = new Point(27, 115);
            labDay.Name = "labDay";
            labDay.Size = new Size(29, 12);
            labDay.TabIndex = 105;
            labDay.Text = "日期";
            gbxGeneral.AutoSize = true;
            gbxGeneral.SetBorderColor(SystemColors.GradientActiveCaption);
            gbxGeneral.Controls.Add(tableLayoutPanel2);
            gbxGeneral.Dock = DockStyle.Fill;
            gbxGeneral.Location = new Point(3, 3);
            gbxGeneral.Name = "gbxGeneral";
            gbxGeneral.Size = new Size(315, 289);
            gbxGeneral.TabIndex = 1;
            gbxGeneral.TabStop = false;
            gbxGeneral.Text = "基本设置";
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(labName, 0, 0);
            tableLayoutPanel2.Controls.Add(labDeviceID, 0, 1);
            tableLayoutPanel2.Controls.Add(numDeviceID, 1, 1);
            tableLayoutPanel2.Controls.Add(labRepeaterID, 0, 2);
            tableLayoutPanel2.Controls.Add(numRepeaterID, 1, 2);
            tableLayoutPanel2.Controls.Add(txtName, 1, 0);
            tableLayoutPanel2.Controls.Add(labTXPreDuration, 0, 3);
            tableLayoutPanel2.Controls.Add(numTXPreDuration, 1, 3);
            tableLayoutPanel2.Controls.Add(labGroupCallHangTime, 0, 4);
            tableLayoutPanel2.Controls.Add(numGroupCallHangTime, 1, 4);
            tableLayoutPanel2.Controls.Add(labPrivateCallHangTime, 0, 5);
            tableLayoutPanel2.Controls.Add(numPrivateCallHangTime, 1, 5);
            tableLayoutPanel2.Controls.Add(labLocale, 0, 6);
            tableLayoutPanel2.Controls.Add(cbxLocale, 1, 6);
            tableLayoutPanel2.Controls.Add(chkRejectStrangeCall, 0, 7);
            tableLayoutPanel2.Controls.Add(labPwd, 0, 10);
            tableLayoutPanel2.Controls.Add(txtPwd, 1, 10);
            tableLayoutPanel2.Controls.Add(chkLED, 0, 9);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 17);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 12;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel2.Size = new Size(309, 269);
            tableLayoutPanel2.TabIndex = 0;
            labName.Anchor = AnchorStyles.Right;
            labName.AutoSize = true;
            labName.Location = new Point(99, 7);
            labName.Name = "labName";
            labName.Size = new Size(53, 12);
            labName.TabIndex = 0;
            labName.Text = "设备名称";
            labDeviceID.Anchor = AnchorStyles.Right;
            labDeviceID.AutoSize = true;
            labDeviceID.Location = new Point(105, 34);
            labDeviceID.Name = "labDeviceID";
            labDeviceID.Size = new Size(47, 12);
            labDeviceID.TabIndex = 1;
            labDeviceID.Text = "设备 ID";
            tableLayoutPanel2.SetColumnSpan(numDeviceID, 2);
            numDeviceID.Location = new Point(158, 30);
            numDeviceID.Maximum = new decimal(new int[] { 16776415, 0, 0, 0 });
            numDeviceID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numDeviceID.Name = "numDeviceID";
            numDeviceID.Size = new Size(148, 21);
            numDeviceID.TabIndex = 1;
            numDeviceID.Value = new decimal(new int[] { 1, 0, 0, 0 });
            labRepeaterID.Anchor = AnchorStyles.Right;
            labRepeaterID.AutoSize = true;
            labRepeaterID.Location = new Point(105, 61);
            labRepeaterID.Name = "labRepeaterID";
            labRepeaterID.Size = new Size(47, 12);
            labRepeaterID.TabIndex = 1;
            labRepeaterID.Text = "中继 ID";
            tableLayoutPanel2.SetColumnSpan(numRepeaterID, 2);
            numRepeaterID.Location = new Point(158, 57);
            numRepeaterID.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
            numRepeaterID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numRepeaterID.Name = "numRepeaterID";
            numRepeaterID.Size = new Size(148, 21);
            numRepeaterID.TabIndex = 2;
            numRepeaterID.Value = new decimal(new int[] { 1, 0, 0, 0 });
            tableLayoutPanel2.SetColumnSpan(txtName, 2);
            txtName.Location = new Point(158, 3);
            txtName.MaxLength = 16;
            txtName.Name = "txtName";
            txtName.ShortcutsEnabled = false;
            txtName.Size = new Size(148, 21);
            txtName.TabIndex = 0;
            txtName.Validating += new CancelEventHandler(txtName_Validating);
            labTXPreDuration.Anchor = AnchorStyles.Right;
            labTXPreDuration.AutoSize = true;
            labTXPreDuration.Location = new Point(3, 88);
            labTXPreDuration.Name = "labTXPreDuration";
            labTXPreDuration.Size = new Size(149, 12);
            labTXPreDuration.TabIndex = 2;
            labTXPreDuration.Text = "发射前导码持续时间(毫秒)";
            tableLayoutPanel2.SetColumnSpan(numTXPreDuration, 2);
            numTXPreDuration.Increment = new decimal(new int[] { 240, 0, 0, 0 });
            numTXPreDuration.Location = new Point(158, 84);
            numTXPreDuration.Maximum = new decimal(new int[] { 8640, 0, 0, 0 });
            numTXPreDuration.Name = "numTXPreDuration";
            numTXPreDuration.Size = new Size(148, 21);
            numTXPreDuration.TabIndex = 14;
            labGroupCallHangTime.Anchor = AnchorStyles.Right;
            labGroupCallHangTime.AutoSize = true;
            labGroupCallHangTime.Location = new Point(39, 115);
            labGroupCallHangTime.Name = "labGroupCallHangTime";
            labGroupCallHangTime.Size = new Size(113, 12);
            labGroupCallHangTime.TabIndex = 4;
            labGroupCallHangTime.Text = "组呼挂起时间(毫秒)";
            tableLayoutPanel2.SetColumnSpan(numGroupCallHangTime, 2);
            numGroupCallHangTime.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            numGroupCallHangTime.Location = new Point(158, 111);
            numGroupCallHangTime.Maximum = new decimal(new int[] { 7000, 0, 0, 0 });
            numGroupCallHangTime.Name = "numGroupCallHangTime";
            numGroupCallHangTime.Size = new Size(148, 21);
            numGroupCallHangTime.TabIndex = 15;
            labPrivateCallHangTime.Anchor = AnchorStyles.Right;
            labPrivateCallHangTime.AutoSize = true;
            labPrivateCallHangTime.Location = new Point(39, 142);
            labPrivateCallHangTime.Name = "labPrivateCallHangTime";
            labPrivateCallHangTime.Size = new Size(113, 12);
            labPrivateCallHangTime.TabIndex = 6;
            labPrivateCallHangTime.Text = "单呼挂起时间(毫秒)";
            tableLayoutPanel2.SetColumnSpan(numPrivateCallHangTime, 2);
            numPrivateCallHangTime.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            numPrivateCallHangTime.Location = new Point(158, 138);
            numPrivateCallHangTime.Maximum = new decimal(new int[] { 7000, 0, 0, 0 });
            numPrivateCallHangTime.Name = "numPrivateCallHangTime";
            numPrivateCallHangTime.Size = new Size(148, 21);
            numPrivateCallHangTime.TabIndex = 16;
            labLocale.Anchor = AnchorStyles.Right;
            labLocale.AutoSize = true;
            labLocale.Location = new Point(99, 169);
            labLocale.Name = "labLocale";
            labLocale.Size = new Size(53, 12);
            labLocale.TabIndex = 83;
            labLocale.Text = "语言环境";
            labLocale.Visible = false;
            tableLayoutPanel2.SetColumnSpan(cbxLocale, 2);
            cbxLocale.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLocale.FormattingEnabled = true;
            cbxLocale.Location = new Point(158, 165);
            cbxLocale.Name = "cbxLocale";
            cbxLocale.Size = new Size(148, 20);
            cbxLocale.TabIndex = 6;
            cbxLocale.Visible = false;
            chkRejectStrangeCall.Anchor = AnchorStyles.Right;
            chkRejectStrangeCall.AutoSize = true;
            chkRejectStrangeCall.CheckAlign = ContentAlignment.MiddleRight;
            chkRejectStrangeCall.Location = new Point(56, 191);
            chkRejectStrangeCall.Name = "chkRejectStrangeCall";
            chkRejectStrangeCall.Size = new Size(96, 16);
            chkRejectStrangeCall.TabIndex = 21;
            chkRejectStrangeCall.Text = "拒绝陌生呼叫";
            chkRejectStrangeCall.UseVisualStyleBackColor = true;
            labPwd.Anchor = AnchorStyles.Right;
            labPwd.AutoSize = true;
            labPwd.Location = new Point(99, 239);
            labPwd.Name = "labPwd";
            labPwd.Size = new Size(53, 12);
            labPwd.TabIndex = 84;
            labPwd.Text = "编程密码";
            tableLayoutPanel2.SetColumnSpan(txtPwd, 2);
            txtPwd.Location = new Point(158, 235);
            txtPwd.MaxLength = 8;
            txtPwd.Name = "txtPwd";
            txtPwd.PasswordChar = '*';
            txtPwd.Size = new Size(136, 21);
            txtPwd.TabIndex = 85;
            chkLED.Anchor = AnchorStyles.Right;
            chkLED.AutoSize = true;
            chkLED.CheckAlign = ContentAlignment.MiddleRight;
            chkLED.Location = new Point(86, 213);
            chkLED.Name = "chkLED";
            chkLED.Size = new Size(66, 16);
            chkLED.TabIndex = 21;
            chkLED.Text = "禁用LED";
            chkLED.UseVisualStyleBackColor = true;
            gbxVOX.AutoSize = true;
            gbxVOX.SetBorderColor(SystemColors.GradientActiveCaption);
            gbxVOX.Controls.Add(tableLayoutPanel7);
            gbxVOX.Dock = DockStyle.Fill;
            gbxVOX.Location = new Point(3, 564);
            gbxVOX.Name = "gbxVOX";
            gbxVOX.Size = new Size(315, 101);
            gbxVOX.TabIndex = 3;
            gbxVOX.TabStop = false;
            gbxVOX.Text = "声控";
            tableLayoutPanel7.AutoSize = true;
            tableLayoutPanel7.ColumnCount = 3;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel7.Controls.Add(labVoxLvl, 0, 1);
            tableLayoutPanel7.Controls.Add(labVoxDelay, 0, 2);
            tableLayoutPanel7.Controls.Add(numVoxDelay, 1, 2);
            tableLayoutPanel7.Controls.Add(numVoxLvl, 1, 1);
            tableLayoutPanel7.Controls.Add(chkVOX, 0, 0);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Location = new Point(3, 17);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 4;
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            tableLayoutPanel7.Size = new Size(309, 81);
            tableLayoutPanel7.TabIndex = 0;
            labVoxLvl.Anchor = AnchorStyles.Right;
            labVoxLvl.AutoSize = true;
            labVoxLvl.Location = new Point(9, 29);
            labVoxLvl.Name = "labVoxLvl";
            labVoxLvl.Size = new Size(83, 12);
            labVoxLvl.TabIndex = 86;
            labVoxLvl.Text = "声控等级(VOX)";
            labVoxDelay.Anchor = AnchorStyles.Right;
            labVoxDelay.AutoSize = true;
            labVoxDelay.Location = new Point(3, 56);
            labVoxDelay.Name = "labVoxDelay";
            labVoxDelay.Size = new Size(89, 12);
            labVoxDelay.TabIndex = 86;
            labVoxDelay.Text = "声控延时(毫秒)";
            tableLayoutPanel7.SetColumnSpan(numVoxDelay, 2);
            numVoxDelay.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            numVoxDelay.Location = new Point(98, 52);
            numVoxDelay.Maximum = new decimal(new int[] { 9500, 0, 0, 0 });
            numVoxDelay.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
            numVoxDelay.Name = "numVoxDelay";
            numVoxDelay.Size = new Size(148, 21);
            numVoxDelay.TabIndex = 12;
            numVoxDelay.Value = new decimal(new int[] { 500, 0, 0, 0 });
            tableLayoutPanel7.SetColumnSpan(numVoxLvl, 2);
            numVoxLvl.Location = new Point(98, 25);
            numVoxLvl.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            numVoxLvl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numVoxLvl.Name = "numVoxLvl";
            numVoxLvl.Size = new Size(148, 21);
            numVoxLvl.TabIndex = 11;
            numVoxLvl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            chkVOX.Anchor = AnchorStyles.Right;
            chkVOX.AutoSize = true;
            chkVOX.CheckAlign = ContentAlignment.MiddleRight;
            chkVOX.Location = new Point(20, 3);
            chkVOX.Name = "chkVOX";
            chkVOX.Size = new Size(72, 16);
            chkVOX.TabIndex = 25;
            chkVOX.Text = "声控等级";
            chkVOX.UseVisualStyleBackColor = true;
            chkVOX.CheckedChanged += new EventHandler(chkVOX_CheckedChanged);
            gbxTone.AutoSize = true;
            gbxTone.SetBorderColor(SystemColors.GradientActiveCaption);
            gbxTone.Controls.Add(tableLayoutPanel3);
            gbxTone.Dock = DockStyle.Fill;
            gbxTone.Location = new Point(3, 409);
            gbxTone.Name = "gbxTone";
            gbxTone.Size = new Size(315, 149);
            gbxTone.TabIndex = 2;
            gbxTone.TabStop = false;
            gbxTone.Text = "声音提示";
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel3.Controls.Add(numRXLowBatteryInterval, 1, 4);
            tableLayoutPanel3.Controls.Add(labRXLowBatteryInterval, 0, 4);
            tableLayoutPanel3.Controls.Add(chkDisableAllAudio, 0, 0);
            tableLayoutPanel3.Controls.Add(chkVoiceIndication, 0, 1);
            tableLayoutPanel3.Controls.Add(chkChannelFreeIndication, 0, 2);
            tableLayoutPanel3.Controls.Add(labTalkPermitIndication, 0, 3);
            tableLayoutPanel3.Controls.Add(cbxTalkPermitIndication, 1, 3);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 17);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 6;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel3.Size = new Size(309, 129);
            tableLayoutPanel3.TabIndex = 0;
            tableLayoutPanel3.SetColumnSpan(numRXLowBatteryInterval, 2);
            numRXLowBatteryInterval.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            numRXLowBatteryInterval.Location = new Point(110, 95);
            numRXLowBatteryInterval.Maximum = new decimal(new int[] { 635, 0, 0, 0 });
            numRXLowBatteryInterval.Name = "numRXLowBatteryInterval";
            numRXLowBatteryInterval.Size = new Size(148, 21);
            numRXLowBatteryInterval.TabIndex = 31;
            numRXLowBatteryInterval.Value = new decimal(new int[] { 120, 0, 0, 0 });
            labRXLowBatteryInterval.Anchor = AnchorStyles.Right;
            labRXLowBatteryInterval.AutoSize = true;
            labRXLowBatteryInterval.Location = new Point(3, 99);
            labRXLowBatteryInterval.Name = "labRXLowBatteryInterval";
            labRXLowBatteryInterval.Size = new Size(101, 12);
            labRXLowBatteryInterval.TabIndex = 15;
            labRXLowBatteryInterval.Text = "低电提示间隔(秒)";
            chkDisableAllAudio.Anchor = AnchorStyles.Right;
            chkDisableAllAudio.AutoSize = true;
            chkDisableAllAudio.CheckAlign = ContentAlignment.MiddleRight;
            chkDisableAllAudio.Location = new Point(32, 3);
            chkDisableAllAudio.Name = "chkDisableAllAudio";
            chkDisableAllAudio.Size = new Size(72, 16);
            chkDisableAllAudio.TabIndex = 25;
            chkDisableAllAudio.Text = "全部静音";
            chkDisableAllAudio.UseVisualStyleBackColor = true;
            chkDisableAllAudio.CheckedChanged += new EventHandler(chkDisableAllAudio_CheckedChanged);
            chkVoiceIndication.Anchor = AnchorStyles.Right;
            chkVoiceIndication.AutoSize = true;
            chkVoiceIndication.CheckAlign = ContentAlignment.MiddleRight;
            chkVoiceIndication.Location = new Point(32, 25);
            chkVoiceIndication.Name = "chkVoiceIndication";
            chkVoiceIndication.Size = new Size(72, 16);
            chkVoiceIndication.TabIndex = 27;
            chkVoiceIndication.Text = "语音提示";
            chkVoiceIndication.UseVisualStyleBackColor = true;
            chkChannelFreeIndication.Anchor = AnchorStyles.Right;
            chkChannelFreeIndication.AutoSize = true;
            chkChannelFreeIndication.CheckAlign = ContentAlignment.MiddleRight;
            chkChannelFreeIndication.Location = new Point(8, 47);
            chkChannelFreeIndication.Name = "chkChannelFreeIndication";
            chkChannelFreeIndication.Size = new Size(96, 16);
            chkChannelFreeIndication.TabIndex = 28;
            chkChannelFreeIndication.Text = "信道空闲指示";
            chkChannelFreeIndication.UseVisualStyleBackColor = true;
            labTalkPermitIndication.Anchor = AnchorStyles.Right;
            labTalkPermitIndication.AutoSize = true;
            labTalkPermitIndication.Location = new Point(27, 73);
            labTalkPermitIndication.Name = "labTalkPermitIndication";
            labTalkPermitIndication.Size = new Size(77, 12);
            labTalkPermitIndication.TabIndex = 75;
            labTalkPermitIndication.Text = "呼叫允许指示";
            tableLayoutPanel3.SetColumnSpan(cbxTalkPermitIndication, 2);
            cbxTalkPermitIndication.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxTalkPermitIndication.FormattingEnabled = true;
            cbxTalkPermitIndication.Location = new Point(110, 69);
            cbxTalkPermitIndication.Name = "cbxTalkPermitIndication";
            cbxTalkPermitIndication.Size = new Size(148, 20);
            cbxTalkPermitIndication.TabIndex = 29;
            gbxBatterySaver.AutoSize = true;
            gbxBatterySaver.SetBorderColor(SystemColors.GradientActiveCaption);
            gbxBatterySaver.Controls.Add(tableLayoutPanel5);
            gbxBatterySaver.Dock = DockStyle.Fill;
            gbxBatterySaver.Location = new Point(3, 298);
            gbxBatterySaver.Name = "gbxBatterySaver";
            gbxBatterySaver.Size = new Size(315, 105);
            gbxBatterySaver.TabIndex = 3;
            gbxBatterySaver.TabStop = false;
            gbxBatterySaver.Text = "省电";
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.ColumnCount = 3;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel5.Controls.Add(labBatterySaver, 0, 1);
            tableLayoutPanel5.Controls.Add(labBatteryDelay, 0, 2);
            tableLayoutPanel5.Controls.Add(cbxBatterySaver, 1, 1);
            tableLayoutPanel5.Controls.Add(numBatterySaver, 1, 2);
            tableLayoutPanel5.Controls.Add(chkBatterySaver, 0, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(3, 17);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 4;
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel5.Size = new Size(309, 85);
            tableLayoutPanel5.TabIndex = 0;
            labBatterySaver.Anchor = AnchorStyles.Right;
            labBatterySaver.AutoSize = true;
            labBatterySaver.Location = new Point(22, 29);
            labBatterySaver.Name = "labBatterySaver";
            labBatterySaver.Size = new Size(53, 12);
            labBatterySaver.TabIndex = 6;
            labBatterySaver.Text = "省电比例";
            labBatteryDelay.Anchor = AnchorStyles.Right;
            labBatteryDelay.AutoSize = true;
            labBatteryDelay.Location = new Point(22, 55);
            labBatteryDelay.Name = "labBatteryDelay";
            labBatteryDelay.Size = new Size(53, 12);
            labBatteryDelay.TabIndex = 6;
            labBatteryDelay.Text = "省电延迟";
            tableLayoutPanel5.SetColumnSpan(cbxBatterySaver, 2);
            cbxBatterySaver.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBatterySaver.FormattingEnabled = true;
            cbxBatterySaver.Location = new Point(81, 25);
            cbxBatterySaver.Name = "cbxBatterySaver";
            cbxBatterySaver.Size = new Size(148, 20);
            cbxBatterySaver.TabIndex = 17;
            tableLayoutPanel5.SetColumnSpan(numBatterySaver, 2);
            numBatterySaver.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            numBatterySaver.Location = new Point(81, 51);
            numBatterySaver.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            numBatterySaver.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numBatterySaver.Name = "numBatterySaver";
            numBatterySaver.Size = new Size(148, 21);
            numBatterySaver.TabIndex = 16;
            numBatterySaver.Value = new decimal(new int[] { 5, 0, 0, 0 });
            chkBatterySaver.Anchor = AnchorStyles.Right;
            chkBatterySaver.AutoSize = true;
            chkBatterySaver.CheckAlign = ContentAlignment.MiddleRight;
            chkBatterySaver.Location = new Point(3, 3);
            chkBatterySaver.Name = "chkBatterySaver";
            chkBatterySaver.Size = new Size(72, 16);
            chkBatterySaver.TabIndex = 19;
            chkBatterySaver.Text = "省电模式";
            chkBatterySaver.UseVisualStyleBackColor = true;
            chkBatterySaver.CheckedChanged += new EventHandler(chkBatterySaver_CheckedChanged);
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(labTitle);
            DoubleBuffered = true;
            Name = "GeneralSettingsPage";
            Size = new Size(321, 984);
            Load += new EventHandler(GeneralSettingsPage_Load);
            Validated += new EventHandler(GeneralSettingsPage_Validated);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            gbxTime.ResumeLayout(false);
            gbxTime.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            panelTime.ResumeLayout(false);
            panelTime.PerformLayout();
            ((ISupportInitialize)numZoneH).EndInit();
            ((ISupportInitialize)numZoneM).EndInit();
            ((ISupportInitialize)numSecond).EndInit();
            ((ISupportInitialize)numMinute).EndInit();
            ((ISupportInitialize)numHour).EndInit();
            ((ISupportInitialize)numDay).EndInit();
            ((ISupportInitialize)numMonth).EndInit();
            ((ISupportInitialize)numYear).EndInit();
            gbxGeneral.ResumeLayout(false);
            gbxGeneral.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)numDeviceID).EndInit();
            ((ISupportInitialize)numRepeaterID).EndInit();
            ((ISupportInitialize)numTXPreDuration).EndInit();
            ((ISupportInitialize)numGroupCallHangTime).EndInit();
            ((ISupportInitialize)numPrivateCallHangTime).EndInit();
            gbxVOX.ResumeLayout(false);
            gbxVOX.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            ((ISupportInitialize)numVoxDelay).EndInit();
            ((ISupportInitialize)numVoxLvl).EndInit();
            gbxTone.ResumeLayout(false);
            gbxTone.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)numRXLowBatteryInterval).EndInit();
            gbxBatterySaver.ResumeLayout(false);
            gbxBatterySaver.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)numBatterySaver).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
