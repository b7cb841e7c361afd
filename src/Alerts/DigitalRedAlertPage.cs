/*
 * Shows one digital emergency alert in a form and writes the edits back to it. The constructor
 * takes the owning step and its rule set; Load then shows, labels and fills only the controls
 * those rules allow. UpdateAlert rebuilds the channel list, stores the alert and copies its values
 * into the controls, while the Validated event copies control values back into the same alert
 * object. The two selection handlers enable or disable the dependent inputs to match the chosen
 * alert type and mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App;
using RENDARENProject.BaseClass.Datas;
using RENDARENProject.BaseClass;

namespace Alerts
{
    /// <summary>
    /// 数字对讲紧急警报
    /// </summary>
    internal partial class DigitalRedAlertPage : UserControl
    {
        #region Member
        /// <summary>
        /// Owning step; its session supplies zones and addresses, and its context supplies the rule
        /// set.
        /// </summary>
        private MeasurementStep mCurrRENDARENForm = null;
        /// <summary>
        /// Rule set read on every refresh; each Allows… result decides whether a field is shown,
        /// filled and written back.
        /// </summary>
        private AllowAllRules mCurrMachineModelType = null;
        /// <summary>
        /// The alert being edited; the page writes straight into this instance, so the caller sees
        /// edits without a copy.
        /// </summary>
        private DigitalRedAlert mDigitalRedAlert = null;
        /// <summary>
        /// Channels that have an address, rebuilt on each UpdateAlert; null or empty means there is
        /// no digital channel.
        /// </summary>
        private List<ChannelItem> mAllDigitalChannels = null;
        /// <summary>
        /// List bound to cbxRevertChannel; the same instance is cleared and refilled on each
        /// refresh.
        /// </summary>
        private List<ChannelItem> mDisplaySource = null;
        private bool bHasCurrChannel = false;
        /// <summary>
        /// Whether mAllDigitalChannels had any entry at the last UpdateAlert; gates enabling of the
        /// revert channel box.
        /// </summary>
        private bool bHasDigitalChannels = false;

        #endregion

        #region 基本方法

        /// <summary>
        /// 当前紧急警报数据
        /// </summary>
        internal DigitalRedAlert Alert()
        {
            return mDigitalRedAlert;
        }

        /// <summary>
        /// 紧急警报
        /// </summary>
        /// <param name="redAlert">紧急警报数据类</param>
        internal void UpdateAlert(DigitalRedAlert redAlert)
        {
            // Rebuild the channel data from the current session first, so the list and flag
            // reflect zone or address edits made since the last call.
            mAllDigitalChannels = mCurrRENDARENForm.GetSession().GetZones().ToAddressedChannelItems(mCurrRENDARENForm.GetSession().GetAddresses());
            bHasCurrChannel = mCurrRENDARENForm.GetSession().GetZones().AllChannelsInAddresses(mCurrRENDARENForm.GetSession().GetAddresses());
            if (mAllDigitalChannels != null && mAllDigitalChannels.Count > 0)
            {
                bHasDigitalChannels = true;
            }
            else
            {
                bHasDigitalChannels = false;
            }
            // Store the alert before RefreshDataCore, which reads every value from
            // mDigitalRedAlert.
            mDigitalRedAlert = redAlert;
            RefreshDataCore();
        }

        /// <summary>
        /// The rule set is fetched before InitializeComponent and is not read again, so a later
        /// change to the context is not seen by this page.
        /// </summary>
        internal DigitalRedAlertPage(ref MeasurementStep currRendarenForm)
        {
            mCurrRENDARENForm = currRendarenForm;
            mCurrMachineModelType = mCurrRENDARENForm.GetContext().GetAllowAllRules();
            InitializeComponent();
        }
        #endregion

        #region Event

        private void DigitalRedAlertPage_Load(object sender, EventArgs e)
        {
            // Runs once, when the handle exists; it fills the combo items that RefreshDataCore
            // later selects by index.
            RefreshItemVisible();
        } 

        /// <summary>
        /// 用户界面显示可定制项
        /// </summary>
        private void RefreshItemVisible()
        {
            // Marshal to the UI thread, since control properties may only be set there.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(RefreshItemVisible);
                this.Invoke(mi);
            }
            else
            {
                // Without a handle nothing is done, so a call before the control is created leaves
                // the designer texts and no combo items.
                if (this.IsHandleCreated)
                {
                    #region LogicStart

                    // Layout is suspended so the many Visible and Text changes cause one layout
                    // pass at the Resume calls.
                    tableLayoutPanel1.SuspendLayout();
                    this.SuspendLayout();

                    gbxGS.Text = Localization.Translate(1281);
                    // Label, combo visibility and combo enabled state all follow one rule; the
                    // alert type handler may later change Enabled again.
                    this.labAlertType.Visible = cbxAlarmType.Enabled = cbxAlarmType.Visible = mCurrMachineModelType.AllowsConference();
                    if (mCurrMachineModelType.AllowsConference())
                    {
                        this.labAlertType.Text = Localization.Translate(2560);
                        cbxAlarmType.Items.Clear();
                        // Four alert types; index 0 is the one that disables the dependent inputs
                        // in cbxAlarmType_SelectedIndexChanged.
                        cbxAlarmType.Items.AddRange(
                            new object[] 
                                    {
                                        Localization.Translate(2566),
                                        Localization.Translate(2567),
                                        Localization.Translate(2568),
                                        Localization.Translate(2569)
                                    }
                            );
                    }

                    this.labMode.Visible = cbxMode.Enabled = cbxMode.Visible = mCurrMachineModelType.AllowsTransfer();
                    if (mCurrMachineModelType.AllowsTransfer())
                    {
                        this.labMode.Text = Localization.Translate(2561);
                        cbxMode.Items.Clear();
                        // Three modes; index 2 is treated by cbxMode_SelectedIndexChanged as the
                        // mode that uses the hot microphone duration.
                        cbxMode.Items.AddRange(
                            new object[]
                                    {
                                        Localization.Translate(2570),
                                        Localization.Translate(2571),
                                        Localization.Translate(2572)
                                    }
                            );
                    }

                    this.labRevertChannel.Visible = cbxRevertChannel.Enabled = cbxRevertChannel.Visible = mCurrMachineModelType.AllowsHold();
                    if (mCurrMachineModelType.AllowsHold())
                    {
                        this.labRevertChannel.Text = Localization.Translate(2562);

                        // Items are ChannelItem objects; the list shows Name and SelectedValue
                        // returns ID, which the code later casts to int.
                        cbxRevertChannel.DisplayMember = "Name";
                        cbxRevertChannel.ValueMember = "ID";
                    }

                    this.labImpoliteRetries.Visible = numImpoliteRetries.Enabled = numImpoliteRetries.Visible = mCurrMachineModelType.AllowsMute();
                    if (mCurrMachineModelType.AllowsMute())
                    {
                        this.labImpoliteRetries.Text = Localization.Translate(2563);
                    }

                    this.labPoliteRetries.Visible = numPoliteRetries.Enabled = numPoliteRetries.Visible = mCurrMachineModelType.AllowsRedial();
                    if (mCurrMachineModelType.AllowsRedial())
                    {
                        this.labPoliteRetries.Text = Localization.Translate(2564);
                    }

                    this.labHotMicDuration.Visible = numHotMicDuration.Enabled = numHotMicDuration.Visible = mCurrMachineModelType.AllowsSms();
                    if (mCurrMachineModelType.AllowsSms())
                    {
                        this.labHotMicDuration.Text = Localization.Translate(2565);
                    }

                    chkGPSSend.Text = Localization.Translate(2599);

                    tableLayoutPanel1.ResumeLayout(false);
                    tableLayoutPanel1.PerformLayout();
                    this.ResumeLayout(false);
                    this.PerformLayout();
                    #endregion
                }
            }
        }

        /// <summary>
        /// 将数据显示到界面
        /// </summary>
        private void RefreshDataCore()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(RefreshDataCore);
                this.Invoke(mi);
            }
            else
            {
                if (this.IsHandleCreated)
                {
                    // Assumes UpdateAlert has already stored a non-null alert.
                    labTitle.Text = mDigitalRedAlert.Name;

                    #region Refresh

                    if (mCurrMachineModelType.AllowsConference())
                    {
                        // The stored index must lie within the items added by RefreshItemVisible,
                        // or ComboBox throws ArgumentOutOfRangeException. The handler is called
                        // directly so the enabled states are set even when the index did not
                        // change and no event fired.
                        cbxAlarmType.SelectedIndex = mDigitalRedAlert.AlertType;
                        cbxAlarmType_SelectedIndexChanged(null, null);
                    }

                    if (mCurrMachineModelType.AllowsTransfer())
                    {
                        cbxMode.SelectedIndex = mDigitalRedAlert.Mode;
                        cbxMode_SelectedIndexChanged(null, null);
                    }

                    if (mCurrMachineModelType.AllowsHold())
                    {
                        if (mDisplaySource == null)
                        {
                            mDisplaySource = new List<ChannelItem>();
                        }

                        // With channels the list is the SelectedChannel entry followed by every
                        // channel; with none it holds only NoneChannel, so index 0 always exists.
                        mDisplaySource.Clear();
                        if (mAllDigitalChannels != null && mAllDigitalChannels.Count > 0)
                        {
                            mDisplaySource.Add(ChannelItem.SelectedChannel);
                            mDisplaySource.AddRange(mAllDigitalChannels);
                        }
                        else
                        {
                            mDisplaySource.Add(ChannelItem.NoneChannel);
                        }
                        // Assigning the same list instance again does not rebind, so the
                        // CurrencyManager is refreshed to make the combo reload the refilled
                        // items.
                        cbxRevertChannel.DataSource = mDisplaySource;
                        ((CurrencyManager)cbxRevertChannel.BindingContext[cbxRevertChannel.DataSource]).Refresh();
                        cbxRevertChannel.SelectedValue = mDigitalRedAlert.RevertChannel;
                        // A stored channel ID with no matching item leaves SelectedValue null; the
                        // first entry is then chosen and written back, so the alert never keeps an
                        // ID that is not listed.
                        if (cbxRevertChannel.SelectedValue == null)
                        {
                            cbxRevertChannel.SelectedIndex = 0;
                            mDigitalRedAlert.RevertChannel = (int)cbxRevertChannel.SelectedValue;
                        }
                    }

                    if (mCurrMachineModelType.AllowsMute())
                    {
                        // NumericUpDown rejects values outside its range (designer: impolite 1–15,
                        // polite 0–15, hot mic 10–120), so an out-of-range stored value throws
                        // here.
                        numImpoliteRetries.Value = mDigitalRedAlert.ImpoliteRetries;
                    }

                    if (mCurrMachineModelType.AllowsRedial())
                    {
                        numPoliteRetries.Value = mDigitalRedAlert.PoliteRetries;
                    }

                    if (mCurrMachineModelType.AllowsSms())
                    {
                        numHotMicDuration.Value = mDigitalRedAlert.HotMicDuration;
                    }

                    chkGPSSend.Checked = mDigitalRedAlert.GPSSend;
                    #endregion
                 
                }
            }
        }

        /// <summary>
        /// 将界面数据写回紧急警报数据类
        /// </summary>
        private void RefreshDate()
        {
            // Nothing is written before UpdateAlert has supplied an alert.
            if (mDigitalRedAlert != null)
            {
                if (mCurrMachineModelType.AllowsConference())
                {
                    mDigitalRedAlert.AlertType = cbxAlarmType.SelectedIndex;
                }

                if (mCurrMachineModelType.AllowsTransfer())
                {
                    mDigitalRedAlert.Mode = cbxMode.SelectedIndex;
                }

                if (mCurrMachineModelType.AllowsHold())
                {
                    // A selection whose value is not an int falls back to ChannelConfig.MaxCode().
                    if (cbxRevertChannel.SelectedValue is int)
                    {
                        mDigitalRedAlert.RevertChannel = (int)cbxRevertChannel.SelectedValue;
                    }
                    else
                    {
                        mDigitalRedAlert.RevertChannel = ChannelConfig.MaxCode();
                    }
                }

                if (mCurrMachineModelType.AllowsMute())
                {
                    // Decimal values are truncated to int; with no decimal places set in the
                    // designer they are whole numbers already.
                    mDigitalRedAlert.ImpoliteRetries = (int)numImpoliteRetries.Value;
                }

                if (mCurrMachineModelType.AllowsRedial())
                {
                    mDigitalRedAlert.PoliteRetries = (int)numPoliteRetries.Value;
                }

                if (mCurrMachineModelType.AllowsSms())
                {
                    mDigitalRedAlert.HotMicDuration = (int)numHotMicDuration.Value;
                }

                mDigitalRedAlert.GPSSend = chkGPSSend.Checked;
            }
        }

        /// <summary>
        /// Fires when focus leaves the page, which is the only point where edits reach the alert
        /// object.
        /// </summary>
        private void Refresh_Validated(object sender, EventArgs e)
        {
            RefreshDate();
        }

        //报警类型切换,数字组界面随之改变，只有选择参数时可选择
        private void cbxAlarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //紧急警报类型索引为0时， 紧急警报模式、回复信道、不礼貌重试次数、礼貌重试次数、麦克风激活时间无效，否则有效
            if (cbxAlarmType.SelectedIndex == 0)
            {
                // Alert type 0 disables every dependent input; visibility is left unchanged.
                cbxMode.Enabled = false; 
                cbxRevertChannel.Enabled = false;
                numImpoliteRetries.Enabled = false;
                numPoliteRetries.Enabled = false;
                numHotMicDuration.Enabled = false;
            }
            else 
            {
                cbxMode.Enabled = true;
                // Revert channel can be picked only when UpdateAlert found digital channels.
                cbxRevertChannel.Enabled = (bHasDigitalChannels);
                numImpoliteRetries.Enabled = true;
                // Polite retries and hot mic duration depend on the mode, so that handler decides
                // them. Example: type 2 with mode 2 enables mode, impolite retries and hot mic,
                // and disables polite retries.
                cbxMode_SelectedIndexChanged(null,null);
            }
          
        }

        //紧急警报模式为“热麦”时，禁用礼貌重试次数，使能麦克风激活时间
        private void cbxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped for type 0 so a mode change cannot re-enable inputs the alert type disabled.
            // Index −1, when the type box is hidden, still counts as not 0.
            if (cbxAlarmType.SelectedIndex != 0)
            {
                // Polite retries and hot mic duration are exclusive: exactly one of them is
                // enabled.
                if (cbxMode.SelectedIndex == 2)  
                {
                    numPoliteRetries.Enabled = false;
                    numHotMicDuration.Enabled = true;
                }
                else
                {
                    numPoliteRetries.Enabled = true;
                    numHotMicDuration.Enabled = false;
                }
            }
        }

        private void tableLayoutPanel_Click(object sender, EventArgs e)
        {
            // Wired only to tableLayoutPanel1's Click in the designer; other senders that are not
            // a TableLayoutPanel are ignored.
            TableLayoutPanel panel = sender as TableLayoutPanel;
            if (panel != null)
            {
                panel.Select();
            }
        }

        #endregion

    }
}
