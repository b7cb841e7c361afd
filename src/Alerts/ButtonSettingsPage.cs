/*
 * Edits a session ZoneTable: press actions for four keys and six interface keys, a knob choice, an
 * optional long-press duration, four zone/channel presets and two call grids. Load runs
 * ApplyLanguage first, because it creates defaultAddress and disabledCellStyle. RefreshPage then
 * reads profile flags, fills the option lists and copies the table into the controls, and the
 * session's finished callback repeats that refresh. Validated writes everything back. In each grid
 * row the mode enables the target, the target's call type picks the type list, and only a Message
 * type enables the message cell.
 */
using RENDARENProject.BaseClass.Datas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App;
using App.Options;

namespace Alerts
{
    internal class ButtonSettingsPage : UserControl
    {
        /// <summary>
        /// Key positions S1, S2, P1 and P2, the same suffixes LoadKeyFunctions appends to the
        /// default key label texts.
        /// </summary>
        private enum KeyKind
        {
            KeyS1,
            KeyS2,
            KeyP1,
            KeyP2
        }

        /// <summary>
        /// Source of the context rules and of the session profile, zone table, addresses, zones and
        /// message bank. The table, addresses, zones and messages are fetched again on each load.
        /// The two rule objects below are fetched once, in the constructor.
        /// </summary>
        private MeasurementStep step;

        /// <summary>
        /// Feature gates. Conference shows the long-press duration and transfer shows the six-row
        /// grid. Incoming swaps the key labels and hides rows, and SMS hides the fifth interface
        /// key row, but only together with incoming.
        /// </summary>
        private MinimalRules minimalRules;

        /// <summary>
        /// Supplies the button, call-mode and one-touch operation lists, and the three limit values
        /// that SyncPair compares against.
        /// </summary>
        private OperationRules operationRules;

        /// <summary>
        /// Null until LoadFromSettings first runs. While it is null, SaveToSettings returns without
        /// writing, so a Validated event before the first load does nothing.
        /// </summary>
        private ZoneTable settings;

        private const string IdMember = "ID";

        private const string NameMember = "Name";

        private const string TypeMember = "Type";

        /// <summary>
        /// Address collection used to build the target lists, and used by
        /// TargetCombo_SelectionChangeCommitted to look up the call type of the picked target.
        /// </summary>
        private AddressCollection addresses;

        /// <summary>
        /// Created by InitOneTouchGrid or InitKeyboardGrid and added first to targetAddresses by
        /// both list builders. A keyboard row therefore shows it until its stored target is
        /// matched.
        /// </summary>
        private Address defaultAddress;

        /// <summary>
        /// One list bound as the target data source in both grids. LoadOneTouchGrid clears and
        /// refills this same instance, so cells already bound to it see the new contents.
        /// LoadKeyboardGrid replaces it with a new instance only when transfer is off.
        /// </summary>
        private List<Address> targetAddresses;

        /// <summary>
        /// Per-layer operation lists from operationRules, rebuilt in both grid loads with the
        /// has-messages flag. A target's call type picks the private or the group list for the
        /// row's type cell.
        /// </summary>
        private List<OneTouchCallOpreation> privateOperations;

        private List<OneTouchCallOpreation> groupOperations;

        private List<OneTouchCallOpreation> allOperations;

        /// <summary>
        /// Messages that have content, taken from the message bank. Its count decides the
        /// has-messages flag, and its first entry is the default message whenever a type cell holds
        /// Message.
        /// </summary>
        private List<ShortMessage> shortMessages;

        /// <summary>
        /// Built in ApplyLanguage only when transfer is allowed. It is the grid's default row style
        /// with background, selection background and selection foreground all set to the page's
        /// BackColor, and it is given to each locked cell.
        /// </summary>
        private DataGridViewCellStyle disabledCellStyle;

        /// <summary>
        /// Capability flags recomputed by RefreshPage from the profile bytes and passed to every
        /// ButtonOperations call to filter the press choices.
        /// </summary>
        private bool hasFlag2;

        private bool hasFlag8;

        private bool hasExtFlag1;

        private bool hasFlag4;

        /// <summary>
        /// Added to the target, type and message column indexes in LoadKeyboardGrid and
        /// SaveKeyboardGrid. It is only ever assigned 0, so those columns are 1, 2 and 3.
        /// </summary>
        private int columnOffset;

        private DataGridView oneTouchGrid;

        private DataGridView keyboardGrid;

        /// <summary>
        /// The grid that SetupCallRow, SetupQuickCallRow, ClearRow and the commit handlers act on.
        /// LoadOneTouchGrid and each grid's EditingControlShowing set it; LoadKeyboardGrid does
        /// not.
        /// </summary>
        private DataGridView activeGrid;

        /// <summary>
        /// Position i in each of these lists is key row i. The press-change handlers reach the
        /// partner box by the digit at the end of a control's name minus one, so list order must
        /// follow the name digits.
        /// </summary>
        private List<Label> keyLabels;

        private List<Label> uiKeyLabels;

        private List<ComboBox> shortPressBoxes;

        private List<ComboBox> longPressBoxes;

        private List<ComboBox> uiShortPressBoxes;

        private List<ComboBox> uiLongPressBoxes;

        private List<ComboBox> zoneBoxes;

        private List<ComboBox> channelBoxes;

        /// <summary>
        /// Raw status and mode bytes from the profile, kept only to derive the capability flags.
        /// </summary>
        private byte modelFlags;

        private byte extendedFlags;

        /// <summary>
        /// Designer container, disposed in Dispose when it is present.
        /// </summary>
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private Label labTitle;

        private NumericUpDown numLongPressDuration;

        private Label labShortPress;

        private Label labLongPress;

        private DataGridView dgvOneTouchCall;

        private Label labLongPressDuration;

        private DataGridViewComboBoxColumn dgcMode;

        private DataGridViewComboBoxColumn dgcTarget;

        private DataGridViewComboBoxColumn dgcType;

        private DataGridViewComboBoxColumn dgcShortMessage;

        private TitledGroupBox gbxBtn;

        private TableLayoutPanel tableLayoutPanel2;

        private Label labBtn1;

        private ComboBox cbxBtnSP1;

        private ComboBox cbxBtnLP1;

        private Label labBtn2;

        private Label labBtn3;

        private Label labBtn4;

        private ComboBox cbxBtnSP2;

        private ComboBox cbxBtnSP3;

        private ComboBox cbxBtnSP4;

        private ComboBox cbxBtnLP2;

        private ComboBox cbxBtnLP3;

        private ComboBox cbxBtnLP4;

        private TitledGroupBox gbxUIBtn;

        private TableLayoutPanel tableLayoutPanel3;

        private Label labUIBtn1;

        private Label labUIShortPress;

        private ComboBox cbxUIBtnSP1;

        private Label labUILongPress;

        private ComboBox cbxUIBtnLP1;

        private Label labUIBtn2;

        private Label labUIBtn3;

        private Label labUIBtn4;

        private ComboBox cbxUIBtnSP2;

        private ComboBox cbxUIBtnSP3;

        private ComboBox cbxUIBtnSP4;

        private ComboBox cbxUIBtnLP2;

        private ComboBox cbxUIBtnLP3;

        private ComboBox cbxUIBtnLP4;

        private Label labUIBtn5;

        private ComboBox cbxUIBtnLP5;

        private ComboBox cbxUIBtnSP5;

        private Label labUIBtn6;

        private ComboBox cbxUIBtnSP6;

        private ComboBox cbxUIBtnLP6;

        private TitledGroupBox gbxPreCh;

        private TableLayoutPanel tableLayoutPanel4;

        private Label labCh1;

        private Label labCh2;

        private Label labCh3;

        private Label labCh4;

        private ComboBox cbxZone1;

        private ComboBox cbxCh1;

        private ComboBox cbxCh2;

        private ComboBox cbxCh3;

        private ComboBox cbxCh4;

        private ComboBox cbxZone4;

        private ComboBox cbxZone3;

        private ComboBox cbxZone2;

        private TitledGroupBox gbxOneCall;

        private TitledGroupBox gbxKeyboard;

        private DataGridView dgvKeyOneTouchCall;

        private DataGridViewComboBoxColumn dgcUIMode;

        private DataGridViewComboBoxColumn dgcUITarget;

        private DataGridViewComboBoxColumn dgcUIType;

        private DataGridViewComboBoxColumn dgcUIShortMessage;

        private Label labKnob;

        private ComboBox cbxKnob;

        /// <summary>
        /// The step is taken by ref, but only the reference is stored. Both rule objects are
        /// fetched once here and reused by every later load. The control lists are built after
        /// InitializeComponent because the controls are null before it runs.
        /// </summary>
        internal ButtonSettingsPage(ref MeasurementStep step)
        {
            this.step = step;
            minimalRules = step.GetContext().GetMinimalRules();
            operationRules = step.GetContext().GetOperationRules();
            InitializeComponent();
            keyLabels = new List<Label>{ labBtn1, labBtn2, labBtn3, labBtn4};
            shortPressBoxes = new List<ComboBox>{ cbxBtnSP1, cbxBtnSP2, cbxBtnSP3, cbxBtnSP4};
            longPressBoxes = new List<ComboBox>{ cbxBtnLP1, cbxBtnLP2, cbxBtnLP3, cbxBtnLP4};
            uiKeyLabels = new List<Label>{ labUIBtn1, labUIBtn2, labUIBtn3, labUIBtn4, labUIBtn5, labUIBtn6};
            uiShortPressBoxes = new List<ComboBox>{ cbxUIBtnSP1, cbxUIBtnSP2, cbxUIBtnSP3, cbxUIBtnSP4, cbxUIBtnSP5, cbxUIBtnSP6};
            uiLongPressBoxes = new List<ComboBox>{ cbxUIBtnLP1, cbxUIBtnLP2, cbxUIBtnLP3, cbxUIBtnLP4, cbxUIBtnLP5, cbxUIBtnLP6};
            zoneBoxes = new List<ComboBox>{ cbxZone1, cbxZone2, cbxZone3, cbxZone4};
            channelBoxes = new List<ComboBox>{ cbxCh1, cbxCh2, cbxCh3, cbxCh4};
        }

        /// <summary>
        /// ApplyLanguage runs first because it creates defaultAddress, disabledCellStyle and the
        /// grid rows that RefreshPage fills. RefreshPage is then registered with the session's
        /// finished callbacks, so the session can trigger the same reload later.
        /// </summary>
        private void ButtonSettingsPage_Load(object sender, EventArgs e)
        {
            ApplyLanguage();
            RefreshPage();
            step.GetSession().AddFinished(new MethodInvoker(RefreshPage));
        }

        /// <summary>
        /// Validated follows a successful validation of the page, normally when focus leaves it.
        /// This is the only point where edits are written back into the table.
        /// </summary>
        private void ButtonSettingsPage_Validated(object sender, EventArgs e)
        {
            SaveToSettings();
        }

        /// <summary>
        /// The flags are read on the calling thread, while LoadKeyFunctions and LoadFromSettings
        /// marshal to the UI thread themselves. The option lists must be filled before
        /// LoadFromSettings sets SelectedValue, or the stored IDs would have nothing to match.
        /// </summary>
        private void RefreshPage()
        {
            modelFlags = step.GetSession().GetProfile().StatusFlags;
            extendedFlags = step.GetSession().GetProfile().ModeFlags;
            hasFlag2 = ModelRegistry.HasFlag2(modelFlags);
            hasFlag8 = ModelRegistry.HasFlag8(modelFlags);
            hasExtFlag1 = ModelRegistry.HasFlag1(extendedFlags);
            // When the model has no options, the status-flag check is skipped and ButtonOperations
            // receives true for this flag.
            if (step.GetSession().GetProfile().Model.HasOptions)
            {
                hasFlag4 = ModelRegistry.HasFlag4(modelFlags);
            }
            else
            {
                hasFlag4 = true;
            }
            LoadKeyFunctions();
            LoadFromSettings();
        }

        /// <summary>
        /// Re-invokes itself on the UI thread when called from another thread. Before the handle
        /// exists it does nothing, so nothing is configured until the control has been created.
        /// </summary>
        private void ApplyLanguage()
        {
            if (InvokeRequired)
            {
                MethodInvoker method = ApplyLanguage;
                Invoke(method);
            }
            else if (IsHandleCreated)
            {
                tableLayoutPanel1.SuspendLayout();
                SuspendLayout();
                labTitle.Text = Localization.Translate(1282);
                labKnob.Text = Localization.Translate(2058);
                // Three fixed knob choices with keys 0, 1 and 2. SelectedValue is the int key,
                // which LoadFromSettings and SaveToSettings exchange with the table's group total.
                List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
                list.Add(new KeyValuePair<int, string>(0, Localization.Translate(2136)));
                list.Add(new KeyValuePair<int, string>(1, Localization.Translate(2137)));
                list.Add(new KeyValuePair<int, string>(2, Localization.Translate(2138)));
                cbxKnob.ValueMember = "Key";
                cbxKnob.DisplayMember = "Value";
                cbxKnob.DataSource = list;
                gbxBtn.Text = Localization.Translate(2364);
                // When no operation is allowed, the press column headers and the duration row are
                // hidden. The press combo boxes themselves stay visible.
                if (operationRules.AllowsAnyOperation())
                {
                    // The duration row is shown only when conference is allowed, the same check
                    // LoadFromSettings and SaveToSettings use before touching
                    // numLongPressDuration.
                    bool visible = labLongPressDuration.Visible = (numLongPressDuration.Visible = minimalRules.AllowsConference());
                    if (minimalRules.AllowsConference())
                    {
                        labLongPressDuration.Text = Localization.Translate(2048);
                    }
                    labShortPress.Visible = true;
                    labShortPress.Text = (labUIShortPress.Text = Localization.Translate(2049));
                    labLongPress.Visible = true;
                    labLongPress.Text = (labUILongPress.Text = Localization.Translate(2050));
                }
                else
                {
                    bool visible = labLongPressDuration.Visible = (numLongPressDuration.Visible = false);
                    labShortPress.Visible = false;
                    labLongPress.Visible = false;
                }
                gbxUIBtn.Text = Localization.Translate(2365);
                // The six-row grid is configured only under transfer. This branch is also the only
                // place disabledCellStyle is built.
                if (minimalRules.AllowsTransfer())
                {
                    gbxOneCall.Text = Localization.Translate(2362);
                    dgvOneTouchCall.Visible = true;
                    dgcMode.HeaderText = Localization.Translate(2126);
                    dgcMode.ValueMember = "Mode";
                    dgcMode.DisplayMember = "Name";
                    dgcMode.DataSource = operationRules.CallModeOperations();
                    dgcTarget.HeaderText = Localization.Translate(2102);
                    dgcType.HeaderText = Localization.Translate(2103);
                    dgcShortMessage.HeaderText = Localization.Translate(2104);
                    // The clone keeps the grid's other row style settings; only the three colours
                    // are replaced.
                    disabledCellStyle = dgvOneTouchCall.RowsDefaultCellStyle.Clone();
                    disabledCellStyle.BackColor = BackColor;
                    disabledCellStyle.SelectionBackColor = BackColor;
                    disabledCellStyle.SelectionForeColor = BackColor;
                    InitOneTouchGrid();
                }
                else
                {
                    dgvOneTouchCall.Visible = false;
                }
                // The keyboard grid is configured every time. Its mode column gets its own
                // two-entry list in InitKeyboardGrid instead of CallModeOperations.
                gbxKeyboard.Text = Localization.Translate(2363);
                dgvKeyOneTouchCall.Visible = true;
                dgcUIMode.HeaderText = Localization.Translate(2126);
                dgcUITarget.HeaderText = Localization.Translate(2102);
                dgcUIType.HeaderText = Localization.Translate(2103);
                dgcUIShortMessage.HeaderText = Localization.Translate(2104);
                InitKeyboardGrid();
                gbxPreCh.Text = Localization.Translate(2109);
                labCh1.Text = Localization.Translate(2150);
                labCh2.Text = Localization.Translate(2151);
                labCh3.Text = Localization.Translate(2152);
                labCh4.Text = Localization.Translate(2153);
                tableLayoutPanel1.ResumeLayout(false);
                tableLayoutPanel1.PerformLayout();
                ResumeLayout(false);
                PerformLayout();
            }
        }

        /// <summary>
        /// Sets the label texts and binds each press combo to a ButtonOperations list filtered by
        /// the capability flags. Short boxes get the ShortPress variant and long boxes the
        /// LongPress variant. Thread and handle checks work as in ApplyLanguage.
        /// </summary>
        private void LoadKeyFunctions()
        {
            if (InvokeRequired)
            {
                MethodInvoker method = LoadKeyFunctions;
                Invoke(method);
            }
            else if (IsHandleCreated)
            {
                string[] array = new string[4]
                {
                    Localization.Translate(1926) + " S1",
                    Localization.Translate(1926) + " S2",
                    Localization.Translate(1926) + " P1",
                    Localization.Translate(1926) + " P2"
                };
                string[] array2 = new string[6]
                {
                    Localization.Translate(2160),
                    Localization.Translate(2161),
                    Localization.Translate(2162),
                    Localization.Translate(2163),
                    Localization.Translate(2164),
                    Localization.Translate(2165)
                };
                // With incoming allowed, the four key labels become P1, P2, P3 and S2, and the six
                // interface labels are reordered. The fourth key row and sixth interface row are
                // hidden, and with SMS the fifth interface row too. This method never sets them
                // visible again.
                if (minimalRules.AllowsIncoming())
                {
                    array = new string[4]
                    {
                        Localization.Translate(1926) + " P1",
                        Localization.Translate(1926) + " P2",
                        Localization.Translate(1926) + " P3",
                        Localization.Translate(1926) + " S2"
                    };
                    array2 = new string[6]
                    {
                        Localization.Translate(2161),
                        Localization.Translate(2166),
                        Localization.Translate(2162),
                        Localization.Translate(2163),
                        Localization.Translate(2160),
                        Localization.Translate(2164)
                    };
                    bool visible = keyLabels[3].Visible = (shortPressBoxes[3].Visible = (longPressBoxes[3].Visible = false));
                    uiKeyLabels[5].Visible = (uiShortPressBoxes[5].Visible = (uiLongPressBoxes[5].Visible = false));
                    if (minimalRules.AllowsSms())
                    {
                        bool visible2 = uiKeyLabels[4].Visible = (uiShortPressBoxes[4].Visible = (uiLongPressBoxes[4].Visible = false));
                    }
                }
                // All four key rows are bound whether hidden or not, so LoadFromSettings and
                // SaveToSettings can read and write every row.
                for (int i = 0; i < 4; i++)
                {
                    string text = array[i];
                    keyLabels[i].Text = text;
                    ComboBox comboBox = shortPressBoxes[i];
                    comboBox.ValueMember = "ID";
                    comboBox.DisplayMember = "Name";
                    // ValueMember ID makes SelectedValue the operation ID that is stored as a
                    // primary channel's range start (short box) or range end (long box).
                    comboBox.DataSource = operationRules.ButtonOperations(Density.ShortPress, hasFlag2, hasFlag8, hasExtFlag1, hasFlag4);
                    ComboBox comboBox2 = longPressBoxes[i];
                    comboBox2.ValueMember = "ID";
                    comboBox2.DisplayMember = "Name";
                    comboBox2.DataSource = operationRules.ButtonOperations(Density.LongPress, hasFlag2, hasFlag8, hasExtFlag1, hasFlag4);
                }
                // Same binding for the six interface keys, whose IDs go to the secondary channels.
                for (int j = 0; j < 6; j++)
                {
                    string text2 = array2[j];
                    uiKeyLabels[j].Text = text2;
                    ComboBox comboBox3 = uiShortPressBoxes[j];
                    comboBox3.ValueMember = "ID";
                    comboBox3.DisplayMember = "Name";
                    comboBox3.DataSource = operationRules.ButtonOperations(Density.ShortPress, hasFlag2, hasFlag8, hasExtFlag1, hasFlag4);
                    ComboBox comboBox4 = uiLongPressBoxes[j];
                    comboBox4.ValueMember = "ID";
                    comboBox4.DisplayMember = "Name";
                    comboBox4.DataSource = operationRules.ButtonOperations(Density.LongPress, hasFlag2, hasFlag8, hasExtFlag1, hasFlag4);
                }
            }
        }

        /// <summary>
        /// Six rows with headers numbered 1 to 6. AllowUserToAddRows is off, so no new-row
        /// placeholder takes a number.
        /// </summary>
        private void InitOneTouchGrid()
        {
            dgvOneTouchCall.RowCount = 6;
            int num = 1;
            foreach (DataGridViewRow row in dgvOneTouchCall.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.HeaderCell.Value = num.ToString();
                    num++;
                }
            }
            dgvOneTouchCall.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
            dgcShortMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Created here so LoadOneTouchGrid can put it first in targetAddresses.
            defaultAddress = Address.DefaultAddress();
        }

        /// <summary>
        /// The keyboard mode column offers only None and Call. Its ten rows get headers 0 to 9,
        /// while the one-touch grid starts at 1.
        /// </summary>
        private void InitKeyboardGrid()
        {
            List<CallModeOperation> list = new List<CallModeOperation>();
            list.Add(new CallModeOperation(Severity.None, Localization.Translate(1558)));
            list.Add(new CallModeOperation(Severity.Call, Localization.Translate(1555)));
            dgcUIMode.ValueMember = "Mode";
            dgcUIMode.DisplayMember = "Name";
            dgcUIMode.DataSource = list;
            dgvKeyOneTouchCall.RowCount = 10;
            int num = 0;
            foreach (DataGridViewRow row in dgvKeyOneTouchCall.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.HeaderCell.Value = num.ToString();
                    num++;
                }
            }
            dgvKeyOneTouchCall.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
            dgcUIShortMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Recreated here as well, so it exists even when transfer is off and InitOneTouchGrid
            // never ran.
            defaultAddress = Address.DefaultAddress();
        }

        /// <summary>
        /// The table and addresses are fetched before the thread check. A call from another thread
        /// therefore fetches them once there and again in the marshalled call. Nothing else happens
        /// before the handle exists.
        /// </summary>
        public void LoadFromSettings()
        {
            settings = step.GetSession().GetZoneTable();
            addresses = step.GetSession().GetAddresses();
            if (InvokeRequired)
            {
                MethodInvoker method = LoadFromSettings;
                Invoke(method);
            }
            else if (IsHandleCreated)
            {
                cbxKnob.SelectedValue = settings.GetGroupTotal();
                if (minimalRules.AllowsConference())
                {
                    // NumericUpDown throws ArgumentOutOfRangeException for a value outside its
                    // designer range of 250 to 3750, so the stored channel total must fall inside
                    // it.
                    numLongPressDuration.Value = settings.GetChannelTotal();
                }
                // Key row i shows primary channel i, with the range start in the short box and the
                // range end in the long box. Interface row j does the same with secondary channel
                // j.
                for (int i = 0; i < 4; i++)
                {
                    shortPressBoxes[i].SelectedValue = settings.GetPrimaryChannels()[i].GetRangeStart();
                    longPressBoxes[i].SelectedValue = settings.GetPrimaryChannels()[i].GetRangeEnd();
                }
                for (int j = 0; j < 6; j++)
                {
                    uiShortPressBoxes[j].SelectedValue = settings.GetSecondaryChannels()[j].GetRangeStart();
                    uiLongPressBoxes[j].SelectedValue = settings.GetSecondaryChannels()[j].GetRangeEnd();
                }
                // The one-touch grid loads first so that targetAddresses is filled before
                // LoadKeyboardGrid. LoadKeyboardGrid builds its own list only when transfer is
                // off.
                if (minimalRules.AllowsTransfer())
                {
                    columnOffset = 0;
                    oneTouchGrid = dgvOneTouchCall;
                    keyboardGrid = dgvKeyOneTouchCall;
                    LoadOneTouchGrid();
                }
                LoadKeyboardGrid();
                // Each zone box gets its own new list, which starts with the default zone. Binding
                // and the selections below can raise SelectedIndexChanged, which rebuilds the
                // matching channel box.
                cbxZone1.DataSource = GetZoneItems(step.GetSession().GetZones(), 0, true);
                cbxZone1.DisplayMember = "Name";
                cbxZone1.ValueMember = "ID";
                cbxZone2.DataSource = GetZoneItems(step.GetSession().GetZones(), 0, true);
                cbxZone2.DisplayMember = "Name";
                cbxZone2.ValueMember = "ID";
                cbxZone3.DataSource = GetZoneItems(step.GetSession().GetZones(), 0, true);
                cbxZone3.DisplayMember = "Name";
                cbxZone3.ValueMember = "ID";
                cbxZone4.DataSource = GetZoneItems(step.GetSession().GetZones(), 0, true);
                cbxZone4.DisplayMember = "Name";
                cbxZone4.ValueMember = "ID";
                // Each zone is selected before its channel, because selecting the zone rebuilds
                // the channel box's list. SelectValue writes the default zone ID back into the map
                // cell when a stored value is not in the list.
                SelectValue(cbxZone1, ref settings.GetChannelMap()[0, 0]);
                SelectValue(cbxCh1, ref settings.GetChannelMap()[0, 1]);
                SelectValue(cbxZone2, ref settings.GetChannelMap()[1, 0]);
                SelectValue(cbxCh2, ref settings.GetChannelMap()[1, 1]);
                SelectValue(cbxZone3, ref settings.GetChannelMap()[2, 0]);
                SelectValue(cbxCh3, ref settings.GetChannelMap()[2, 1]);
                SelectValue(cbxZone4, ref settings.GetChannelMap()[3, 0]);
                SelectValue(cbxCh4, ref settings.GetChannelMap()[3, 1]);
            }
        }

        /// <summary>
        /// activeGrid is set first because the row helpers index activeGrid, not dgvOneTouchCall.
        /// </summary>
        private void LoadOneTouchGrid()
        {
            activeGrid = dgvOneTouchCall;
            shortMessages = step.GetSession().GetMessageBank().GetNonEmptyMessages();
            // True when at least one message has text. It goes to both the address query and the
            // operation queries.
            bool flag = shortMessages.Count > 0;
            if (targetAddresses == null)
            {
                targetAddresses = new List<Address>();
            }
            else
            {
                // Cleared in place rather than replaced, so target cells already bound to this
                // instance keep using it.
                targetAddresses.Clear();
            }
            targetAddresses.Add(defaultAddress);
            List<Address> oneTouchCallItems = addresses.GetOneTouchCallItems(flag);
            if (oneTouchCallItems != null)
            {
                targetAddresses.AddRange(oneTouchCallItems);
            }
            privateOperations = operationRules.OneTouchOperations(Layer.Private, flag);
            groupOperations = operationRules.OneTouchOperations(Layer.Group, flag);
            allOperations = operationRules.OneTouchOperations(Layer.All, flag);
            // Each row's mode cell is set from primary entry i, and then the rest of the row is
            // rebuilt for that mode. A mode other than QuickCall, None or Call leaves the other
            // cells as they were.
            for (int i = 0; i < dgvOneTouchCall.RowCount; i++)
            {
                ((DataGridViewComboBoxCell)dgvOneTouchCall.Rows[i].Cells[0]).Value = settings.GetPrimaryEntries()[i].GetChannelMode();
                Severity mode = settings.GetPrimaryEntries()[i].GetChannelMode();
                switch (mode)
                {
                case Severity.QuickCall:
                    SetupQuickCallRow(i);
                    break;
                case Severity.None:
                    ClearRow(i);
                    break;
                case Severity.Call:
                    SetupCallRow(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the ten keyboard rows from the secondary entries. Unlike the one-touch path, it
        /// works on dgvKeyOneTouchCall directly and uses Address.MaxId as the no-target marker.
        /// </summary>
        private void LoadKeyboardGrid()
        {
            shortMessages = step.GetSession().GetMessageBank().GetNonEmptyMessages();
            bool flag = shortMessages.Count > 0;
            privateOperations = operationRules.OneTouchOperations(Layer.Private, flag);
            groupOperations = operationRules.OneTouchOperations(Layer.Group, flag);
            allOperations = operationRules.OneTouchOperations(Layer.All, flag);
            Layer callType = Layer.None;
            Direction operation = Direction.Call;
            List<OneTouchCallOpreation> list = null;
            if (!minimalRules.AllowsTransfer())
            {
                targetAddresses = new List<Address>();
                targetAddresses.Add(defaultAddress);
                List<Address> oneTouchCallItems = addresses.GetOneTouchCallItems(flag);
                if (oneTouchCallItems != null)
                {
                    targetAddresses.AddRange(oneTouchCallItems);
                }
            }
            for (int i = 0; i < dgvKeyOneTouchCall.RowCount; i++)
            {
                DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[i].Cells[0];
                DataGridViewComboBoxCell dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[i].Cells[columnOffset + 1];
                DataGridViewComboBoxCell dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[i].Cells[columnOffset + 2];
                DataGridViewComboBoxCell dataGridViewComboBoxCell4 = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[i].Cells[columnOffset + 3];
                dataGridViewComboBoxCell.Value = settings.GetSecondaryEntries()[i].GetChannelMode();
                // For a None row, the target, type and message cells are unbound, emptied and
                // locked; the mode cell keeps its value.
                if (settings.GetSecondaryEntries()[i].GetChannelMode() == Severity.None)
                {
                    dataGridViewComboBoxCell2.ReadOnly = true;
                    dataGridViewComboBoxCell2.DataSource = null;
                    dataGridViewComboBoxCell2.Value = null;
                    dataGridViewComboBoxCell2.ReadOnly = true;
                    dataGridViewComboBoxCell2.Style = disabledCellStyle;
                    dataGridViewComboBoxCell3.DataSource = null;
                    dataGridViewComboBoxCell3.Value = null;
                    dataGridViewComboBoxCell3.ReadOnly = true;
                    dataGridViewComboBoxCell3.Style = disabledCellStyle;
                    dataGridViewComboBoxCell4.DataSource = null;
                    dataGridViewComboBoxCell4.Value = null;
                    dataGridViewComboBoxCell4.ReadOnly = true;
                    dataGridViewComboBoxCell4.Style = disabledCellStyle;
                    continue;
                }
                // targetAddresses is filled by LoadOneTouchGrid, or above when that grid is not
                // loaded. The keyboard grid binds the same list.
                dataGridViewComboBoxCell2.DataSource = targetAddresses;
                dataGridViewComboBoxCell2.DisplayMember = "Name";
                dataGridViewComboBoxCell2.ValueMember = "ID";
                // The first list entry, the default address, is shown until a stored index
                // matches.
                dataGridViewComboBoxCell2.Value = targetAddresses[0].ID;
                callType = Layer.None;
                // A Call row with a real stored index looks it up, and a miss resets that index to
                // MaxId in the table itself. So loading alone can change settings: a Call row
                // storing 12 with no address 12 shows the default address and its entry becomes
                // MaxId. Other modes look the index up without resetting it.
                if (settings.GetSecondaryEntries()[i].GetChannelMode() == Severity.Call && settings.GetSecondaryEntries()[i].GetChannelIndex() != Address.MaxId())
                {
                    bool flag2 = false;
                    foreach (Address item in targetAddresses)
                    {
                        if (item.ID == settings.GetSecondaryEntries()[i].GetChannelIndex())
                        {
                            flag2 = true;
                            dataGridViewComboBoxCell2.Value = item.ID;
                            callType = item.GetCallType();
                            break;
                        }
                    }
                    if (!flag2)
                    {
                        settings.GetSecondaryEntries()[i].SetChannelIndex(Address.MaxId());
                    }
                }
                else if (settings.GetSecondaryEntries()[i].GetChannelIndex() != Address.MaxId())
                {
                    foreach (Address item2 in targetAddresses)
                    {
                        if (item2.ID == settings.GetSecondaryEntries()[i].GetChannelIndex())
                        {
                            dataGridViewComboBoxCell2.Value = item2.ID;
                            callType = item2.GetCallType();
                            break;
                        }
                    }
                }
                // callType stays None when no address matched. The list is then null, and the type
                // and message cells are locked.
                switch (callType)
                {
                case Layer.Group:
                    list = groupOperations;
                    break;
                case Layer.Private:
                    list = privateOperations;
                    break;
                default:
                    list = null;
                    break;
                }
                if (list != null)
                {
                    // Keyboard rows bind the shared group or private list directly, where
                    // SetupCallRow copies it. The first entry is the default type until the stored
                    // type is found in the list.
                    dataGridViewComboBoxCell3.DataSource = list;
                    dataGridViewComboBoxCell3.ValueMember = "Type";
                    dataGridViewComboBoxCell3.DisplayMember = "Name";
                    dataGridViewComboBoxCell3.ReadOnly = false;
                    dataGridViewComboBoxCell3.Style = dgvKeyOneTouchCall.RowsDefaultCellStyle;
                    dataGridViewComboBoxCell3.Value = list[0].Type;
                    operation = list[0].Type;
                    if (settings.GetSecondaryEntries()[i].GetChannelType() != operation)
                    {
                        foreach (OneTouchCallOpreation item3 in list)
                        {
                            if (item3.Type == settings.GetSecondaryEntries()[i].GetChannelType())
                            {
                                dataGridViewComboBoxCell3.Value = item3.Type;
                                operation = item3.Type;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    operation = Direction.Call;
                    dataGridViewComboBoxCell3.DataSource = null;
                    dataGridViewComboBoxCell3.Value = null;
                    dataGridViewComboBoxCell3.ReadOnly = true;
                    dataGridViewComboBoxCell3.Style = disabledCellStyle;
                }
                // Only a Message type enables the message cell. It starts on the first message and
                // moves to the message whose ID equals the stored channel power.
                if (operation == Direction.Message)
                {
                    dataGridViewComboBoxCell4.DisplayMember = "Text";
                    dataGridViewComboBoxCell4.ValueMember = "ID";
                    dataGridViewComboBoxCell4.DataSource = shortMessages;
                    dataGridViewComboBoxCell4.ReadOnly = false;
                    dataGridViewComboBoxCell4.Style = dgvKeyOneTouchCall.RowsDefaultCellStyle;
                    dataGridViewComboBoxCell4.Value = shortMessages[0].ID;
                    if (settings.GetSecondaryEntries()[i].GetChannelPower() != shortMessages[0].ID)
                    {
                        foreach (ShortMessage item4 in shortMessages)
                        {
                            if (item4.ID == settings.GetSecondaryEntries()[i].GetChannelPower())
                            {
                                dataGridViewComboBoxCell4.Value = item4.ID;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    dataGridViewComboBoxCell4.DataSource = null;
                    dataGridViewComboBoxCell4.Value = null;
                    dataGridViewComboBoxCell4.ReadOnly = true;
                    dataGridViewComboBoxCell4.Style = disabledCellStyle;
                }
            }
        }

        /// <summary>
        /// Rebuilds one row of activeGrid for Call mode from primary entry row. The target starts
        /// at Address.MaxAnalogNumber and changes only when the stored index matches an address.
        /// That match also gives the call type, which picks the type list.
        /// </summary>
        private void SetupCallRow(int row)
        {
            DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[1];
            DataGridViewComboBoxCell dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[2];
            DataGridViewComboBoxCell dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[3];
            Layer callType = Layer.None;
            Direction operation = Direction.Call;
            List<OneTouchCallOpreation> list = null;
            dataGridViewComboBoxCell.ReadOnly = false;
            dataGridViewComboBoxCell.Style = activeGrid.RowsDefaultCellStyle;
            dataGridViewComboBoxCell.DataSource = targetAddresses;
            dataGridViewComboBoxCell.ValueMember = "ID";
            dataGridViewComboBoxCell.DisplayMember = "Name";
            dataGridViewComboBoxCell.Value = Address.MaxAnalogNumber();
            if (settings.GetPrimaryEntries()[row].GetChannelIndex() != Address.MaxAnalogNumber())
            {
                foreach (Address item in targetAddresses)
                {
                    if (item.ID == settings.GetPrimaryEntries()[row].GetChannelIndex())
                    {
                        dataGridViewComboBoxCell.Value = item.ID;
                        callType = item.GetCallType();
                        break;
                    }
                }
            }
            // The group or private operations are copied into a new list for each row, so each
            // type cell has its own data source.
            switch (callType)
            {
            case Layer.Group:
                list = new List<OneTouchCallOpreation>();
                list.AddRange(groupOperations);
                break;
            case Layer.Private:
                list = new List<OneTouchCallOpreation>();
                list.AddRange(privateOperations);
                break;
            }
            if (list != null)
            {
                dataGridViewComboBoxCell2.DataSource = list;
                dataGridViewComboBoxCell2.ValueMember = "Type";
                dataGridViewComboBoxCell2.DisplayMember = "Name";
                dataGridViewComboBoxCell2.ReadOnly = false;
                dataGridViewComboBoxCell2.Style = activeGrid.RowsDefaultCellStyle;
                dataGridViewComboBoxCell2.Value = list[0].Type;
                operation = list[0].Type;
                // The first type is kept unless the stored type is in the list. If the stored type
                // is Message and the list has it, Message is selected, and the message cell below
                // is then enabled.
                if (settings.GetPrimaryEntries()[row].GetChannelType() != operation)
                {
                    foreach (OneTouchCallOpreation item2 in list)
                    {
                        if (item2.Type == settings.GetPrimaryEntries()[row].GetChannelType())
                        {
                            dataGridViewComboBoxCell2.Value = item2.Type;
                            operation = item2.Type;
                            break;
                        }
                    }
                }
            }
            else
            {
                operation = Direction.Call;
                dataGridViewComboBoxCell2.DataSource = null;
                dataGridViewComboBoxCell2.Value = null;
                dataGridViewComboBoxCell2.ReadOnly = true;
                dataGridViewComboBoxCell2.Style = disabledCellStyle;
            }
            // Message rows bind shortMessages and select the stored channel power if it matches a
            // message ID, otherwise the first message.
            if (operation == Direction.Message)
            {
                dataGridViewComboBoxCell3.DisplayMember = "Text";
                dataGridViewComboBoxCell3.ValueMember = "ID";
                dataGridViewComboBoxCell3.DataSource = shortMessages;
                dataGridViewComboBoxCell3.ReadOnly = false;
                dataGridViewComboBoxCell3.Style = activeGrid.RowsDefaultCellStyle;
                dataGridViewComboBoxCell3.Value = shortMessages[0].ID;
                if (settings.GetPrimaryEntries()[row].GetChannelPower() != shortMessages[0].ID)
                {
                    foreach (ShortMessage item3 in shortMessages)
                    {
                        if (item3.ID == settings.GetPrimaryEntries()[row].GetChannelPower())
                        {
                            dataGridViewComboBoxCell3.Value = item3.ID;
                            break;
                        }
                    }
                }
            }
            else
            {
                dataGridViewComboBoxCell3.DataSource = null;
                dataGridViewComboBoxCell3.Value = null;
                dataGridViewComboBoxCell3.ReadOnly = true;
                dataGridViewComboBoxCell3.Style = disabledCellStyle;
            }
        }

        /// <summary>
        /// Quick-call rows bind the target cell to the fixed quick-call slots and lock the type and
        /// message cells. A stored index equal to KeyBinding.MaxKeyCode or Address.MaxAnalogNumber
        /// shows the MaxKeyCode entry. Any other index is shown as is, and one outside the list is
        /// reported through DataError, which Grid_DataError ignores.
        /// </summary>
        private void SetupQuickCallRow(int row)
        {
            DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[1];
            DataGridViewComboBoxCell dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[2];
            DataGridViewComboBoxCell dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[3];
            dataGridViewComboBoxCell.DataSource = GetQuickCallItems();
            dataGridViewComboBoxCell.ValueMember = "ID";
            dataGridViewComboBoxCell.DisplayMember = "Name";
            dataGridViewComboBoxCell.ReadOnly = false;
            dataGridViewComboBoxCell.Style = activeGrid.RowsDefaultCellStyle;
            if (settings.GetPrimaryEntries()[row].GetChannelIndex() == KeyBinding.MaxKeyCode || settings.GetPrimaryEntries()[row].GetChannelIndex() == Address.MaxAnalogNumber())
            {
                dataGridViewComboBoxCell.Value = KeyBinding.MaxKeyCode;
            }
            else
            {
                dataGridViewComboBoxCell.Value = settings.GetPrimaryEntries()[row].GetChannelIndex();
            }
            dataGridViewComboBoxCell2.DataSource = null;
            dataGridViewComboBoxCell2.Value = null;
            dataGridViewComboBoxCell2.ReadOnly = true;
            dataGridViewComboBoxCell2.Style = disabledCellStyle;
            dataGridViewComboBoxCell3.DataSource = null;
            dataGridViewComboBoxCell3.Value = null;
            dataGridViewComboBoxCell3.ReadOnly = true;
            dataGridViewComboBoxCell3.Style = disabledCellStyle;
        }

        /// <summary>
        /// Keyboard counterpart of SetupCallRow, doing the same steps on dgvKeyOneTouchCall columns
        /// 1 to 3 with secondary entry row. It starts the target at Address.MaxAnalogNumber, while
        /// LoadKeyboardGrid uses Address.MaxId.
        /// </summary>
        private void SetupKeyboardCallRow(int row)
        {
            DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[row].Cells[1];
            DataGridViewComboBoxCell dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[row].Cells[2];
            DataGridViewComboBoxCell dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[row].Cells[3];
            Layer callType = Layer.None;
            Direction operation = Direction.Call;
            List<OneTouchCallOpreation> list = null;
            dataGridViewComboBoxCell.ReadOnly = false;
            dataGridViewComboBoxCell.Style = dgvKeyOneTouchCall.RowsDefaultCellStyle;
            dataGridViewComboBoxCell.DataSource = targetAddresses;
            dataGridViewComboBoxCell.ValueMember = "ID";
            dataGridViewComboBoxCell.DisplayMember = "Name";
            dataGridViewComboBoxCell.Value = Address.MaxAnalogNumber();
            if (settings.GetSecondaryEntries()[row].GetChannelIndex() != Address.MaxAnalogNumber())
            {
                foreach (Address item in targetAddresses)
                {
                    if (item.ID == settings.GetSecondaryEntries()[row].GetChannelIndex())
                    {
                        dataGridViewComboBoxCell.Value = item.ID;
                        callType = item.GetCallType();
                        break;
                    }
                }
            }
            switch (callType)
            {
            case Layer.Group:
                list = new List<OneTouchCallOpreation>();
                list.AddRange(groupOperations);
                break;
            case Layer.Private:
                list = new List<OneTouchCallOpreation>();
                list.AddRange(privateOperations);
                break;
            }
            if (list != null)
            {
                dataGridViewComboBoxCell2.DataSource = list;
                dataGridViewComboBoxCell2.ValueMember = "Type";
                dataGridViewComboBoxCell2.DisplayMember = "Name";
                dataGridViewComboBoxCell2.ReadOnly = false;
                dataGridViewComboBoxCell2.Style = dgvKeyOneTouchCall.RowsDefaultCellStyle;
                dataGridViewComboBoxCell2.Value = list[0].Type;
                operation = list[0].Type;
                if (settings.GetSecondaryEntries()[row].GetChannelType() != operation)
                {
                    foreach (OneTouchCallOpreation item2 in list)
                    {
                        if (item2.Type == settings.GetSecondaryEntries()[row].GetChannelType())
                        {
                            dataGridViewComboBoxCell2.Value = item2.Type;
                            operation = item2.Type;
                            break;
                        }
                    }
                }
            }
            else
            {
                operation = Direction.Call;
                dataGridViewComboBoxCell2.DataSource = null;
                dataGridViewComboBoxCell2.Value = null;
                dataGridViewComboBoxCell2.ReadOnly = true;
                dataGridViewComboBoxCell2.Style = disabledCellStyle;
            }
            if (operation == Direction.Message)
            {
                dataGridViewComboBoxCell3.DisplayMember = "Text";
                dataGridViewComboBoxCell3.ValueMember = "ID";
                dataGridViewComboBoxCell3.DataSource = shortMessages;
                dataGridViewComboBoxCell3.ReadOnly = false;
                dataGridViewComboBoxCell3.Style = dgvKeyOneTouchCall.RowsDefaultCellStyle;
                dataGridViewComboBoxCell3.Value = shortMessages[0].ID;
                if (settings.GetSecondaryEntries()[row].GetChannelPower() != shortMessages[0].ID)
                {
                    foreach (ShortMessage item3 in shortMessages)
                    {
                        if (item3.ID == settings.GetSecondaryEntries()[row].GetChannelPower())
                        {
                            dataGridViewComboBoxCell3.Value = item3.ID;
                            break;
                        }
                    }
                }
            }
            else
            {
                dataGridViewComboBoxCell3.DataSource = null;
                dataGridViewComboBoxCell3.Value = null;
                dataGridViewComboBoxCell3.ReadOnly = true;
                dataGridViewComboBoxCell3.Style = disabledCellStyle;
            }
        }

        /// <summary>
        /// Keyboard counterpart of SetupQuickCallRow, reading secondary entry row and writing
        /// dgvKeyOneTouchCall.
        /// </summary>
        private void SetupKeyboardQuickCallRow(int row)
        {
            DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[row].Cells[1];
            DataGridViewComboBoxCell dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[row].Cells[2];
            DataGridViewComboBoxCell dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)dgvKeyOneTouchCall.Rows[row].Cells[3];
            dataGridViewComboBoxCell.DataSource = GetQuickCallItems();
            dataGridViewComboBoxCell.ValueMember = "ID";
            dataGridViewComboBoxCell.DisplayMember = "Name";
            dataGridViewComboBoxCell.ReadOnly = false;
            dataGridViewComboBoxCell.Style = dgvKeyOneTouchCall.RowsDefaultCellStyle;
            if (settings.GetSecondaryEntries()[row].GetChannelIndex() == KeyBinding.MaxKeyCode || settings.GetSecondaryEntries()[row].GetChannelIndex() == Address.MaxAnalogNumber())
            {
                dataGridViewComboBoxCell.Value = KeyBinding.MaxKeyCode;
            }
            else
            {
                dataGridViewComboBoxCell.Value = settings.GetSecondaryEntries()[row].GetChannelIndex();
            }
            dataGridViewComboBoxCell2.DataSource = null;
            dataGridViewComboBoxCell2.Value = null;
            dataGridViewComboBoxCell2.ReadOnly = true;
            dataGridViewComboBoxCell2.Style = disabledCellStyle;
            dataGridViewComboBoxCell3.DataSource = null;
            dataGridViewComboBoxCell3.Value = null;
            dataGridViewComboBoxCell3.ReadOnly = true;
            dataGridViewComboBoxCell3.Style = disabledCellStyle;
        }

        /// <summary>
        /// Unbinds and locks columns 1 to 3 of activeGrid and leaves the mode cell in column 0
        /// alone. Both grids use it, so activeGrid must point at the right grid first.
        /// </summary>
        private void ClearRow(int row)
        {
            DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[1];
            DataGridViewComboBoxCell dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[2];
            DataGridViewComboBoxCell dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)activeGrid.Rows[row].Cells[3];
            dataGridViewComboBoxCell.DataSource = null;
            dataGridViewComboBoxCell.Value = null;
            dataGridViewComboBoxCell.ReadOnly = true;
            dataGridViewComboBoxCell.Style = disabledCellStyle;
            dataGridViewComboBoxCell2.DataSource = null;
            dataGridViewComboBoxCell2.Value = null;
            dataGridViewComboBoxCell2.ReadOnly = true;
            dataGridViewComboBoxCell2.Style = disabledCellStyle;
            dataGridViewComboBoxCell3.DataSource = null;
            dataGridViewComboBoxCell3.Value = null;
            dataGridViewComboBoxCell3.ReadOnly = true;
            dataGridViewComboBoxCell3.Style = disabledCellStyle;
        }

        /// <summary>
        /// Returns a new list on each call: a MaxKeyCode entry with translated text, followed by
        /// five slots with IDs 0 to 4 whose names are fixed literal text.
        /// </summary>
        private List<KeyBinding> GetQuickCallItems()
        {
            return new List<KeyBinding>
            {
                new KeyBinding(KeyBinding.MaxKeyCode, Localization.Translate(1558)),
                new KeyBinding(0, "快捷呼叫1"),
                new KeyBinding(1, "快捷呼叫2"),
                new KeyBinding(2, "快捷呼叫3"),
                new KeyBinding(3, "快捷呼叫4"),
                new KeyBinding(4, "快捷呼叫5")
            };
        }

        /// <summary>
        /// Writes all controls back into the table. The unboxing casts assume each combo has a
        /// selection, and a null SelectedValue makes them throw.
        /// </summary>
        private void SaveToSettings()
        {
            if (settings == null)
            {
                return;
            }
            settings.SetGroupTotal((int)cbxKnob.SelectedValue);
            // Written only when conference is allowed, the same condition under which the control
            // is shown and loaded.
            if (minimalRules.AllowsConference())
            {
                settings.SetChannelTotal((int)numLongPressDuration.Value);
            }
            // Mirror of LoadFromSettings: the short box goes to the range start and the long box
            // to the range end.
            for (int i = 0; i < 4; i++)
            {
                int val = (int)shortPressBoxes[i].SelectedValue;
                int val2 = (int)longPressBoxes[i].SelectedValue;
                settings.GetPrimaryChannels()[i].SetRangeStart(val);
                settings.GetPrimaryChannels()[i].SetRangeEnd(val2);
            }
            for (int j = 0; j < 6; j++)
            {
                int val3 = (int)uiShortPressBoxes[j].SelectedValue;
                int val4 = (int)uiLongPressBoxes[j].SelectedValue;
                settings.GetSecondaryChannels()[j].SetRangeStart(val3);
                settings.GetSecondaryChannels()[j].SetRangeEnd(val4);
            }
            // Map row i column 0 takes the zone ID and column 1 the channel box value. When the
            // default zone was chosen, that value is the default zone's own ID.
            settings.GetChannelMap()[0, 0] = (int)cbxZone1.SelectedValue;
            settings.GetChannelMap()[0, 1] = (int)cbxCh1.SelectedValue;
            settings.GetChannelMap()[1, 0] = (int)cbxZone2.SelectedValue;
            settings.GetChannelMap()[1, 1] = (int)cbxCh2.SelectedValue;
            settings.GetChannelMap()[2, 0] = (int)cbxZone3.SelectedValue;
            settings.GetChannelMap()[2, 1] = (int)cbxCh3.SelectedValue;
            settings.GetChannelMap()[3, 0] = (int)cbxZone4.SelectedValue;
            settings.GetChannelMap()[3, 1] = (int)cbxCh4.SelectedValue;
            // The one-touch grid is saved only under transfer, the same condition that loaded it.
            // The keyboard grid is saved every time.
            if (minimalRules.AllowsTransfer())
            {
                SaveOneTouchGrid();
            }
            SaveKeyboardGrid();
        }

        /// <summary>
        /// Rows whose mode cell holds no Severity are skipped, so their primary entries stay
        /// unchanged. For other rows the mode is stored first, and the mode then picks which fields
        /// are written.
        /// </summary>
        private void SaveOneTouchGrid()
        {
            for (int i = 0; i < dgvOneTouchCall.RowCount; i++)
            {
                if (dgvOneTouchCall[0, i].Value is Severity)
                {
                    Severity val = (Severity)dgvOneTouchCall[0, i].Value;
                    settings.GetPrimaryEntries()[i].SetChannelMode(val);
                    switch (val)
                    {
                    case Severity.Call:
                        SaveCallRow(i);
                        break;
                    case Severity.None:
                        ClearEntry(i);
                        break;
                    case Severity.QuickCall:
                        SaveQuickCallRow(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Every row is written. A row without a Severity mode is reset to None, MaxId, Call and
        /// ShortMessage.InvaildID. Otherwise the mode is stored, and a target that is not an int
        /// counts as MaxId, which resets the other three fields; a None row, whose target cell was
        /// emptied, takes that path.
        /// </summary>
        private void SaveKeyboardGrid()
        {
            for (int i = 0; i < dgvKeyOneTouchCall.RowCount; i++)
            {
                if (dgvKeyOneTouchCall[0, i].Value is Severity)
                {
                    settings.GetSecondaryEntries()[i].SetChannelMode((Severity)dgvKeyOneTouchCall[0, i].Value);
                    int num = (dgvKeyOneTouchCall[columnOffset + 1, i].Value is int) ? (int)dgvKeyOneTouchCall[columnOffset + 1, i].Value : Address.MaxId();
                    if (num != Address.MaxId())
                    {
                        // A missing type falls back to Call. Channel power holds a message ID only
                        // for Message rows with a chosen message, and InvaildID otherwise.
                        Direction val = (!(dgvKeyOneTouchCall[2, i].Value is Direction)) ? Direction.Call : ((Direction)dgvKeyOneTouchCall[2, i].Value);
                        settings.GetSecondaryEntries()[i].SetChannelIndex(num);
                        settings.GetSecondaryEntries()[i].SetChannelType(val);
                        if (val == Direction.Message && dgvKeyOneTouchCall[3, i].Value is int)
                        {
                            settings.GetSecondaryEntries()[i].SetChannelPower((int)dgvKeyOneTouchCall[3, i].Value);
                        }
                        else
                        {
                            settings.GetSecondaryEntries()[i].SetChannelPower(ShortMessage.InvaildID);
                        }
                    }
                    else
                    {
                        settings.GetSecondaryEntries()[i].SetChannelIndex(Address.MaxId());
                        settings.GetSecondaryEntries()[i].SetChannelType(Direction.Call);
                        settings.GetSecondaryEntries()[i].SetChannelPower(ShortMessage.InvaildID);
                    }
                }
                else
                {
                    settings.GetSecondaryEntries()[i].SetChannelMode(Severity.None);
                    settings.GetSecondaryEntries()[i].SetChannelIndex(Address.MaxId());
                    settings.GetSecondaryEntries()[i].SetChannelType(Direction.Call);
                    settings.GetSecondaryEntries()[i].SetChannelPower(ShortMessage.InvaildID);
                }
            }
        }

        /// <summary>
        /// Stores the target only when it is an int other than Address.MaxAnalogNumber. Every other
        /// case resets index, type and power to the empty entry.
        /// </summary>
        private void SaveCallRow(int row)
        {
            if (dgvOneTouchCall[1, row].Value is int)
            {
                int num = (int)dgvOneTouchCall[1, row].Value;
                if (num != Address.MaxAnalogNumber())
                {
                    Direction val = (!(dgvOneTouchCall[2, row].Value is Direction)) ? Direction.Call : ((Direction)dgvOneTouchCall[2, row].Value);
                    settings.GetPrimaryEntries()[row].SetChannelIndex(num);
                    settings.GetPrimaryEntries()[row].SetChannelType(val);
                    if (val == Direction.Message && dgvOneTouchCall[3, row].Value is int)
                    {
                        settings.GetPrimaryEntries()[row].SetChannelPower((int)dgvOneTouchCall[3, row].Value);
                    }
                    else
                    {
                        settings.GetPrimaryEntries()[row].SetChannelPower(ShortMessage.InvaildID);
                    }
                }
                else
                {
                    settings.GetPrimaryEntries()[row].SetChannelIndex(Address.MaxAnalogNumber());
                    settings.GetPrimaryEntries()[row].SetChannelType(Direction.Call);
                    settings.GetPrimaryEntries()[row].SetChannelPower(ShortMessage.InvaildID);
                }
            }
            else
            {
                settings.GetPrimaryEntries()[row].SetChannelIndex(Address.MaxAnalogNumber());
                settings.GetPrimaryEntries()[row].SetChannelType(Direction.Call);
                settings.GetPrimaryEntries()[row].SetChannelPower(ShortMessage.InvaildID);
            }
        }

        /// <summary>
        /// Stores the chosen quick-call slot, or MaxKeyCode when none is set. Type and power go
        /// back to Call and InvaildID in both cases.
        /// </summary>
        private void SaveQuickCallRow(int row)
        {
            if (dgvOneTouchCall[1, row].Value is int)
            {
                int num = (int)dgvOneTouchCall[1, row].Value;
                settings.GetPrimaryEntries()[row].SetChannelIndex(num);
            }
            else
            {
                settings.GetPrimaryEntries()[row].SetChannelIndex(KeyBinding.MaxKeyCode);
            }
            settings.GetPrimaryEntries()[row].SetChannelType(Direction.Call);
            settings.GetPrimaryEntries()[row].SetChannelPower(ShortMessage.InvaildID);
        }

        /// <summary>
        /// Writes the empty primary entry: MaxAnalogNumber, Call and InvaildID. The caller has
        /// already stored mode None.
        /// </summary>
        private void ClearEntry(int row)
        {
            settings.GetPrimaryEntries()[row].SetChannelIndex(Address.MaxAnalogNumber());
            settings.GetPrimaryEntries()[row].SetChannelType(Direction.Call);
            settings.GetPrimaryEntries()[row].SetChannelPower(ShortMessage.InvaildID);
        }

        /// <summary>
        /// The grid reuses one editing control across cells, so a handler attached while editing
        /// column 0 stays attached when that control later edits column 1. Removing before adding
        /// keeps a single copy, and each handler rechecks the current column. activeGrid is set to
        /// the sender so the row helpers act on this grid.
        /// </summary>
        private void dgvOneTouchCall_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            activeGrid = (sender as DataGridView);
            if (activeGrid != null && activeGrid.CurrentCell.ColumnIndex == 0 && e.Control is DataGridViewComboBoxEditingControl)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    comboBox.SelectionChangeCommitted -= ModeCombo_SelectionChangeCommitted;
                    comboBox.SelectionChangeCommitted += ModeCombo_SelectionChangeCommitted;
                }
            }
            else if (activeGrid != null && activeGrid.CurrentCell.ColumnIndex == 1 && e.Control is DataGridViewComboBoxEditingControl)
            {
                ComboBox comboBox2 = e.Control as ComboBox;
                if (comboBox2 != null)
                {
                    comboBox2.SelectionChangeCommitted -= TargetCombo_SelectionChangeCommitted;
                    comboBox2.SelectionChangeCommitted += TargetCombo_SelectionChangeCommitted;
                }
            }
            else if (activeGrid != null && activeGrid.CurrentCell.ColumnIndex == 2 && e.Control is DataGridViewComboBoxEditingControl && e.Control is ComboBox)
            {
                ComboBox comboBox3 = e.Control as ComboBox;
                if (comboBox3 != null)
                {
                    comboBox3.SelectionChangeCommitted -= TypeCombo_SelectionChangeCommitted;
                    comboBox3.SelectionChangeCommitted += TypeCombo_SelectionChangeCommitted;
                }
            }
        }

        /// <summary>
        /// Same hook-up for the keyboard grid, except that the mode column uses
        /// KeyboardModeCombo_SelectionChangeCommitted. The target and type handlers are shared and
        /// rely on the activeGrid set here.
        /// </summary>
        private void dgvKeyOneTouchCall_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            activeGrid = (sender as DataGridView);
            if (activeGrid != null && activeGrid.CurrentCell.ColumnIndex == 0 && e.Control is DataGridViewComboBoxEditingControl)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox != null)
                {
                    comboBox.SelectionChangeCommitted -= KeyboardModeCombo_SelectionChangeCommitted;
                    comboBox.SelectionChangeCommitted += KeyboardModeCombo_SelectionChangeCommitted;
                }
            }
            else if (activeGrid != null && activeGrid.CurrentCell.ColumnIndex == 1 && e.Control is DataGridViewComboBoxEditingControl)
            {
                ComboBox comboBox2 = e.Control as ComboBox;
                if (comboBox2 != null)
                {
                    comboBox2.SelectionChangeCommitted -= TargetCombo_SelectionChangeCommitted;
                    comboBox2.SelectionChangeCommitted += TargetCombo_SelectionChangeCommitted;
                }
            }
            else if (activeGrid != null && activeGrid.CurrentCell.ColumnIndex == 2 && e.Control is DataGridViewComboBoxEditingControl && e.Control is ComboBox)
            {
                ComboBox comboBox3 = e.Control as ComboBox;
                if (comboBox3 != null)
                {
                    comboBox3.SelectionChangeCommitted -= TypeCombo_SelectionChangeCommitted;
                    comboBox3.SelectionChangeCommitted += TypeCombo_SelectionChangeCommitted;
                }
            }
        }

        /// <summary>
        /// Rebuilds the edited row when a mode is committed. The new mode comes from the combo, but
        /// only when the cell already holds a Severity. A cell with no Severity value is treated as
        /// None, and the row is cleared.
        /// </summary>
        private void ModeCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (activeGrid.CurrentCell.ColumnIndex != 0 || !(sender is DataGridViewComboBoxEditingControl))
            {
                return;
            }
            DataGridViewComboBoxEditingControl dataGridViewComboBoxEditingControl = sender as DataGridViewComboBoxEditingControl;
            if (dataGridViewComboBoxEditingControl != null)
            {
                int editingControlRowIndex = dataGridViewComboBoxEditingControl.EditingControlRowIndex;
                ComboBox comboBox = sender as ComboBox;
                if (comboBox != null && comboBox.SelectedValue != null)
                {
                    DataGridViewComboBoxCell dataGridViewComboBoxCell = activeGrid.Rows[editingControlRowIndex].Cells[0] as DataGridViewComboBoxCell;
                    if (dataGridViewComboBoxCell != null)
                    {
                        Severity mode = (!(dataGridViewComboBoxCell.Value is Severity)) ? Severity.None : ((Severity)comboBox.SelectedValue);
                        switch (mode)
                        {
                        case Severity.QuickCall:
                            SetupQuickCallRow(editingControlRowIndex);
                            break;
                        case Severity.None:
                            ClearRow(editingControlRowIndex);
                            break;
                        case Severity.Call:
                            SetupCallRow(editingControlRowIndex);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the type cell for the committed target. A Group address gives group operations
        /// with default Call, and a Private address gives private operations with default Alert.
        /// The current type is kept when the new list contains it. An address that is not found, or
        /// has another call type, locks both the type and message cells; otherwise the message cell
        /// is left unchanged.
        /// </summary>
        private void TargetCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (activeGrid.CurrentCell.ColumnIndex == 1)
            {
                DataGridViewComboBoxEditingControl dataGridViewComboBoxEditingControl = sender as DataGridViewComboBoxEditingControl;
                if (dataGridViewComboBoxEditingControl != null)
                {
                    int editingControlRowIndex = dataGridViewComboBoxEditingControl.EditingControlRowIndex;
                    ComboBox comboBox = sender as ComboBox;
                    if (comboBox != null && comboBox.SelectedValue != null)
                    {
                        DataGridViewComboBoxCell dataGridViewComboBoxCell = activeGrid.Rows[editingControlRowIndex].Cells[2] as DataGridViewComboBoxCell;
                        DataGridViewComboBoxCell dataGridViewComboBoxCell2 = activeGrid.Rows[editingControlRowIndex].Cells[3] as DataGridViewComboBoxCell;
                        if (dataGridViewComboBoxCell != null)
                        {
                            int key = (int)comboBox.SelectedValue;
                            Address address = addresses.FindById(default(Anchor), key);
                            Direction currentOperation = (!(dataGridViewComboBoxCell.Value is Direction)) ? Direction.Call : ((Direction)dataGridViewComboBoxCell.Value);
                            Direction defaultOperation = Direction.Call;
                            List<OneTouchCallOpreation> list = null;
                            if (address != null)
                            {
                                if (address.GetCallType() == Layer.Group)
                                {
                                    list = groupOperations;
                                    defaultOperation = Direction.Call;
                                }
                                else if (address.GetCallType() == Layer.Private)
                                {
                                    list = privateOperations;
                                    defaultOperation = Direction.Alert;
                                }
                            }
                            if (list != null)
                            {
                                dataGridViewComboBoxCell.DataSource = list;
                                dataGridViewComboBoxCell.ValueMember = "Type";
                                dataGridViewComboBoxCell.DisplayMember = "Name";
                                dataGridViewComboBoxCell.ReadOnly = false;
                                dataGridViewComboBoxCell.Style = activeGrid.RowsDefaultCellStyle;
                                foreach (OneTouchCallOpreation item in list)
                                {
                                    if (currentOperation == item.Type)
                                    {
                                        dataGridViewComboBoxCell.Value = currentOperation;
                                        return;
                                    }
                                }
                                dataGridViewComboBoxCell.Value = defaultOperation;
                            }
                            else
                            {
                                dataGridViewComboBoxCell.DataSource = null;
                                dataGridViewComboBoxCell.Value = null;
                                dataGridViewComboBoxCell.ReadOnly = true;
                                dataGridViewComboBoxCell.Style = disabledCellStyle;
                                dataGridViewComboBoxCell2.DataSource = null;
                                dataGridViewComboBoxCell2.Value = null;
                                dataGridViewComboBoxCell2.ReadOnly = true;
                                dataGridViewComboBoxCell2.Style = disabledCellStyle;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A committed Message type enables the message cell with shortMessages, selecting the
        /// first message if the cell was empty. Any other type locks and unbinds the cell but keeps
        /// its Value, which the save methods read only for Message rows.
        /// </summary>
        private void TypeCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (activeGrid.CurrentCell.ColumnIndex == 2)
            {
                DataGridViewComboBoxEditingControl dataGridViewComboBoxEditingControl = sender as DataGridViewComboBoxEditingControl;
                if (dataGridViewComboBoxEditingControl != null)
                {
                    int editingControlRowIndex = dataGridViewComboBoxEditingControl.EditingControlRowIndex;
                    ComboBox comboBox = sender as ComboBox;
                    if (comboBox != null && comboBox.SelectedValue != null)
                    {
                        DataGridViewComboBoxCell dataGridViewComboBoxCell = activeGrid.Rows[editingControlRowIndex].Cells[3] as DataGridViewComboBoxCell;
                        if (dataGridViewComboBoxCell != null)
                        {
                            if ((Direction)comboBox.SelectedValue == Direction.Message)
                            {
                                dataGridViewComboBoxCell.ReadOnly = false;
                                dataGridViewComboBoxCell.Style = activeGrid.RowsDefaultCellStyle;
                                dataGridViewComboBoxCell.DisplayMember = "Text";
                                dataGridViewComboBoxCell.ValueMember = "ID";
                                dataGridViewComboBoxCell.DataSource = shortMessages;
                                if (dataGridViewComboBoxCell.Value == null)
                                {
                                    dataGridViewComboBoxCell.Value = shortMessages[0].ID;
                                }
                            }
                            else
                            {
                                dataGridViewComboBoxCell.ReadOnly = true;
                                dataGridViewComboBoxCell.Style = disabledCellStyle;
                                dataGridViewComboBoxCell.DataSource = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keyboard version of ModeCombo_SelectionChangeCommitted with the same gating. Call and
        /// QuickCall rebuild through the keyboard helpers, while None uses ClearRow on activeGrid.
        /// </summary>
        private void KeyboardModeCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (activeGrid.CurrentCell.ColumnIndex != 0 || !(sender is DataGridViewComboBoxEditingControl))
            {
                return;
            }
            DataGridViewComboBoxEditingControl dataGridViewComboBoxEditingControl = sender as DataGridViewComboBoxEditingControl;
            if (dataGridViewComboBoxEditingControl != null)
            {
                int editingControlRowIndex = dataGridViewComboBoxEditingControl.EditingControlRowIndex;
                ComboBox comboBox = sender as ComboBox;
                if (comboBox != null && comboBox.SelectedValue != null)
                {
                    DataGridViewComboBoxCell dataGridViewComboBoxCell = activeGrid.Rows[editingControlRowIndex].Cells[0] as DataGridViewComboBoxCell;
                    if (dataGridViewComboBoxCell != null)
                    {
                        Severity mode = (!(dataGridViewComboBoxCell.Value is Severity)) ? Severity.None : ((Severity)comboBox.SelectedValue);
                        switch (mode)
                        {
                        case Severity.QuickCall:
                            SetupKeyboardQuickCallRow(editingControlRowIndex);
                            break;
                        case Severity.None:
                            ClearRow(editingControlRowIndex);
                            break;
                        case Severity.Call:
                            SetupKeyboardCallRow(editingControlRowIndex);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaching any handler stops DataGridView from showing its default error dialog. This one
        /// ignores the error, so cell values missing from their lists pass silently.
        /// </summary>
        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void tableLayoutPanel1_Click(object sender, EventArgs e)
        {
            TableLayoutPanel tableLayoutPanel = sender as TableLayoutPanel;
            if (tableLayoutPanel != null)
            {
                tableLayoutPanel.Select();
            }
        }

        /// <summary>
        /// Takes the last character of the name as a digit and subtracts one: cbxBtnSP3 gives 3 - 1
        /// = 2. It works only for single-digit suffixes, and a non-digit makes Convert.ToInt32
        /// throw FormatException.
        /// </summary>
        private int GetIndexFromName(string name)
        {
            int length = name.Length;
            return Convert.ToInt32(name.Substring(length - 1, 1)) - 1;
        }

        /// <summary>
        /// Keeps a short/long pair consistent, and does nothing until both boxes have a
        /// ValueMember. If the source selects SmsLimit, the partner moves to IncomingLimit;
        /// otherwise, a partner on IncomingLimit moves to OutgoingLimit. Setting the partner raises
        /// its own SelectedValueChanged, so this runs again with the roles swapped.
        /// </summary>
        private void SyncPair(ComboBox source, ComboBox partner)
        {
            if (source != null && partner != null && !string.IsNullOrEmpty(source.ValueMember) && !string.IsNullOrEmpty(partner.ValueMember))
            {
                if ((int)source.SelectedValue == operationRules.SmsLimit())
                {
                    partner.SelectedValue = operationRules.IncomingLimit();
                }
                else if ((int)partner.SelectedValue == operationRules.IncomingLimit())
                {
                    partner.SelectedValue = operationRules.OutgoingLimit();
                }
            }
        }

        /// <summary>
        /// A short-press change in key row n syncs long-press box n, with the row taken from the
        /// name digit.
        /// </summary>
        private void cbxBtnSP_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null && comboBox.SelectedValue != null)
            {
                int index = GetIndexFromName(comboBox.Name);
                ComboBox partner = longPressBoxes[index];
                SyncPair(comboBox, partner);
            }
        }

        /// <summary>
        /// Reverse direction: a long-press change syncs the short box in the same row.
        /// </summary>
        private void cbxBtnLP_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null && comboBox.SelectedValue != null)
            {
                int index = GetIndexFromName(comboBox.Name);
                ComboBox comboBox2 = shortPressBoxes[index];
                if (comboBox2 != null)
                {
                    SyncPair(comboBox, comboBox2);
                }
            }
        }

        /// <summary>
        /// Same pairing for the interface keys, indexing the six-entry lists.
        /// </summary>
        private void cbxUIBtnSP_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null && comboBox.SelectedValue != null)
            {
                int index = GetIndexFromName(comboBox.Name);
                ComboBox partner = uiLongPressBoxes[index];
                SyncPair(comboBox, partner);
            }
        }

        private void cbxUIBtnLP_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null && comboBox.SelectedValue != null)
            {
                int index = GetIndexFromName(comboBox.Name);
                ComboBox partner = uiShortPressBoxes[index];
                SyncPair(comboBox, partner);
            }
        }

        /// <summary>
        /// Owner draw for the combos. Index -1, meaning no item, draws nothing. Otherwise it draws
        /// the background and focus rectangle, then the item text in the event's font and fore
        /// colour, 3 pixels below the item's top.
        /// </summary>
        private void Combo_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics graphics = e.Graphics;
            string text = comboBox.GetItemText(comboBox.Items[e.Index]).ToString();
            Font font = e.Font;
            Brush brush = new SolidBrush(e.ForeColor);
            int x = e.Bounds.X;
            Rectangle bounds = e.Bounds;
            graphics.DrawString(text, font, brush, x, bounds.Y + 3);
        }

        /// <summary>
        /// Rebuilds the channel box paired with this zone box. The default zone gives a one-entry
        /// list holding the default zone itself, so the channel value saved is its ID. Any other
        /// zone lists that zone's channels, looked up by its ID.
        /// </summary>
        private void cbxZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            ZoneItem zoneItem;
            if (comboBox == null || (zoneItem = (comboBox.SelectedItem as ZoneItem)) == null)
            {
                return;
            }
            int iD = zoneItem.ID;
            // Same digit rule as GetIndexFromName, so cbxZone2 maps to channel box index 1.
            int num = Convert.ToInt32(comboBox.Name.Substring(comboBox.Name.Length - 1, 1)) - 1;
            if (zoneItem == ZoneItem.GetDefaultZone())
            {
                List<ZoneItem> list = new List<ZoneItem>
                {
                    ZoneItem.GetDefaultZone()
                };
                ComboBox comboBox2 = channelBoxes[num];
                comboBox2.DisplayMember = "Name";
                comboBox2.ValueMember = "ID";
                comboBox2.DataSource = list;
            }
            else
            {
                ComboBox comboBox3 = channelBoxes[num];
                comboBox3.DisplayMember = "Name";
                comboBox3.ValueMember = "ID";
                comboBox3.DataSource = GetChannelItems(iD);
            }
        }

        /// <summary>
        /// Returns a new list on each call, with the default zone first followed by every item the
        /// collection converts.
        /// </summary>
        private List<ZoneItem> GetZoneItems(ZoneCollection zones, int m, bool x = false)
        {
            List<ZoneItem> list = new List<ZoneItem>
            {
                ZoneItem.GetDefaultZone()
            };
            list.AddRange(zones.ToZoneItems());
            return list;
        }

        /// <summary>
        /// Looks up the zone by the number the zone box supplied and converts its channels to
        /// items.
        /// </summary>
        private List<ChannelItem> GetChannelItems(int zoneNumber)
        {
            List<ChannelItem> list = new List<ChannelItem>();
            Zone value = step.GetSession().GetZones().ZoneByNumber(zoneNumber);
            list.AddRange(value.Channels().ToChannelItems());
            return list;
        }

        /// <summary>
        /// Tries the stored value first. If nothing matches and the list has items, it selects the
        /// first item and writes the default zone ID into the referenced map cell, for channel
        /// boxes too. For example, a stored zone 9 that is absent leaves index 0 selected and the
        /// cell holding the default zone ID.
        /// </summary>
        private void SelectValue(ComboBox comboBox, ref int value)
        {
            comboBox.SelectedValue = value;
            if (comboBox.SelectedValue == null && comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
                value = ZoneItem.GetDefaultZone().ID;
            }
        }

        /// <summary>
        /// Disposes the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides placement, it wires each press combo to its SyncPair handler
        /// and each zone box to cbxZone_SelectedIndexChanged. It also wires both grids to their
        /// EditingControlShowing handlers and Grid_DataError, and the page's Load and Validated.
        /// Control names end in the digits that the index handlers parse.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            numLongPressDuration = new NumericUpDown();
            labLongPressDuration = new Label();
            gbxBtn = new TitledGroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            labBtn1 = new Label();
            labShortPress = new Label();
            cbxBtnSP1 = new ComboBox();
            cbxBtnLP1 = new ComboBox();
            labBtn2 = new Label();
            labBtn3 = new Label();
            labBtn4 = new Label();
            cbxBtnSP2 = new ComboBox();
            cbxBtnSP3 = new ComboBox();
            cbxBtnSP4 = new ComboBox();
            cbxBtnLP2 = new ComboBox();
            cbxBtnLP3 = new ComboBox();
            cbxBtnLP4 = new ComboBox();
            labLongPress = new Label();
            gbxUIBtn = new TitledGroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            labUIBtn1 = new Label();
            labUIShortPress = new Label();
            cbxUIBtnSP1 = new ComboBox();
            labUILongPress = new Label();
            cbxUIBtnLP1 = new ComboBox();
            labUIBtn2 = new Label();
            labUIBtn3 = new Label();
            labUIBtn4 = new Label();
            cbxUIBtnSP2 = new ComboBox();
            cbxUIBtnSP3 = new ComboBox();
            cbxUIBtnSP4 = new ComboBox();
            cbxUIBtnLP2 = new ComboBox();
            cbxUIBtnLP3 = new ComboBox();
            cbxUIBtnLP4 = new ComboBox();
            labUIBtn5 = new Label();
            cbxUIBtnLP5 = new ComboBox();
            cbxUIBtnSP5 = new ComboBox();
            labUIBtn6 = new Label();
            cbxUIBtnSP6 = new ComboBox();
            cbxUIBtnLP6 = new ComboBox();
            gbxPreCh = new TitledGroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            labCh1 = new Label();
            labCh2 = new Label();
            labCh3 = new Label();
            labCh4 = new Label();
            cbxZone1 = new ComboBox();
            cbxCh1 = new ComboBox();
            cbxCh2 = new ComboBox();
            cbxCh3 = new ComboBox();
            cbxCh4 = new ComboBox();
            cbxZone4 = new ComboBox();
            cbxZone3 = new ComboBox();
            cbxZone2 = new ComboBox();
            gbxOneCall = new TitledGroupBox();
            dgvOneTouchCall = new DataGridView();
            dgcMode = new DataGridViewComboBoxColumn();
            dgcTarget = new DataGridViewComboBoxColumn();
            dgcType = new DataGridViewComboBoxColumn();
            dgcShortMessage = new DataGridViewComboBoxColumn();
            gbxKeyboard = new TitledGroupBox();
            dgvKeyOneTouchCall = new DataGridView();
            dgcUIMode = new DataGridViewComboBoxColumn();
            dgcUITarget = new DataGridViewComboBoxColumn();
            dgcUIType = new DataGridViewComboBoxColumn();
            dgcUIShortMessage = new DataGridViewComboBoxColumn();
            labKnob = new Label();
            cbxKnob = new ComboBox();
            labTitle = new Label();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)numLongPressDuration).BeginInit();
            gbxBtn.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            gbxUIBtn.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            gbxPreCh.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            gbxOneCall.SuspendLayout();
            ((ISupportInitialize)dgvOneTouchCall).BeginInit();
            gbxKeyboard.SuspendLayout();
            ((ISupportInitialize)dgvKeyOneTouchCall).BeginInit();
            SuspendLayout();
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Controls.Add(numLongPressDuration, 2, 1);
            tableLayoutPanel1.Controls.Add(labLongPressDuration, 1, 1);
            tableLayoutPanel1.Controls.Add(gbxBtn, 1, 3);
            tableLayoutPanel1.Controls.Add(gbxUIBtn, 1, 4);
            tableLayoutPanel1.Controls.Add(gbxPreCh, 1, 5);
            tableLayoutPanel1.Controls.Add(gbxOneCall, 0, 6);
            tableLayoutPanel1.Controls.Add(gbxKeyboard, 0, 7);
            tableLayoutPanel1.Controls.Add(labKnob, 1, 2);
            tableLayoutPanel1.Controls.Add(cbxKnob, 2, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 21);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 9;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(471, 1117);
            tableLayoutPanel1.TabIndex = 1;
            tableLayoutPanel1.Click += tableLayoutPanel1_Click;
            numLongPressDuration.Increment = new decimal(new int[4]
            {
                250,
                0,
                0,
                0
            });
            numLongPressDuration.Location = new Point(122, 23);
            numLongPressDuration.Maximum = new decimal(new int[4]
            {
                3750,
                0,
                0,
                0
            });
            numLongPressDuration.Minimum = new decimal(new int[4]
            {
                250,
                0,
                0,
                0
            });
            numLongPressDuration.Name = "numLongPressDuration";
            numLongPressDuration.Size = new Size(120, 21);
            numLongPressDuration.TabIndex = 0;
            numLongPressDuration.Value = new decimal(new int[4]
            {
                250,
                0,
                0,
                0
            });
            labLongPressDuration.Anchor = AnchorStyles.Right;
            labLongPressDuration.AutoSize = true;
            labLongPressDuration.Location = new Point(3, 27);
            labLongPressDuration.Name = "labLongPressDuration";
            labLongPressDuration.Size = new Size(113, 12);
            labLongPressDuration.TabIndex = 35;
            labLongPressDuration.Text = "长按持续时间(毫秒)";
            gbxBtn.AutoSize = true;
            gbxBtn.SetBorderColor(SystemColors.GradientActiveCaption);
            tableLayoutPanel1.SetColumnSpan(gbxBtn, 2);
            gbxBtn.Controls.Add(tableLayoutPanel2);
            gbxBtn.Dock = DockStyle.Fill;
            gbxBtn.Location = new Point(3, 76);
            gbxBtn.Name = "gbxBtn";
            gbxBtn.Size = new Size(465, 162);
            gbxBtn.TabIndex = 54;
            gbxBtn.TabStop = false;
            gbxBtn.Text = "独立快捷键";
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(labBtn1, 0, 1);
            tableLayoutPanel2.Controls.Add(labShortPress, 1, 0);
            tableLayoutPanel2.Controls.Add(cbxBtnSP1, 1, 1);
            tableLayoutPanel2.Controls.Add(cbxBtnLP1, 2, 1);
            tableLayoutPanel2.Controls.Add(labBtn2, 0, 2);
            tableLayoutPanel2.Controls.Add(labBtn3, 0, 3);
            tableLayoutPanel2.Controls.Add(labBtn4, 0, 4);
            tableLayoutPanel2.Controls.Add(cbxBtnSP2, 1, 2);
            tableLayoutPanel2.Controls.Add(cbxBtnSP3, 1, 3);
            tableLayoutPanel2.Controls.Add(cbxBtnSP4, 1, 4);
            tableLayoutPanel2.Controls.Add(cbxBtnLP2, 2, 2);
            tableLayoutPanel2.Controls.Add(cbxBtnLP3, 2, 3);
            tableLayoutPanel2.Controls.Add(cbxBtnLP4, 2, 4);
            tableLayoutPanel2.Controls.Add(labLongPress, 2, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 17);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 6;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel2.Size = new Size(459, 142);
            tableLayoutPanel2.TabIndex = 0;
            labBtn1.Anchor = AnchorStyles.Right;
            labBtn1.AutoSize = true;
            labBtn1.Location = new Point(3, 21);
            labBtn1.Name = "labBtn1";
            labBtn1.Size = new Size(41, 12);
            labBtn1.TabIndex = 2;
            labBtn1.Text = "按键S1";
            labShortPress.Anchor = AnchorStyles.None;
            labShortPress.AutoSize = true;
            labShortPress.Location = new Point(135, 0);
            labShortPress.Name = "labShortPress";
            labShortPress.Size = new Size(29, 12);
            labShortPress.TabIndex = 18;
            labShortPress.Text = "短按";
            cbxBtnSP1.Dock = DockStyle.Fill;
            cbxBtnSP1.DrawMode = DrawMode.OwnerDrawVariable;
            cbxBtnSP1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBtnSP1.FormattingEnabled = true;
            cbxBtnSP1.ItemHeight = 18;
            cbxBtnSP1.Location = new Point(50, 15);
            cbxBtnSP1.Name = "cbxBtnSP1";
            cbxBtnSP1.Size = new Size(200, 24);
            cbxBtnSP1.TabIndex = 2;
            cbxBtnSP1.DrawItem += Combo_DrawItem;
            cbxBtnSP1.SelectedValueChanged += cbxBtnSP_SelectedValueChanged;
            cbxBtnLP1.Dock = DockStyle.Fill;
            cbxBtnLP1.DrawMode = DrawMode.OwnerDrawVariable;
            cbxBtnLP1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBtnLP1.FormattingEnabled = true;
            cbxBtnLP1.ItemHeight = 18;
            cbxBtnLP1.Location = new Point(256, 15);
            cbxBtnLP1.Name = "cbxBtnLP1";
            cbxBtnLP1.Size = new Size(200, 24);
            cbxBtnLP1.TabIndex = 2;
            cbxBtnLP1.DrawItem += Combo_DrawItem;
            cbxBtnLP1.SelectedValueChanged += cbxBtnLP_SelectedValueChanged;
            labBtn2.Anchor = AnchorStyles.Right;
            labBtn2.AutoSize = true;
            labBtn2.Location = new Point(3, 51);
            labBtn2.Name = "labBtn2";
            labBtn2.Size = new Size(41, 12);
            labBtn2.TabIndex = 2;
            labBtn2.Text = "按键S2";
            labBtn3.Anchor = AnchorStyles.Right;
            labBtn3.AutoSize = true;
            labBtn3.Location = new Point(3, 81);
            labBtn3.Name = "labBtn3";
            labBtn3.Size = new Size(41, 12);
            labBtn3.TabIndex = 2;
            labBtn3.Text = "按键P1";
            labBtn4.Anchor = AnchorStyles.Right;
            labBtn4.AutoSize = true;
            labBtn4.Location = new Point(3, 111);
            labBtn4.Name = "labBtn4";
            labBtn4.Size = new Size(41, 12);
            labBtn4.TabIndex = 2;
            labBtn4.Text = "按键P2";
            cbxBtnSP2.Dock = DockStyle.Fill;
            cbxBtnSP2.DrawMode = DrawMode.OwnerDrawVariable;
            cbxBtnSP2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBtnSP2.FormattingEnabled = true;
            cbxBtnSP2.ItemHeight = 18;
            cbxBtnSP2.Location = new Point(50, 45);
            cbxBtnSP2.Name = "cbxBtnSP2";
            cbxBtnSP2.Size = new Size(200, 24);
            cbxBtnSP2.TabIndex = 2;
            cbxBtnSP2.DrawItem += Combo_DrawItem;
            cbxBtnSP2.SelectedValueChanged += cbxBtnSP_SelectedValueChanged;
            cbxBtnSP3.Dock = DockStyle.Fill;
            cbxBtnSP3.DrawMode = DrawMode.OwnerDrawVariable;
            cbxBtnSP3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBtnSP3.FormattingEnabled = true;
            cbxBtnSP3.ItemHeight = 18;
            cbxBtnSP3.Location = new Point(50, 75);
            cbxBtnSP3.Name = "cbxBtnSP3";
            cbxBtnSP3.Size = new Size(200, 24);
            cbxBtnSP3.TabIndex = 2;
            cbxBtnSP3.DrawItem += Combo_DrawItem;
            cbxBtnSP3.SelectedValueChanged += cbxBtnSP_SelectedValueChanged;
            cbxBtnSP4.Dock = DockStyle.Fill;
            cbxBtnSP4.DrawMode = DrawMode.OwnerDrawVariable;
            cbxBtnSP4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBtnSP4.FormattingEnabled = true;
            cbxBtnSP4.ItemHeight = 18;
            cbxBtnSP4.Location = new Point(50, 105);
            cbxBtnSP4.Name = "cbxBtnSP4";
            cbxBtnSP4.Size = new Size(200, 24);
            cbxBtnSP4.TabIndex = 2;
            cbxBtnSP4.DrawItem += Combo_DrawItem;
            cbxBtnSP4.SelectedValueChanged += cbxBtnSP_SelectedValueChanged;
            cbxBtnLP2.Dock = DockStyle.Fill;
            cbxBtnLP2.DrawMode = DrawMode.OwnerDrawVariable;
            cbxBtnLP2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBtnLP2.FormattingEnabled = true;
            cbxBtnLP2.ItemHeight = 18;
            cbxBtnLP2.Location = new Point(256, 45);
            cbxBtnLP2.Name = "cbxBtnLP2";
            cbxBtnLP2.Size = new Size(200, 24);
            cbxBtnLP2.TabIndex = 2;
            cbxBtnLP2.DrawItem += Combo_DrawItem;
            cbxBtnLP2.SelectedValueChanged += cbxBtnLP_SelectedValueChanged;
            cbxBtnLP3.Dock = DockStyle.Fill;
            cbxBtnLP3.DrawMode = DrawMode.OwnerDrawVariable;
            cbxBtnLP3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBtnLP3.FormattingEnabled = true;
            cbxBtnLP3.ItemHeight = 18;
            cbxBtnLP3.Location = new Point(256, 75);
            cbxBtnLP3.Name = "cbxBtnLP3";
            cbxBtnLP3.Size = new Size(200, 24);
            cbxBtnLP3.TabIndex = 2;
            cbxBtnLP3.DrawItem += Combo_DrawItem;
            cbxBtnLP3.SelectedValueChanged += cbxBtnLP_SelectedValueChanged;
            cbxBtnLP4.Dock = DockStyle.Fill;
            cbxBtnLP4.DrawMode = DrawMode.OwnerDrawVariable;
            cbxBtnLP4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBtnLP4.FormattingEnabled = true;
            cbxBtnLP4.ItemHeight = 18;
            cbxBtnLP4.Location = new Point(256, 105);
            cbxBtnLP4.Name = "cbxBtnLP4";
            cbxBtnLP4.Size = new Size(200, 24);
            cbxBtnLP4.TabIndex = 2;
            cbxBtnLP4.DrawItem += Combo_DrawItem;
            cbxBtnLP4.SelectedValueChanged += cbxBtnLP_SelectedValueChanged;
            labLongPress.Anchor = AnchorStyles.Bottom;
            labLongPress.AutoSize = true;
            labLongPress.Location = new Point(341, 0);
            labLongPress.Name = "labLongPress";
            labLongPress.Size = new Size(29, 12);
            labLongPress.TabIndex = 19;
            labLongPress.Text = "长按";
            gbxUIBtn.AutoSize = true;
            gbxUIBtn.SetBorderColor(SystemColors.GradientActiveCaption);
            tableLayoutPanel1.SetColumnSpan(gbxUIBtn, 2);
            gbxUIBtn.Controls.Add(tableLayoutPanel3);
            gbxUIBtn.Dock = DockStyle.Fill;
            gbxUIBtn.Location = new Point(3, 244);
            gbxUIBtn.Name = "gbxUIBtn";
            gbxUIBtn.Size = new Size(465, 222);
            gbxUIBtn.TabIndex = 54;
            gbxUIBtn.TabStop = false;
            gbxUIBtn.Text = "主界面快捷键";
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(labUIBtn1, 0, 1);
            tableLayoutPanel3.Controls.Add(labUIShortPress, 1, 0);
            tableLayoutPanel3.Controls.Add(cbxUIBtnSP1, 1, 1);
            tableLayoutPanel3.Controls.Add(labUILongPress, 2, 0);
            tableLayoutPanel3.Controls.Add(cbxUIBtnLP1, 2, 1);
            tableLayoutPanel3.Controls.Add(labUIBtn2, 0, 2);
            tableLayoutPanel3.Controls.Add(labUIBtn3, 0, 3);
            tableLayoutPanel3.Controls.Add(labUIBtn4, 0, 4);
            tableLayoutPanel3.Controls.Add(cbxUIBtnSP2, 1, 2);
            tableLayoutPanel3.Controls.Add(cbxUIBtnSP3, 1, 3);
            tableLayoutPanel3.Controls.Add(cbxUIBtnSP4, 1, 4);
            tableLayoutPanel3.Controls.Add(cbxUIBtnLP2, 2, 2);
            tableLayoutPanel3.Controls.Add(cbxUIBtnLP3, 2, 3);
            tableLayoutPanel3.Controls.Add(cbxUIBtnLP4, 2, 4);
            tableLayoutPanel3.Controls.Add(labUIBtn5, 0, 5);
            tableLayoutPanel3.Controls.Add(cbxUIBtnLP5, 2, 5);
            tableLayoutPanel3.Controls.Add(cbxUIBtnSP5, 1, 5);
            tableLayoutPanel3.Controls.Add(labUIBtn6, 0, 6);
            tableLayoutPanel3.Controls.Add(cbxUIBtnSP6, 1, 6);
            tableLayoutPanel3.Controls.Add(cbxUIBtnLP6, 2, 6);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 17);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 8;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel3.Size = new Size(459, 202);
            tableLayoutPanel3.TabIndex = 0;
            labUIBtn1.Anchor = AnchorStyles.Right;
            labUIBtn1.AutoSize = true;
            labUIBtn1.Location = new Point(3, 21);
            labUIBtn1.Name = "labUIBtn1";
            labUIBtn1.Size = new Size(29, 12);
            labUIBtn1.TabIndex = 2;
            labUIBtn1.Text = "确认";
            labUIShortPress.Anchor = AnchorStyles.Bottom;
            labUIShortPress.AutoSize = true;
            labUIShortPress.Location = new Point(123, 0);
            labUIShortPress.Name = "labUIShortPress";
            labUIShortPress.Size = new Size(29, 12);
            labUIShortPress.TabIndex = 18;
            labUIShortPress.Text = "短按";
            cbxUIBtnSP1.Dock = DockStyle.Fill;
            cbxUIBtnSP1.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnSP1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnSP1.FormattingEnabled = true;
            cbxUIBtnSP1.ItemHeight = 18;
            cbxUIBtnSP1.Location = new Point(38, 15);
            cbxUIBtnSP1.Name = "cbxUIBtnSP1";
            cbxUIBtnSP1.Size = new Size(200, 24);
            cbxUIBtnSP1.TabIndex = 2;
            cbxUIBtnSP1.DrawItem += Combo_DrawItem;
            cbxUIBtnSP1.SelectedValueChanged += cbxUIBtnSP_SelectedValueChanged;
            labUILongPress.Anchor = AnchorStyles.Bottom;
            labUILongPress.AutoSize = true;
            labUILongPress.Location = new Point(335, 0);
            labUILongPress.Name = "labUILongPress";
            labUILongPress.Size = new Size(29, 12);
            labUILongPress.TabIndex = 19;
            labUILongPress.Text = "长按";
            cbxUIBtnLP1.Dock = DockStyle.Fill;
            cbxUIBtnLP1.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnLP1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnLP1.FormattingEnabled = true;
            cbxUIBtnLP1.ItemHeight = 18;
            cbxUIBtnLP1.Location = new Point(244, 15);
            cbxUIBtnLP1.Name = "cbxUIBtnLP1";
            cbxUIBtnLP1.Size = new Size(212, 24);
            cbxUIBtnLP1.TabIndex = 2;
            cbxUIBtnLP1.DrawItem += Combo_DrawItem;
            cbxUIBtnLP1.SelectedValueChanged += cbxUIBtnLP_SelectedValueChanged;
            labUIBtn2.Anchor = AnchorStyles.Right;
            labUIBtn2.AutoSize = true;
            labUIBtn2.Location = new Point(3, 51);
            labUIBtn2.Name = "labUIBtn2";
            labUIBtn2.Size = new Size(29, 12);
            labUIBtn2.TabIndex = 2;
            labUIBtn2.Text = "返回";
            labUIBtn3.Anchor = AnchorStyles.Right;
            labUIBtn3.AutoSize = true;
            labUIBtn3.Location = new Point(15, 81);
            labUIBtn3.Name = "labUIBtn3";
            labUIBtn3.Size = new Size(17, 12);
            labUIBtn3.TabIndex = 2;
            labUIBtn3.Text = "上";
            labUIBtn4.Anchor = AnchorStyles.Right;
            labUIBtn4.AutoSize = true;
            labUIBtn4.Location = new Point(15, 111);
            labUIBtn4.Name = "labUIBtn4";
            labUIBtn4.Size = new Size(17, 12);
            labUIBtn4.TabIndex = 2;
            labUIBtn4.Text = "下";
            cbxUIBtnSP2.Dock = DockStyle.Fill;
            cbxUIBtnSP2.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnSP2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnSP2.FormattingEnabled = true;
            cbxUIBtnSP2.ItemHeight = 18;
            cbxUIBtnSP2.Location = new Point(38, 45);
            cbxUIBtnSP2.Name = "cbxUIBtnSP2";
            cbxUIBtnSP2.Size = new Size(200, 24);
            cbxUIBtnSP2.TabIndex = 2;
            cbxUIBtnSP2.DrawItem += Combo_DrawItem;
            cbxUIBtnSP2.SelectedValueChanged += cbxUIBtnSP_SelectedValueChanged;
            cbxUIBtnSP3.Dock = DockStyle.Fill;
            cbxUIBtnSP3.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnSP3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnSP3.FormattingEnabled = true;
            cbxUIBtnSP3.ItemHeight = 18;
            cbxUIBtnSP3.Location = new Point(38, 75);
            cbxUIBtnSP3.Name = "cbxUIBtnSP3";
            cbxUIBtnSP3.Size = new Size(200, 24);
            cbxUIBtnSP3.TabIndex = 2;
            cbxUIBtnSP3.DrawItem += Combo_DrawItem;
            cbxUIBtnSP3.SelectedValueChanged += cbxUIBtnSP_SelectedValueChanged;
            cbxUIBtnSP4.Dock = DockStyle.Fill;
            cbxUIBtnSP4.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnSP4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnSP4.FormattingEnabled = true;
            cbxUIBtnSP4.ItemHeight = 18;
            cbxUIBtnSP4.Location = new Point(38, 105);
            cbxUIBtnSP4.Name = "cbxUIBtnSP4";
            cbxUIBtnSP4.Size = new Size(200, 24);
            cbxUIBtnSP4.TabIndex = 2;
            cbxUIBtnSP4.DrawItem += Combo_DrawItem;
            cbxUIBtnSP4.SelectedValueChanged += cbxUIBtnSP_SelectedValueChanged;
            cbxUIBtnLP2.Dock = DockStyle.Fill;
            cbxUIBtnLP2.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnLP2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnLP2.FormattingEnabled = true;
            cbxUIBtnLP2.ItemHeight = 18;
            cbxUIBtnLP2.Location = new Point(244, 45);
            cbxUIBtnLP2.Name = "cbxUIBtnLP2";
            cbxUIBtnLP2.Size = new Size(212, 24);
            cbxUIBtnLP2.TabIndex = 2;
            cbxUIBtnLP2.DrawItem += Combo_DrawItem;
            cbxUIBtnLP2.SelectedValueChanged += cbxUIBtnLP_SelectedValueChanged;
            cbxUIBtnLP3.Dock = DockStyle.Fill;
            cbxUIBtnLP3.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnLP3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnLP3.FormattingEnabled = true;
            cbxUIBtnLP3.ItemHeight = 18;
            cbxUIBtnLP3.Location = new Point(244, 75);
            cbxUIBtnLP3.Name = "cbxUIBtnLP3";
            cbxUIBtnLP3.Size = new Size(212, 24);
            cbxUIBtnLP3.TabIndex = 2;
            cbxUIBtnLP3.DrawItem += Combo_DrawItem;
            cbxUIBtnLP3.SelectedValueChanged += cbxUIBtnLP_SelectedValueChanged;
            cbxUIBtnLP4.Dock = DockStyle.Fill;
            cbxUIBtnLP4.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnLP4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnLP4.FormattingEnabled = true;
            cbxUIBtnLP4.ItemHeight = 18;
            cbxUIBtnLP4.Location = new Point(244, 105);
            cbxUIBtnLP4.Name = "cbxUIBtnLP4";
            cbxUIBtnLP4.Size = new Size(212, 24);
            cbxUIBtnLP4.TabIndex = 2;
            cbxUIBtnLP4.DrawItem += Combo_DrawItem;
            cbxUIBtnLP4.SelectedValueChanged += cbxUIBtnLP_SelectedValueChanged;
            labUIBtn5.Anchor = AnchorStyles.Right;
            labUIBtn5.AutoSize = true;
            labUIBtn5.Location = new Point(15, 141);
            labUIBtn5.Name = "labUIBtn5";
            labUIBtn5.Size = new Size(17, 12);
            labUIBtn5.TabIndex = 2;
            labUIBtn5.Text = "左";
            cbxUIBtnLP5.Dock = DockStyle.Fill;
            cbxUIBtnLP5.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnLP5.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnLP5.FormattingEnabled = true;
            cbxUIBtnLP5.ItemHeight = 18;
            cbxUIBtnLP5.Location = new Point(244, 135);
            cbxUIBtnLP5.Name = "cbxUIBtnLP5";
            cbxUIBtnLP5.Size = new Size(212, 24);
            cbxUIBtnLP5.TabIndex = 2;
            cbxUIBtnLP5.DrawItem += Combo_DrawItem;
            cbxUIBtnLP5.SelectedValueChanged += cbxUIBtnLP_SelectedValueChanged;
            cbxUIBtnSP5.Dock = DockStyle.Fill;
            cbxUIBtnSP5.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnSP5.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnSP5.FormattingEnabled = true;
            cbxUIBtnSP5.ItemHeight = 18;
            cbxUIBtnSP5.Location = new Point(38, 135);
            cbxUIBtnSP5.Name = "cbxUIBtnSP5";
            cbxUIBtnSP5.Size = new Size(200, 24);
            cbxUIBtnSP5.TabIndex = 2;
            cbxUIBtnSP5.DrawItem += Combo_DrawItem;
            cbxUIBtnSP5.SelectedValueChanged += cbxUIBtnSP_SelectedValueChanged;
            labUIBtn6.Anchor = AnchorStyles.Right;
            labUIBtn6.AutoSize = true;
            labUIBtn6.Location = new Point(15, 171);
            labUIBtn6.Name = "labUIBtn6";
            labUIBtn6.Size = new Size(17, 12);
            labUIBtn6.TabIndex = 2;
            labUIBtn6.Text = "右";
            cbxUIBtnSP6.Dock = DockStyle.Fill;
            cbxUIBtnSP6.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnSP6.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnSP6.FormattingEnabled = true;
            cbxUIBtnSP6.ItemHeight = 18;
            cbxUIBtnSP6.Location = new Point(38, 165);
            cbxUIBtnSP6.Name = "cbxUIBtnSP6";
            cbxUIBtnSP6.Size = new Size(200, 24);
            cbxUIBtnSP6.TabIndex = 2;
            cbxUIBtnSP6.DrawItem += Combo_DrawItem;
            cbxUIBtnSP6.SelectedValueChanged += cbxUIBtnSP_SelectedValueChanged;
            cbxUIBtnLP6.Dock = DockStyle.Fill;
            cbxUIBtnLP6.DrawMode = DrawMode.OwnerDrawVariable;
            cbxUIBtnLP6.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxUIBtnLP6.FormattingEnabled = true;
            cbxUIBtnLP6.ItemHeight = 18;
            cbxUIBtnLP6.Location = new Point(244, 165);
            cbxUIBtnLP6.Name = "cbxUIBtnLP6";
            cbxUIBtnLP6.Size = new Size(212, 24);
            cbxUIBtnLP6.TabIndex = 2;
            cbxUIBtnLP6.DrawItem += Combo_DrawItem;
            cbxUIBtnLP6.SelectedValueChanged += cbxUIBtnLP_SelectedValueChanged;
            gbxPreCh.AutoSize = true;
            gbxPreCh.SetBorderColor(SystemColors.GradientActiveCaption);
            tableLayoutPanel1.SetColumnSpan(gbxPreCh, 2);
            gbxPreCh.Controls.Add(tableLayoutPanel4);
            gbxPreCh.Dock = DockStyle.Fill;
            gbxPreCh.Location = new Point(3, 472);
            gbxPreCh.Name = "gbxPreCh";
            gbxPreCh.Size = new Size(465, 150);
            gbxPreCh.TabIndex = 55;
            gbxPreCh.TabStop = false;
            gbxPreCh.Text = "预设信道";
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel4.Controls.Add(labCh1, 0, 0);
            tableLayoutPanel4.Controls.Add(labCh2, 0, 1);
            tableLayoutPanel4.Controls.Add(labCh3, 0, 2);
            tableLayoutPanel4.Controls.Add(labCh4, 0, 3);
            tableLayoutPanel4.Controls.Add(cbxZone1, 1, 0);
            tableLayoutPanel4.Controls.Add(cbxCh1, 2, 0);
            tableLayoutPanel4.Controls.Add(cbxCh2, 2, 1);
            tableLayoutPanel4.Controls.Add(cbxCh3, 2, 2);
            tableLayoutPanel4.Controls.Add(cbxCh4, 2, 3);
            tableLayoutPanel4.Controls.Add(cbxZone4, 1, 3);
            tableLayoutPanel4.Controls.Add(cbxZone3, 1, 2);
            tableLayoutPanel4.Controls.Add(cbxZone2, 1, 1);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 17);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 5;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel4.Size = new Size(459, 130);
            tableLayoutPanel4.TabIndex = 0;
            labCh1.Anchor = AnchorStyles.Right;
            labCh1.AutoSize = true;
            labCh1.Location = new Point(3, 9);
            labCh1.Name = "labCh1";
            labCh1.Size = new Size(59, 12);
            labCh1.TabIndex = 0;
            labCh1.Text = "预设信道1";
            labCh2.Anchor = AnchorStyles.Right;
            labCh2.AutoSize = true;
            labCh2.Location = new Point(3, 39);
            labCh2.Name = "labCh2";
            labCh2.Size = new Size(59, 12);
            labCh2.TabIndex = 1;
            labCh2.Text = "预设信道2";
            labCh3.Anchor = AnchorStyles.Right;
            labCh3.AutoSize = true;
            labCh3.Location = new Point(3, 69);
            labCh3.Name = "labCh3";
            labCh3.Size = new Size(59, 12);
            labCh3.TabIndex = 2;
            labCh3.Text = "预设信道3";
            labCh4.Anchor = AnchorStyles.Right;
            labCh4.AutoSize = true;
            labCh4.Location = new Point(3, 99);
            labCh4.Name = "labCh4";
            labCh4.Size = new Size(59, 12);
            labCh4.TabIndex = 3;
            labCh4.Text = "预设信道4";
            cbxZone1.Dock = DockStyle.Fill;
            cbxZone1.DrawMode = DrawMode.OwnerDrawVariable;
            cbxZone1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxZone1.FormattingEnabled = true;
            cbxZone1.ItemHeight = 18;
            cbxZone1.Location = new Point(68, 3);
            cbxZone1.Name = "cbxZone1";
            cbxZone1.Size = new Size(191, 24);
            cbxZone1.TabIndex = 2;
            cbxZone1.DrawItem += Combo_DrawItem;
            cbxZone1.SelectedIndexChanged += cbxZone_SelectedIndexChanged;
            cbxCh1.Dock = DockStyle.Fill;
            cbxCh1.DrawMode = DrawMode.OwnerDrawVariable;
            cbxCh1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxCh1.FormattingEnabled = true;
            cbxCh1.ItemHeight = 18;
            cbxCh1.Location = new Point(265, 3);
            cbxCh1.Name = "cbxCh1";
            cbxCh1.Size = new Size(191, 24);
            cbxCh1.TabIndex = 2;
            cbxCh1.DrawItem += Combo_DrawItem;
            cbxCh2.Dock = DockStyle.Fill;
            cbxCh2.DrawMode = DrawMode.OwnerDrawVariable;
            cbxCh2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxCh2.FormattingEnabled = true;
            cbxCh2.ItemHeight = 18;
            cbxCh2.Location = new Point(265, 33);
            cbxCh2.Name = "cbxCh2";
            cbxCh2.Size = new Size(191, 24);
            cbxCh2.TabIndex = 2;
            cbxCh2.DrawItem += Combo_DrawItem;
            cbxCh3.Dock = DockStyle.Fill;
            cbxCh3.DrawMode = DrawMode.OwnerDrawVariable;
            cbxCh3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxCh3.FormattingEnabled = true;
            cbxCh3.ItemHeight = 18;
            cbxCh3.Location = new Point(265, 63);
            cbxCh3.Name = "cbxCh3";
            cbxCh3.Size = new Size(191, 24);
            cbxCh3.TabIndex = 2;
            cbxCh3.DrawItem += Combo_DrawItem;
            cbxCh4.Dock = DockStyle.Fill;
            cbxCh4.DrawMode = DrawMode.OwnerDrawVariable;
            cbxCh4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxCh4.FormattingEnabled = true;
            cbxCh4.ItemHeight = 18;
            cbxCh4.Location = new Point(265, 93);
            cbxCh4.Name = "cbxCh4";
            cbxCh4.Size = new Size(191, 24);
            cbxCh4.TabIndex = 2;
            cbxCh4.DrawItem += Combo_DrawItem;
            cbxZone4.Dock = DockStyle.Fill;
            cbxZone4.DrawMode = DrawMode.OwnerDrawVariable;
            cbxZone4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxZone4.FormattingEnabled = true;
            cbxZone4.ItemHeight = 18;
            cbxZone4.Location = new Point(68, 93);
            cbxZone4.Name = "cbxZone4";
            cbxZone4.Size = new Size(191, 24);
            cbxZone4.TabIndex = 2;
            cbxZone4.DrawItem += Combo_DrawItem;
            cbxZone4.SelectedIndexChanged += cbxZone_SelectedIndexChanged;
            cbxZone3.Dock = DockStyle.Fill;
            cbxZone3.DrawMode = DrawMode.OwnerDrawVariable;
            cbxZone3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxZone3.FormattingEnabled = true;
            cbxZone3.ItemHeight = 18;
            cbxZone3.Location = new Point(68, 63);
            cbxZone3.Name = "cbxZone3";
            cbxZone3.Size = new Size(191, 24);
            cbxZone3.TabIndex = 2;
            cbxZone3.DrawItem += Combo_DrawItem;
            cbxZone3.SelectedIndexChanged += cbxZone_SelectedIndexChanged;
            cbxZone2.Dock = DockStyle.Fill;
            cbxZone2.DrawMode = DrawMode.OwnerDrawVariable;
            cbxZone2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxZone2.FormattingEnabled = true;
            cbxZone2.ItemHeight = 18;
            cbxZone2.Location = new Point(68, 33);
            cbxZone2.Name = "cbxZone2";
            cbxZone2.Size = new Size(191, 24);
            cbxZone2.TabIndex = 2;
            cbxZone2.DrawItem += Combo_DrawItem;
            cbxZone2.SelectedIndexChanged += cbxZone_SelectedIndexChanged;
            gbxOneCall.SetBorderColor(SystemColors.GradientActiveCaption);
            tableLayoutPanel1.SetColumnSpan(gbxOneCall, 4);
            gbxOneCall.Controls.Add(dgvOneTouchCall);
            gbxOneCall.Dock = DockStyle.Fill;
            gbxOneCall.Location = new Point(3, 628);
            gbxOneCall.Name = "gbxOneCall";
            gbxOneCall.Size = new Size(465, 200);
            gbxOneCall.TabIndex = 56;
            gbxOneCall.TabStop = false;
            gbxOneCall.Text = "单键呼叫功能";
            dgvOneTouchCall.AllowUserToAddRows = false;
            dgvOneTouchCall.AllowUserToDeleteRows = false;
            dgvOneTouchCall.AllowUserToResizeColumns = false;
            dgvOneTouchCall.AllowUserToResizeRows = false;
            dgvOneTouchCall.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvOneTouchCall.Columns.AddRange(dgcMode, dgcTarget, dgcType, dgcShortMessage);
            dgvOneTouchCall.Dock = DockStyle.Fill;
            dgvOneTouchCall.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvOneTouchCall.ImeMode = ImeMode.Disable;
            dgvOneTouchCall.Location = new Point(3, 17);
            dgvOneTouchCall.MultiSelect = false;
            dgvOneTouchCall.Name = "dgvOneTouchCall";
            dgvOneTouchCall.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvOneTouchCall.RowTemplate.Height = 23;
            dgvOneTouchCall.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvOneTouchCall.Size = new Size(459, 180);
            dgvOneTouchCall.TabIndex = 12;
            dgvOneTouchCall.DataError += Grid_DataError;
            dgvOneTouchCall.EditingControlShowing += dgvOneTouchCall_EditingControlShowing;
            dgcMode.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgcMode.HeaderText = "呼叫模式";
            dgcMode.Name = "dgcMode";
            dgcTarget.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgcTarget.HeaderText = "呼叫对象";
            dgcTarget.Name = "dgcTarget";
            dgcTarget.Resizable = DataGridViewTriState.True;
            dgcType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgcType.HeaderText = "呼叫类型";
            dgcType.Name = "dgcType";
            dgcType.Resizable = DataGridViewTriState.True;
            dgcShortMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgcShortMessage.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgcShortMessage.HeaderText = "短信";
            dgcShortMessage.Name = "dgcShortMessage";
            dgcShortMessage.Resizable = DataGridViewTriState.True;
            gbxKeyboard.SetBorderColor(SystemColors.GradientActiveCaption);
            tableLayoutPanel1.SetColumnSpan(gbxKeyboard, 4);
            gbxKeyboard.Controls.Add(dgvKeyOneTouchCall);
            gbxKeyboard.Dock = DockStyle.Fill;
            gbxKeyboard.Location = new Point(3, 834);
            gbxKeyboard.Name = "gbxKeyboard";
            gbxKeyboard.Size = new Size(465, 280);
            gbxKeyboard.TabIndex = 56;
            gbxKeyboard.TabStop = false;
            gbxKeyboard.Text = "长按数字键盘";
            dgvKeyOneTouchCall.AllowUserToAddRows = false;
            dgvKeyOneTouchCall.AllowUserToDeleteRows = false;
            dgvKeyOneTouchCall.AllowUserToResizeColumns = false;
            dgvKeyOneTouchCall.AllowUserToResizeRows = false;
            dgvKeyOneTouchCall.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvKeyOneTouchCall.Columns.AddRange(dgcUIMode, dgcUITarget, dgcUIType, dgcUIShortMessage);
            dgvKeyOneTouchCall.Dock = DockStyle.Fill;
            dgvKeyOneTouchCall.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvKeyOneTouchCall.ImeMode = ImeMode.Disable;
            dgvKeyOneTouchCall.Location = new Point(3, 17);
            dgvKeyOneTouchCall.MultiSelect = false;
            dgvKeyOneTouchCall.Name = "dgvKeyOneTouchCall";
            dgvKeyOneTouchCall.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvKeyOneTouchCall.RowTemplate.Height = 23;
            dgvKeyOneTouchCall.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvKeyOneTouchCall.Size = new Size(459, 260);
            dgvKeyOneTouchCall.TabIndex = 12;
            dgvKeyOneTouchCall.DataError += Grid_DataError;
            dgvKeyOneTouchCall.EditingControlShowing += dgvKeyOneTouchCall_EditingControlShowing;
            dgcUIMode.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgcUIMode.HeaderText = "呼叫模式";
            dgcUIMode.Name = "dgcUIMode";
            dgcUITarget.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgcUITarget.HeaderText = "呼叫对象";
            dgcUITarget.Name = "dgcUITarget";
            dgcUITarget.Resizable = DataGridViewTriState.True;
            dgcUIType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgcUIType.HeaderText = "呼叫类型";
            dgcUIType.Name = "dgcUIType";
            dgcUIType.Resizable = DataGridViewTriState.True;
            dgcUIShortMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgcUIShortMessage.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgcUIShortMessage.HeaderText = "短信";
            dgcUIShortMessage.Name = "dgcUIShortMessage";
            dgcUIShortMessage.Resizable = DataGridViewTriState.True;
            labKnob.Anchor = AnchorStyles.Right;
            labKnob.AutoSize = true;
            labKnob.Location = new Point(39, 54);
            labKnob.Name = "labKnob";
            labKnob.Size = new Size(77, 12);
            labKnob.TabIndex = 35;
            labKnob.Text = "旋钮开机模式";
            cbxKnob.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxKnob.FormattingEnabled = true;
            cbxKnob.Location = new Point(122, 50);
            cbxKnob.Name = "cbxKnob";
            cbxKnob.Size = new Size(176, 20);
            cbxKnob.TabIndex = 57;
            labTitle.BackColor = SystemColors.GradientActiveCaption;
            labTitle.Dock = DockStyle.Top;
            labTitle.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            labTitle.Location = new Point(0, 0);
            labTitle.Name = "labTitle";
            labTitle.Size = new Size(471, 21);
            labTitle.TabIndex = 0;
            labTitle.Text = "按键定义";
            labTitle.TextAlign = ContentAlignment.MiddleCenter;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink; Controls.Add(tableLayoutPanel1);
            base.Controls.Add(labTitle);
            base.DoubleBuffered = true;
            base.Name = "ButtonSettingsPageEx";
            base.Size = new Size(471, 1138);
            base.Load += ButtonSettingsPage_Load;
            base.Validated += ButtonSettingsPage_Validated;
            tableLayoutPanel1.ResumeLayout(performLayout: false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)numLongPressDuration).EndInit();
            gbxBtn.ResumeLayout(performLayout: false);
            gbxBtn.PerformLayout();
            tableLayoutPanel2.ResumeLayout(performLayout: false);
            tableLayoutPanel2.PerformLayout();
            gbxUIBtn.ResumeLayout(performLayout: false);
            gbxUIBtn.PerformLayout();
            tableLayoutPanel3.ResumeLayout(performLayout: false);
            tableLayoutPanel3.PerformLayout();
            gbxPreCh.ResumeLayout(performLayout: false);
            gbxPreCh.PerformLayout();
            tableLayoutPanel4.ResumeLayout(performLayout: false);
            tableLayoutPanel4.PerformLayout();
            gbxOneCall.ResumeLayout(performLayout: false);
            ((ISupportInitialize)dgvOneTouchCall).EndInit();
            gbxKeyboard.ResumeLayout(performLayout: false);
            ((ISupportInitialize)dgvKeyOneTouchCall).EndInit();
            ResumeLayout(performLayout: false);
            PerformLayout();
        }
    }
}
