/*
 * Defines a device profile as a MeasurementStep that hands out a capability context, a fixed table
 * of count limits, a ConfigurationData session and channel field options through overridden
 * getters. The constructor builds the session, which allocates every settings collection sized
 * from the limits table and can seed each collection with one starter entry. MatchesSession copies
 * another session's parts into this one and then runs Connect. Connect is a fixed sequence of
 * validators that clamps out-of-range numbers to fixed values and replaces references to missing
 * channels, addresses, groups, alerts or scan lists with invalid markers. Button-assignment checks
 * ask the context's operation rules for the allowed button list, which the FeatureSet,
 * ExtendedFeatureSet and ModelFeatureSet hierarchy supplies as shared static rule objects.
 */
using App;
using Alerts;
using App.Options;
using RENDARENProject.BaseClass.Datas;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Configuration
{
	/// <summary>
	/// The step owns one session, and the session points back to this step through SetStep. The
	/// session reads the limits and the context through that back-reference, both while it is being
	/// built and while it validates.
	/// </summary>
	internal class DeviceConfiguration : MeasurementStep
	{
		/// <summary>
		/// Capability rules for this step: a fresh FeatureSet unless the constructor receives an
		/// override. ValidateButtonOperation and ValidateAddresses read it through GetContext.
		/// </summary>
		private MeasurementContext context;

		/// <summary>
		/// Count limits returned by GetRule. The session constructor sizes its collections from it,
		/// and several validators use its values as loop bounds.
		/// </summary>
		private DeviceConfiguration.FieldLimits limits;

		/// <summary>
		/// Typed as ConfigurationData, so SetSession's as cast stores null for any other
		/// DeviceSession subtype.
		/// </summary>
		private DeviceConfiguration.ConfigurationData session;

		/// <summary>
		/// Channel field options returned by GetResult: DefaultOptions unless the constructor
		/// receives an override.
		/// </summary>
		private ChannelFields channelFields;

		public override MeasurementContext GetContext()
		{
			return this.context;
		}

		public override ValueRange GetRule()
		{
			return this.limits;
		}

		public override DeviceSession GetSession()
		{
			return this.session;
		}

		/// <summary>
		/// Callers must pass a ConfigurationData. For any other type the as cast stores null, and
		/// GetSession then returns null to WithSettings and ValidateButtonOperation, which call
		/// through it.
		/// </summary>
		public override void SetSession(DeviceSession value)
		{
			this.session = (value as DeviceConfiguration.ConfigurationData);
		}

		internal override ChannelFields GetResult()
		{
			return this.channelFields;
		}

		/// <summary>
		/// The order of steps matters. limits is assigned before the session is built because the
		/// ConfigurationData constructor calls step.GetRule(), which would still return null before
		/// that assignment. flags must hold at least two bytes. With createDefaults true,
		/// Disconnect adds one starter entry to each collection; otherwise the collections stay
		/// empty.
		/// </summary>
		public DeviceConfiguration(DeviceModel model, VoltageRange[] ranges, byte[] flags, bool createDefaults, MeasurementContext contextOverride = null, ChannelFields fieldsOverride = null)
		{
			if (contextOverride == null)
			{
				this.context = new DeviceConfiguration.FeatureSet();
			}
			else
			{
				this.context = contextOverride;
			}
			this.limits = new DeviceConfiguration.FieldLimits();
			this.session = new DeviceConfiguration.ConfigurationData(this, model, ranges, flags);
			if (fieldsOverride == null)
			{
				this.channelFields = new DeviceConfiguration.DefaultOptions();
			}
			else
			{
				this.channelFields = fieldsOverride;
			}
			if (createDefaults)
			{
				this.session.Disconnect();
			}
		}

		/// <summary>
		/// Fixed limits reached through GetRule(). Level01/02 (2, 3) go to KeyAssignments.
		/// Level03/04 (32, 140) size MessageBank. Level05/06 (4, 32) size ChannelProfile and bound
		/// ValidateChannels and ValidateAlerts. Level07/08 (128, 1024) size the AddressList.
		/// Level09/10 (32, 16) size the rx groups and bound ValidateRxGroups. Level13 (1024) bounds
		/// ValidateZoneChannels. Level15/16 (32, 16) size the scan lists and Level17/18 (16, 16)
		/// the roam channels.
		/// </summary>
		private class FieldLimits : ValueRange
		{
			public override int GetLevel01()
			{
				return 2;
			}

			public override int GetLevel02()
			{
				return 3;
			}

			public override int GetLevel03()
			{
				return 32;
			}

			public override int GetLevel04()
			{
				return 140;
			}

			public override int GetLevel05()
			{
				return 4;
			}

			public override int GetLevel06()
			{
				return 32;
			}

			public override int GetLevel07()
			{
				return 128;
			}

			public override int GetLevel08()
			{
				return 1024;
			}

			public override int GetLevel09()
			{
				return 32;
			}

			public override int GetLevel10()
			{
				return 16;
			}

			public override int GetMaximumIndex()
			{
				return 64;
			}

			public override int GetCurrentIndex()
			{
				return 64;
			}

			public override int GetLevel13()
			{
				return 1024;
			}

			public override int GetLevel14()
			{
				return 64;
			}

			public override int GetLevel15()
			{
				return 32;
			}

			public override int GetLevel16()
			{
				return 16;
			}

			public override int GetLevel17()
			{
				return 16;
			}

			public override int GetLevel18()
			{
				return 16;
			}
		}

		/// <summary>
		/// Session holding every settings part. Header, key table and addresses live in typed
		/// fields here; the rest are stored in DeviceSession through its setters. Usual lifecycle:
		/// construct with empty sized collections, optionally call Disconnect to seed defaults,
		/// then call MatchesSession or Connect to normalise the contents.
		/// </summary>
		internal class ConfigurationData : DeviceSession
		{
			/// <summary>
			/// Typed as GeneralSettings. SetHeader's as cast stores null for any other
			/// ColumnFormat, after which ValidateHeader throws a NullReferenceException;
			/// MatchesSession turns that into false.
			/// </summary>
			private DeviceConfiguration.ConfigurationData.GeneralSettings header;

			/// <summary>
			/// Key table exposed as the ZoneTable. The same as-cast rule applies through
			/// SetZoneTable.
			/// </summary>
			private DeviceConfiguration.ConfigurationData.KeyAssignments sensor;

			/// <summary>
			/// Contact list. Disconnect, ValidateAddresses and every TypeHasId reference check go
			/// through this field.
			/// </summary>
			private DeviceConfiguration.ConfigurationData.AddressList addresses;

			internal override ColumnFormat GetHeader()
			{
				return this.header;
			}

			internal override void SetHeader(ColumnFormat value)
			{
				this.header = (value as DeviceConfiguration.ConfigurationData.GeneralSettings);
			}

			internal override ZoneTable GetZoneTable()
			{
				return this.sensor;
			}

			internal override void SetZoneTable(ZoneTable value)
			{
				this.sensor = (value as DeviceConfiguration.ConfigurationData.KeyAssignments);
			}

			public override AddressCollection GetAddresses()
			{
				return this.addresses;
			}

			public override void SetAddresses(AddressCollection value)
			{
				this.addresses = (value as DeviceConfiguration.ConfigurationData.AddressList);
			}

			/// <summary>
			/// Builds every part empty but sized. Most sizes come from the step's FieldLimits, for
			/// example MessageBank(32, 140), AddressList(128, 1024) and the rx groups (32, 16),
			/// while AddressGroupCollection uses 1 and 1024 directly. The model must be non-null,
			/// and step must already return its rule object.
			/// </summary>
			public ConfigurationData(MeasurementStep step, DeviceModel model, VoltageRange[] ranges, byte[] flags)
			{
				// SetStep comes first because ZoneCollection and every later GetStep() call depend
				// on it.
				this.SetStep(step);
				this.SetProfile(new ModelSettings(model));
				this.GetProfile().Ranges = ranges;
				// flags[0] and flags[1] become StatusFlags and ModeFlags, which
				// ValidateButtonOperation later tests. An array shorter than two elements throws
				// here.
				this.GetProfile().StatusFlags = flags[0];
				this.GetProfile().ModeFlags = flags[1];
				this.SetFlagHolder(new FlagHolder());
				// Each of the three key lists has a capacity of 32 and its own compression; their
				// last arguments are 10, 10 and 64.
				this.SetBasicKeys(new EncryptDataList(Localization.Translate(4355), 32, Compression.Basic, 10));
				this.SetArc4Keys(new EncryptDataList(Localization.Translate(4358), 32, Compression.Enhanced, 10));
				this.SetAesKeys(new EncryptDataList(Localization.Translate(4359), 32, Compression.Advanced, 64));
				this.SetHeader(new DeviceConfiguration.ConfigurationData.GeneralSettings(model.DisplayName));
				// Only a model whose Code equals the Dm9800 code selects the alternate key layout
				// in KeyAssignments.
				bool flag = model.Code.Equals(ModelRegistry.Dm9800.Code);
				this.sensor = new DeviceConfiguration.ConfigurationData.KeyAssignments(step.GetRule().GetLevel01(), step.GetRule().GetLevel02(), flag);
				this.SetMessageBank(new MessageBank(step.GetRule().GetLevel03(), step.GetRule().GetLevel04()));
				this.SetGeneralSettings(new Alerts.GeneralSettings());
				this.SetFeatureSettings(new FeatureSettings());
				this.SetChannelProfile(new ChannelProfile(Localization.Translate(1317), step.GetRule().GetLevel05(), step.GetRule().GetLevel06()));
				this.SetScanSettings(new ScanSettings());
				this.addresses = new DeviceConfiguration.ConfigurationData.AddressList(Localization.Translate(1287), step.GetRule().GetLevel07(), step.GetRule().GetLevel08());
				this.SetAddressGroups(new AddressGroupCollection(Localization.Translate(2154), 1, 1024));
				this.SetRxGroups(new RxGroupCollection(Localization.Translate(1289), step.GetRule().GetLevel09(), step.GetRule().GetLevel10()));
				this.SetZones(new ZoneCollection(this.GetStep(), Localization.Translate(1291), Localization.Translate(1292)));
				this.SetListOptions(new ListOptions());
				this.SetScanLists(new EntryCollection(Localization.Translate(1294), step.GetRule().GetLevel15(), step.GetRule().GetLevel16()));
				this.SetScanOptions(new ScanOptions());
				this.SetRoamChannels(new RoamChannelList(Localization.Translate(1329), step.GetRule().GetLevel17(), step.GetRule().GetLevel18()));
				this.SetClockOptions(new ClockOptions());
			}

			/// <summary>
			/// Returns a new session for the same step and model with different ranges and flags.
			/// The model comes from the step's current session, not from this instance. Disconnect
			/// is not called, so the result's collections hold no starter entries.
			/// </summary>
			internal override DeviceSession WithSettings(VoltageRange[] ranges, byte[] flags)
			{
				return new DeviceConfiguration.ConfigurationData(this.GetStep(), this.GetStep().GetSession().GetProfile().Model, ranges, flags);
			}

			/// <summary>
			/// Adds one starter entry to each collection, skipping any collection that is null, and
			/// does nothing when no step is set. Each call adds entries again.
			/// </summary>
			public override void Disconnect()
			{
				if (this.GetStep() != null)
				{
					if (this.GetChannelProfile() != null)
					{
						this.GetChannelProfile().AddChannel(new Channel());
						this.GetChannelProfile().AddAlert(new DigitalRedAlert());
					}
					if (this.addresses != null)
					{
						// Two group-type addresses, one analog and one digital.
						this.addresses.Add(this.addresses.CreateAddress(Anchor.Analog, Layer.Group));
						this.addresses.Add(this.addresses.CreateAddress(Anchor.Digital, Layer.Group));
					}
					if (this.GetAddressGroups() != null)
					{
						this.GetAddressGroups().Add(new AddressGroup());
					}
					if (this.GetRxGroups() != null)
					{
						// The rx group starts with member 0. ValidateRxGroups removes that member
						// later if no digital address has id 0.
						RxGroup rxGroup = new RxGroup();
						rxGroup.AddMember(0);
						this.GetRxGroups().TryAdd(rxGroup);
					}
					if (this.GetScanLists() != null)
					{
						this.GetScanLists().Add(new ScanChannel());
					}
					if (this.GetRoamChannels() != null)
					{
						this.GetRoamChannels().TryAdd(new RoamChannel());
					}
					// The zone's single channel points at rx group list id 0, contact id 0 and
					// MaxLevel 0. ValidateZoneChannels swaps any of these ids that the collections
					// do not contain for the matching invalid marker.
					if (this.GetZones() != null)
					{
						Zone item = this.GetZones().CreateZone();
						this.GetZones().AddZone(item);
						ChannelConfig item2 = item.Channels().CreateChannel();
						item2.RxGroupListId(0);
						item2.DefaultContactId(0);
						item2.MaxLevel(0);
						item.Channels().AddChannel(item2);
					}
					if (this.GetBasicKeys() != null)
					{
						// Each key list gets one EncryptData sized by that list's own GetLimit().
						this.GetBasicKeys().AddItem(new EncryptData(this.GetBasicKeys().GetLimit()));
					}
					if (this.GetArc4Keys() != null)
					{
						this.GetArc4Keys().AddItem(new EncryptData(this.GetArc4Keys().GetLimit()));
					}
					if (this.GetAesKeys() != null)
					{
						this.GetAesKeys().AddItem(new EncryptData(this.GetAesKeys().GetLimit()));
					}
				}
			}

			/// <summary>
			/// Copies source, when it is non-null, into this session, normalises it with Connect,
			/// calls RaiseFinished and returns true. Any exception from copying, validating or
			/// RaiseFinished is swallowed and gives false, and changes made before the exception
			/// are not rolled back. With a null source the method only validates the current
			/// contents.
			/// </summary>
			public override bool MatchesSession(DeviceSession source)
			{
				try
				{
					if (source != null)
					{
						this.CopyFrom(source);
					}
					this.Connect();
					this.RaiseFinished();
					return true;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Takes every part from source except the step, the flag holder and the three key
			/// lists, which keep this session's own. Header, key table and addresses pass through
			/// the as-cast setters, so a source part of another subtype becomes null here.
			/// </summary>
			private void CopyFrom(DeviceSession source)
			{
				this.SetProfile(source.GetProfile());
				this.SetHeader(source.GetHeader());
				this.SetZoneTable(source.GetZoneTable());
				this.SetMessageBank(source.GetMessageBank());
				this.SetGeneralSettings(source.GetGeneralSettings());
				this.SetFeatureSettings(source.GetFeatureSettings());
				this.SetChannelProfile(source.GetChannelProfile());
				this.SetScanSettings(source.GetScanSettings());
				this.SetAddresses(source.GetAddresses());
				this.SetAddressGroups(source.GetAddressGroups());
				this.SetRxGroups(source.GetRxGroups());
				this.SetZones(source.GetZones());
				this.SetListOptions(source.GetListOptions());
				this.SetScanLists(source.GetScanLists());
				this.SetScanOptions(source.GetScanOptions());
				this.SetRoamChannels(source.GetRoamChannels());
				this.SetClockOptions(source.GetClockOptions());
			}

			/// <summary>
			/// The validators run in a fixed order, and later checks see the results of earlier
			/// ones. ValidateAddresses prunes contacts before ValidateRxGroups and
			/// ValidateZoneChannels test references against them. ValidateKeys runs earlier,
			/// against the address list as it stood before pruning. ValidateZoneChannels checks
			/// scan list numbers before ValidateScanLists edits the scan lists. Every part must be
			/// non-null, or the first access throws.
			/// </summary>
			public override void Connect()
			{
				this.ValidateHeader();
				this.ValidateKeys();
				this.ValidateReserved();
				this.ValidateFeatures();
				this.ValidateClock();
				this.ValidateChannelProfile();
				this.ValidateChannels();
				this.ValidateAlerts();
				this.ValidateAddresses();
				this.ValidateRxGroups();
				this.ValidateActiveZone();
				this.ValidateZoneChannels();
				this.ValidateScanLists();
			}

			/// <summary>
			/// Each header field is checked against an inclusive range and replaced by a fixed
			/// value when outside it. The replacement is not always the constructor default: a
			/// TxPreambleDuration of 9000 becomes 0, though new headers start at 960.
			/// </summary>
			private void ValidateHeader()
			{
				// The radio ID must lie in 1..16776415; anything outside is reset to 1.
				if (this.GetHeader().GetRadioId() < 1 || this.GetHeader().GetRadioId() > 16776415)
				{
					this.GetHeader().SetRadioId(1);
				}
				// The repeater ID is accepted up to 16777215, the value the constructor gives it;
				// an out-of-range value becomes 16776415.
				if (this.GetHeader().GetRepeaterId() < 1 || this.GetHeader().GetRepeaterId() > 16777215)
				{
					this.GetHeader().SetRepeaterId(16776415);
				}
				if (this.GetHeader().GetLanguage() < 0 || this.GetHeader().GetLanguage() > 1)
				{
					// An out-of-range language falls back by UI language: 0 when the setting is
					// exactly "zh_CN", 1 otherwise.
					this.GetHeader().SetLanguage((!(RENDARENProject.Properties.Settings.Default.Language == "zh_CN")) ? 1 : 0);
				}
				if (this.GetHeader().GetTxPreambleDuration() < 0 || this.GetHeader().GetTxPreambleDuration() > 8640)
				{
					this.GetHeader().SetTxPreambleDuration(0);
				}
				// Both hang times accept 0..7000, so the default 2000 passes and 7500 becomes 0.
				if (this.GetHeader().GetGroupCallHangTime() < 0 || this.GetHeader().GetGroupCallHangTime() > 7000)
				{
					this.GetHeader().SetGroupCallHangTime(0);
				}
				if (this.GetHeader().GetPrivateCallHangTime() < 0 || this.GetHeader().GetPrivateCallHangTime() > 7000)
				{
					this.GetHeader().SetPrivateCallHangTime(0);
				}
				if (this.GetHeader().GetBatterySaverMode() < 0 || this.GetHeader().GetBatterySaverMode() > 4)
				{
					this.GetHeader().SetBatterySaverMode(0);
				}
				if (this.GetHeader().GetTalkPermitTone() < 0 || this.GetHeader().GetTalkPermitTone() > 3)
				{
					this.GetHeader().SetTalkPermitTone(0);
				}
				if (this.GetHeader().GetLowBatteryAlertInterval() < 0 || this.GetHeader().GetLowBatteryAlertInterval() > 635)
				{
					this.GetHeader().SetLowBatteryAlertInterval(0);
				}
				if (this.GetHeader().GetVoxLevel() < 0 || this.GetHeader().GetVoxLevel() > 8)
				{
					this.GetHeader().SetVoxLevel(0);
				}
				// VoxDelay has a floor of 500, so 300 and 12000 both become 500, which is also the
				// constructor default.
				if (this.GetHeader().GetVoxDelay() < 500 || this.GetHeader().GetVoxDelay() > 10000)
				{
					this.GetHeader().SetVoxDelay(500);
				}
			}

			/// <summary>
			/// Normalises the key table: the channel total, the four primary and six secondary
			/// button ranges, the six primary entries and the four-row channel map.
			/// </summary>
			private void ValidateKeys()
			{
				// A total outside 250..3750 becomes 250; the constructor default of 1000 passes.
				if (this.GetZoneTable().GetChannelTotal() < 250 || this.GetZoneTable().GetChannelTotal() > 3750)
				{
					this.GetZoneTable().SetChannelTotal(250);
				}
				// RangeStart is checked against the short-press button list and RangeEnd against
				// the long-press list. With OneTouchCallCapabilities, a start of 12 or an end of
				// 11 is therefore replaced by the first allowed ID, 0.
				for (int i = 0; i < 4; i++)
				{
					this.GetZoneTable().GetPrimaryChannels()[i].SetRangeStart(this.ValidateButtonOperation(Density.ShortPress, this.GetZoneTable().GetPrimaryChannels()[i].GetRangeStart()));
					this.GetZoneTable().GetPrimaryChannels()[i].SetRangeEnd(this.ValidateButtonOperation(Density.LongPress, this.GetZoneTable().GetPrimaryChannels()[i].GetRangeEnd()));
				}
				for (int j = 0; j < 6; j++)
				{
					this.GetZoneTable().GetSecondaryChannels()[j].SetRangeStart(this.ValidateButtonOperation(Density.ShortPress, this.GetZoneTable().GetSecondaryChannels()[j].GetRangeStart()));
					this.GetZoneTable().GetSecondaryChannels()[j].SetRangeEnd(this.ValidateButtonOperation(Density.LongPress, this.GetZoneTable().GetSecondaryChannels()[j].GetRangeEnd()));
				}
				for (int k = 0; k < 6; k++)
				{
					// Null entries are left alone. An entry whose type is not a defined Direction,
					// or whose index no digital address has, is replaced by a fresh ChannelInfo. A
					// Message entry is also reset when its ChannelPower does not find a non-empty
					// message in the bank.
					if (this.GetZoneTable().GetPrimaryEntries()[k] != null)
					{
						if (!Enum.IsDefined(typeof(Direction), this.GetZoneTable().GetPrimaryEntries()[k].GetChannelType()))
						{
							this.GetZoneTable().GetPrimaryEntries()[k] = new ChannelInfo();
						}
						// This check reads the slot again after the possible reset above, so a
						// freshly created ChannelInfo is checked as well.
						if (!this.GetAddresses().TypeHasId(Anchor.Digital, this.GetZoneTable().GetPrimaryEntries()[k].GetChannelIndex()))
						{
							this.GetZoneTable().GetPrimaryEntries()[k] = new ChannelInfo();
						}
						else if (this.GetZoneTable().GetPrimaryEntries()[k].GetChannelType() == Direction.Message)
						{
							ShortMessage shortMessage = this.GetMessageBank().GetMessage(this.GetZoneTable().GetPrimaryEntries()[k].GetChannelPower());
							if (shortMessage == null || shortMessage.Length == 0)
							{
								this.GetZoneTable().GetPrimaryEntries()[k] = new ChannelInfo();
							}
						}
					}
				}
				// In each of the four map rows, column 1 holds a channel number. The first zone,
				// in enumeration order, that contains that channel writes its zone number into
				// column 0. If no zone has the channel, column 0 keeps its old value, which is 0
				// for a new table.
				for (int l = 0; l < 4; l++)
				{
					foreach (Zone current in this.GetZones())
					{
						if (current.Channels().ChannelByNumber(this.GetZoneTable().GetChannelMap()[l, 1]) != null)
						{
							this.GetZoneTable().GetChannelMap()[l, 0] = current.Number();
							break;
						}
					}
				}
			}

			/// <summary>
			/// Returns i unchanged when it is one of the allowed IDs, or when the rules return a
			/// null or empty list; otherwise it returns the first allowed ID. The flags come from
			/// the profile of the step's current session: HasFlag2 and HasFlag8 on StatusFlags and
			/// HasFlag1 on ModeFlags, passed in that order together with the model's IsSimple.
			/// </summary>
			private int ValidateButtonOperation(Density position, int i)
			{
				bool flag = ModelRegistry.HasFlag2(this.GetStep().GetSession().GetProfile().StatusFlags);
				bool flag2 = ModelRegistry.HasFlag8(this.GetStep().GetSession().GetProfile().StatusFlags);
				bool flag3 = ModelRegistry.HasFlag1(this.GetStep().GetSession().GetProfile().ModeFlags);
				bool isSimple = this.GetStep().GetSession().GetProfile().Model.IsSimple;
				// With the stock OneTouchCallCapabilities, HasFlag2 false drops ID 37, HasFlag8
				// false drops ID 47 and HasFlag1 false drops ID 50. A stored 47 on such a model
				// then falls back to ID 0.
				List<ButtonOpreation> list = this.GetStep().GetContext().GetOperationRules().ButtonOperations(position, flag, flag2, flag3, isSimple);
				if (list != null && list.Count > 0)
				{
					foreach (ButtonOpreation current in list)
					{
						if (current.ID == i)
						{
							return i;
						}
					}
					return list[0].ID;
				}
				return i;
			}

			private void ValidateReserved()
			{
			}

			/// <summary>
			/// IntSetting1 must lie in 0..30, so 31 or -1 becomes 0.
			/// </summary>
			private void ValidateFeatures()
			{
				if (this.GetFeatureSettings().IntSetting1 < 0 || this.GetFeatureSettings().IntSetting1 > 30)
				{
					this.GetFeatureSettings().IntSetting1 = 0;
				}
			}

			/// <summary>
			/// Style must be 0..2 and spacing and margin 0..255; anything outside becomes 0.
			/// </summary>
			private void ValidateClock()
			{
				if (this.GetClockOptions().GetStyle() < 0 || this.GetClockOptions().GetStyle() > 2)
				{
					this.GetClockOptions().SetStyle(0);
				}
				if (this.GetClockOptions().GetSpacing() < 0 || this.GetClockOptions().GetSpacing() > 255)
				{
					this.GetClockOptions().SetSpacing(0);
				}
				if (this.GetClockOptions().GetMargin() < 0 || this.GetClockOptions().GetMargin() > 255)
				{
					this.GetClockOptions().SetMargin(0);
				}
			}

			/// <summary>
			/// A name length outside 10..120 becomes 10, the lower bound.
			/// </summary>
			private void ValidateChannelProfile()
			{
				if (this.GetChannelProfile().GetNameLength() < 10 || this.GetChannelProfile().GetNameLength() > 120)
				{
					this.GetChannelProfile().SetNameLength(10);
				}
			}

			/// <summary>
			/// Builds the list of allowed muted-state ids, then checks channel ids 0..3 (Level05 is
			/// 4) in the channel profile and skips ids with no channel. Numeric fields are clamped
			/// to inclusive ranges, mostly back to 0.
			/// </summary>
			private void ValidateChannels()
			{
				List<ChannelItem> list = new List<ChannelItem>();
				// SelectedChannel is allowed only when AllChannelsMatch returns true, and the
				// filtered zone channels follow it. list[0] is therefore SelectedChannel only in
				// that case, and otherwise the first filtered channel.
				if (this.GetZones().AllChannelsMatch(this.GetChannelProfile()))
				{
					list.Add(ChannelItem.SelectedChannel);
				}
				list.AddRange(this.GetZones().ToFilteredChannelItems(this.GetChannelProfile()));
				for (int i = 0; i < this.GetStep().GetRule().GetLevel05(); i++)
				{
					Channel channel = this.GetChannelProfile().FindChannelById(i);
					if (channel != null)
					{
						// Out-of-range values fall back to 0. For example, GainLevel 5000 and
						// DelayTicks -1 both become 0. RevertChannel is a decimal bounded by
						// 0..17.
						if (channel.GetRepeatCount() < 0 || channel.GetRepeatCount() > 3)
						{
							channel.SetRepeatCount(0);
						}
						if (channel.GetBandIndex() < 0 || channel.GetBandIndex() > 2)
						{
							channel.SetBandIndex(0);
						}
						if (channel.GetGainLevel() < 0 || channel.GetGainLevel() > 4500)
						{
							channel.SetGainLevel(0);
						}
						if (channel.GetChannelGroup() < 0 || channel.GetChannelGroup() > 1)
						{
							channel.SetChannelGroup(0);
						}
						if (channel.GetChannelFlags() < 0 || channel.GetChannelFlags() > 500)
						{
							channel.SetChannelFlags(0);
						}
						if (channel.GetDelayTicks() < 0 || channel.GetDelayTicks() > 4500)
						{
							channel.SetDelayTicks(0);
						}
						if (channel.GetRevertChannel() < 0m || channel.GetRevertChannel() > 17m)
						{
							channel.SetRevertChannel(0m);
						}
						if (channel.GetAlertType() < 0 || channel.GetAlertType() > 3)
						{
							channel.SetAlertType(0);
						}
						if (channel.GetMode() < 0 || channel.GetMode() > 2)
						{
							channel.SetMode(0);
						}
						// AlertType is clamped first, so a value of 5 becomes 0, takes the else
						// branch and sets MutedState to MaxCode. With a nonzero type the muted
						// state must be one of the allowed ids, or it becomes list[0]. An empty
						// list also leads to MaxCode.
						if (channel.GetAlertType() != 0 && list.Count > 0)
						{
							int num = 0;
							while (num < list.Count && channel.GetMutedState() != list[num].ID)
							{
								num++;
							}
							if (num >= list.Count)
							{
								channel.SetMutedState(list[0].ID);
							}
						}
						else
						{
							channel.SetMutedState(ChannelConfig.MaxCode());
						}
						// ImpoliteRetries has a floor of 1, so 0 becomes 1, while PoliteRetries
						// accepts 0.
						if (channel.GetImpoliteRetries() < 1 || channel.GetImpoliteRetries() > 15)
						{
							channel.SetImpoliteRetries(1);
						}
						if (channel.GetPoliteRetries() < 0 || channel.GetPoliteRetries() > 15)
						{
							channel.SetPoliteRetries(0);
						}
					}
				}
			}

			/// <summary>
			/// Applies the same scheme as ValidateChannels to alert ids 0..31 (Level06). Here
			/// SelectedChannel is always first in the allowed list, so the Count check always
			/// passes, and an unknown RevertChannel on an active alert falls back to
			/// SelectedChannel.
			/// </summary>
			private void ValidateAlerts()
			{
				List<ChannelItem> list = new List<ChannelItem>();
				list.Add(ChannelItem.SelectedChannel);
				list.AddRange(this.GetZones().ToAddressedChannelItems(this.GetAddresses()));
				for (int i = 0; i < this.GetStep().GetRule().GetLevel06(); i++)
				{
					DigitalRedAlert digitalRedAlert = this.GetChannelProfile().FindAlertById(i);
					if (digitalRedAlert != null)
					{
						if (digitalRedAlert.AlertType < 0 || digitalRedAlert.AlertType > 3)
						{
							digitalRedAlert.AlertType = 0;
						}
						if (digitalRedAlert.Mode < 0 || digitalRedAlert.Mode > 2)
						{
							digitalRedAlert.Mode = 0;
						}
						if (digitalRedAlert.AlertType != 0 && list.Count > 0)
						{
							int num = 0;
							while (num < list.Count && digitalRedAlert.RevertChannel != list[num].ID)
							{
								num++;
							}
							if (num >= list.Count)
							{
								digitalRedAlert.RevertChannel = list[0].ID;
							}
						}
						else
						{
							digitalRedAlert.RevertChannel = ChannelConfig.MaxCode();
						}
						if (digitalRedAlert.ImpoliteRetries < 1 || digitalRedAlert.ImpoliteRetries > 15)
						{
							digitalRedAlert.ImpoliteRetries = 1;
						}
						if (digitalRedAlert.PoliteRetries < 0 || digitalRedAlert.PoliteRetries > 15)
						{
							digitalRedAlert.PoliteRetries = 0;
						}
						// HotMicDuration outside 10..120 becomes 10.
						if (digitalRedAlert.HotMicDuration < 10 || digitalRedAlert.HotMicDuration > 120)
						{
							digitalRedAlert.HotMicDuration = 10;
						}
					}
				}
			}

			/// <summary>
			/// Removes addresses whose call type the context does not allow. Each remaining number
			/// is clamped into its type's id range and falls back to the lower end of that range.
			/// </summary>
			private void ValidateAddresses()
			{
				// num and num2 hold the current inclusive bounds. They are declared outside both
				// loops, so their values persist from one address to the next.
				int num = 1;
				int num2 = 1;
				List<Address> analogList = this.GetAddresses().GetAnalogList();
				List<Layer> list = this.GetStep().GetContext().GetDefaultRules().CallWaitingModes();
				// Analog bounds by type: Private 1..57343, Group 57344..61439, AllCall exactly
				// 65535. An allowed type outside these three keeps the bounds left by the previous
				// address, which start at 1..1. For example, a Group number of 100 becomes 57344.
				foreach (Address current in analogList)
				{
					if (!list.Contains(current.GetCallType()))
					{
						this.GetAddresses().Remove(current);
					}
					else
					{
						if (current.GetCallType() == Layer.Private)
						{
							num = 1;
							num2 = 57343;
						}
						else if (current.GetCallType() == Layer.Group)
						{
							num = 57344;
							num2 = 61439;
						}
						else if (current.GetCallType() == Layer.AllCall)
						{
							num = 65535;
							num2 = 65535;
						}
						if (current.Number < num || current.Number > num2)
						{
							current.Number = num;
						}
						// SortOrder must name an existing channel profile id, or it becomes
						// Channel.GetInvalidId().
						if (!this.GetChannelProfile().ContainsChannelId(current.GetSortOrder()))
						{
							current.SetSortOrder(Channel.GetInvalidId());
						}
					}
				}
				List<Address> digitalList = this.GetAddresses().GetDigitalList();
				list = this.GetStep().GetContext().GetDefaultRules().AllModes();
				// The digital list is filtered by AllModes, which in FeatureSet is Private, Group
				// and AllCall. AllCall must equal 16777215, and the other types must lie in
				// 1..16776415, so a digital number of 0 becomes 1.
				foreach (Address current2 in digitalList)
				{
					if (!list.Contains(current2.GetCallType()))
					{
						this.GetAddresses().Remove(current2);
					}
					else
					{
						if (current2.GetCallType() == Layer.AllCall)
						{
							num = 16777215;
							num2 = 16777215;
						}
						else
						{
							num = 1;
							num2 = 16776415;
						}
						if (current2.Number < num || current2.Number > num2)
						{
							current2.Number = num;
						}
					}
				}
			}

			/// <summary>
			/// For each existing rx group with id 0..31 (Level09), removes members that are not
			/// digital address ids. Only positions below 16 (Level10) are examined.
			/// </summary>
			private void ValidateRxGroups()
			{
				this.GetAddresses().GetDigitalList();
				for (int i = 0; i < this.GetStep().GetRule().GetLevel09(); i++)
				{
					RxGroup rxGroup = this.GetRxGroups().FindById(i);
					if (rxGroup != null)
					{
						for (int j = 0; j < rxGroup.Count; j++)
						{
							if (j >= this.GetStep().GetRule().GetLevel10())
							{
								break;
							}
							if (!this.GetAddresses().TypeHasId(Anchor.Digital, rxGroup[j]))
							{
								// Decrementing j keeps the index on the same slot, so the member
								// that moves into it is checked next. Members [5, 9, 7] with 9
								// missing become [5, 7], and 7 is checked at index 1.
								rxGroup.RemoveMember(rxGroup[j]);
								j--;
							}
						}
					}
				}
			}

			/// <summary>
			/// If no zone is active, activates the existing zone with the lowest number below
			/// MaxZones(). One or more active zones are left as they are, and an empty collection
			/// stays without an active zone.
			/// </summary>
			private void ValidateActiveZone()
			{
				int num = 0;
				foreach (Zone current in this.GetZones())
				{
					if (current.IsActive())
					{
						num++;
					}
				}
				if (num == 0)
				{
					for (int i = 0; i < this.GetZones().MaxZones(); i++)
					{
						if (this.GetZones().ZoneByNumber(i) != null)
						{
							this.GetZones().ZoneByNumber(i).IsActive(true);
							return;
						}
					}
				}
			}

			/// <summary>
			/// Walks channel numbers 0..1023 (Level13) across all zones and skips numbers with no
			/// channel. References that the related collections do not contain are replaced by each
			/// type's invalid id, and numeric fields are clamped.
			/// </summary>
			private void ValidateZoneChannels()
			{
				for (int i = 0; i < this.GetStep().GetRule().GetLevel13(); i++)
				{
					ChannelConfig channel = this.GetZones().ChannelByNumber(i);
					if (channel != null)
					{
						// The MaxLevel value is looked up as a scan list number; a number the scan
						// lists do not contain becomes ScanChannel.GetInvalidId().
						if (!this.GetScanLists().ContainsNumber(channel.MaxLevel()))
						{
							channel.MaxLevel(ScanChannel.GetInvalidId());
						}
						if (!this.GetChannelProfile().ContainsChannelId(channel.RxSignalingSystemId()))
						{
							channel.RxSignalingSystemId(Channel.GetInvalidId());
						}
						if (!this.GetChannelProfile().ContainsChannelId(channel.TxSignalingSystemId()))
						{
							channel.TxSignalingSystemId(Channel.GetInvalidId());
						}
						if (!this.GetRxGroups().ContainsId(channel.RxGroupListId()))
						{
							channel.RxGroupListId(RxGroup.InvaildID);
						}
						// The default contact must be a digital address id, or it becomes
						// Address.MaxId().
						if (!this.GetAddresses().TypeHasId(Anchor.Digital, channel.DefaultContactId()))
						{
							channel.DefaultContactId(Address.MaxId());
						}
						if (!this.GetChannelProfile().ContainsAlertId(channel.EmergencySystemId()))
						{
							channel.EmergencySystemId(DigitalRedAlert.InvaildID);
						}
						// GpsRevertChannelId may be None, Selected, or an existing zone channel number.
						if (channel.GpsRevertChannelId() != ChannelItem.NoneChannel.ID && channel.GpsRevertChannelId() != ChannelItem.SelectedChannel.ID && !this.GetZones().ContainsChannelNumber(channel.GpsRevertChannelId()))
						{
							channel.GpsRevertChannelId(ChannelItem.NoneChannel.ID);
						}
						// Bandwidth 0..1, color code 0..15 and squelch level 0..9 each fall back
						// to 0.
						if (channel.Bandwidth() < 0 || channel.Bandwidth() > 1)
						{
							channel.Bandwidth(0);
						}
						if (channel.ColorCode() < 0 || channel.ColorCode() > 15)
						{
							channel.ColorCode(0);
						}
						if (channel.SquelchLevel() < 0 || channel.SquelchLevel() > 9)
						{
							channel.SquelchLevel(0);
						}
						// RxFrequency and TxFrequency are range-checked only on models without split ranges,
						// and only against the first voltage range. Out-of-range values snap to
						// that range's minimum.
						if (!this.GetProfile().Model.UsesSplitRanges)
						{
							if (channel.RxFrequency() < (decimal)this.GetProfile().Ranges[0].MinValue || channel.RxFrequency() > (decimal)this.GetProfile().Ranges[0].MaxValue)
							{
								channel.RxFrequency((decimal)this.GetProfile().Ranges[0].MinValue);
							}
						}
						if (channel.RxReferenceFrequency() < 0 || channel.RxReferenceFrequency() > 2)
						{
							channel.RxReferenceFrequency(0);
						}
						if (channel.VoiceRule() < 0 || channel.VoiceRule() > 2)
						{
							channel.VoiceRule(0);
						}
						if (!this.GetProfile().Model.UsesSplitRanges)
						{
							if (channel.TxFrequency() < (decimal)this.GetProfile().Ranges[0].MinValue || channel.TxFrequency() > (decimal)this.GetProfile().Ranges[0].MaxValue)
							{
								channel.TxFrequency((decimal)this.GetProfile().Ranges[0].MinValue);
							}
						}
						if (channel.TxReferenceFrequency() < 0 || channel.TxReferenceFrequency() > 2)
						{
							channel.TxReferenceFrequency(0);
						}
						if (channel.PowerLevel() < 0 || channel.PowerLevel() > 2)
						{
							channel.PowerLevel(0);
						}
						// Timeout must lie in 15..495, but an analog channel may also keep 510. An
						// analog 510 therefore stays, while a digital 510 and an analog 10 both
						// become 15.
						if (channel.Timeout() < 15 || channel.Timeout() > 495)
						{
							if (channel.Kind() != Anchor.Analog || channel.Timeout() != 510)
							{
								channel.Timeout(15);
							}
						}
						if (channel.TotRekeyDelay() < 0 || channel.TotRekeyDelay() > 255)
						{
							channel.TotRekeyDelay(0);
						}
						if (channel.AdmitCriteria() < 0 || channel.AdmitCriteria() > 2)
						{
							channel.AdmitCriteria(0);
						}
					}
				}
			}

			/// <summary>
			/// Clamps the buffer size, then processes each existing scan list 0..31 (Level15).
			/// Member 0 is forced to ReservedCodeA, and members that are neither ReservedCodeA nor
			/// a zone channel are dropped. Rx and Tx ids, sort order, selected channel and hold
			/// time are then checked.
			/// </summary>
			private void ValidateScanLists()
			{
				if (this.GetListOptions().GetBufferSize() < 500 || this.GetListOptions().GetBufferSize() > 10000)
				{
					this.GetListOptions().SetBufferSize(500);
				}
				// Allowed selected ids are LastActiveChannel first, then SelectedChannel, then the
				// enabled zone channels. An unknown id falls back to LastActiveChannel.
				List<ChannelItem> list = new List<ChannelItem>();
				list.Add(ChannelItem.LastActiveChannel);
				list.Add(ChannelItem.SelectedChannel);
				list.AddRange(this.GetZones().ToEnabledChannelItems());
				for (int i = 0; i < this.GetStep().GetRule().GetLevel15(); i++)
				{
					ScanChannel scanChannel = this.GetScanLists().FindByNumber(i);
					if (scanChannel != null)
					{
						// Member 0 is overwritten whatever it holds, so the removal loop below
						// never drops it.
						if (scanChannel.GetMemberAt(0) != ChannelConfig.ReservedCodeA())
						{
							scanChannel.SetMemberAt(0, ChannelConfig.ReservedCodeA());
						}
						int j;
						for (j = 0; j < scanChannel.GetMemberCount(); j++)
						{
							if (scanChannel.GetMemberAt(j) != ChannelConfig.ReservedCodeA() && !this.GetZones().ContainsChannelNumber(scanChannel.GetMemberAt(j)))
							{
								scanChannel.RemoveMember(scanChannel.GetMemberAt(j));
								// Stepping j back re-examines the member that shifted into this
								// slot.
								j--;
							}
						}
						// The Rx id must be MaxCode or a current member.
						if (scanChannel.GetRxChannelId() != ChannelConfig.MaxCode() && !scanChannel.ContainsMember(scanChannel.GetRxChannelId()))
						{
							scanChannel.SetRxChannelId(ChannelConfig.MaxCode());
						}
						// The Tx id must be MaxCode or a member other than the Rx id. Rx 5 with Tx
						// 5 leaves Rx unchanged and sets Tx to MaxCode.
						if (scanChannel.GetTxChannelId() != ChannelConfig.MaxCode() && (scanChannel.GetTxChannelId() == scanChannel.GetRxChannelId() || !scanChannel.ContainsMember(scanChannel.GetTxChannelId())))
						{
							scanChannel.SetTxChannelId(ChannelConfig.MaxCode());
						}
						if (scanChannel.GetSortOrder() < 0 || scanChannel.GetSortOrder() > 3)
						{
							scanChannel.SetSortOrder(0);
						}
						j = 0;
						while (j < list.Count)
						{
							if (scanChannel.GetSelectedChannelId() == list[j].ID)
							{
								break;
							}
							j++;
						}
						if (j >= list.Count)
						{
							scanChannel.SetSelectedChannelId(list[0].ID);
						}
						// A hold time outside 750..7750 becomes 750.
						if (scanChannel.GetHoldMs() < 750 || scanChannel.GetHoldMs() > 7750)
						{
							scanChannel.SetHoldMs(750);
						}
					}
				}
			}

			/// <summary>
			/// Defaults for the general settings. The language is 0 for Chinese UI ("zh-CN" or
			/// "zh_CN") and 1 otherwise.
			/// </summary>
			internal class GeneralSettings : ColumnFormat
			{
				/// <summary>
				/// Starts from the model's display name and fixed defaults. The date and time
				/// fields are taken from local time when the object is created. The time zone comes
				/// from the local base offset, which excludes daylight saving. For a -03:30 offset,
				/// hours (-3) and minutes (-30) are both negative, because TimeSpan components
				/// share the sign.
				/// </summary>
				public GeneralSettings(string name)
				{
					this.SetRadioName(name);
					this.SetRadioId(1);
					this.SetRepeaterId(16777215);
					this.SetTxPreambleDuration(960);
					this.SetGroupCallHangTime(2000);
					this.SetPrivateCallHangTime(2000);
					this.SetIsBatterySaver(true);
					this.SetBatterySaverMode(2);
					this.SetBatterySaverDelay(5);
					this.SetIsLedDisabled(false);
					this.SetIsToneMuted(false);
					this.SetIsVoicePrompt(true);
					this.SetIsChannelFreeIndication(true);
					this.SetTalkPermitTone(2);
					this.SetLowBatteryAlertInterval(120);
					bool flag = RENDARENProject.Properties.Settings.Default.Language == "zh-CN" || RENDARENProject.Properties.Settings.Default.Language == "zh_CN";
					this.SetLanguage(!flag ? 1 : 0);
					this.SetIsVox(false);
					this.SetVoxLevel(2);
					this.SetVoxDelay(500);
					TimeSpan baseUtcOffset = TimeZoneInfo.Local.BaseUtcOffset;
					this.SetTimeZoneHours(baseUtcOffset.Hours);
					this.SetTimeZoneMinutes(baseUtcOffset.Minutes);
					DateTime now = DateTime.Now;
					this.SetYear((short)now.Year);
					this.SetMonth((short)now.Month);
					this.SetDay((short)now.Day);
					this.SetHour((short)now.Hour);
					this.SetMinute((short)now.Minute);
					this.SetSecond((short)now.Second);
				}
			}

			/// <summary>
			/// Key table with four primary and six secondary button ranges, six primary and ten
			/// secondary entries, and a zeroed 4x2 channel map; ChannelTotal starts at 1000.
			/// ValidateKeys later checks each range's start and end codes against the short-press
			/// and long-press button lists.
			/// </summary>
			internal class KeyAssignments : ZoneTable
			{
				public KeyAssignments(int primaryLimit, int secondaryLimit, bool alternateLayout)
				{
					this.SetChannelTotal(1000);
					this.SetPrimaryChannels(new ChannelRange[4]);
					this.SetSecondaryChannels(new ChannelRange[6]);
					int num = 0;
					while (num < 4)
					{
						this.GetPrimaryChannels()[num] = new ChannelRange();
						num++;
					}
					num = 0;
					while (num < 6)
					{
						this.GetSecondaryChannels()[num] = new ChannelRange();
						num++;
					}
					// The alternate layout puts 65/64 and 67 on the first two primary keys and
					// 21/19 and 22/20 on secondary keys 2 and 3. The standard layout moves these
					// codes to other keys and adds 68 and 69. Every code used is in the stock
					// button list for its press position, so ValidateKeys keeps them under the
					// stock rules.
					if (alternateLayout)
					{
						this.GetPrimaryChannels()[0].SetRangeStart(65);
						this.GetPrimaryChannels()[0].SetRangeEnd(64);
						this.GetPrimaryChannels()[1].SetRangeStart(67);
						this.GetPrimaryChannels()[1].SetRangeEnd(0);
						this.GetPrimaryChannels()[2].SetRangeStart(0);
						this.GetPrimaryChannels()[2].SetRangeEnd(0);
						this.GetPrimaryChannels()[3].SetRangeStart(0);
						this.GetPrimaryChannels()[3].SetRangeEnd(0);
						this.GetSecondaryChannels()[0].SetRangeStart(0);
						this.GetSecondaryChannels()[0].SetRangeEnd(0);
						this.GetSecondaryChannels()[1].SetRangeStart(0);
						this.GetSecondaryChannels()[1].SetRangeEnd(0);
						this.GetSecondaryChannels()[2].SetRangeStart(21);
						this.GetSecondaryChannels()[2].SetRangeEnd(19);
						this.GetSecondaryChannels()[3].SetRangeStart(22);
						this.GetSecondaryChannels()[3].SetRangeEnd(20);
						this.GetSecondaryChannels()[4].SetRangeStart(0);
						this.GetSecondaryChannels()[4].SetRangeEnd(0);
						this.GetSecondaryChannels()[5].SetRangeStart(0);
						this.GetSecondaryChannels()[5].SetRangeEnd(0);
					}
					else
					{
						this.GetPrimaryChannels()[0].SetRangeStart(0);
						this.GetPrimaryChannels()[0].SetRangeEnd(0);
						this.GetPrimaryChannels()[1].SetRangeStart(0);
						this.GetPrimaryChannels()[1].SetRangeEnd(0);
						this.GetPrimaryChannels()[2].SetRangeStart(65);
						this.GetPrimaryChannels()[2].SetRangeEnd(64);
						this.GetPrimaryChannels()[3].SetRangeStart(69);
						this.GetPrimaryChannels()[3].SetRangeEnd(0);
						this.GetSecondaryChannels()[0].SetRangeStart(68);
						this.GetSecondaryChannels()[0].SetRangeEnd(0);
						this.GetSecondaryChannels()[1].SetRangeStart(67);
						this.GetSecondaryChannels()[1].SetRangeEnd(0);
						this.GetSecondaryChannels()[2].SetRangeStart(19);
						this.GetSecondaryChannels()[2].SetRangeEnd(0);
						this.GetSecondaryChannels()[3].SetRangeStart(20);
						this.GetSecondaryChannels()[3].SetRangeEnd(0);
						this.GetSecondaryChannels()[4].SetRangeStart(22);
						this.GetSecondaryChannels()[4].SetRangeEnd(0);
						this.GetSecondaryChannels()[5].SetRangeStart(21);
						this.GetSecondaryChannels()[5].SetRangeEnd(0);
					}
					this.SetPrimaryEntries(new ChannelInfo[6]);
					num = 0;
					while (num < this.GetPrimaryEntries().Length)
					{
						this.GetPrimaryEntries()[num] = new ChannelInfo();
						num++;
					}
					this.SetSecondaryEntries(new ChannelInfo[10]);
					num = 0;
					while (num < this.GetSecondaryEntries().Length)
					{
						this.GetSecondaryEntries()[num] = new ChannelInfo();
						num++;
					}
					this.SetChannelMap(new int[4, 2]);
				}
			}

			/// <summary>
			/// Stores the name format and the analog and digital capacities the session passes in
			/// (128 and 1024 from FieldLimits).
			/// </summary>
			internal class AddressList : AddressCollection
			{
				public AddressList(string nameFormat, int analogMaxLength, int digitalMaxLength)
				{
					this.DefaultNameFormat = nameFormat;
					this.AnalogMaxLength = analogMaxLength;
					this.DigtalMaxLength = digitalMaxLength;
				}

				/// <summary>
				/// Returns digital addresses of type Group, Private and Dispatch, plus Status and
				/// Text when allowShortMessage is true. None, and any type without a case such as
				/// AllCall, is skipped. The method returns null instead of an empty list, and also
				/// when the digital list is null, so callers must check for null.
				/// </summary>
				public override List<Address> GetOneTouchCallItems(bool allowShortMessage)
				{
					if (this.lstDigital != null)
					{
						List<Address> list = new List<Address>();
						foreach (Address current in this.lstDigital)
						{
							switch (current.GetCallType())
							{
							case Layer.Group:
							case Layer.Private:
							case Layer.Dispatch:
								list.Add(current);
								break;
							case Layer.Status:
							case Layer.Text:
								if (allowShortMessage)
								{
									list.Add(current);
								}
								break;
							case Layer.None:
								break;
							}
						}
						if (list.Count > 0)
						{
							return list;
						}
						else
						{
							return null;
						}
					}
					return null;
				}
			}
		}

		/// <summary>
		/// Keeps every ChannelFields default. The step uses it when no fieldsOverride is given.
		/// </summary>
		internal class DefaultOptions : ChannelFields
		{
		}

		/// <summary>
		/// ChannelFields variant whose ScanMode returns 1 instead of the inherited value.
		/// </summary>
		internal class VersionInfo : ChannelFields
		{
			public override byte ScanMode()
			{
				return 1;
			}
		}

		/// <summary>
		/// Default capability context. Every getter except GetDefaultPolicy returns a static
		/// instance, so all FeatureSet objects, and subclasses that do not override a getter, share
		/// the same rule objects. GetDefaultPolicy builds a new DefaultPolicy on each call. The
		/// subclasses below replace individual getters.
		/// </summary>
		internal class FeatureSet : MeasurementContext
		{
			internal override ReadOnlyRules GetReadOnlyRules()
			{
				return DeviceConfiguration.FeatureSet.headerInfo;
			}

			internal override ControlRules GetControlRules()
			{
				return DeviceConfiguration.FeatureSet.statusReport;
			}

			internal override MinimalRules GetMinimalRules()
			{
				return DeviceConfiguration.FeatureSet.sweepConfig;
			}

			internal override OperationRules GetOperationRules()
			{
				return DeviceConfiguration.FeatureSet.sweepResult;
			}

			internal override AlwaysAllowRule GetAlwaysAllowRule()
			{
				return DeviceConfiguration.FeatureSet.calibrationTable;
			}

			internal override AccessPolicy GetAccessPolicy()
			{
				return DeviceConfiguration.FeatureSet.accessPolicy;
			}

			internal override FlagSetNone GetFlagSetNone()
			{
				return DeviceConfiguration.FeatureSet.traceSet;
			}

			internal override CompositePolicy GetCompositePolicy()
			{
				return DeviceConfiguration.FeatureSet.limitLine;
			}

			internal override ExtendedRules GetExtendedRules()
			{
				return DeviceConfiguration.FeatureSet.extendedRules;
			}

			internal override FlagSetExtended GetFlagSetExtended()
			{
				return DeviceConfiguration.FeatureSet.channelData;
			}

			internal override AllowAllRules GetAllowAllRules()
			{
				return DeviceConfiguration.FeatureSet.rangeDefinition;
			}

			internal override DefaultRules GetDefaultRules()
			{
				return DeviceConfiguration.FeatureSet.sampleBuffer;
			}

			internal override FullAccessRule GetFullAccessRule()
			{
				return DeviceConfiguration.FeatureSet.chartScale;
			}

			internal override AllowAllSettings GetAllowAllSettings()
			{
				return DeviceConfiguration.FeatureSet.cursorInfo;
			}

			internal override ToggleRules GetToggleRules()
			{
				return DeviceConfiguration.FeatureSet.filterBank;
			}

			internal override ExtendedProfile GetExtendedProfile()
			{
				return DeviceConfiguration.FeatureSet.extendedProfile;
			}

			internal override RestrictedProfile GetRestrictedProfile()
			{
				return DeviceConfiguration.FeatureSet.restrictedProfile;
			}

			internal override FullProfile GetFullProfile()
			{
				return DeviceConfiguration.FeatureSet.logger;
			}

			internal override BasicPolicy GetBasicPolicy()
			{
				return DeviceConfiguration.FeatureSet.displayMask;
			}

			internal override RestrictedPolicy GetRestrictedPolicy()
			{
				return DeviceConfiguration.FeatureSet.patternBank;
			}

			internal override DefaultPolicy GetDefaultPolicy()
			{
				return new DefaultPolicy();
			}

			internal override DefaultFlagSet GetDefaultFlagSet()
			{
				return DeviceConfiguration.FeatureSet.noteSetAlt;
			}

			internal override BasicRules GetSettingsRef()
			{
				return DeviceConfiguration.FeatureSet.settingsRef;
			}

			internal override LegacyRules GetFirstRangeRef()
			{
				return DeviceConfiguration.FeatureSet.firstRangeRef;
			}

			internal override LegacyRules GetSecondRangeRef()
			{
				return DeviceConfiguration.FeatureSet.secondRangeRef;
			}

			internal override LegacyRules GetThirdRangeRef()
			{
				return DeviceConfiguration.FeatureSet.thirdRangeRef;
			}

			/// <summary>
			/// Each static field is reached only through the getter that returns it, so its role
			/// follows from that getter rather than from the field's name. Static initialisers run
			/// once for the type before first use.
			/// </summary>
			private static DeviceConfiguration.FeatureSet.AllEnabledFlags headerInfo = new DeviceConfiguration.FeatureSet.AllEnabledFlags();

			private static DeviceConfiguration.FeatureSet.AllowAllCapabilities statusReport = new DeviceConfiguration.FeatureSet.AllowAllCapabilities();

			private static DeviceConfiguration.FeatureSet.FlagCapabilities sweepConfig = new DeviceConfiguration.FeatureSet.FlagCapabilities();

			private static DeviceConfiguration.FeatureSet.OneTouchCallCapabilities sweepResult = new DeviceConfiguration.FeatureSet.OneTouchCallCapabilities();

			private static DeviceConfiguration.FeatureSet.FeatureFlags accessPolicy = new DeviceConfiguration.FeatureSet.FeatureFlags();

			private static DeviceConfiguration.FeatureSet.BoolCapabilities limitLine = new DeviceConfiguration.FeatureSet.BoolCapabilities();

			private static DeviceConfiguration.FeatureSet.ExtendedCapabilities extendedRules = new DeviceConfiguration.FeatureSet.ExtendedCapabilities();

			private static DeviceConfiguration.FeatureSet.AddressTypeList sampleBuffer = new DeviceConfiguration.FeatureSet.AddressTypeList();

			private static DeviceConfiguration.FeatureSet.TimerCapabilities extendedProfile = new DeviceConfiguration.FeatureSet.TimerCapabilities();

			private static DeviceConfiguration.FeatureSet.RangeCapabilities restrictedProfile = new DeviceConfiguration.FeatureSet.RangeCapabilities();

			private static DeviceConfiguration.FeatureSet.ScanCapabilities logger = new DeviceConfiguration.FeatureSet.ScanCapabilities();

			private static DeviceConfiguration.FeatureSet.PowerCapabilities displayMask = new DeviceConfiguration.FeatureSet.PowerCapabilities();

			private static DeviceConfiguration.FeatureSet.SquelchCapabilities patternBank = new DeviceConfiguration.FeatureSet.SquelchCapabilities();

			private static DeviceConfiguration.FeatureSet.RestrictedFeatures traceSet = new DeviceConfiguration.FeatureSet.RestrictedFeatures();

			private static AlwaysAllowRule calibrationTable = new AlwaysAllowRule();

			private static FlagSetExtended channelData = new FlagSetExtended();

			private static AllowAllRules rangeDefinition = new AllowAllRules();

			private static FullAccessRule chartScale = new FullAccessRule();

			private static AllowAllSettings cursorInfo = new AllowAllSettings();

			private static ToggleRules filterBank = new ToggleRules();

			private static DefaultPolicy defaultPolicy = new DefaultPolicy();

			private static DeviceConfiguration.FeatureSet.RecordingCapabilities noteSetAlt = new DeviceConfiguration.FeatureSet.RecordingCapabilities();

			private static DeviceConfiguration.FeatureSet.ZoneCapabilities settingsRef = new DeviceConfiguration.FeatureSet.ZoneCapabilities();

			private static DeviceConfiguration.FeatureSet.TextCapabilities firstRangeRef = new DeviceConfiguration.FeatureSet.TextCapabilities();

			private static DeviceConfiguration.FeatureSet.AliasCapabilities secondRangeRef = new DeviceConfiguration.FeatureSet.AliasCapabilities();

			private static DeviceConfiguration.FeatureSet.ContactCapabilities thirdRangeRef = new DeviceConfiguration.FeatureSet.ContactCapabilities();

			/// <summary>
			/// Read-only rules whose four overridden permissions all return true.
			/// </summary>
			public class AllEnabledFlags : ReadOnlyRules
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}

				public override bool AllowsSms()
				{
					return true;
				}

				public override bool AllowsConference()
				{
					return true;
				}
			}

			/// <summary>
			/// Control rules whose overridden permissions all return true.
			/// NoShortMessageCapabilities derives from it and turns call waiting off.
			/// </summary>
			internal class AllowAllCapabilities : ControlRules
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}

				public override bool AllowsSms()
				{
					return true;
				}

				public override bool AllowsConference()
				{
					return true;
				}

				public override bool AllowsTransfer()
				{
					return true;
				}

				public override bool AllowsHold()
				{
					return true;
				}

				public override bool AllowsMute()
				{
					return true;
				}

				public override bool AllowsRedial()
				{
					return true;
				}

				public override bool AllowsCallWaiting()
				{
					return true;
				}

				public override bool AllowsPriorityScan()
				{
					return true;
				}

				public override bool AllowsEmergency()
				{
					return true;
				}

				public override bool AllowsPark()
				{
					return true;
				}

				public override bool AllowsScan()
				{
					return true;
				}

				public override bool AllowsRecording()
				{
					return true;
				}

				public override bool AllowsVoicemail()
				{
					return true;
				}

				public override bool AllowsMessaging()
				{
					return true;
				}

				public override bool AllowsSpeedDial()
				{
					return true;
				}

				public override bool AllowsCallForward()
				{
					return true;
				}

				public override bool AllowsBlockList()
				{
					return true;
				}

				public override bool AllowsGps()
				{
					return true;
				}

				public override bool AllowsLoneWorker()
				{
					return true;
				}

				public override bool AllowsCallLog()
				{
					return true;
				}

				public override bool AllowsAudioMixing()
				{
					return true;
				}

				public override bool AllowsCallBarring()
				{
					return true;
				}

				public override bool AllowsEncryption()
				{
					return true;
				}

				public override bool AllowsTrunking()
				{
					return true;
				}
			}

			/// <summary>
			/// Minimal rules enabling outgoing, conference and transfer; other members keep the
			/// MinimalRules behaviour.
			/// </summary>
			internal class FlagCapabilities : MinimalRules
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsConference()
				{
					return true;
				}

				public override bool AllowsTransfer()
				{
					return true;
				}
			}

			/// <summary>
			/// Operation rules consulted by ValidateButtonOperation. OutgoingLimit, IncomingLimit
			/// and SmsLimit (0, 12, 11) also serve as button IDs in the list, and the
			/// press-specific removals find their entries by these values.
			/// </summary>
			internal class OneTouchCallCapabilities : OperationRules
			{
				public override int OutgoingLimit()
				{
					return 0;
				}

				public override int IncomingLimit()
				{
					return 12;
				}

				public override int SmsLimit()
				{
					return 11;
				}

				/// <summary>
				/// ConferenceFlags and TransferFlags return the same ToggleState instance. Because
				/// the rules object is static, that instance is shared by every FeatureSet, and a
				/// change made through one getter shows through the other.
				/// </summary>
				public override ToggleState ConferenceFlags()
				{
					return this.toggleState;
				}

				public override ToggleState TransferFlags()
				{
					return this.toggleState;
				}

				/// <summary>
				/// Builds the full button list fresh on each call, drops optional buttons according
				/// to the flags, then removes the ID that the press position excludes.
				/// </summary>
				internal override List<ButtonOpreation> ButtonOperations(Density menuPosition, bool bWithLinkCallZoneChannel, bool bWithInterval, bool bWithPLCallLog, bool bHasCallLoggingRestriction)
				{
					ButtonOpreation item = new ButtonOpreation(37, Localization.Translate(2131));
					ButtonOpreation button = new ButtonOpreation(47, Localization.Translate(2157));
					ButtonOpreation button3 = new ButtonOpreation(50, Localization.Translate(1887));
					List<ButtonOpreation> list = new List<ButtonOpreation>
					{
						new ButtonOpreation(this.OutgoingLimit(), Localization.Translate(2098)),
						new ButtonOpreation(1, Localization.Translate(2073)),
						new ButtonOpreation(2, Localization.Translate(2074)),
						new ButtonOpreation(3, Localization.Translate(2075)),
						new ButtonOpreation(4, Localization.Translate(2076)),
						new ButtonOpreation(5, Localization.Translate(2077)),
						new ButtonOpreation(6, Localization.Translate(2078)),
						new ButtonOpreation(7, Localization.Translate(2150)),
						new ButtonOpreation(8, Localization.Translate(2151)),
						new ButtonOpreation(9, Localization.Translate(2152)),
						new ButtonOpreation(10, Localization.Translate(2153)),
						new ButtonOpreation(this.SmsLimit(), Localization.Translate(2065)),
						new ButtonOpreation(this.IncomingLimit(), Localization.Translate(2064)),
						new ButtonOpreation(13, Localization.Translate(2071)),
						new ButtonOpreation(14, Localization.Translate(2080)),
						new ButtonOpreation(15, Localization.Translate(2069)),
						new ButtonOpreation(16, Localization.Translate(2062)),
						new ButtonOpreation(17, Localization.Translate(2159)),
						new ButtonOpreation(18, Localization.Translate(2100)),
						new ButtonOpreation(19, Localization.Translate(2091)),
						new ButtonOpreation(20, Localization.Translate(2092)),
						new ButtonOpreation(21, Localization.Translate(2093)),
						new ButtonOpreation(22, Localization.Translate(2094)),
						new ButtonOpreation(23, Localization.Translate(2129)),
						new ButtonOpreation(24, Localization.Translate(2122)),
						new ButtonOpreation(25, Localization.Translate(2067)),
						new ButtonOpreation(26, Localization.Translate(2085)),
						new ButtonOpreation(27, Localization.Translate(2072)),
						new ButtonOpreation(28, Localization.Translate(2081)),
						new ButtonOpreation(29, Localization.Translate(2084)),
						new ButtonOpreation(30, Localization.Translate(2083)),
						new ButtonOpreation(31, Localization.Translate(2082)),
						new ButtonOpreation(32, Localization.Translate(2061)),
						new ButtonOpreation(34, Localization.Translate(2059)),
						new ButtonOpreation(35, Localization.Translate(2086)),
						new ButtonOpreation(36, Localization.Translate(2118)),
						item,
						new ButtonOpreation(38, Localization.Translate(2132)),
						new ButtonOpreation(40, Localization.Translate(2146)),
						new ButtonOpreation(41, Localization.Translate(2147)),
						new ButtonOpreation(42, Localization.Translate(2142)),
						new ButtonOpreation(43, Localization.Translate(2133)),
						new ButtonOpreation(44, Localization.Translate(2134)),
						new ButtonOpreation(46, Localization.Translate(2156)),
						button,
						new ButtonOpreation(49, Localization.Translate(2135)),
						button3,
						new ButtonOpreation(64, Localization.Translate(2070)),
						new ButtonOpreation(65, Localization.Translate(2358)),
						new ButtonOpreation(66, Localization.Translate(2155)),
						new ButtonOpreation(67, Localization.Translate(2104)),
						new ButtonOpreation(68, Localization.Translate(2397)),
						new ButtonOpreation(69, Localization.Translate(2398)),
						new ButtonOpreation(128, Localization.Translate(2117)),
						new ButtonOpreation(129, Localization.Translate(2116)),
						new ButtonOpreation(130, Localization.Translate(2119)),
						new ButtonOpreation(131, Localization.Translate(2125))
					};
					// Remove receives the same instances that were put into the list, so it finds
					// them: 37 goes when bWithLinkCallZoneChannel is false, 50 when bWithPLCallLog
					// is false, and 47 when bWithInterval is false.
					if (!bWithLinkCallZoneChannel)
					{
						list.Remove(item);
					}
					if (!bWithPLCallLog)
					{
						list.Remove(button3);
					}
					if (!bWithInterval)
					{
						list.Remove(button);
					}
					// Short press removes every entry with ID 12 (IncomingLimit), and long press
					// every entry with ID 11 (SmsLimit). The index advances only when nothing was
					// removed, so adjacent matches are also caught. Any other Density value keeps
					// both entries.
					switch (menuPosition)
					{
						case Density.ShortPress:
						{
							int i = 0;
							while (i < list.Count)
							{
								if (list[i].ID == this.IncomingLimit())
								{
									list.Remove(list[i]);
								}
								else
								{
									i++;
								}
							}
							break;
						}
						case Density.LongPress:
						{
							int j = 0;
							while (j < list.Count)
							{
								if (list[j].ID == this.SmsLimit())
								{
									list.Remove(list[j]);
								}
								else
								{
									j++;
								}
							}
							break;
						}
					}
					return list;
				}

				/// <summary>
				/// Always returns at least one entry. Private gives PrivateCall and CallAlert, and
				/// Group gives Call, each preceded by Message when short messages are allowed.
				/// Status, Text and Dispatch give Message when allowed and otherwise an unlabelled
				/// Call, and any other call type gives an unlabelled Call.
				/// </summary>
				internal override List<OneTouchCallOpreation> OneTouchOperations(Layer callType, bool allowShortMessage)
				{
					List<OneTouchCallOpreation> result = new List<OneTouchCallOpreation>();
					switch (callType)
					{
						case Layer.Private:
						{
							if (allowShortMessage)
							{
								result.Add(new OneTouchCallOpreation(Direction.Message, Localization.Translate(2104)));
							}
							result.Add(new OneTouchCallOpreation(Direction.PrivateCall, Localization.Translate(2106)));
							result.Add(new OneTouchCallOpreation(Direction.CallAlert, Localization.Translate(2107)));
							break;
						}
						case Layer.Group:
						{
							if (allowShortMessage)
							{
								result.Add(new OneTouchCallOpreation(Direction.Message, Localization.Translate(2104)));
							}
							result.Add(new OneTouchCallOpreation(Direction.Call, Localization.Translate(2108)));
							break;
						}
						case Layer.Status:
						case Layer.Text:
						case Layer.Dispatch:
						{
							if (allowShortMessage)
							{
								result.Add(new OneTouchCallOpreation(Direction.Message, Localization.Translate(2104)));
							}
							else
							{
								result.Add(new OneTouchCallOpreation(Direction.Call, null));
							}
							break;
						}
						default:
						{
							result.Add(new OneTouchCallOpreation(Direction.Call, null));
							break;
						}
					}
					return result;
				}

				/// <summary>
				/// Two call modes, Disabled then Normal, built fresh on each call.
				/// </summary>
				internal override List<CallModeOperation> CallModeOperations()
				{
					return new List<CallModeOperation>
					{
						new CallModeOperation(Severity.Disabled, Localization.Translate(1558)),
						new CallModeOperation(Severity.Normal, Localization.Translate(1555))
					};
				}

				private ToggleState toggleState = new ToggleState(true, true);
			}

			/// <summary>
			/// Access policy whose overridden flags all return true. NoRelayCapabilities extends it
			/// with IsDeprecated.
			/// </summary>
			internal class FeatureFlags : AccessPolicy
			{
				public override bool IsAccessAllowed()
				{
					return true;
				}

				public override bool IsReadOnly()
				{
					return true;
				}

				public override bool IsHidden()
				{
					return true;
				}

				public override bool IsArchived()
				{
					return true;
				}

				public override bool IsSyncEnabled()
				{
					return true;
				}

				public override bool IsTemporary()
				{
					return true;
				}

				public override bool IsEncrypted()
				{
					return true;
				}

				public override bool IsCompressed()
				{
					return true;
				}

				public override bool IsSystemOwned()
				{
					return true;
				}

				public override bool IsCached()
				{
					return true;
				}

				public override bool IsIndexed()
				{
					return true;
				}

				public override bool IsOfflineCapable()
				{
					return true;
				}

				public override bool IsMirrored()
				{
					return true;
				}

				public override bool IsRemovable()
				{
					return true;
				}

				public override bool IsPinned()
				{
					return true;
				}

				public override bool IsVersioned()
				{
					return true;
				}

				public override bool IsLinked()
				{
					return true;
				}

				public override bool IsMetered()
				{
					return true;
				}

				public override bool IsRoaming()
				{
					return true;
				}

				public override bool IsSecureTransport()
				{
					return true;
				}

				public override bool IsExperimental()
				{
					return true;
				}

				public override bool IsHighPriority()
				{
					return true;
				}

				public override bool IsLowPriority()
				{
					return true;
				}

				public override bool IsListing()
				{
					return true;
				}

				public override bool IsAuditable()
				{
					return true;
				}

				public override bool IsSerialized()
				{
					return true;
				}

				public override bool IsDeserialized()
				{
					return true;
				}

				public override bool IsValidated()
				{
					return true;
				}

				public override bool IsSigned()
				{
					return true;
				}

				public override bool IsCompressedStream()
				{
					return true;
				}

				public override bool IsSnapshotted()
				{
					return true;
				}

				public override bool IsReplicated()
				{
					return true;
				}

				public override bool IsStriped()
				{
					return true;
				}

				public override bool IsMapped()
				{
					return true;
				}

				public override bool IsTagged()
				{
					return true;
				}

				public override bool IsIndexedFast()
				{
					return true;
				}

				public override bool IsWatched()
				{
					return true;
				}

				public override bool IsShared()
				{
					return true;
				}

				public override bool IsThrottled()
				{
					return true;
				}

				public override bool IsEnabledByPolicy()
				{
					return true;
				}

				public override bool IsListable()
				{
					return true;
				}

				public override bool IsSearchable()
				{
					return true;
				}

				public override bool IsTraceable()
				{
					return true;
				}

				public override bool IsOverwritable()
				{
					return true;
				}

				public override bool IsTruncatable()
				{
					return true;
				}

				public override bool IsQueued()
				{
					return true;
				}

				public override bool IsExportable()
				{
					return true;
				}

				public override bool IsImportable()
				{
					return true;
				}

				public override bool IsConvertible()
				{
					return true;
				}

				public override bool IsEncodable()
				{
					return true;
				}

				public override bool IsDelegated()
				{
					return true;
				}

				public override bool IsAppendable()
				{
					return true;
				}

				public override bool IsInherited()
				{
					return true;
				}

				public override bool IsClosed()
				{
					return true;
				}

				public override bool IsGroupMember()
				{
					return true;
				}

				public override bool IsAdministrator()
				{
					return true;
				}

				public override bool IsGuest()
				{
					return true;
				}

				public override bool IsAnonymous()
				{
					return true;
				}

				public override bool IsDecodable()
				{
					return true;
				}

				public override bool IsSuspended()
				{
					return true;
				}

				public override bool IsLocked()
				{
					return true;
				}

				public override bool IsPending()
				{
					return true;
				}

				public override bool IsRevoked()
				{
					return true;
				}

				public override bool IsPublished()
				{
					return true;
				}

				public override bool IsVerified()
				{
					return true;
				}

				public override bool IsLoggable()
				{
					return true;
				}
			}

			/// <summary>
			/// Returned by GetFlagSetNone: access is denied and the flags are read-only.
			/// </summary>
			internal class RestrictedFeatures : FlagSetNone
			{
				public override bool IsAccessAllowed()
				{
					return false;
				}

				public override bool IsReadOnly()
				{
					return true;
				}
			}

			/// <summary>
			/// Composite policy returned by GetCompositePolicy, with four flags true.
			/// </summary>
			internal class BoolCapabilities : CompositePolicy
			{
				public override bool IsAccessAllowed()
				{
					return true;
				}

				public override bool IsReadOnly()
				{
					return true;
				}

				public override bool IsHidden()
				{
					return true;
				}

				public override bool IsArchived()
				{
					return true;
				}
			}

			/// <summary>
			/// Extended rules whose overridden permissions all return true.
			/// </summary>
			internal class ExtendedCapabilities : ExtendedRules
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}

				public override bool AllowsSms()
				{
					return true;
				}

				public override bool AllowsConference()
				{
					return true;
				}

				public override bool AllowsTransfer()
				{
					return true;
				}

				public override bool AllowsHold()
				{
					return true;
				}

				public override bool AllowsMute()
				{
					return true;
				}

				public override bool AllowsRedial()
				{
					return true;
				}

				public override bool AllowsCallWaiting()
				{
					return true;
				}

				public override bool AllowsPriorityScan()
				{
					return true;
				}

				public override bool AllowsEmergency()
				{
					return true;
				}

				public override bool AllowsPark()
				{
					return true;
				}

				public override bool AllowsScan()
				{
					return true;
				}

				public override bool AllowsRecording()
				{
					return true;
				}
			}

			/// <summary>
			/// Default rules returned by GetDefaultRules. Its AllModes list (Private, Group,
			/// AllCall) filters the digital contact list in ValidateAddresses, so digital addresses
			/// of any other type are removed there. The analog filter uses the inherited
			/// CallWaitingModes. Outgoing is denied.
			/// </summary>
			internal class AddressTypeList : DefaultRules
			{
				public override bool AllowsOutgoing()
				{
					return false;
				}

				internal override List<Layer> AllModes()
				{
					return new List<Layer>
					{
						Layer.Private,
						Layer.Group,
						Layer.AllCall
					};
				}
			}

			/// <summary>
			/// Extended profile whose overridden permissions all return true; NoTimerCapabilities
			/// extends it.
			/// </summary>
			internal class TimerCapabilities : ExtendedProfile
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}

				public override bool AllowsSms()
				{
					return true;
				}

				public override bool AllowsRedial()
				{
					return true;
				}

				public override bool AllowsConference()
				{
					return true;
				}

				public override bool AllowsVoicemail()
				{
					return true;
				}

				public override bool AllowsTransfer()
				{
					return true;
				}

				public override bool AllowsMessaging()
				{
					return true;
				}

				public override bool AllowsVox()
				{
					return true;
				}

				public override bool AllowsWhisper()
				{
					return true;
				}

				public override bool AllowsRxGroup()
				{
					return true;
				}

				public override bool AllowsSpeedDial()
				{
					return true;
				}

				public override bool AllowsContact()
				{
					return true;
				}

				public override bool AllowsRevertChannel()
				{
					return true;
				}

				public override bool AllowsRemoteMonitor()
				{
					return true;
				}

				public override bool AllowsKeyLock()
				{
					return true;
				}

				public override bool AllowsBacklight()
				{
					return true;
				}

				public override bool AllowsKeyTone()
				{
					return true;
				}

				public override bool AllowsRadioCheck()
				{
					return true;
				}

				public override bool AllowsHold()
				{
					return true;
				}

				public override bool AllowsCallWaiting()
				{
					return true;
				}

				public override bool AllowsRadioDisable()
				{
					return true;
				}

				public override bool AllowsPowerSave()
				{
					return true;
				}

				public override bool AllowsRadioEnable()
				{
					return true;
				}

				public override bool AllowsSquelch()
				{
					return true;
				}

				public override bool AllowsPriorityScan()
				{
					return true;
				}

				public override bool AllowsTimeout()
				{
					return true;
				}

				public override bool AllowsDualWatch()
				{
					return true;
				}

				public override bool AllowsAlarm()
				{
					return true;
				}

				public override bool AllowsPassword()
				{
					return true;
				}

				public override bool AllowsMenuTimer()
				{
					return true;
				}

				public override bool AllowsEmergency()
				{
					return true;
				}

				public override bool AllowsScan()
				{
					return true;
				}

				public override bool AllowsRecording()
				{
					return true;
				}
			}

			/// <summary>
			/// Restricted profile with its listed permissions true. GetCallLogPolicy returns a new
			/// NonDigitalSettings on each call.
			/// </summary>
			internal class RangeCapabilities : RestrictedProfile
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}

				public override bool AllowsSms()
				{
					return true;
				}

				public override bool AllowsRedial()
				{
					return true;
				}

				public override bool AllowsCallForward()
				{
					return true;
				}

				public override bool AllowsMute()
				{
					return true;
				}

				public override bool AllowsLoneWorker()
				{
					return true;
				}

				public override CallCodeRules GetCallLogPolicy()
				{
					return new NonDigitalSettings();
				}

				public override bool AllowsHold()
				{
					return true;
				}

				public override bool AllowsCallWaiting()
				{
					return true;
				}

				public override bool AllowsPriorityScan()
				{
					return true;
				}

				public override bool AllowsBlockList()
				{
					return true;
				}

				public override bool AllowsGps()
				{
					return true;
				}

				public override bool AllowsEmergency()
				{
					return true;
				}

				public override bool AllowsScan()
				{
					return true;
				}

				public override bool AllowsRecording()
				{
					return true;
				}
			}

			/// <summary>
			/// Full profile with its listed permissions true. GetCodeRules returns a new
			/// NonDigitalNonNoneSettings on each call.
			/// </summary>
			internal class ScanCapabilities : FullProfile
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}

				public override bool AllowsSms()
				{
					return true;
				}

				public override bool AllowsRedial()
				{
					return true;
				}

				public override bool AllowsConference()
				{
					return true;
				}

				public override bool AllowsTransfer()
				{
					return true;
				}

				public override bool AllowsManDown()
				{
					return true;
				}

				public override bool AllowsZone()
				{
					return true;
				}

				public override bool AllowsDivert()
				{
					return true;
				}

				public override bool AllowsCallBack()
				{
					return true;
				}

				public override bool AllowsRoaming()
				{
					return true;
				}

				public override bool AllowsVoiceDial()
				{
					return true;
				}

				public override bool AllowsNoiseCancel()
				{
					return true;
				}

				public override bool AllowsRepeater()
				{
					return true;
				}

				public override bool AllowsHold()
				{
					return true;
				}

				public override bool AllowsCallWaiting()
				{
					return true;
				}

				public override bool AllowsPreamble()
				{
					return true;
				}

				public override bool AllowsEmphasis()
				{
					return true;
				}

				public override bool AllowsCompander()
				{
					return true;
				}

				public override bool AllowsScrambler()
				{
					return true;
				}

				public override bool AllowsPriorityScan()
				{
					return true;
				}

				public override bool AllowsSignaling()
				{
					return true;
				}

				public override bool AllowsTxInhibit()
				{
					return true;
				}

				public override bool AllowsBusyLock()
				{
					return true;
				}

				public override bool AllowsRxOnly()
				{
					return true;
				}

				public override bool AllowsTxAdmit()
				{
					return true;
				}

				public override bool AllowsEmergency()
				{
					return true;
				}

				public override bool AllowsScan()
				{
					return true;
				}

				public override bool AllowsRecording()
				{
					return true;
				}

				public override bool AllowsMute()
				{
					return true;
				}

				public override bool AllowsEncryption()
				{
					return true;
				}

				public override CallCodeRules GetCodeRules()
				{
					return new NonDigitalNonNoneSettings();
				}

				public override bool AllowsAudioMixing()
				{
					return true;
				}

				public override bool AllowsCallBarring()
				{
					return true;
				}
			}

			/// <summary>
			/// Basic policy with access and read-only both true.
			/// </summary>
			internal class PowerCapabilities : BasicPolicy
			{
				public override bool IsAccessAllowed()
				{
					return true;
				}

				public override bool IsReadOnly()
				{
					return true;
				}
			}

			/// <summary>
			/// Policy with several flags true. IsTemporary delegates to IsSystemOwned, so a
			/// subclass that overrides IsSystemOwned changes both answers.
			/// </summary>
			internal class SquelchCapabilities : RestrictedPolicy
			{
				public override bool IsAccessAllowed()
				{
					return true;
				}

				public override bool IsReadOnly()
				{
					return true;
				}

				public override bool IsHidden()
				{
					return true;
				}

				public override bool IsArchived()
				{
					return true;
				}

				public override bool IsSystemOwned()
				{
					return true;
				}

				public override bool IsTemporary()
				{
					return this.IsSystemOwned();
				}

				public override bool IsCompressed()
				{
					return true;
				}
			}

			/// <summary>
			/// Default policy that denies access but reports read-only and hidden as true.
			/// </summary>
			internal class RelayCapabilities : DefaultPolicy
			{
				public override bool IsAccessAllowed()
				{
					return false;
				}

				public override bool IsReadOnly()
				{
					return true;
				}

				public override bool IsHidden()
				{
					return true;
				}
			}

			/// <summary>
			/// Returned by GetDefaultFlagSet, with four flags true.
			/// </summary>
			internal class RecordingCapabilities : DefaultFlagSet
			{
				public override bool IsAccessAllowed()
				{
					return true;
				}

				public override bool IsReadOnly()
				{
					return true;
				}

				public override bool IsHidden()
				{
					return true;
				}

				public override bool IsArchived()
				{
					return true;
				}
			}

			/// <summary>
			/// Returned by GetSettingsRef; enables outgoing and incoming only.
			/// </summary>
			protected class ZoneCapabilities : BasicRules
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}
			}

			/// <summary>
			/// Returned by GetFirstRangeRef; enables outgoing and incoming only.
			/// </summary>
			protected class TextCapabilities : LegacyRules
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}
			}

			/// <summary>
			/// Returned by GetSecondRangeRef; enables outgoing and incoming only.
			/// </summary>
			protected class AliasCapabilities : LegacyRules
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}
			}

			/// <summary>
			/// Returned by GetThirdRangeRef; enables outgoing and incoming only.
			/// </summary>
			protected class ContactCapabilities : LegacyRules
			{
				public override bool AllowsOutgoing()
				{
					return true;
				}

				public override bool AllowsIncoming()
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Context variant that inherits FeatureSet and replaces seven getters (control, minimal,
		/// operation, access policy and the three profiles) with its own static instances; every
		/// other rule object is the one shared with FeatureSet. Its static fields are separate from
		/// FeatureSet's private fields of the same names. The step uses this class only when it is
		/// passed as contextOverride.
		/// </summary>
		internal class ExtendedFeatureSet : DeviceConfiguration.FeatureSet
		{
			internal override ControlRules GetControlRules()
			{
				return DeviceConfiguration.ExtendedFeatureSet.statusReport;
			}

			internal override MinimalRules GetMinimalRules()
			{
				return DeviceConfiguration.ExtendedFeatureSet.sweepConfig;
			}

			internal override OperationRules GetOperationRules()
			{
				return DeviceConfiguration.ExtendedFeatureSet.sweepResult;
			}

			internal override AccessPolicy GetAccessPolicy()
			{
				return DeviceConfiguration.ExtendedFeatureSet.accessPolicy;
			}

			internal override ExtendedProfile GetExtendedProfile()
			{
				return DeviceConfiguration.ExtendedFeatureSet.extendedProfile;
			}

			internal override RestrictedProfile GetRestrictedProfile()
			{
				return DeviceConfiguration.ExtendedFeatureSet.restrictedProfile;
			}

			internal override FullProfile GetFullProfile()
			{
				return DeviceConfiguration.ExtendedFeatureSet.logger;
			}

			private static DeviceConfiguration.ExtendedFeatureSet.NoShortMessageCapabilities statusReport = new DeviceConfiguration.ExtendedFeatureSet.NoShortMessageCapabilities();

			private static DeviceConfiguration.ExtendedFeatureSet.NoOneTouchCapabilities sweepConfig = new DeviceConfiguration.ExtendedFeatureSet.NoOneTouchCapabilities();

			private static DeviceConfiguration.ExtendedFeatureSet.MenuOneTouchCapabilities sweepResult = new DeviceConfiguration.ExtendedFeatureSet.MenuOneTouchCapabilities();

			private static DeviceConfiguration.ExtendedFeatureSet.NoRelayCapabilities accessPolicy = new DeviceConfiguration.ExtendedFeatureSet.NoRelayCapabilities();

			private static DeviceConfiguration.ExtendedFeatureSet.NoTimerCapabilities extendedProfile = new DeviceConfiguration.ExtendedFeatureSet.NoTimerCapabilities();

			private static DeviceConfiguration.ExtendedFeatureSet.NoRangeCapabilities restrictedProfile = new DeviceConfiguration.ExtendedFeatureSet.NoRangeCapabilities();

			private static DeviceConfiguration.ExtendedFeatureSet.NoScanCapabilities logger = new DeviceConfiguration.ExtendedFeatureSet.NoScanCapabilities();

			/// <summary>
			/// Same as AllowAllCapabilities except that AllowsCallWaiting returns false.
			/// </summary>
			internal class NoShortMessageCapabilities : DeviceConfiguration.FeatureSet.AllowAllCapabilities
			{
				public override bool AllowsCallWaiting()
				{
					return false;
				}
			}

			/// <summary>
			/// Adds AllowsIncoming returning true to FlagCapabilities.
			/// </summary>
			internal class NoOneTouchCapabilities : DeviceConfiguration.FeatureSet.FlagCapabilities
			{
				public override bool AllowsIncoming()
				{
					return true;
				}
			}

			/// <summary>
			/// Keeps the base list and filtering but also offers button ID 52. A key stored as 52
			/// therefore survives ValidateKeys only with this context; under the base rules it
			/// falls back to ID 0.
			/// </summary>
			internal class MenuOneTouchCapabilities : DeviceConfiguration.FeatureSet.OneTouchCallCapabilities
			{
				internal override List<ButtonOpreation> ButtonOperations(Density menuPosition, bool bWithLinkCallZoneChannel, bool bWithInterval, bool bWithPLCallLog, bool bHasCallLoggingRestriction)
				{
					ButtonOpreation item = new ButtonOpreation(37, Localization.Translate(2131));
					ButtonOpreation button = new ButtonOpreation(47, Localization.Translate(2157));
					ButtonOpreation button3 = new ButtonOpreation(50, Localization.Translate(1887));
					List<ButtonOpreation> list = new List<ButtonOpreation>
					{
						new ButtonOpreation(this.OutgoingLimit(), Localization.Translate(2098)),
						new ButtonOpreation(1, Localization.Translate(2073)),
						new ButtonOpreation(2, Localization.Translate(2074)),
						new ButtonOpreation(3, Localization.Translate(2075)),
						new ButtonOpreation(4, Localization.Translate(2076)),
						new ButtonOpreation(5, Localization.Translate(2077)),
						new ButtonOpreation(6, Localization.Translate(2078)),
						new ButtonOpreation(7, Localization.Translate(2150)),
						new ButtonOpreation(8, Localization.Translate(2151)),
						new ButtonOpreation(9, Localization.Translate(2152)),
						new ButtonOpreation(10, Localization.Translate(2153)),
						new ButtonOpreation(this.SmsLimit(), Localization.Translate(2065)),
						new ButtonOpreation(this.IncomingLimit(), Localization.Translate(2064)),
						new ButtonOpreation(13, Localization.Translate(2071)),
						new ButtonOpreation(14, Localization.Translate(2080)),
						new ButtonOpreation(15, Localization.Translate(2069)),
						new ButtonOpreation(16, Localization.Translate(2062)),
						new ButtonOpreation(17, Localization.Translate(2159)),
						new ButtonOpreation(18, Localization.Translate(2100)),
						new ButtonOpreation(19, Localization.Translate(2091)),
						new ButtonOpreation(20, Localization.Translate(2092)),
						new ButtonOpreation(21, Localization.Translate(2093)),
						new ButtonOpreation(22, Localization.Translate(2094)),
						new ButtonOpreation(23, Localization.Translate(2129)),
						new ButtonOpreation(24, Localization.Translate(2122)),
						new ButtonOpreation(25, Localization.Translate(2067)),
						new ButtonOpreation(26, Localization.Translate(2085)),
						new ButtonOpreation(27, Localization.Translate(2072)),
						new ButtonOpreation(28, Localization.Translate(2081)),
						new ButtonOpreation(29, Localization.Translate(2084)),
						new ButtonOpreation(30, Localization.Translate(2083)),
						new ButtonOpreation(31, Localization.Translate(2082)),
						new ButtonOpreation(32, Localization.Translate(2061)),
						new ButtonOpreation(34, Localization.Translate(2059)),
						new ButtonOpreation(35, Localization.Translate(2086)),
						new ButtonOpreation(36, Localization.Translate(2118)),
						item,
						new ButtonOpreation(38, Localization.Translate(2132)),
						new ButtonOpreation(40, Localization.Translate(2146)),
						new ButtonOpreation(41, Localization.Translate(2147)),
						new ButtonOpreation(42, Localization.Translate(2142)),
						new ButtonOpreation(43, Localization.Translate(2133)),
						new ButtonOpreation(44, Localization.Translate(2134)),
						new ButtonOpreation(46, Localization.Translate(2156)),
						button,
						new ButtonOpreation(49, Localization.Translate(2135)),
						button3,
						new ButtonOpreation(52, Localization.Translate(2168)),
						new ButtonOpreation(64, Localization.Translate(2070)),
						new ButtonOpreation(65, Localization.Translate(2358)),
						new ButtonOpreation(66, Localization.Translate(2155)),
						new ButtonOpreation(67, Localization.Translate(2104)),
						new ButtonOpreation(68, Localization.Translate(2397)),
						new ButtonOpreation(69, Localization.Translate(2398)),
						new ButtonOpreation(128, Localization.Translate(2117)),
						new ButtonOpreation(129, Localization.Translate(2116)),
						new ButtonOpreation(130, Localization.Translate(2119)),
						new ButtonOpreation(131, Localization.Translate(2125))
					};
					if (!bWithLinkCallZoneChannel)
					{
						list.Remove(item);
					}
					if (!bWithPLCallLog)
					{
						list.Remove(button3);
					}
					if (!bWithInterval)
					{
						list.Remove(button);
					}
					switch (menuPosition)
					{
						case Density.ShortPress:
						{
							int i = 0;
							while (i < list.Count)
							{
								if (list[i].ID == this.IncomingLimit())
								{
									list.Remove(list[i]);
								}
								else
								{
									i++;
								}
							}
							break;
						}
						case Density.LongPress:
						{
							int j = 0;
							while (j < list.Count)
							{
								if (list[j].ID == this.SmsLimit())
								{
									list.Remove(list[j]);
								}
								else
								{
									j++;
								}
							}
							break;
						}
					}
					return list;
				}
			}

			/// <summary>
			/// FeatureFlags with IsDeprecated also returning true.
			/// </summary>
			internal class NoRelayCapabilities : DeviceConfiguration.FeatureSet.FeatureFlags
			{
				public override bool IsDeprecated()
				{
					return true;
				}
			}

			/// <summary>
			/// Adds AllowsPark and AllowsTalkAround, both true, to TimerCapabilities.
			/// </summary>
			internal class NoTimerCapabilities : DeviceConfiguration.FeatureSet.TimerCapabilities
			{
				public override bool AllowsPark()
				{
					return true;
				}

				public override bool AllowsTalkAround()
				{
					return true;
				}
			}

			/// <summary>
			/// Adds AllowsPark returning true to RangeCapabilities.
			/// </summary>
			internal class NoRangeCapabilities : DeviceConfiguration.FeatureSet.RangeCapabilities
			{
				public override bool AllowsPark()
				{
					return true;
				}
			}

			/// <summary>
			/// Adds AllowsPark returning true to ScanCapabilities.
			/// </summary>
			internal class NoScanCapabilities : DeviceConfiguration.FeatureSet.ScanCapabilities
			{
				public override bool AllowsPark()
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Inherits ExtendedFeatureSet and swaps only GetMinimalRules, to ModelCapabilities; every
		/// other rule comes from ExtendedFeatureSet or FeatureSet. Like the other variants, it
		/// takes effect only when passed to the step as contextOverride.
		/// </summary>
		internal class ModelFeatureSet : DeviceConfiguration.ExtendedFeatureSet
		{
			internal override MinimalRules GetMinimalRules()
			{
				return DeviceConfiguration.ModelFeatureSet.sweepConfig;
			}

			private static DeviceConfiguration.ModelFeatureSet.ModelCapabilities sweepConfig = new DeviceConfiguration.ModelFeatureSet.ModelCapabilities();

			/// <summary>
			/// AllowsIncoming repeats the parent's true; AllowsSms is the only permission this
			/// class adds.
			/// </summary>
			internal class ModelCapabilities : DeviceConfiguration.ExtendedFeatureSet.NoOneTouchCapabilities
			{
				public override bool AllowsIncoming()
				{
					return true;
				}

				public override bool AllowsSms()
				{
					return true;
				}
			}
		}
	}
}
