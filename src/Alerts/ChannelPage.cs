/*
 * Edits a channel's settings in a form whose visible fields depend on the channel mode and on
 * feature flags from three profiles: digital, analog and mixed. After construction, the Load
 * handler fills texts, fixed item lists and "none" sentinels, then shows or hides controls for the
 * current mode. Assigning ChannelData copies the channel into the controls through the common
 * loader, the per-mode loader and the scan-list loader, in that order. While the user edits,
 * change handlers keep dependent controls consistent. When the page is validated, the save methods
 * write the controls back into the same channel object. Changing the channel type swaps the active
 * profile, rebuilds the views, reloads the mode values and raises ChannelChanged.
 */
namespace Alerts
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.Windows.Forms;
	using App;
	using App.Options;
	using Configuration;
	using RENDARENProject.BaseClass.Datas;

	internal partial class ChannelPage : UserControl
	{
		/// <summary>
		/// Format for every frequency and offset shown in the text boxes: fixed point with six
		/// decimals, so 438.5 is shown as "438.500000".
		/// </summary>
		private const string FORMAT = "F6";

		/// <summary>
		/// Gives access to the context that supplies the three profiles, and to the session that
		/// supplies frequency limits, addresses, lists, zones and encryption keys.
		/// </summary>
		private MeasurementStep _host;
		/// <summary>
		/// Profile whose flags gate the common load and save steps. It is always one of the three
		/// profiles below: the constructor picks it from the mode, and
		/// cbxChannelType_SelectedIndexChanged swaps it.
		/// </summary>
		private CapabilityBase _localLayout;
		private ExtendedProfile _digitalProfile;
		private RestrictedProfile _analogProfile;
		private FullProfile _mixedProfile;

		/// <summary>
		/// Channel being edited. Loading reads from it and saving writes straight back into this
		/// same object. LoadMixedValues may also rewrite its decode and encode codes while loading.
		/// </summary>
		private ChannelConfig _channel;
		/// <summary>
		/// Sentinel "none" entries that go first in their lists, so an unset or unknown id still
		/// has an entry to select. InitOpts creates them, so binding must follow Load.
		/// </summary>
		private ScanChannel _noneScanChannel;
		private RxGroup _noneRxGroup;
		private Address _noneAddress;
		private Channel _noneChannel;
		private DigitalRedAlert _noneRedAlert;

		/// <summary>
		/// Cached RX and TX frequencies. The text boxes only reach these fields through
		/// txtFrequency_Validating or btnMapping_Click. SaveCommonValues writes these fields, not
		/// the box text, back to the channel.
		/// </summary>
		private decimal _channelRX;
		private decimal _channelTX;
		/// <summary>
		/// Remembers whether the current encode code allows the plosive box. UpdateReceiveOnlyState
		/// uses it to restore that box when receive-only is cleared.
		/// </summary>
		private bool _plosiveEnabled;
		private bool _isLoading;
		private Anchor _channelMode;
		/// <summary>
		/// Read from the session's flag holder on every bind. LoadEncryptionValues enables the
		/// encryption controls only when it is true.
		/// </summary>
		private bool _encryptionSupported;

		/// <summary>
		/// Backing lists for the bound combo boxes. Each bind clears and refills the same
		/// instances, which is why BindComboBox and LoadScanList refresh the currency manager after
		/// assigning DataSource.
		/// </summary>
		private List<ScanRoamItem> _scanRoamItems = new List<ScanRoamItem>();
		private List<RxGroup> _rxGroups = new List<RxGroup>();
		private List<Address> _addresses = new List<Address>();
		private List<Channel> _rxSignalingSystems = new List<Channel>();
		private List<Channel> _txSignalingSystems = new List<Channel>();
		private List<DigitalRedAlert> _redAlerts = new List<DigitalRedAlert>();
		private List<ChannelItem> _channelItems = new List<ChannelItem>();
		private List<AdmitCriteriaItem> _admitCriteriaItems = new List<AdmitCriteriaItem>();

		/// <summary>
		/// Raised after the user picks another channel type, once the page has been rebuilt and
		/// reloaded for the new mode. The event carries the edited channel.
		/// </summary>
		public event EventHandler<ChannelEventArgs> ChannelChanged;

		/// <summary>
		/// Limits used for clamping frequencies and offsets: the first range of the session
		/// profile, or VoltageRange.Empty when the host, the session or the profile is missing.
		/// </summary>
		private VoltageRange FrequencyRange
		{
			get
			{
				if (this._host == null || this._host.GetSession() == null || this._host.GetSession().GetProfile() == null)
				{
					return VoltageRange.Empty;
				}
				return this._host.GetSession().GetProfile().Ranges[0];
			}
		}

		/// <summary>
		/// Setting this property binds the channel to the controls at once. BindChannel does
		/// nothing while the control has no window handle, so assign the channel after the page has
		/// been created and loaded.
		/// </summary>
		internal ChannelConfig ChannelData
		{
			get
			{
				return this._channel;
			}
			set
			{
				this._channel = value;
				this.BindChannel();
			}
		}

		private Anchor ChannelMode
		{
			get
			{
				return this._channelMode;
			}
			set
			{
				this._channelMode = value;
			}
		}

		/// <summary>
		/// Chooses the profile for common fields from the mode: Digital uses the extended profile,
		/// Analog the restricted one, and any other mode the full profile. All three profiles are
		/// read before InitializeComponent, and the controls exist only after that call.
		/// </summary>
		internal ChannelPage(Anchor mode, ref MeasurementStep host)
		{
			this._host = host;
			this.ChannelMode = mode;
			this._mixedProfile = host.GetContext().GetFullProfile();
			this._digitalProfile = host.GetContext().GetExtendedProfile();
			this._analogProfile = host.GetContext().GetRestrictedProfile();
			if (this.ChannelMode == App.Options.Anchor.Digital)
			{
				this._localLayout = this._digitalProfile;
			}
			else if (this.ChannelMode == App.Options.Anchor.Analog)
			{
				this._localLayout = this._analogProfile;
			}
			else
			{
				this._localLayout = this._mixedProfile;
			}
			this.InitializeComponent();
		}

		/// <summary>
		/// The order matters. InitOpts fills the item lists and sentinels first, then UpdateViews
		/// sets visibility. A later bind selects entries by index in those lists, for example
		/// cbxSlotNum in LoadDigitalValues.
		/// </summary>
		private void ChannelPage_Load(object sender, EventArgs e)
		{
			this.InitOpts();
			this.UpdateViews();
		}

		/// <summary>
		/// The only save path in this class: the channel receives the edits once the page passes
		/// validation, typically when focus leaves it.
		/// </summary>
		private void ChannelPage_Validated(object sender, EventArgs e)
		{
			this.SaveAllControlValue();
		}

		private void InitOpts()
		{
			// When called from another thread, the method re-runs itself on the UI thread through
			// a blocking Invoke and then returns.
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.InitOpts);
				base.Invoke(method);
				return;
			}
			// Without a handle the method returns and fills nothing, so sentinels and item lists
			// stay unset until a later call.
			if (!base.IsHandleCreated)
			{
				return;
			}
			// Layout is suspended while dozens of texts and items change, then resumed once at the
			// end so the table reflows only once.
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();

			this.labOffset.Text = Localization.Translate(3598);
			this.btnMapping.Text = Localization.Translate(3599);
			this.gbxCommon.Text = Localization.Translate(3347);
			this.gbxDigital.Text = Localization.Translate(3348);
			this.gbxAnalog.Text = Localization.Translate(3349);
			this.gbxRX.Text = Localization.Translate(3591);
			this.gbxTX.Text = Localization.Translate(3600);
			this.labChannelType.Text = Localization.Translate(3663);
			this.labBandwidth.Text = Localization.Translate(3618);
			this.chkAutoScan.Text = Localization.Translate(3585);
			this.labColorCode.Text = Localization.Translate(2343);
			this.labSQLevel.Text = Localization.Translate(3635);
			this.labAccentuation.Text = Localization.Translate(3638);
			this.chkARS.Text = Localization.Translate(3632);
			this.chkOptionPan.Text = Localization.Translate(3633);
			this.chkAllowTalkaround.Text = Localization.Translate(3589);
			this.chkReceiveOnly.Text = Localization.Translate(3590);
			this.chkVoiceClose.Text = Localization.Translate(3651);
			this.chkScrambler.Text = Localization.Translate(3642);
			this.chkCompander.Text = Localization.Translate(3643);
			this.chkDuplexEnable.Text = Localization.Translate(3625);
			this.chkSignalTrans.Text = Localization.Translate(2168);
			this.labTalkAround.Text = Localization.Translate(3626);
			// Combo boxes filled here with fixed items are loaded and saved by SelectedIndex, so
			// the item order is the stored value. For talkaround, the first entry stores 0 and the
			// second stores 1.
			this.cbxTalkAround.Items.Add(Localization.Translate(3627));
			this.cbxTalkAround.Items.Add(Localization.Translate(3628));
			this.labShift.Text = Localization.Translate(3657);
			this.cbxShift.Items.Add(Localization.Translate(3659));
			this.cbxShift.Items.Add(Localization.Translate(3658));
			this.labBCL.Text = Localization.Translate(3660);
			this.cbxBCL.Items.Add(Localization.Translate(3659));
			this.cbxBCL.Items.Add(Localization.Translate(3661));
			this.cbxBCL.Items.Add(Localization.Translate(3656));
			this.chkPriorityInt.Text = Localization.Translate(3670);
			this.chkDirectMode.Text = Localization.Translate(3671);
			this.chkDCDM.Text = Localization.Translate(3683);
			this.labSlotNum.Text = Localization.Translate(3672);
			this.labPesudoTrunkTxSlotNum.Text = Localization.Translate(3673);
			this.labVoicePriority.Text = Localization.Translate(3674);
			// Indices 0 and 1 show "1" and "2". Index 2, the translated entry, is the only choice
			// that enables the pseudo-trunk transmit slot box, both in
			// cbxSlotNum_SelectedIndexChanged and in the loaders.
			object[] items = new object[]
			{
				"1",
				"2",
				Localization.Translate(3675)
			};
			this.cbxSlotNum.Items.AddRange(items);
			// The pseudo-trunk list starts with the same translated text used for the "none"
			// sentinels, followed by "1" and "2". Index 0 is what the code selects whenever the
			// box is disabled.
			items = new object[]
			{
				Localization.Translate(1558),
				"1",
				"2"
			};
			this.cbxPesudoTrunkTxSlotNum.Items.AddRange(items);
			// The voice priority entries are "0" to "3", so the stored index equals the number
			// shown.
			items = new object[]
			{
				"0",
				"1",
				"2",
				"3"
			};
			this.cbxVoicePriority.Items.AddRange(items);
			this.labSlotAlign.Text = Localization.Translate(3676);
			items = new object[]
			{
				Localization.Translate(3677),
				Localization.Translate(3678),
				Localization.Translate(3679)
			};
			this.cbxSlotAlign.Items.AddRange(items);
			this.chkAutoRoam.Text = Localization.Translate(3680);
			this.chkIPConnect.Text = Localization.Translate(3681);
			this.labRxFrequency.Text = Localization.Translate(3330);
			this.labDecode.Text = Localization.Translate(3640);
			this.labRxSignalingSystem.Text = Localization.Translate(3645);
			this.labRxRefFrequency.Text = Localization.Translate(3593);
			this.labRxGroupList.Text = Localization.Translate(3594);
			this.labPhonation.Text = Localization.Translate(3646);
			this.chkEmAlarmIndication.Text = Localization.Translate(3595);
			this.chkEmAlarmAck.Text = Localization.Translate(3596);
			this.chkEmCallIndication.Text = Localization.Translate(3597);
			this.chkDataPL.Text = Localization.Translate(3650);
			this.labTxFrequency.Text = Localization.Translate(3331);
			this.labEncode.Text = Localization.Translate(3641);
			this.labTxSignalingSystem.Text = Localization.Translate(3645);
			this.labTxRefFrequency.Text = Localization.Translate(3602);
			this.labDefaultAddress.Text = Localization.Translate(3603);
			this.labRedAlertSystem.Text = Localization.Translate(3604);
			this.labPowerLvl.Text = Localization.Translate(3605);
			this.labTOT.Text = Localization.Translate(3606);
			this.labTOTRekeyDelay.Text = Localization.Translate(3607);
			this.labAdmitCriteria.Text = Localization.Translate(3608);
			this.labGPSRevert.Text = Localization.Translate(3634);
			this.chkPrivateCallACK.Text = Localization.Translate(3652);
			this.chkPrivateCallSMS.Text = Localization.Translate(4360);

			// One translated text names every "none" sentinel. "Name" and "ID" are the display and
			// value members of the lists that hold a sentinel.
			string invalid = Localization.Translate(1558);
			string str2 = "Name";
			string str3 = "ID";
			object[] base_items;
			// There are four channel types when outgoing is allowed, otherwise two. The selected
			// index is cast straight to Anchor when loading and saving, so the item order must
			// follow the enum values.
			if (this._mixedProfile.AllowsOutgoing())
			{
				base_items = new object[]
				{
					Localization.Translate(1322),
					Localization.Translate(1323),
					Localization.Translate(1324),
					Localization.Translate(1325)
				};
			}
			else
			{
				base_items = new object[]
				{
					Localization.Translate(1322),
					Localization.Translate(1323)
				};
			}
			this.cbxChannelType.Items.AddRange(base_items);
			base_items = new object[]
			{
				Localization.Translate(3619),
				Localization.Translate(3620)
			};
			this.cbxBandwidth.Items.AddRange(base_items);

			this._noneScanChannel = new ScanChannel();
			this._noneScanChannel.SetId(ScanChannel.GetInvalidId());
			this._noneScanChannel.SetName(invalid);
			this.cbxScanList.DisplayMember = str2;
			this.cbxScanList.ValueMember = str3;
			// Squelch list: with mute allowed it holds the characters '0' to '9', so index 3 means
			// level 3. With only audio mixing it holds two translated entries. With neither flag
			// the list stays empty.
			if (this._analogProfile.AllowsAudioMixing() || this._analogProfile.AllowsMute())
			{
				if (this._analogProfile.AllowsMute())
				{
					base_items = new object[]
					{
						'0',
						'1',
						'2',
						'3',
						'4',
						'5',
						'6',
						'7',
						'8',
						'9'
					};
				}
				else
				{
					base_items = new object[]
					{
						Localization.Translate(3636),
						Localization.Translate(3637)
					};
				}
				this.cbxSQLevel.Items.AddRange(base_items);
			}
			base_items = new object[]
			{
				Localization.Translate(1558),
				Localization.Translate(3639)
			};
			this.cbxAccentuation.Items.AddRange(base_items);

			// Signaling sentinel shared by the RX and TX signaling lists. Its invalid id is also
			// what the save methods write when nothing is selected.
			this._noneChannel = new Channel();
			this._noneChannel.SetChannelId(Channel.GetInvalidId());
			this._noneChannel.SetChannelName(invalid);
			this.cbxRxSignalingSystem.DisplayMember = str2;
			this.cbxRxSignalingSystem.ValueMember = str3;
			this.cbxTxSignalingSystem.DisplayMember = str2;
			this.cbxTxSignalingSystem.ValueMember = str3;
			// Both reference-frequency combos receive the same three entries, and the selected
			// index is the value that load and save exchange with the channel.
			base_items = new object[]
			{
				Localization.Translate(3610),
				Localization.Translate(3611),
				Localization.Translate(3612)
			};
			this.cbxRxRefFrequency.Items.AddRange(base_items);
			this.cbxTxRefFrequency.Items.AddRange(base_items);

			// The RX group sentinel uses RxGroup.InvaildID, the same id the save methods fall back
			// to.
			this._noneRxGroup = new RxGroup();
			this._noneRxGroup.ID = RxGroup.InvaildID;
			this._noneRxGroup.Name = invalid;
			this.cbxRxGroupList.DisplayMember = str2;
			this.cbxRxGroupList.ValueMember = str3;
			base_items = new object[]
			{
				Localization.Translate(3647),
				Localization.Translate(3648),
				Localization.Translate(3649)
			};
			this.cbxPhonation.Items.AddRange(base_items);

			// The address sentinel is created through the session's address factory, then given
			// Address.MaxId(). SaveDigitalValue and SaveBothValue write that same id when no
			// address is selected.
			this._noneAddress = this._host.GetSession().GetAddresses().CreateAddress(App.Options.Anchor.Digital, Layer.Default);
			this._noneAddress.ID = Address.MaxId();
			this._noneAddress.Name = invalid;
			this.cbxDefaultAddress.DisplayMember = str2;
			this.cbxDefaultAddress.ValueMember = str3;

			// The red alert sentinel carries DigitalRedAlert.InvaildID, matching the save
			// fallback.
			this._noneRedAlert = new DigitalRedAlert();
			this._noneRedAlert.ID = DigitalRedAlert.InvaildID;
			this._noneRedAlert.Name = invalid;
			this.cbxRedAlertSystem.DisplayMember = str2;
			this.cbxRedAlertSystem.ValueMember = str3;

			// The power level list is bound by key, not by index. With park allowed the display
			// order is keys 0, 2, 1, so the middle entry stores 2. Without park the keys are 0 and
			// 1.
			List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
			if (this._localLayout.AllowsPark())
			{
				list.Add(new KeyValuePair<int, string>(0, Localization.Translate(3613)));
				list.Add(new KeyValuePair<int, string>(2, Localization.Translate(3712)));
				list.Add(new KeyValuePair<int, string>(1, Localization.Translate(3614)));
			}
			else
			{
				list.Add(new KeyValuePair<int, string>(0, Localization.Translate(3613)));
				list.Add(new KeyValuePair<int, string>(1, Localization.Translate(3614)));
			}
			this.cbxPowerLvl.ValueMember = "Key";
			this.cbxPowerLvl.DisplayMember = "Value";
			this.cbxPowerLvl.DataSource = list;
			this.cbxGPSRevert.DisplayMember = str2;
			this.cbxGPSRevert.ValueMember = str3;

			this.labVoiceSelect.Text = Localization.Translate(3664);
			// The tail tone and plosive lists share their last two entries but differ in the
			// first. Both are stored by index.
			base_items = new object[]
			{
				Localization.Translate(3666),
				Localization.Translate(3668),
				Localization.Translate(3669)
			};
			this.cbxVoiceSelect.Items.AddRange(base_items);
			this.labPlosive.Text = Localization.Translate(3665);
			base_items = new object[]
			{
				Localization.Translate(3667),
				Localization.Translate(3668),
				Localization.Translate(3669)
			};
			this.cbxPlosive.Items.AddRange(base_items);

			this.chkEncrypt.Text = Localization.Translate(3698);
			this.labEncryptAlg.Text = Localization.Translate(3700);
			this.chkEncryptEncode.Text = Localization.Translate(3701);
			this.chkEncryptDecode.Text = Localization.Translate(3702);
			this.chkEncryptSMS.Text = Localization.Translate(3703);
			this.labEncryptLst.Text = Localization.Translate(3704);
			// The algorithm index picks the key source in cbxEncryptAlg_SelectedIndexChanged:
			// index 0 lists the ARC4 keys, any other index the AES keys.
			this.cbxEncryptAlg.Items.AddRange(new object[]
			{
				"ARC4",
				"AES256"
			});
			// The key list is bound by "ID" and displayed by "Name". SaveEncryptionValues stores
			// the selected ID.
			this.cbxEncryptLst.ValueMember = "ID";
			this.cbxEncryptLst.DisplayMember = "Name";

			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Recomputes which controls are visible for the current mode and profile flags. It runs at
		/// Load and after every channel type change.
		/// </summary>
		private void UpdateViews()
		{
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			this.InitCommonViews();
			// For a pure mode, both the analog and the digital initializer run. Each one hides its
			// own group and panels unless the mode matches, so only one side shows. Mixed modes
			// take a separate path.
			if (this.ChannelMode == App.Options.Anchor.Digital || this.ChannelMode == App.Options.Anchor.Analog)
			{
				this.InitAnalogViews();
				this.InitDigitalViews();
			}
			else
			{
				this.InitMixedViews();
			}
			// Group visibility is set again here, so it always matches the mode whichever
			// initializer path ran.
			if (this.ChannelMode == App.Options.Anchor.Digital)
			{
				this.gbxDigital.Visible = true;
				this.gbxAnalog.Visible = false;
			}
			else if (this.ChannelMode == App.Options.Anchor.Analog)
			{
				this.gbxDigital.Visible = false;
				this.gbxAnalog.Visible = true;
			}
			else
			{
				this.gbxDigital.Visible = true;
				this.gbxAnalog.Visible = true;
			}
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void InitCommonViews()
		{
			// Channel type and talkaround visibility come from the active profile, so they change
			// when the type switches profiles.
			this.labChannelType.Visible = this.cbxChannelType.Visible = this._localLayout.AllowsSms();
			this.chkAllowTalkaround.Visible = this._localLayout.AllowsRedial();
			this.cbxAdmitCriteria.DisplayMember = "Value";
			this.cbxAdmitCriteria.ValueMember = "Key";
			// The designer sets TOT minimum and increment to 15. The maximum is 495 for digital
			// and 510 otherwise; both are reached from 15 in whole steps (32 and 33 steps).
			if (this.ChannelMode == App.Options.Anchor.Digital)
			{
				this.numTOT.Maximum = 495m;
			}
			else
			{
				this.numTOT.Maximum = 510m;
			}
			// The scan list label gets other text in digital mode when conference and voicemail
			// are both allowed, the same case in which LoadScanList may add roam channels.
			if (this.ChannelMode == App.Options.Anchor.Digital && this._digitalProfile.AllowsConference() && this._digitalProfile.AllowsVoicemail())
			{
				this.labScanList.Text = Localization.Translate(3682);
				return;
			}
			this.labScanList.Text = Localization.Translate(3584);
		}

		/// <summary>
		/// Shows or hides the digital group and the digital RX/TX panels. Individual digital
		/// controls are then shown only when their extended-profile flag is set.
		/// </summary>
		private void InitDigitalViews()
		{
			bool isDigital = this.ChannelMode == App.Options.Anchor.Digital;
			if (!isDigital)
			{
				this.gbxDigital.Visible = false;
				this.panelRXDigital.Visible = false;
				this.panelTXDigital.Visible = false;
				return;
			}
			this.gbxDigital.Visible = true;
			this.panelRXDigital.Visible = true;
			this.panelTXDigital.Visible = true;
			// Called with false, this sets only the color code maximum: 14 when the bound channel
			// uses dual-slot direct mode, otherwise 15, including before any channel is bound.
			this.UpdateColorCodeLimit(false);
			this.labScanList.Visible = this.cbxScanList.Visible = this._localLayout.AllowsConference() || this._digitalProfile.AllowsVoicemail() & isDigital;
			this.chkAutoScan.Visible = this._localLayout.AllowsTransfer();
			this.chkAutoRoam.Visible = this._localLayout.AllowsMessaging();
			this.labColorCode.Visible = this.numColorCode.Visible = this._digitalProfile.AllowsVox() & isDigital;
			this.chkDCDM.Visible = this._digitalProfile.AllowsWhisper();
			this.labVoicePriority.Visible = this.cbxVoicePriority.Visible = this._digitalProfile.AllowsRevertChannel() & isDigital;
			this.chkDuplexEnable.Visible = this._digitalProfile.AllowsRemoteMonitor() & isDigital;
			this.chkIPConnect.Visible = this._localLayout.AllowsSpeedDial();
			this.chkPriorityInt.Visible = this._digitalProfile.AllowsKeyLock() & isDigital;
			this.chkDirectMode.Visible = this._digitalProfile.AllowsWhisper() & isDigital;
			this.chkSignalTrans.Visible = this._digitalProfile.AllowsBacklight() & isDigital;
			this.labSlotNum.Visible = this.cbxSlotNum.Visible = this._digitalProfile.AllowsKeyTone() & isDigital;
			this.labPesudoTrunkTxSlotNum.Visible = this.cbxPesudoTrunkTxSlotNum.Visible = this._digitalProfile.AllowsRadioCheck() & isDigital;
			this.labSlotAlign.Visible = this.cbxSlotAlign.Visible = this._digitalProfile.AllowsRadioDisable() & isDigital;
			// The encryption controls depend on the power-save flag alone. Whether they are
			// enabled is decided later, in LoadEncryptionValues and chkEncrypt_CheckedChanged.
			this.chkEncrypt.Visible = this.cbxEncryptAlg.Visible = this.chkEncryptDecode.Visible = this.chkEncryptEncode.Visible = this.chkEncryptSMS.Visible = this.cbxEncryptLst.Visible = this._digitalProfile.AllowsPowerSave();
			this.chkARS.Visible = this._digitalProfile.AllowsSilentMode() & isDigital;
			this.labTalkAround.Visible = this.cbxTalkAround.Visible = this._digitalProfile.AllowsTalkAround() & isDigital;
			this.labRxGroupList.Visible = this.cbxRxGroupList.Visible = this._digitalProfile.AllowsRxGroup() & isDigital;
			this.chkEmAlarmIndication.Visible = this._digitalProfile.AllowsAlarm() & isDigital;
			this.chkEmAlarmAck.Visible = this._digitalProfile.AllowsRadioEnable() & isDigital;
			this.chkEmCallIndication.Visible = this._digitalProfile.AllowsSquelch() & isDigital;
			this.labDefaultAddress.Visible = this.cbxDefaultAddress.Visible = this._digitalProfile.AllowsContact() & isDigital;
			this.labRedAlertSystem.Visible = this.cbxRedAlertSystem.Visible = this._digitalProfile.AllowsTimeout() & isDigital;
			this.labGPSRevert.Visible = this.cbxGPSRevert.Visible = this._digitalProfile.AllowsLowPower() & isDigital;
			this.chkPrivateCallACK.Visible = this._digitalProfile.AllowsDualWatch() & isDigital;
			this.labAdmitCriteria.Visible = this.cbxAdmitCriteria.Visible = this._digitalProfile.AllowsPassword() & isDigital;
		}

		/// <summary>
		/// Analog counterpart of InitDigitalViews. It also fills the decode and encode lists from
		/// the analog profile's call-log policy.
		/// </summary>
		private void InitAnalogViews()
		{
			bool isAnalog = this.ChannelMode == App.Options.Anchor.Analog;
			if (!isAnalog)
			{
				this.gbxAnalog.Visible = false;
				this.panelRXAnalog.Visible = false;
				this.panelTXAnalog.Visible = false;
				return;
			}
			// Moves focus to the common group before the analog panels change, so no field inside
			// them keeps focus.
			this.gbxCommon.Select();
			this.gbxAnalog.Visible = true;
			this.panelRXAnalog.Visible = true;
			this.panelTXAnalog.Visible = true;
			this.labBandwidth.Visible = this.cbxBandwidth.Visible = this._analogProfile.AllowsCallForward() & isAnalog;
			this.labAccentuation.Visible = this.cbxAccentuation.Visible = this._analogProfile.AllowsCallBarring() & isAnalog;
			this.chkScrambler.Visible = this.numScrambler.Visible = this._analogProfile.AllowsScrambler() & isAnalog;
			this.chkCompander.Visible = this._analogProfile.AllowsTrunking() & isAnalog;
			this.labShift.Visible = this.cbxShift.Visible = this._analogProfile.AllowsShift() & isAnalog;
			this.labBCL.Visible = this.cbxBCL.Visible = this._analogProfile.AllowsBlockList() & isAnalog;
			this.labDecode.Visible = this.cbxDecode.Visible = this._analogProfile.AllowsLoneWorker() & isAnalog;
			this.labRxSignalingSystem.Visible = this.cbxRxSignalingSystem.Visible = this._analogProfile.AllowsDivert() & isAnalog;
			this.labPhonation.Visible = this.cbxPhonation.Visible = this._analogProfile.AllowsCallBack() & isAnalog;
			this.chkDataPL.Visible = this._analogProfile.AllowsVoiceDial() & isAnalog;
			this.labVoiceSelect.Visible = this.cbxVoiceSelect.Visible = this._analogProfile.AllowsLoneWorker() & isAnalog;
			this.labEncode.Visible = this.cbxEncode.Visible = this._analogProfile.AllowsLoneWorker() & isAnalog;
			this.labTxSignalingSystem.Visible = this.cbxTxSignalingSystem.Visible = this._analogProfile.AllowsNoiseCancel() & isAnalog;
			this.chkVoiceClose.Visible = this._analogProfile.AllowsGps() & isAnalog;
			this.labPlosive.Visible = this.cbxPlosive.Visible = this._analogProfile.AllowsLoneWorker() & isAnalog;
			// The decode and encode boxes get the policy's full code list. When the policy reports
			// digital codes, both boxes become editable so codes can be typed; ProcessCmdKey
			// filters the keystrokes and cbxCode_Validating normalizes the text. Otherwise the
			// boxes are selection-only.
			if (this._analogProfile.AllowsLoneWorker())
			{
				this.cbxDecode.Items.Clear();
				this.cbxDecode.Items.AddRange(this._analogProfile.GetCallLogPolicy().GetAllCodes());
				this.cbxEncode.Items.Clear();
				this.cbxEncode.Items.AddRange(this._analogProfile.GetCallLogPolicy().GetAllCodes());
				if (this._analogProfile.GetCallLogPolicy().IsDigital())
				{
					this.cbxDecode.DropDownStyle = ComboBoxStyle.DropDown;
					this.cbxEncode.DropDownStyle = ComboBoxStyle.DropDown;
					return;
				}
				this.cbxDecode.DropDownStyle = ComboBoxStyle.DropDownList;
				this.cbxEncode.DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}

		/// <summary>
		/// Mixed modes show both groups and all four RX/TX panels. Only a few controls take
		/// visibility from the full profile here; the rest keep what the designer or earlier passes
		/// set.
		/// </summary>
		private void InitMixedViews()
		{
			this.gbxDigital.Visible = true;
			this.gbxAnalog.Visible = true;
			this.panelRXAnalog.Visible = true;
			this.panelRXDigital.Visible = true;
			this.panelTXAnalog.Visible = true;
			this.panelTXDigital.Visible = true;
			this.chkIPConnect.Visible = this._localLayout.AllowsSpeedDial();
			this.labSlotAlign.Visible = this.cbxSlotAlign.Visible = this._mixedProfile.AllowsSlotAlign();
			this.chkAutoRoam.Visible = this._mixedProfile.AllowsMessaging();
			this.chkDCDM.Visible = this._mixedProfile.AllowsDirectMode();
			this.labBandwidth.Visible = this.cbxBandwidth.Visible = this._mixedProfile.AllowsBandwidth();
			// Same code-list setup as the analog path, but taken from the full profile's code
			// rules.
			if (this._mixedProfile.AllowsSignaling())
			{
				this.cbxDecode.Items.Clear();
				this.cbxDecode.Items.AddRange(this._mixedProfile.GetCodeRules().GetAllCodes());
				this.cbxEncode.Items.Clear();
				this.cbxEncode.Items.AddRange(this._mixedProfile.GetCodeRules().GetAllCodes());
				if (this._mixedProfile.GetCodeRules().IsDigital())
				{
					this.cbxDecode.DropDownStyle = ComboBoxStyle.DropDown;
					this.cbxEncode.DropDownStyle = ComboBoxStyle.DropDown;
					return;
				}
				this.cbxDecode.DropDownStyle = ComboBoxStyle.DropDownList;
				this.cbxEncode.DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}

		/// <summary>
		/// Binds a list and selects by value. Refresh makes the control re-read a list instance
		/// that was reassigned after being refilled. If the value is not in the list, SelectedValue
		/// stays null and the first entry, normally the sentinel, is selected. An empty list leaves
		/// nothing selected.
		/// </summary>
		private static void BindComboBox(ComboBox comboBox, object dataSource, object selectedValue)
		{
			comboBox.DataSource = dataSource;
			if (comboBox.BindingContext != null)
			{
				((CurrencyManager)comboBox.BindingContext[comboBox.DataSource]).Refresh();
			}
			comboBox.SelectedValue = selectedValue;
			if (comboBox.SelectedValue == null && comboBox.Items.Count > 0)
			{
				comboBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Rebuilds the admit-criteria entries as key/text pairs and reselects the given key. In
		/// analog mode, key 0 exists only with lone-worker, and keys 1 and 2 always exist.
		/// Otherwise key 1 is dropped when remote monitor is allowed and duplex is checked. For
		/// example, key 1 with duplex checked gives the list {0, 2}, so the selection falls back to
		/// key 0.
		/// </summary>
		private void BindAdmitCriteria(int selected)
		{
			this._admitCriteriaItems.Clear();
			if (this.ChannelMode == App.Options.Anchor.Analog)
			{
				if (this._analogProfile.AllowsLoneWorker())
				{
					this._admitCriteriaItems.Add(new AdmitCriteriaItem(0, "CTCSS/CDCSS"));
				}
				this._admitCriteriaItems.Add(new AdmitCriteriaItem(1, Localization.Translate(3616)));
				this._admitCriteriaItems.Add(new AdmitCriteriaItem(2, Localization.Translate(3617)));
			}
			else
			{
				this._admitCriteriaItems.Add(new AdmitCriteriaItem(0, Localization.Translate(3615)));
				if (!this._digitalProfile.AllowsRemoteMonitor() || !this.chkDuplexEnable.Checked)
				{
					this._admitCriteriaItems.Add(new AdmitCriteriaItem(1, Localization.Translate(3616)));
				}
				this._admitCriteriaItems.Add(new AdmitCriteriaItem(2, Localization.Translate(3617)));
			}
			BindComboBox(this.cbxAdmitCriteria, this._admitCriteriaItems, selected);
		}

		/// <summary>
		/// Copies the channel into the controls. Like InitOpts, it marshals to the UI thread and
		/// does nothing without a handle.
		/// </summary>
		private void BindChannel()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker method = new MethodInvoker(this.BindChannel);
				base.Invoke(method);
				return;
			}
			if (!base.IsHandleCreated)
			{
				return;
			}
			this._isLoading = true;
			// Common values load first because they set the frequency caches, receive-only and IP
			// connect, which the mode loaders and the scan list read.
			this.LoadCommonValues();
			// The encryption flag is read before the mode loaders because LoadEncryptionValues,
			// which they call, tests it.
			this._encryptionSupported = this._host.GetSession().GetFlagHolder().GetFlag();
			if (this.ChannelMode == App.Options.Anchor.Digital)
			{
				this.LoadDigitalValues();
			}
			else if (this.ChannelMode == App.Options.Anchor.Analog)
			{
				this.LoadAnalogValues();
			}
			else
			{
				this.LoadMixedValues();
			}
			// The scan list loads last because its roam entries depend on chkIPConnect, which
			// LoadCommonValues sets.
			this.LoadScanList();
			this._isLoading = false;
		}

		/// <summary>
		/// Loads the fields gated by the active profile's flags. For each feature that is absent,
		/// the control keeps its previous state.
		/// </summary>
		private void LoadCommonValues()
		{
			this.labTitle.Text = this._channel.Label();
			if (this._localLayout.AllowsSms())
			{
				// Kind becomes the type index. Setting SelectedIndex raises SelectedIndexChanged
				// when the index changes, which runs cbxChannelType_SelectedIndexChanged and its
				// reload.
				this.cbxChannelType.SelectedIndex = Convert.ToInt32(this._channel.Kind());
			}
			if (this._localLayout.AllowsSilentMode())
			{
				this.chkOptionPan.Checked = this._channel.HasOptionBoard();
			}
			if (this._localLayout.AllowsHold())
			{
				this.chkReceiveOnly.Checked = this._channel.IsReceiveOnly();
				// The receive-only state is applied immediately, so the TX controls are disabled
				// before the mode loaders run.
				this.UpdateReceiveOnlyState();
			}
			if (this._localLayout.AllowsMute())
			{
				this.cbxSQLevel.SelectedIndex = this._channel.SquelchLevel();
			}
			if (this._localLayout.AllowsRedial())
			{
				this.chkAllowTalkaround.Checked = this._channel.AllowsTalkaround();
			}
			// The caches feed both the text boxes and the same-frequency check. When a flag is
			// absent, that cache keeps its previous value, which is 0 on the first bind.
			if (this._localLayout.AllowsCallWaiting())
			{
				this._channelRX = this._channel.RxFrequency();
				this.txtRxFrequency.Text = this._channelRX.ToString(FORMAT);
			}
			if (this._localLayout.AllowsTalkAround())
			{
				this.cbxRxRefFrequency.SelectedIndex = this._channel.RxReferenceFrequency();
			}
			if (this._localLayout.AllowsPriorityScan())
			{
				this._channelTX = this._channel.TxFrequency();
				this.txtTxFrequency.Text = this._channelTX.ToString(FORMAT);
			}
			if (this._localLayout.AllowsLowPower())
			{
				this.cbxTxRefFrequency.SelectedIndex = this._channel.TxReferenceFrequency();
			}
			// The power level is selected by key. When the feature is absent, loading resets the
			// channel's power level to 0.
			if (this._localLayout.AllowsEmergency())
			{
				this.cbxPowerLvl.SelectedValue = this._channel.PowerLevel();
			}
			else
			{
				this._channel.PowerLevel(0);
			}
			// NumericUpDown rejects values outside its minimum and maximum, so the stored timeout
			// must lie between 15 and the mode's maximum.
			if (this._localLayout.AllowsScan())
			{
				this.numTOT.Value = this._channel.Timeout();
			}
			if (this._localLayout.AllowsRecording())
			{
				this.numTOTRekeyDelay.Value = this._channel.TotRekeyDelay();
			}
			this._localLayout.AllowsIncoming();
			// Equal cached frequencies turn off talkaround, IP connect and direct mode and enable
			// dual-slot direct mode. Different frequencies do the opposite.
			this.UpdateSameFrequencyState(this._channelTX == this._channelRX);
			if (this._localLayout.AllowsSpeedDial())
			{
				this.chkIPConnect.Checked = this._channel.IsIpSiteConnect();
			}
			if (this._localLayout.AllowsTransfer())
			{
				this.chkAutoScan.Checked = this._channel.IsAutoScan();
			}
			if (this._localLayout.AllowsMessaging())
			{
				this.chkAutoRoam.Checked = this._channel.IsAutoRoam();
			}
		}

		/// <summary>
		/// Each list loader follows the same pattern: sentinel first, then the session's items,
		/// then select the channel's stored id, falling back to the sentinel.
		/// </summary>
		private void LoadRxGroupList()
		{
			this._rxGroups.Clear();
			this._rxGroups.Add(this._noneRxGroup);
			this._rxGroups.AddRange(this._host.GetSession().GetRxGroups().ToList());
			BindComboBox(this.cbxRxGroupList, this._rxGroups, this._channel.RxGroupListId());
		}

		private void LoadDefaultAddressList()
		{
			this._addresses.Clear();
			this._addresses.Add(this._noneAddress);
			this._addresses.AddRange(this._host.GetSession().GetAddresses().GetDigitalList());
			BindComboBox(this.cbxDefaultAddress, this._addresses, this._channel.DefaultContactId());
		}

		private void LoadRedAlertList()
		{
			this._redAlerts.Clear();
			this._redAlerts.Add(this._noneRedAlert);
			this._redAlerts.AddRange(this._host.GetSession().GetChannelProfile().GetAlerts());
			BindComboBox(this.cbxRedAlertSystem, this._redAlerts, this._channel.EmergencySystemId());
		}

		/// <summary>
		/// The GPS revert list starts with two fixed entries, none and selected channel, followed
		/// by the channels from every zone.
		/// </summary>
		private void LoadGpsRevertList()
		{
			this._channelItems.Clear();
			this._channelItems.Add(ChannelItem.NoneChannel);
			this._channelItems.Add(ChannelItem.SelectedChannel);
			this._channelItems.AddRange(this._host.GetSession().GetZones().ToChannelItems());
			BindComboBox(this.cbxGPSRevert, this._channelItems, this._channel.GpsRevertChannelId());
		}

		private void LoadRxSignalingList()
		{
			this._rxSignalingSystems.Clear();
			this._rxSignalingSystems.Add(this._noneChannel);
			this._rxSignalingSystems.AddRange(this._host.GetSession().GetChannelProfile().GetChannels());
			BindComboBox(this.cbxRxSignalingSystem, this._rxSignalingSystems, this._channel.RxSignalingSystemId());
			// The handler is called directly so chkDataPL follows the bound selection even when
			// binding raised no value change.
			this.cbxRxSignalingSystem_SelectedValueChanged(this.cbxRxSignalingSystem, null);
		}

		private void LoadTxSignalingList()
		{
			this._txSignalingSystems.Clear();
			this._txSignalingSystems.Add(this._noneChannel);
			this._txSignalingSystems.AddRange(this._host.GetSession().GetChannelProfile().GetChannels());
			BindComboBox(this.cbxTxSignalingSystem, this._txSignalingSystems, this._channel.TxSignalingSystemId());
		}

		/// <summary>
		/// When encryption is supported, this enables the checkbox, loads the stored flags and
		/// algorithm, then runs the two handlers. Otherwise it disables every encryption control
		/// and resets them to unchecked and the first algorithm.
		/// </summary>
		private void LoadEncryptionValues()
		{
			if (this._encryptionSupported)
			{
				this.chkEncrypt.Enabled = true;
				this.chkEncrypt.Checked = this._channel.IsEncrypted();
				this.cbxEncryptAlg.SelectedIndex = this._channel.EncryptAlgorithm();
				this.chkEncryptEncode.Checked = this._channel.IsEncryptEncode();
				this.chkEncryptDecode.Checked = this._channel.IsEncryptDecode();
				this.chkEncryptSMS.Checked = this._channel.IsEncryptSms();
				// The handlers are called directly because setting Checked or SelectedIndex raises
				// events only when the value changes. These calls enable the dependent controls
				// and fill the key list for the loaded algorithm in every case.
				this.chkEncrypt_CheckedChanged(null, null);
				this.cbxEncryptAlg_SelectedIndexChanged(null, null);
				return;
			}
			this.chkEncrypt.Enabled = this.cbxEncryptAlg.Enabled = this.chkEncryptEncode.Enabled = this.chkEncryptDecode.Enabled = this.chkEncryptSMS.Enabled = this.cbxEncryptLst.Enabled = false;
			this.chkEncrypt.Checked = false;
			this.cbxEncryptAlg.SelectedIndex = 0;
		}

		/// <summary>
		/// Loads digital fields gated by the extended profile, then encryption. The order matters
		/// in several places, noted below.
		/// </summary>
		private void LoadDigitalValues()
		{
			if (this._digitalProfile.AllowsRxGroup())
			{
				this.LoadRxGroupList();
			}
			if (this._digitalProfile.AllowsContact())
			{
				this.LoadDefaultAddressList();
			}
			if (this._digitalProfile.AllowsTimeout())
			{
				this.LoadRedAlertList();
			}
			if (this._digitalProfile.AllowsLowPower())
			{
				this.LoadGpsRevertList();
			}
			// UpdateDirectModeState sets chkDirectMode and the color code from the stored RX/TX
			// first. Checking chkDCDM then runs DirectModeOption_CheckedChanged, which caps the
			// color code at 14 and, if the code is 15, shows a message and resets it to 0.
			if (this._digitalProfile.AllowsWhisper())
			{
				this.UpdateDirectModeState(this._digitalProfile.AllowsVox());
				this.chkDCDM.Checked = this._channel.IsDualSlotDirectMode();
			}
			else if (this._digitalProfile.AllowsVox())
			{
				this.numColorCode.Value = this._channel.ColorCode();
			}
			if (this._digitalProfile.AllowsSilentMode())
			{
				this.chkARS.Checked = this._channel.IsArs();
				this.chkARS_CheckedChanged(this.chkARS, null);
			}
			if (this._digitalProfile.AllowsBacklight())
			{
				this.chkSignalTrans.Checked = this._channel.IsSingleFrequencyRepeater();
			}
			if (this._digitalProfile.AllowsRemoteMonitor())
			{
				this.chkDuplexEnable.Checked = this._channel.IsDuplex();
				this.UpdateDuplexState();
			}
			if (this._digitalProfile.AllowsRedial())
			{
				this.chkAllowTalkaround.Checked = this._channel.AllowsTalkaround();
			}
			if (this._digitalProfile.AllowsTalkAround())
			{
				this.cbxTalkAround.SelectedIndex = this._channel.TalkaroundFlag();
			}
			if (this._digitalProfile.AllowsKeyLock())
			{
				this.chkPriorityInt.Checked = this._channel.IsPriorityInterrupt();
			}
			if (this._digitalProfile.AllowsKeyTone())
			{
				this.cbxSlotNum.SelectedIndex = this._channel.TimeSlot();
			}
			// The pseudo-trunk slot is loaded only when the slot combo holds index 2. For any
			// other slot, the box is disabled at index 0.
			if (this._digitalProfile.AllowsRadioCheck())
			{
				if (this.cbxSlotNum.SelectedIndex == 2)
				{
					this.cbxPesudoTrunkTxSlotNum.Enabled = true;
					this.cbxPesudoTrunkTxSlotNum.SelectedIndex = this._channel.PseudoTrunkTxSlot();
				}
				else
				{
					this.cbxPesudoTrunkTxSlotNum.Enabled = false;
					this.cbxPesudoTrunkTxSlotNum.SelectedIndex = 0;
				}
			}
			if (this._digitalProfile.AllowsRevertChannel())
			{
				this.cbxVoicePriority.SelectedIndex = this._channel.VoicePriority();
			}
			// Slot alignment depends on chkDirectMode, which UpdateDirectModeState set above. When
			// direct mode is off, the box is disabled at index 0.
			if (this._digitalProfile.AllowsRadioDisable())
			{
				if (this.chkDirectMode.Checked)
				{
					this.cbxSlotAlign.Enabled = true;
					this.cbxSlotAlign.SelectedIndex = this._channel.SlotAlign();
				}
				else
				{
					this.cbxSlotAlign.Enabled = false;
					this.cbxSlotAlign.SelectedIndex = 0;
				}
			}
			if (this._digitalProfile.AllowsAlarm())
			{
				this.chkEmAlarmIndication.Checked = this._channel.IsEmergencyAlarmIndication();
				// Setting Checked raises the change handler only when the value changes, so the
				// acknowledgement is disabled here explicitly for an unchecked indication.
				if (!this._channel.IsEmergencyAlarmIndication())
				{
					this.chkEmAlarmAck.Enabled = false;
				}
			}
			if (this._digitalProfile.AllowsRadioEnable())
			{
				this.chkEmAlarmAck.Checked = this._channel.IsEmergencyAlarmAck();
			}
			if (this._digitalProfile.AllowsSquelch())
			{
				this.chkEmCallIndication.Checked = this._channel.IsEmergencyCallIndication();
			}
			if (this._digitalProfile.AllowsDualWatch())
			{
				this.chkPrivateCallACK.Checked = this._channel.IsConfirmedPrivateCall();
			}
			// The unconfirmed private SMS flag is loaded with no profile check, unlike the fields
			// around it.
			this.chkPrivateCallSMS.Checked = this._channel.IsUnconfirmedPrivateMessage();
			// The admit criteria are rebound with the channel's stored key. UpdateDuplexState
			// above bound them with the combo's previous value.
			if (this._digitalProfile.AllowsPassword())
			{
				this.BindAdmitCriteria(this._channel.AdmitCriteria());
			}
			this.LoadEncryptionValues();
		}

		/// <summary>
		/// Loads analog fields gated by the restricted profile. The signaling lists go first so
		/// their sentinels and selections exist before the dependent controls load.
		/// </summary>
		private void LoadAnalogValues()
		{
			if (this._analogProfile.AllowsDivert())
			{
				this.LoadRxSignalingList();
			}
			if (this._analogProfile.AllowsNoiseCancel())
			{
				this.LoadTxSignalingList();
			}
			if (this._analogProfile.AllowsCallForward())
			{
				this.cbxBandwidth.SelectedIndex = this._channel.Bandwidth();
			}
			if (this._analogProfile.AllowsAudioMixing())
			{
				this.cbxSQLevel.SelectedIndex = this._channel.SquelchLevel();
			}
			if (this._analogProfile.AllowsCallBarring())
			{
				this.cbxAccentuation.SelectedIndex = this._channel.Emphasis();
			}
			// The scrambler frequency is loaded even when the scrambler is off.
			// UpdateScramblerState then enables the frequency box only when the scrambler is
			// checked.
			if (this._analogProfile.AllowsScrambler())
			{
				this.chkScrambler.Checked = this._channel.IsScrambler();
				this.numScrambler.Value = this._channel.ScramblerFrequency();
				this.UpdateScramblerState();
			}
			if (this._analogProfile.AllowsTrunking())
			{
				this.chkCompander.Checked = this._channel.IsCompander();
			}
			if (this._analogProfile.AllowsShift())
			{
				this.cbxShift.SelectedIndex = this._channel.BeatShift();
			}
			if (this._analogProfile.AllowsBlockList())
			{
				this.cbxBCL.SelectedIndex = this._channel.BusyChannelLockout();
			}
			// Digital policy codes are normalized before being shown. Otherwise an empty code, or
			// one missing from the list, shows CallCodeRules.NoneValue. Setting Text raises
			// TextChanged, which runs cbxDecode_TextChanged and updates tail tone and phonation.
			if (this._analogProfile.AllowsLoneWorker())
			{
				if (this._analogProfile.GetCallLogPolicy().IsDigital())
				{
					this.cbxDecode.Text = this._analogProfile.GetCallLogPolicy().NormalizeCode(this._channel.DecodeCode());
				}
				else if (string.IsNullOrWhiteSpace(this._channel.DecodeCode()) || !this.cbxDecode.Items.Contains(this._channel.DecodeCode()))
				{
					this.cbxDecode.Text = CallCodeRules.NoneValue;
				}
				else
				{
					this.cbxDecode.Text = this._channel.DecodeCode();
				}
				this.cbxVoiceSelect.SelectedIndex = this._channel.TailTone();
				this.UpdatePhonationState();
			}
			if (this._analogProfile.AllowsCallBack())
			{
				this.cbxPhonation.SelectedIndex = this._channel.VoiceRule();
			}
			if (this._analogProfile.AllowsVoiceDial())
			{
				this.chkDataPL.Checked = this._channel.IsDataPl();
			}
			// Encode follows the same three cases as decode. Its TextChanged handler decides
			// whether the plosive box is enabled and records that in _plosiveEnabled.
			if (this._analogProfile.AllowsLoneWorker())
			{
				if (this._analogProfile.GetCallLogPolicy().IsDigital())
				{
					this.cbxEncode.Text = this._analogProfile.GetCallLogPolicy().NormalizeCode(this._channel.EncodeCode());
				}
				else if (string.IsNullOrWhiteSpace(this._channel.EncodeCode()) || !this.cbxEncode.Items.Contains(this._channel.EncodeCode()))
				{
					this.cbxEncode.Text = CallCodeRules.NoneValue;
				}
				else
				{
					this.cbxEncode.Text = this._channel.EncodeCode();
				}
				this.cbxPlosive.SelectedIndex = this._channel.Plosive();
			}
			if (this._analogProfile.AllowsGps())
			{
				this.chkVoiceClose.Checked = this._channel.IsTailElimination();
			}
		}

		/// <summary>
		/// Mixed-mode load, gated by the full profile. Unlike the digital path, encryption loads
		/// before direct mode, and signaling defaults are written into the channel itself.
		/// </summary>
		private void LoadMixedValues()
		{
			if (this._mixedProfile.AllowsZone())
			{
				this.LoadRxGroupList();
			}
			if (this._mixedProfile.AllowsRoaming())
			{
				this.LoadDefaultAddressList();
			}
			if (this._mixedProfile.AllowsPreamble())
			{
				this.LoadRedAlertList();
			}
			if (this._mixedProfile.AllowsGpsRevert())
			{
				this.LoadGpsRevertList();
			}
			this.LoadEncryptionValues();
			// Same direct-mode sequence as the digital loader, with the emphasis flag deciding
			// whether UpdateDirectModeState also loads the color code.
			if (this._mixedProfile.AllowsDirectMode())
			{
				this.UpdateDirectModeState(this._mixedProfile.AllowsEmphasis());
				this.chkDCDM.Checked = this._channel.IsDualSlotDirectMode();
			}
			else if (this._mixedProfile.AllowsEmphasis())
			{
				this.numColorCode.Value = this._channel.ColorCode();
			}
			if (this._mixedProfile.AllowsArs())
			{
				this.chkARS.Checked = this._channel.IsArs();
				this.chkARS_CheckedChanged(this.chkARS, null);
			}
			if (this._mixedProfile.AllowsRepeater())
			{
				this.chkDuplexEnable.Checked = this._channel.IsDuplex();
				this.UpdateDuplexState();
			}
			if (this._mixedProfile.AllowsRedial())
			{
				this.chkAllowTalkaround.Checked = this._channel.AllowsTalkaround();
			}
			if (this._mixedProfile.AllowsTxInhibit())
			{
				this.cbxTalkAround.SelectedIndex = this._channel.TalkaroundFlag();
			}
			if (this._mixedProfile.AllowsRxOnly())
			{
				this.chkPriorityInt.Checked = this._channel.IsPriorityInterrupt();
			}
			if (this._mixedProfile.AllowsEncryption())
			{
				this.cbxSlotNum.SelectedIndex = this._channel.TimeSlot();
			}
			if (this._mixedProfile.AllowsPseudoTrunk())
			{
				if (this.cbxSlotNum.SelectedIndex == 2)
				{
					this.cbxPesudoTrunkTxSlotNum.Enabled = true;
					this.cbxPesudoTrunkTxSlotNum.SelectedIndex = this._channel.PseudoTrunkTxSlot();
				}
				else
				{
					this.cbxPesudoTrunkTxSlotNum.Enabled = false;
					this.cbxPesudoTrunkTxSlotNum.SelectedIndex = 0;
				}
			}
			if (this._mixedProfile.AllowsVoicePriority())
			{
				this.cbxVoicePriority.SelectedIndex = this._channel.VoicePriority();
			}
			if (this._mixedProfile.AllowsSlotAlign())
			{
				if (this.chkDirectMode.Checked)
				{
					this.cbxSlotAlign.SelectedIndex = this._channel.SlotAlign();
				}
				else
				{
					this.cbxSlotAlign.Enabled = false;
					this.cbxSlotAlign.SelectedIndex = 0;
				}
			}
			if (this._mixedProfile.AllowsManDown())
			{
				this.chkEmAlarmIndication.Checked = this._channel.IsEmergencyAlarmIndication();
				if (!this._channel.IsEmergencyAlarmIndication())
				{
					this.chkEmAlarmAck.Enabled = false;
				}
			}
			if (this._mixedProfile.AllowsAlarmAck())
			{
				this.chkEmAlarmAck.Checked = this._channel.IsEmergencyAlarmAck();
			}
			if (this._mixedProfile.AllowsCallIndication())
			{
				this.chkEmCallIndication.Checked = this._channel.IsEmergencyCallIndication();
			}
			if (this._mixedProfile.AllowsPrivateCallAck())
			{
				this.chkPrivateCallACK.Checked = this._channel.IsConfirmedPrivateCall();
			}
			if (this._mixedProfile.AllowsTxAdmit())
			{
				this.BindAdmitCriteria(this._channel.AdmitCriteria());
			}
			if (this._mixedProfile.AllowsDivert())
			{
				this.LoadRxSignalingList();
			}
			if (this._mixedProfile.AllowsNoiseCancel())
			{
				this.LoadTxSignalingList();
			}
			if (this._mixedProfile.AllowsBandwidth())
			{
				this.cbxBandwidth.SelectedIndex = this._channel.Bandwidth();
			}
			if (this._mixedProfile.AllowsAudioMixing())
			{
				this.cbxSQLevel.SelectedIndex = this._channel.SquelchLevel();
			}
			if (this._mixedProfile.AllowsCallBarring())
			{
				this.cbxAccentuation.SelectedIndex = this._channel.Emphasis();
			}
			if (this._mixedProfile.AllowsScrambler())
			{
				this.chkScrambler.Checked = this._channel.IsScrambler();
				this.numScrambler.Value = this._channel.ScramblerFrequency();
				this.UpdateScramblerState();
			}
			if (this._mixedProfile.AllowsCompander())
			{
				this.chkCompander.Checked = this._channel.IsCompander();
			}
			if (this._mixedProfile.AllowsShift())
			{
				this.cbxShift.SelectedIndex = this._channel.BeatShift();
			}
			if (this._mixedProfile.AllowsBusyLock())
			{
				this.cbxBCL.SelectedIndex = this._channel.BusyChannelLockout();
			}
			if (this._mixedProfile.AllowsSignaling())
			{
				if (this._mixedProfile.GetCodeRules().IsDigital())
				{
					this.cbxDecode.Text = this._mixedProfile.GetCodeRules().NormalizeCode(this._channel.DecodeCode());
				}
				else
				{
					// With non-digital code rules, an empty, unknown or NoneValue decode code is
					// replaced in the channel by "67.0" before being shown. Loading can therefore
					// change the channel before any save.
					if (string.IsNullOrWhiteSpace(this._channel.DecodeCode()) || !this.cbxDecode.Items.Contains(this._channel.DecodeCode()) || this._channel.DecodeCode() == CallCodeRules.NoneValue)
					{
						this._channel.DecodeCode("67.0");
					}
					this.cbxDecode.Text = this._channel.DecodeCode();
				}
				this.cbxVoiceSelect.SelectedIndex = this._channel.TailTone();
				this.UpdatePhonationState();
			}
			if (this._mixedProfile.AllowsCallBack())
			{
				this.cbxPhonation.SelectedIndex = this._channel.VoiceRule();
			}
			if (this._mixedProfile.AllowsVoiceDial())
			{
				this.chkDataPL.Checked = this._channel.IsDataPl();
			}
			if (this._mixedProfile.AllowsSignaling())
			{
				if (this._mixedProfile.GetCodeRules().IsDigital())
				{
					this.cbxEncode.Text = this._mixedProfile.GetCodeRules().NormalizeCode(this._channel.EncodeCode());
				}
				else
				{
					// Same replacement for the encode code, also written into the channel.
					if (string.IsNullOrWhiteSpace(this._channel.EncodeCode()) || !this.cbxEncode.Items.Contains(this._channel.EncodeCode()) || this._channel.EncodeCode() == CallCodeRules.NoneValue)
					{
						this._channel.EncodeCode("67.0");
					}
					this.cbxEncode.Text = this._channel.EncodeCode();
				}
				this.cbxPlosive.SelectedIndex = this._channel.Plosive();
			}
			if (this._mixedProfile.AllowsVoiceClose())
			{
				this.chkVoiceClose.Checked = this._channel.IsTailElimination();
			}
		}

		/// <summary>
		/// Fills the scan list when conference is allowed. The list holds ScanRoamItem.None, then
		/// entries built from scan lists and possibly roam channels, then selects the channel's
		/// stored scan level.
		/// </summary>
		private void LoadScanList()
		{
			if (this._localLayout.AllowsConference())
			{
				this._scanRoamItems.Clear();
				List<ScanChannel> scanChannels = null;
				if (this._localLayout.AllowsConference())
				{
					scanChannels = this._host.GetSession().GetScanLists().ToList();
				}
				this._scanRoamItems.Add(ScanRoamItem.None);
				List<RoamChannel> roamChannels = null;
				// Roam channels are offered only in digital mode with voicemail, and only when
				// speed dial is absent or IP connect is checked. Otherwise CreateItems receives
				// null for them.
				if (this.ChannelMode == App.Options.Anchor.Digital && this._digitalProfile.AllowsVoicemail())
				{
					if (!this._digitalProfile.AllowsSpeedDial() || this.chkIPConnect.Checked)
					{
						roamChannels = this._host.GetSession().GetRoamChannels().ToList();
					}
				}
				this._scanRoamItems.AddRange(ScanRoamItem.CreateItems(scanChannels, roamChannels));
				this.cbxScanList.DataSource = this._scanRoamItems;
				if (this.cbxScanList.BindingContext != null)
				{
					((CurrencyManager)this.cbxScanList.BindingContext[this.cbxScanList.DataSource]).Refresh();
				}
				// The selected value combines MaxLevel with a flag. Digital mode with voicemail
				// passes the inverse of IsOpen; every other case passes true. SaveCommonValues
				// reverses this mapping.
				if (this.ChannelMode == App.Options.Anchor.Digital && this._digitalProfile.AllowsVoicemail())
				{
					this.cbxScanList.SelectedValue = ScanRoamItem.EncodeId(this._channel.MaxLevel(), !this._channel.IsOpen());
				}
				else
				{
					this.cbxScanList.SelectedValue = ScanRoamItem.EncodeId(this._channel.MaxLevel(), true);
				}
				if (this.cbxScanList.SelectedValue == null && this.cbxScanList.Items.Count > 0)
				{
					this.cbxScanList.SelectedIndex = 0;
				}
				// Auto-scan and auto-roam availability is recomputed from the new selection.
				this.UpdateAutoScanState();
			}
		}

		/// <summary>
		/// Writes the controls back into the channel: common values first, then exactly one
		/// mode-specific saver. With no channel bound, nothing is written.
		/// </summary>
		private void SaveAllControlValue()
		{
			if (this._channel != null)
			{
				this.SaveCommonValues();
				if (this.ChannelMode == App.Options.Anchor.Digital)
				{
					this.SaveDigitalValue();
					return;
				}
				if (this.ChannelMode == App.Options.Anchor.Analog)
				{
					this.SaveAnalogValue();
					return;
				}
				this.SaveBothValue();
			}
		}

		private void SaveCommonValues()
		{
			// Kind is first set from the current mode. It is then overwritten from the type combo
			// when SMS is allowed.
			this._channel.Kind(this.ChannelMode);
			if (this._localLayout.AllowsConference())
			{
				// A non-int value means nothing is selected, so the channel gets the invalid scan
				// id and is marked not open.
				if (this.cbxScanList.SelectedValue is int)
				{
					int iD = (int)this.cbxScanList.SelectedValue;
					this._channel.IsOpen(false);
					if (iD != ScanChannel.GetInvalidId())
					{
						if (this.ChannelMode == App.Options.Anchor.Digital && this._digitalProfile.AllowsVoicemail())
						{
							this._channel.IsOpen(!ScanRoamItem.IsSpecialId(iD));
						}
						// Only the low seven bits are stored as the level, so bits added by the
						// item encoding are dropped. For example, 133 becomes 5.
						iD &= 127;
					}
					this._channel.MaxLevel(iD);
				}
				else
				{
					this._channel.MaxLevel(ScanChannel.GetInvalidId());
					this._channel.IsOpen(false);
				}
			}
			if (this._localLayout.AllowsSms())
			{
				this._channel.Kind((Anchor)this.cbxChannelType.SelectedIndex);
			}
			if (this._localLayout.AllowsTransfer())
			{
				this._channel.IsAutoScan(this.chkAutoScan.Checked);
			}
			if (this._localLayout.AllowsSilentMode())
			{
				this._channel.HasOptionBoard(this.chkOptionPan.Checked);
			}
			if (this._localLayout.AllowsHold())
			{
				this._channel.IsReceiveOnly(this.chkReceiveOnly.Checked);
			}
			if (this._localLayout.AllowsMute())
			{
				this._channel.SquelchLevel(this.cbxSQLevel.SelectedIndex);
			}
			if (this._localLayout.AllowsRedial())
			{
				this._channel.AllowsTalkaround(this.chkAllowTalkaround.Checked);
			}
			if (this._localLayout.AllowsCallWaiting())
			{
				this._channel.RxFrequency(this._channelRX);
			}
			if (this._localLayout.AllowsTalkAround())
			{
				this._channel.RxReferenceFrequency(this.cbxRxRefFrequency.SelectedIndex);
			}
			if (this._localLayout.AllowsPriorityScan())
			{
				this._channel.TxFrequency(this._channelTX);
			}
			if (this._localLayout.AllowsLowPower())
			{
				this._channel.TxReferenceFrequency(this.cbxTxRefFrequency.SelectedIndex);
			}
			if (this._localLayout.AllowsEmergency())
			{
				// The cast requires a selected power entry; the list always has two or three keys
				// once InitOpts has run.
				this._channel.PowerLevel((int)this.cbxPowerLvl.SelectedValue);
			}
			if (this._localLayout.AllowsScan())
			{
				int value = (int)this.numTOT.Value;
				this._channel.Timeout(value);
			}
			if (this._localLayout.AllowsRecording())
			{
				this._channel.TotRekeyDelay((int)this.numTOTRekeyDelay.Value);
			}
			// The offset goes to the application settings, not to the channel, so it is shared by
			// every channel page. Text that does not parse leaves the stored setting unchanged.
			if (this._localLayout.AllowsIncoming())
			{
				decimal offset;
				if (decimal.TryParse(this.txtOffset.Text, out offset))
				{
					RENDARENProject.Properties.Settings.Default.FrequencyOffset = offset;
					RENDARENProject.Properties.Settings.Default.Save();
				}
			}
			if (this._localLayout.AllowsMessaging())
			{
				this._channel.IsAutoRoam(this.chkAutoRoam.Checked);
			}
			if (this._localLayout.AllowsSpeedDial())
			{
				this._channel.IsIpSiteConnect(this.chkIPConnect.Checked);
			}
		}

		private void SaveEncryptionValues()
		{
			this._channel.IsEncrypted(this.chkEncrypt.Checked);
			this._channel.EncryptAlgorithm(this.cbxEncryptAlg.SelectedIndex);
			this._channel.IsEncryptEncode(this.chkEncryptEncode.Checked);
			this._channel.IsEncryptDecode(this.chkEncryptDecode.Checked);
			this._channel.IsEncryptSms(this.chkEncryptSMS.Checked);
			// An empty or unbound key list keeps the channel's key id.
			if (this.cbxEncryptLst.SelectedValue is int)
			{
				this._channel.EncryptKeyId((int)this.cbxEncryptLst.SelectedValue);
			}
		}

		/// <summary>
		/// Digital save. Each id list falls back to the same sentinel id the loader used when the
		/// selection is not an int.
		/// </summary>
		private void SaveDigitalValue()
		{
			if (this._digitalProfile.AllowsRxGroup())
			{
				if (this.cbxRxGroupList.SelectedValue is int)
				{
					this._channel.RxGroupListId((int)this.cbxRxGroupList.SelectedValue);
				}
				else
				{
					this._channel.RxGroupListId(RxGroup.InvaildID);
				}
			}
			if (this._digitalProfile.AllowsContact())
			{
				if (this.cbxDefaultAddress.SelectedValue is int)
				{
					this._channel.DefaultContactId((int)this.cbxDefaultAddress.SelectedValue);
				}
				else
				{
					this._channel.DefaultContactId(Address.MaxId());
				}
			}
			if (this._digitalProfile.AllowsTimeout())
			{
				if (this.cbxRedAlertSystem.SelectedValue is int)
				{
					this._channel.EmergencySystemId((int)this.cbxRedAlertSystem.SelectedValue);
				}
				else
				{
					this._channel.EmergencySystemId(DigitalRedAlert.InvaildID);
				}
			}
			if (this._digitalProfile.AllowsLowPower())
			{
				if (this.cbxGPSRevert.SelectedValue is int)
				{
					this._channel.GpsRevertChannelId((int)this.cbxGPSRevert.SelectedValue);
				}
				else
				{
					this._channel.GpsRevertChannelId(ChannelItem.NoneChannel.ID);
				}
			}
			if (this._digitalProfile.AllowsVox())
			{
				this._channel.ColorCode((int)this.numColorCode.Value);
			}
			if (this._digitalProfile.AllowsSilentMode())
			{
				this._channel.IsArs(this.chkARS.Checked);
			}
			if (this._digitalProfile.AllowsBacklight())
			{
				this._channel.IsSingleFrequencyRepeater(this.chkSignalTrans.Checked);
			}
			if (this._digitalProfile.AllowsRemoteMonitor())
			{
				this._channel.IsDuplex(this.chkDuplexEnable.Checked);
			}
			if (this._digitalProfile.AllowsTalkAround())
			{
				this._channel.TalkaroundFlag(this.cbxTalkAround.SelectedIndex);
			}
			if (this._digitalProfile.AllowsKeyLock())
			{
				this._channel.IsPriorityInterrupt(this.chkPriorityInt.Checked);
			}
			// Both direct-mode flags are saved together under one profile flag.
			if (this._digitalProfile.AllowsWhisper())
			{
				this._channel.IsDualSlotDirectMode(this.chkDCDM.Checked);
				this._channel.IsDirectMode(this.chkDirectMode.Checked);
			}
			if (this._digitalProfile.AllowsKeyTone())
			{
				this._channel.TimeSlot(this.cbxSlotNum.SelectedIndex);
			}
			if (this._digitalProfile.AllowsRadioCheck())
			{
				this._channel.PseudoTrunkTxSlot(this.cbxPesudoTrunkTxSlotNum.SelectedIndex);
			}
			if (this._digitalProfile.AllowsRevertChannel())
			{
				this._channel.VoicePriority(this.cbxVoicePriority.SelectedIndex);
			}
			if (this._digitalProfile.AllowsRadioDisable())
			{
				this._channel.SlotAlign(this.cbxSlotAlign.SelectedIndex);
			}
			if (this._digitalProfile.AllowsAlarm())
			{
				this._channel.IsEmergencyAlarmIndication(this.chkEmAlarmIndication.Checked);
			}
			if (this._digitalProfile.AllowsRadioEnable())
			{
				this._channel.IsEmergencyAlarmAck(this.chkEmAlarmAck.Checked);
			}
			if (this._digitalProfile.AllowsSquelch())
			{
				this._channel.IsEmergencyCallIndication(this.chkEmCallIndication.Checked);
			}
			if (this._digitalProfile.AllowsDualWatch())
			{
				this._channel.IsConfirmedPrivateCall(this.chkPrivateCallACK.Checked);
			}
			// Saved with no profile check, matching the loader.
			this._channel.IsUnconfirmedPrivateMessage(this.chkPrivateCallSMS.Checked);
			if (this._digitalProfile.AllowsPassword())
			{
				// The cast requires an admit selection. SaveBothValue falls back to the selected
				// index instead.
				this._channel.AdmitCriteria((int)this.cbxAdmitCriteria.SelectedValue);
			}
			this.SaveEncryptionValues();
		}

		/// <summary>
		/// Analog save. It mirrors LoadAnalogValues, with the signaling ids falling back to the
		/// invalid channel id.
		/// </summary>
		private void SaveAnalogValue()
		{
			if (this._analogProfile.AllowsDivert())
			{
				if (this.cbxRxSignalingSystem.SelectedValue is int)
				{
					this._channel.RxSignalingSystemId((int)this.cbxRxSignalingSystem.SelectedValue);
				}
				else
				{
					this._channel.RxSignalingSystemId(Channel.GetInvalidId());
				}
			}
			if (this._analogProfile.AllowsNoiseCancel())
			{
				if (this.cbxTxSignalingSystem.SelectedValue is int)
				{
					this._channel.TxSignalingSystemId((int)this.cbxTxSignalingSystem.SelectedValue);
				}
				else
				{
					this._channel.TxSignalingSystemId(Channel.GetInvalidId());
				}
			}
			if (this._analogProfile.AllowsCallForward())
			{
				this._channel.Bandwidth(this.cbxBandwidth.SelectedIndex);
			}
			if (this._analogProfile.AllowsAudioMixing())
			{
				this._channel.SquelchLevel(this.cbxSQLevel.SelectedIndex);
			}
			if (this._analogProfile.AllowsCallBarring())
			{
				this._channel.Emphasis(this.cbxAccentuation.SelectedIndex);
			}
			// The frequency is written only while the scrambler is on. Turning it off keeps the
			// previously stored frequency.
			if (this._analogProfile.AllowsScrambler())
			{
				this._channel.IsScrambler(this.chkScrambler.Checked);
				if (this._channel.IsScrambler())
				{
					this._channel.ScramblerFrequency((int)this.numScrambler.Value);
				}
			}
			if (this._analogProfile.AllowsTrunking())
			{
				this._channel.IsCompander(this.chkCompander.Checked);
			}
			if (this._analogProfile.AllowsShift())
			{
				this._channel.BeatShift(this.cbxShift.SelectedIndex);
			}
			if (this._analogProfile.AllowsBlockList())
			{
				this._channel.BusyChannelLockout(this.cbxBCL.SelectedIndex);
			}
			if (this._analogProfile.AllowsLoneWorker())
			{
				// Codes are saved as the text shown, which cbxCode_Validating has normalized when
				// the box was visible.
				this._channel.DecodeCode(this.cbxDecode.Text);
				this._channel.TailTone(this.cbxVoiceSelect.SelectedIndex);
			}
			if (this._analogProfile.AllowsCallBack())
			{
				this._channel.VoiceRule(this.cbxPhonation.SelectedIndex);
			}
			if (this._analogProfile.AllowsVoiceDial())
			{
				this._channel.IsDataPl(this.chkDataPL.Checked);
			}
			if (this._analogProfile.AllowsLoneWorker())
			{
				this._channel.EncodeCode(this.cbxEncode.Text);
				this._channel.Plosive(this.cbxPlosive.SelectedIndex);
			}
			if (this._analogProfile.AllowsGps())
			{
				this._channel.IsTailElimination(this.chkVoiceClose.Checked);
			}
		}

		/// <summary>
		/// Mixed-mode save, gated by the full profile's flags. It mirrors LoadMixedValues,
		/// including the unconditional encryption step.
		/// </summary>
		private void SaveBothValue()
		{
			if (this._mixedProfile.AllowsZone())
			{
				if (this.cbxRxGroupList.SelectedValue is int)
				{
					this._channel.RxGroupListId((int)this.cbxRxGroupList.SelectedValue);
				}
				else
				{
					this._channel.RxGroupListId(RxGroup.InvaildID);
				}
			}
			if (this._mixedProfile.AllowsRoaming())
			{
				if (this.cbxDefaultAddress.SelectedValue is int)
				{
					this._channel.DefaultContactId((int)this.cbxDefaultAddress.SelectedValue);
				}
				else
				{
					this._channel.DefaultContactId(Address.MaxId());
				}
			}
			if (this._mixedProfile.AllowsPreamble())
			{
				if (this.cbxRedAlertSystem.SelectedValue is int)
				{
					this._channel.EmergencySystemId((int)this.cbxRedAlertSystem.SelectedValue);
				}
				else
				{
					this._channel.EmergencySystemId(DigitalRedAlert.InvaildID);
				}
			}
			if (this._mixedProfile.AllowsGpsRevert())
			{
				if (this.cbxGPSRevert.SelectedValue is int)
				{
					this._channel.GpsRevertChannelId((int)this.cbxGPSRevert.SelectedValue);
				}
				else
				{
					this._channel.GpsRevertChannelId(ChannelItem.NoneChannel.ID);
				}
			}
			if (this._mixedProfile.AllowsEmphasis())
			{
				this._channel.ColorCode((int)this.numColorCode.Value);
			}
			if (this._mixedProfile.AllowsArs())
			{
				this._channel.IsArs(this.chkARS.Checked);
			}
			if (this._mixedProfile.AllowsRepeater())
			{
				this._channel.IsDuplex(this.chkDuplexEnable.Checked);
			}
			if (this._mixedProfile.AllowsTxInhibit())
			{
				this._channel.TalkaroundFlag(this.cbxTalkAround.SelectedIndex);
			}
			if (this._mixedProfile.AllowsRxOnly())
			{
				this._channel.IsPriorityInterrupt(this.chkPriorityInt.Checked);
			}
			if (this._mixedProfile.AllowsDirectMode())
			{
				this._channel.IsDualSlotDirectMode(this.chkDCDM.Checked);
				this._channel.IsDirectMode(this.chkDirectMode.Checked);
			}
			if (this._mixedProfile.AllowsEncryption())
			{
				this._channel.TimeSlot(this.cbxSlotNum.SelectedIndex);
			}
			if (this._mixedProfile.AllowsPseudoTrunk())
			{
				this._channel.PseudoTrunkTxSlot(this.cbxPesudoTrunkTxSlotNum.SelectedIndex);
			}
			if (this._mixedProfile.AllowsVoicePriority())
			{
				this._channel.VoicePriority(this.cbxVoicePriority.SelectedIndex);
			}
			if (this._mixedProfile.AllowsSlotAlign())
			{
				this._channel.SlotAlign(this.cbxSlotAlign.SelectedIndex);
			}
			this.SaveEncryptionValues();
			if (this._mixedProfile.AllowsManDown())
			{
				this._channel.IsEmergencyAlarmIndication(this.chkEmAlarmIndication.Checked);
			}
			if (this._mixedProfile.AllowsAlarmAck())
			{
				this._channel.IsEmergencyAlarmAck(this.chkEmAlarmAck.Checked);
			}
			if (this._mixedProfile.AllowsCallIndication())
			{
				this._channel.IsEmergencyCallIndication(this.chkEmCallIndication.Checked);
			}
			if (this._mixedProfile.AllowsPrivateCallAck())
			{
				this._channel.IsConfirmedPrivateCall(this.chkPrivateCallACK.Checked);
			}
			if (this._mixedProfile.AllowsTxAdmit())
			{
				// When the admit selection is not an int, its index is stored instead.
				this._channel.AdmitCriteria(this.cbxAdmitCriteria.SelectedValue is int ? (int)this.cbxAdmitCriteria.SelectedValue : this.cbxAdmitCriteria.SelectedIndex);
			}
			if (this._mixedProfile.AllowsDivert())
			{
				if (this.cbxRxSignalingSystem.SelectedValue is int)
				{
					this._channel.RxSignalingSystemId((int)this.cbxRxSignalingSystem.SelectedValue);
				}
				else
				{
					this._channel.RxSignalingSystemId(Channel.GetInvalidId());
				}
			}
			if (this._mixedProfile.AllowsNoiseCancel())
			{
				if (this.cbxTxSignalingSystem.SelectedValue is int)
				{
					this._channel.TxSignalingSystemId((int)this.cbxTxSignalingSystem.SelectedValue);
				}
				else
				{
					this._channel.TxSignalingSystemId(Channel.GetInvalidId());
				}
			}
			if (this._mixedProfile.AllowsBandwidth())
			{
				this._channel.Bandwidth(this.cbxBandwidth.SelectedIndex);
			}
			if (this._mixedProfile.AllowsAudioMixing())
			{
				this._channel.SquelchLevel(this.cbxSQLevel.SelectedIndex);
			}
			if (this._mixedProfile.AllowsCallBarring())
			{
				this._channel.Emphasis(this.cbxAccentuation.SelectedIndex);
			}
			if (this._mixedProfile.AllowsScrambler())
			{
				this._channel.IsScrambler(this.chkScrambler.Checked);
				if (this._channel.IsScrambler())
				{
					this._channel.ScramblerFrequency((int)this.numScrambler.Value);
				}
			}
			if (this._mixedProfile.AllowsCompander())
			{
				this._channel.IsCompander(this.chkCompander.Checked);
			}
			if (this._mixedProfile.AllowsShift())
			{
				this._channel.BeatShift(this.cbxShift.SelectedIndex);
			}
			if (this._mixedProfile.AllowsBusyLock())
			{
				this._channel.BusyChannelLockout(this.cbxBCL.SelectedIndex);
			}
			if (this._mixedProfile.AllowsSignaling())
			{
				this._channel.DecodeCode(this.cbxDecode.Text);
				this._channel.TailTone(this.cbxVoiceSelect.SelectedIndex);
			}
			if (this._mixedProfile.AllowsCallBack())
			{
				this._channel.VoiceRule(this.cbxPhonation.SelectedIndex);
			}
			if (this._mixedProfile.AllowsVoiceDial())
			{
				this._channel.IsDataPl(this.chkDataPL.Checked);
			}
			if (this._mixedProfile.AllowsSignaling())
			{
				this._channel.EncodeCode(this.cbxEncode.Text);
				this._channel.Plosive(this.cbxPlosive.SelectedIndex);
			}
			if (this._mixedProfile.AllowsVoiceClose())
			{
				this._channel.IsTailElimination(this.chkVoiceClose.Checked);
			}
		}

		/// <summary>
		/// Both selection events run the same update, so auto-scan and auto-roam follow the
		/// selection whichever event fires.
		/// </summary>
		private void cbxScanList_SelectedValueChanged(object sender, EventArgs e)
		{
			this.UpdateAutoScanState();
		}

		private void cbxScanList_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateAutoScanState();
		}

		/// <summary>
		/// Auto-scan and auto-roam exclude each other. No selection or the invalid id turns both
		/// off. In digital mode with voicemail, a special id allows only auto-scan and any other id
		/// allows only auto-roam. In all other cases a valid id allows only auto-scan. The disabled
		/// box is also unchecked.
		/// </summary>
		private void UpdateAutoScanState()
		{
			if (this.cbxScanList.SelectedValue is int)
			{
				int iD = (int)this.cbxScanList.SelectedValue;
				if (iD != ScanChannel.GetInvalidId())
				{
					if (this.ChannelMode == App.Options.Anchor.Digital && this._digitalProfile.AllowsVoicemail())
					{
						if (ScanRoamItem.IsSpecialId(iD))
						{
							this.chkAutoScan.Enabled = true;
							this.chkAutoRoam.Enabled = false;
							this.chkAutoRoam.Checked = false;
							return;
						}
						this.chkAutoScan.Enabled = false;
						this.chkAutoScan.Checked = false;
						this.chkAutoRoam.Enabled = true;
						return;
					}
					this.chkAutoScan.Enabled = true;
					this.chkAutoRoam.Enabled = false;
					this.chkAutoRoam.Checked = false;
					return;
				}
				this.ResetAutoScan();
				return;
			}
			this.ResetAutoScan();
		}

		/// <summary>
		/// Disables and unchecks both options, used when no valid scan list is selected.
		/// </summary>
		private void ResetAutoScan()
		{
			this.chkAutoScan.Enabled = false;
			this.chkAutoRoam.Enabled = false;
			this.chkAutoScan.Checked = false;
			this.chkAutoRoam.Checked = false;
		}

		private void chkDuplexEnable_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateDuplexState();
		}

		/// <summary>
		/// Duplex and receive-only exclude each other: checking duplex disables receive-only here,
		/// and UpdateReceiveOnlyState disables duplex. The admit criteria are rebound because the
		/// duplex state decides whether key 1 exists.
		/// </summary>
		private void UpdateDuplexState()
		{
			bool flag = !this.chkDuplexEnable.Checked;
			this.chkReceiveOnly.Enabled = flag;
			if (this.cbxAdmitCriteria.SelectedValue is int)
			{
				this.BindAdmitCriteria((int)this.cbxAdmitCriteria.SelectedValue);
				return;
			}
			this.BindAdmitCriteria(0);
		}

		private void chkReceiveOnly_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateReceiveOnlyState();
		}

		/// <summary>
		/// Receive-only unchecks and disables duplex and IP connect, and disables every transmit
		/// setting, including the offset box and the copy button. Clearing it re-enables them.
		/// </summary>
		private void UpdateReceiveOnlyState()
		{
			bool flag = !this.chkReceiveOnly.Checked;
			this.chkDuplexEnable.Enabled = flag;
			// IP connect stays disabled while TX equals RX, whatever the receive-only state.
			if (this._channelTX == this._channelRX)
			{
				this.chkIPConnect.Enabled = false;
			}
			else
			{
				this.chkIPConnect.Enabled = flag;
			}
			if (!flag)
			{
				this.chkDuplexEnable.Checked = false;
			}
			if (!flag)
			{
				this.chkIPConnect.Checked = false;
			}
			this.txtOffset.Enabled = flag;
			this.btnMapping.Enabled = flag;
			this.txtTxFrequency.Enabled = flag;
			this.cbxEncode.Enabled = flag;
			this.cbxTxSignalingSystem.Enabled = flag;
			this.cbxTxRefFrequency.Enabled = flag;
			this.cbxBCL.Enabled = flag;
			this.chkVoiceClose.Enabled = flag;
			this.cbxPowerLvl.Enabled = flag;
			this.numTOT.Enabled = flag;
			this.numTOTRekeyDelay.Enabled = flag;
			this.cbxAdmitCriteria.Enabled = flag;
			this.cbxGPSRevert.Enabled = flag;
			this.cbxDefaultAddress.Enabled = flag;
			this.cbxRedAlertSystem.Enabled = flag;
			this.chkPrivateCallACK.Enabled = flag;
			// The plosive box is restored only if the current encode code allowed it, as recorded
			// by cbxEncode_TextChanged.
			if (flag)
			{
				this.cbxPlosive.Enabled = this._plosiveEnabled;
				return;
			}
			this.cbxPlosive.Enabled = false;
		}

		/// <summary>
		/// Runs on both text and selection changes. Tail tone selection is available only for an
		/// analog decode code, and phonation only when a decode code is set.
		/// </summary>
		private void cbxDecode_TextChanged(object sender, EventArgs e)
		{
			this.UpdatePhonationState();
			if (CallCodeRules.IsAnalogCode(this.cbxDecode.Text))
			{
				this.cbxVoiceSelect.Enabled = true;
				return;
			}
			this.cbxVoiceSelect.Enabled = false;
		}

		/// <summary>
		/// Receive-only forces the plosive box off without touching _plosiveEnabled. Otherwise the
		/// box is enabled for analog encode codes, and that state is remembered for later restores.
		/// </summary>
		private void cbxEncode_TextChanged(object sender, EventArgs e)
		{
			if (this.chkReceiveOnly.Checked)
			{
				this.cbxPlosive.Enabled = false;
				return;
			}
			if (CallCodeRules.IsAnalogCode(this.cbxEncode.Text))
			{
				this.cbxPlosive.Enabled = true;
				this._plosiveEnabled = true;
				return;
			}
			this.cbxPlosive.Enabled = false;
			this._plosiveEnabled = false;
		}

		private void UpdatePhonationState()
		{
			this.cbxPhonation.Enabled = !CallCodeRules.IsNoneCode(this.cbxDecode.Text);
		}

		/// <summary>
		/// Data PL is enabled only for a real signaling system. A selection that is not an int
		/// leaves it unchanged.
		/// </summary>
		private void cbxRxSignalingSystem_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.cbxRxSignalingSystem.SelectedValue is int)
			{
				this.chkDataPL.Enabled = (int)this.cbxRxSignalingSystem.SelectedValue != Channel.GetInvalidId();
			}
		}

		/// <summary>
		/// GPS revert is enabled only while ARS is checked.
		/// </summary>
		private void chkARS_CheckedChanged(object sender, EventArgs e)
		{
			// Turning ARS off also resets GPS revert to its first entry, the none channel, once
			// the list has been filled.
			this.cbxGPSRevert.Enabled = this.chkARS.Checked;
			// Turning ARS off resets GPS revert to its first entry, the none channel, when the list
			// was filled.
			if (!this.cbxGPSRevert.Enabled && this.cbxGPSRevert.Items.Count > 0)
			{
				this.cbxGPSRevert.SelectedIndex = 0;
			}
		}

		private void chkEmAlarmIndication_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			if (checkBox != null)
			{
				this.chkEmAlarmAck.Enabled = checkBox.Checked;
			}
		}

		/// <summary>
		/// Clamps the offset so that RX plus the offset stays inside the frequency range. For
		/// example, with RX 400, a range of 400 to 470 and an offset of -5, the sum 395 is below
		/// 400, so the offset becomes 0.
		/// </summary>
		private void txtOffset_Validating(object sender, CancelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null)
			{
				decimal offset;
				if (decimal.TryParse(textBox.Text, out offset))
				{
					if (this._channelRX + offset < (decimal)this.FrequencyRange.MinValue)
					{
						offset = (decimal)this.FrequencyRange.MinValue - this._channelRX;
					}
					else if (this._channelRX + offset > (decimal)this.FrequencyRange.MaxValue)
					{
						offset = (decimal)this.FrequencyRange.MaxValue - this._channelRX;
					}
				}
				// Unparsable text leaves offset at zero, so the box shows "0.000000".
				textBox.Text = offset.ToString(FORMAT);
			}
		}

		/// <summary>
		/// Copies RX plus the offset into TX. An unparsable offset counts as zero, so TX becomes
		/// RX.
		/// </summary>
		private void btnMapping_Click(object sender, EventArgs e)
		{
			decimal result;
			if (!decimal.TryParse(this.txtOffset.Text, out result))
			{
				result = decimal.Zero;
			}
			this._channelTX = this._channelRX + result;
			// Formatting to six decimals and parsing back rounds TX before NormalizeFrequency
			// clamps it to the range.
			this._channelTX = this.NormalizeFrequency(this._channelTX.ToString(FORMAT));
			this.txtTxFrequency.Text = this._channelTX.ToString(FORMAT);
			// The offset box is rewritten with the offset actually applied. For example, with RX
			// 460, offset 20 and maximum 470, TX is clamped to 470 and the box shows 10.000000.
			this.txtOffset.Text = (this._channelTX - this._channelRX).ToString(FORMAT);
			this.UpdateSameFrequencyState(this._channelTX == this._channelRX);
			// Outside digital mode with lone-worker codes, the encode code is copied from the
			// decode code as well.
			if (this.ChannelMode != App.Options.Anchor.Digital && this._analogProfile.AllowsLoneWorker())
			{
				this.cbxEncode.Text = this.cbxDecode.Text;
			}
		}

		/// <summary>
		/// Parses and clamps a frequency. Profiles with split ranges use the profile's own Clamp.
		/// Otherwise the value is limited to the first range.
		/// </summary>
		private decimal NormalizeFrequency(string text)
		{
			decimal result;
			if (this._host.GetSession().GetProfile().Model.UsesSplitRanges)
			{
				if (!decimal.TryParse(text, out result))
				{
					result = decimal.Zero;
				}
				result = this._host.GetSession().GetProfile().Clamp(result);
				return result;
			}
			if (!decimal.TryParse(text, out result))
			{
				result = decimal.Zero;
			}
			// Zero, including empty or unparsable text, maps to the range minimum instead of being
			// clamped from below.
			if (result == decimal.Zero)
			{
				return (decimal)this.FrequencyRange.MinValue;
			}
			if (result > (decimal)this.FrequencyRange.MaxValue)
			{
				result = (decimal)this.FrequencyRange.MaxValue;
			}
			else if (result < (decimal)this.FrequencyRange.MinValue)
			{
				result = (decimal)this.FrequencyRange.MinValue;
			}
			return result;
		}

		/// <summary>
		/// Shared by the RX and TX boxes. It normalizes the text, stores the value in the matching
		/// cache, then reapplies the same-frequency rules.
		/// </summary>
		private void txtFrequency_Validating(object sender, CancelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null)
			{
				decimal value = this.NormalizeFrequency(textBox.Text);
				textBox.Text = value.ToString(FORMAT);
				if (textBox == this.txtRxFrequency)
				{
					this._channelRX = value;
				}
				else
				{
					this._channelTX = value;
				}
				this.UpdateSameFrequencyState(this._channelTX == this._channelRX);
			}
		}

		/// <summary>
		/// Equal TX and RX: talkaround, IP connect and direct mode are unchecked and disabled, and
		/// dual-slot direct mode becomes available. Different frequencies re-enable the first three
		/// and uncheck and disable dual-slot direct mode.
		/// </summary>
		private void UpdateSameFrequencyState(bool sameFrequency)
		{
			if (sameFrequency)
			{
				this.chkAllowTalkaround.Checked = false;
				this.chkAllowTalkaround.Enabled = false;
				this.chkIPConnect.Checked = false;
				this.chkIPConnect.Enabled = false;
				this.chkDCDM.Enabled = true;
				this.chkDirectMode.Enabled = false;
				this.chkDirectMode.Checked = false;
				return;
			}
			this.chkAllowTalkaround.Enabled = true;
			this.chkIPConnect.Enabled = true;
			this.chkDCDM.Enabled = false;
			this.chkDCDM.Checked = false;
			this.chkDirectMode.Enabled = true;
		}

		/// <summary>
		/// Receive-only always disables the rekey delay. For an analog channel, the delay is
		/// disabled when TOT sits at its maximum; other kinds keep it enabled.
		/// </summary>
		private void numTOT_ValueChanged(object sender, EventArgs e)
		{
			if (!this.chkReceiveOnly.Checked)
			{
				if (this._channel.Kind() == App.Options.Anchor.Analog)
				{
					this.numTOTRekeyDelay.Enabled = this.numTOT.Value != this.numTOT.Maximum;
					return;
				}
				this.numTOTRekeyDelay.Enabled = true;
				return;
			}
			this.numTOTRekeyDelay.Enabled = false;
		}

		/// <summary>
		/// Normalizes typed codes with the analog profile's call-log policy in every mode. Hidden
		/// boxes are skipped.
		/// </summary>
		private void cbxCode_Validating(object sender, CancelEventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;
			if (comboBox != null && comboBox.Visible)
			{
				comboBox.Text = this._analogProfile.GetCallLogPolicy().NormalizeCode(comboBox.Text);
			}
		}

		private void chkScrambler_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateScramblerState();
		}

		private void UpdateScramblerState()
		{
			// The scrambler frequency can be edited only while the scrambler is checked.
			this.numScrambler.Enabled = this.chkScrambler.Checked;
		}

		/// <summary>
		/// Filters keystrokes for the three frequency boxes and the two code boxes. Returning true
		/// consumes the key; calling the base passes it on.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			KeyEventArgs keyEventArgs = new KeyEventArgs(keyData);
			// Passes keys straight through only when Alt is the sole modifier held.
			if (Control.ModifierKeys == Keys.Alt)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			// Keys.End through Keys.Down cover End, Home and the four arrow keys. Together with
			// Delete and Backspace, these editing keys are never filtered, nor are Tab, Enter and
			// Escape, which leave the box.
			if ((keyEventArgs.KeyCode >= Keys.End && keyEventArgs.KeyCode <= Keys.Down) || keyEventArgs.KeyCode == Keys.Delete || keyEventArgs.KeyCode == Keys.Back || keyEventArgs.KeyCode == Keys.Tab || keyEventArgs.KeyCode == Keys.Return || keyEventArgs.KeyCode == Keys.Escape)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			// Frequency boxes accept digits only. The decimal separator and, for the offset box
			// alone, the minus sign have special rules below. Every other key is consumed.
			if (this.ActiveControl is TextBox)
			{
				TextBox textBox = this.ActiveControl as TextBox;
				if (textBox != null && (textBox == this.txtRxFrequency || textBox == this.txtTxFrequency || textBox == this.txtOffset))
				{
					if ((keyEventArgs.KeyCode >= Keys.NumPad0 && keyEventArgs.KeyCode <= Keys.NumPad9) || (keyEventArgs.KeyCode >= Keys.D0 && keyEventArgs.KeyCode <= Keys.D9))
					{
						return base.ProcessCmdKey(ref msg, keyData);
					}
					if (keyEventArgs.KeyCode == Keys.Decimal || keyEventArgs.KeyCode == Keys.OemPeriod)
					{
						// The separator is inserted only if the text without the selection is
						// non-empty, the caret is past position 0, no separator exists yet and the
						// text parses as a number. For example, "438" with the caret at the end
						// becomes "438." in a culture that uses a period. The key is consumed
						// either way.
						string text = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength);
						double num;
						if (text.Length > 0 && textBox.SelectionStart > 0 && text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0 && double.TryParse(text, out num))
						{
							textBox.SelectedText = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
						}
						return true;
					}
					// A minus sign is allowed only in the offset box, which may hold a negative
					// offset.
					if (keyEventArgs.KeyCode == Keys.Subtract || keyEventArgs.KeyCode == Keys.OemMinus)
					{
						if (textBox == this.txtOffset)
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
					}
					return true;
				}
			}
			else if (this.ActiveControl is ComboBox)
			{
				ComboBox comboBox = this.ActiveControl as ComboBox;
				// In the code boxes, digits pass through; "D", "N", "I" and the separator are
				// inserted by hand under the rules below. All other keys are consumed.
				if (comboBox != null && (comboBox == this.cbxDecode || comboBox == this.cbxEncode))
				{
					string text2 = comboBox.Text.Remove(comboBox.SelectionStart, comboBox.SelectionLength);
					if ((keyEventArgs.KeyCode >= Keys.NumPad0 && keyEventArgs.KeyCode <= Keys.NumPad9) || (keyEventArgs.KeyCode >= Keys.D0 && keyEventArgs.KeyCode <= Keys.D9))
					{
						return base.ProcessCmdKey(ref msg, keyData);
					}
					// "D" is inserted only at the start, or into empty text, and only when the
					// text holds no "D" and no separator yet.
					if (keyEventArgs.KeyCode == Keys.D)
					{
						if (text2.Length == 0 || comboBox.SelectionStart == 0)
						{
							if (text2.IndexOf('D') < 0 && text2.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0)
							{
								comboBox.SelectedText = "D";
							}
						}
						return true;
					}
					// "N" or "I" is inserted only when the text is longer than two characters,
					// starts with "D", holds neither letter yet, and the caret is past position 1.
					// For example, "D023" with the caret at the end becomes "D023N".
					if (keyEventArgs.KeyCode == Keys.N)
					{
						if (text2.Length > 2 && comboBox.SelectionStart > 1 && text2.IndexOf('N') < 0 && text2.IndexOf('I') < 0 && text2.IndexOf('D') == 0)
						{
							comboBox.SelectedText = "N";
						}
						return true;
					}
					if (keyEventArgs.KeyCode == Keys.I)
					{
						if (text2.Length > 2 && comboBox.SelectionStart > 1 && text2.IndexOf('N') < 0 && text2.IndexOf('I') < 0 && text2.IndexOf('D') == 0)
						{
							comboBox.SelectedText = "I";
						}
						return true;
					}
					if (keyEventArgs.KeyCode == Keys.Decimal || keyEventArgs.KeyCode == Keys.OemPeriod)
					{
						double num2;
						if (text2.Length > 0 && comboBox.SelectionStart > 0 && text2.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0 && double.TryParse(text2, out num2))
						{
							comboBox.SelectedText = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
						}
						return true;
					}
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Clicking an empty area of the layout takes focus from the field being edited, which
		/// triggers that field's Validating handler.
		/// </summary>
		private void tableLayoutPanel1_Click(object sender, EventArgs e)
		{
			TableLayoutPanel panel = sender as TableLayoutPanel;
			if (panel != null)
			{
				panel.Select();
			}
		}

		/// <summary>
		/// Switches the page to the chosen type: it updates the mode and the channel's kind, swaps
		/// the active profile, rebuilds visibility and reloads that mode's values. Common values
		/// are not reloaded.
		/// </summary>
		private void cbxChannelType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ChannelMode = (Anchor)this.cbxChannelType.SelectedIndex;
			this._channel.Kind((Anchor)this.cbxChannelType.SelectedIndex);
			switch (this.ChannelMode)
			{
				case App.Options.Anchor.Digital:
					this._localLayout = this._digitalProfile;
					this.UpdateViews();
					this.LoadDigitalValues();
					break;
				case App.Options.Anchor.Analog:
					this._localLayout = this._analogProfile;
					this.UpdateViews();
					// In analog and mixed modes the squelch level is set directly before the mode
					// loader runs.
					this.cbxSQLevel.SelectedIndex = this._channel.SquelchLevel();
					this.LoadAnalogValues();
					break;
				case App.Options.Anchor.DigitalAnalog:
				case App.Options.Anchor.AnalogDigital:
					this._localLayout = this._mixedProfile;
					this.UpdateViews();
					this.cbxSQLevel.SelectedIndex = this._channel.SquelchLevel();
					this.LoadMixedValues();
					break;
			}
			// Listeners are told only after the page has been rebuilt for the new type.
			this.OnChannelChanged(this, new ChannelEventArgs(this._channel));
		}

		private void OnChannelChanged(object sender, ChannelEventArgs e)
		{
			if (this.ChannelChanged != null)
			{
				this.ChannelChanged(sender, e);
			}
		}

		/// <summary>
		/// Only index 2 enables the pseudo-trunk slot. Any other slot disables the box and resets
		/// it to index 0.
		/// </summary>
		private void cbxSlotNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbxSlotNum.SelectedIndex == 2)
			{
				this.cbxPesudoTrunkTxSlotNum.Enabled = true;
				return;
			}
			this.cbxPesudoTrunkTxSlotNum.Enabled = false;
			this.cbxPesudoTrunkTxSlotNum.SelectedIndex = 0;
		}

		/// <summary>
		/// Shared by the direct-mode, dual-slot, multi-key and SMS encryption checkboxes, but it
		/// always acts on the dual-slot box. When that box is checked, slot alignment is enabled
		/// and loaded and the color code maximum drops to 14. When it is unchecked, slot alignment
		/// is reset and disabled and the maximum returns to 15.
		/// </summary>
		private void DirectModeOption_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkDCDM.Checked)
			{
				this.cbxSlotAlign.Enabled = true;
				this.cbxSlotAlign.SelectedIndex = this._channel.SlotAlign();
				// A color code of 15 shows a message and is reset to 0 in both the control and the
				// channel before the maximum drops to 14.
				if (this.numColorCode.Value == 15m)
				{
					MessageBox.Show(this, Localization.Translate(5682));
					this.numColorCode.Value = decimal.Zero;
					this._channel.ColorCode(0);
				}
				this.numColorCode.Maximum = 14m;
				return;
			}
			this.cbxSlotAlign.Enabled = false;
			this.cbxSlotAlign.SelectedIndex = 0;
			this.numColorCode.Maximum = 15m;
		}

		/// <summary>
		/// Compares the channel's stored frequencies, not the caches. Equal frequencies apply the
		/// dual-slot color code limit and turn direct mode off. Different ones enable direct mode
		/// from the channel and reload the color code with a maximum of 15.
		/// </summary>
		private void UpdateDirectModeState(bool setColorCode)
		{
			if (this._channel.RxFrequency() == this._channel.TxFrequency())
			{
				this.UpdateColorCodeLimit(setColorCode);
				this.chkDirectMode.Enabled = false;
				this.chkDirectMode.Checked = false;
				return;
			}
			this.chkDirectMode.Enabled = true;
			this.chkDirectMode.Checked = this._channel.IsDirectMode();
			this.numColorCode.Maximum = 15m;
			this.numColorCode.Value = this._channel.ColorCode();
		}

		/// <summary>
		/// The maximum is 14 for dual-slot direct mode and 15 otherwise. The stored color code is
		/// loaded only when setValue is true.
		/// </summary>
		private void UpdateColorCodeLimit(bool setValue)
		{
			if (this._channel != null && this._channel.IsDualSlotDirectMode())
			{
				this.numColorCode.Maximum = 14m;
			}
			else
			{
				this.numColorCode.Maximum = 15m;
			}
			if (setValue)
			{
				this.numColorCode.Value = this._channel.ColorCode();
			}
		}

		private void chkIPConnect_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateIpConnectState();
		}

		/// <summary>
		/// The scan list is rebuilt so that roam entries appear or disappear with IP connect.
		/// Unchecking IP connect also removes this channel's priority from every roam channel in
		/// the session, and checking it again does not add it back.
		/// </summary>
		private void UpdateIpConnectState()
		{
			this.LoadScanList();
			if (!this.chkIPConnect.Checked)
			{
				foreach (RoamChannel roamChannel in this._host.GetSession().GetRoamChannels())
				{
					if (roamChannel.ContainsMember(this._channel.Priority()))
					{
						roamChannel.RemoveMember(this._channel.Priority());
					}
				}
			}
		}

		private void chkEncrypt_CheckedChanged(object sender, EventArgs e)
		{
			// Algorithm, multi-key options, SMS encryption and key list are all enabled only while
			// encryption is checked.
			this.cbxEncryptAlg.Enabled = this.chkEncryptDecode.Enabled = this.chkEncryptEncode.Enabled = this.chkEncryptSMS.Enabled = this.cbxEncryptLst.Enabled = this.chkEncrypt.Checked;
		}

		/// <summary>
		/// Swaps the key list to the ARC4 or AES keys for the chosen algorithm, then reselects the
		/// channel's stored key id, falling back to the first key when that id is missing.
		/// </summary>
		private void cbxEncryptAlg_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbxEncryptAlg.SelectedIndex == 0)
			{
				this.cbxEncryptLst_BindingSource.DataSource = this._host.GetSession().GetArc4Keys();
			}
			else
			{
				this.cbxEncryptLst_BindingSource.DataSource = this._host.GetSession().GetAesKeys();
			}
			this.cbxEncryptLst.DataSource = this.cbxEncryptLst_BindingSource;
			// ResetBindings makes the combo re-read the new source after the swap.
			this.cbxEncryptLst_BindingSource.ResetBindings(false);
			this.cbxEncryptLst.SelectedValue = this._channel.EncryptKeyId();
			if (this.cbxEncryptLst.SelectedValue == null && this.cbxEncryptLst.Items.Count > 0)
			{
				this.cbxEncryptLst.SelectedIndex = 0;
			}
		}
	}
}
