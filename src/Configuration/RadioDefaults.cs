/*
 * Builds and checks a default radio configuration for one device model. The constructor picks a
 * rule context, which is ModelCatalog unless the caller passes one. It then creates FixedLimits
 * and only after that the CodeplugDocument, because the document's constructor reads its
 * capacities back through owner.GetRule(). With updateNow set, Disconnect adds one default entry
 * to each collection. MatchesSession can first take over another session's parts, then runs
 * Connect, whose validators in a fixed order clamp out-of-range values and reset references to
 * channels, contacts, groups or scan lists that do not exist. ModelCatalog supplies shared rule
 * objects, including the button and one-touch operation lists that the validators consult.
 */
using Alerts;
using App;
using App.Options;
using RENDARENProject.BaseClass.Datas;
using RENDARENProject.Properties;
using System;
using System.Collections.Generic;

namespace Configuration
{
	/// <summary>
	/// A MeasurementStep that holds four parts: the rule context, the fixed limits, the session
	/// document and the channel fields. CodeplugDocument reaches them again through GetStep(), so
	/// the document and its validators depend on this object being fully built before Connect or
	/// ResolveButtonOperation runs.
	/// </summary>
	internal class RadioDefaults : MeasurementStep
	{
		/// <summary>
		/// Constant capacities read through GetRule(). Levels 01 and 02 go to KeyAssignments, 03
		/// and 04 size the message bank, 05 and 06 size the channel profile and bound the
		/// ValidateChannels and ValidateAlerts loops, 07 and 08 size the one-touch contacts, and 09
		/// and 10 bound rx group ids and members. Level 13 bounds the zone channel numbers that are
		/// checked, 15 and 16 the scan lists, and 17 and 18 the roam channels.
		/// </summary>
		private class FixedLimits : ValueRange
		{
			/// <summary>
			/// Passed as primaryCount to the KeyAssignments constructor.
			/// </summary>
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

			/// <summary>
			/// Second argument to MessageBank, paired with GetLevel03 (32).
			/// </summary>
			public override int GetLevel04()
			{
				return 140;
			}

			/// <summary>
			/// Channel profile capacity, so ValidateChannels inspects channel ids 0 through 3 only.
			/// </summary>
			public override int GetLevel05()
			{
				return 4;
			}

			/// <summary>
			/// Alert capacity, so ValidateAlerts inspects alert ids 0 through 31.
			/// </summary>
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

			/// <summary>
			/// Number of rx group ids that ValidateRxGroups looks up, ids 0 through 31.
			/// </summary>
			public override int GetLevel09()
			{
				return 32;
			}

			/// <summary>
			/// Members per rx group that ValidateRxGroups checks, indexes 0 through 15.
			/// </summary>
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

			/// <summary>
			/// ValidateZoneChannels looks up zone channel numbers 0 through 1023 using this bound.
			/// </summary>
			public override int GetLevel13()
			{
				return 1024;
			}

			public override int GetLevel14()
			{
				return 64;
			}

			/// <summary>
			/// Scan list count: ValidateScanLists visits scan list numbers 0 through 31.
			/// </summary>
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
		/// The session document. Three typed fields hold the header, zone table and address
		/// collection as their concrete subclasses, and every other part is stored through
		/// base-class setters. Connect is the only entry point for validation, and it assumes every
		/// part it touches is non-null.
		/// </summary>
		internal class CodeplugDocument : DeviceSession
		{
			/// <summary>
			/// Header preset with model defaults. The radio name comes from sysID, the clock fields
			/// from the local time at construction, and the language from the application setting.
			/// </summary>
			internal class SystemSettings : ColumnFormat
			{
				/// <summary>
				/// Each value set here falls inside the range ValidateHeader accepts, so a fresh
				/// header passes through Connect unchanged; for example, a VoX delay of 500 is the
				/// lower bound of 500..10000.
				/// </summary>
				public SystemSettings(string sysID)
				{
					SetRadioName(sysID);
					SetRadioId(1);
					SetRepeaterId(16777215);
					SetTxPreambleDuration(960);
					SetGroupCallHangTime(2000);
					SetPrivateCallHangTime(2000);
					SetIsBatterySaver(true);
					SetBatterySaverMode(2);
					SetBatterySaverDelay(5);
					SetIsLedDisabled(false);
					SetIsToneMuted(false);
					SetIsVoicePrompt(true);
					SetIsChannelFreeIndication(true);
					SetTalkPermitTone(2);
					SetLowBatteryAlertInterval(120);
					// Both spellings of the Chinese culture name select language 0; any other
					// language selects 1.
					bool flag = Settings.Default.Language == "zh-CN" || Settings.Default.Language == "zh_CN";
					SetLanguage((!flag) ? 1 : 0);
					SetIsVox(false);
					SetVoxLevel(2);
					SetVoxDelay(500);
					// BaseUtcOffset is the zone's standard offset, without daylight saving. The
					// two components share the offset's sign, so +05:30 gives 5 and 30, and -03:30
					// gives -3 and -30.
					TimeSpan baseUtcOffset = TimeZoneInfo.Local.BaseUtcOffset;
					SetTimeZoneHours(baseUtcOffset.Hours);
					SetTimeZoneMinutes(baseUtcOffset.Minutes);
					// DateTime.Now is read once, so all six clock fields describe the same instant
					// and cannot straddle a minute or day boundary.
					DateTime now = DateTime.Now;
					SetYear((short)now.Year);
					SetMonth((short)now.Month);
					SetDay((short)now.Day);
					SetHour((short)now.Hour);
					SetMinute((short)now.Minute);
					SetSecond((short)now.Second);
				}
			}

			/// <summary>
			/// Button and one-touch table. It creates four primary and six secondary ChannelRange
			/// slots and fills their start and end values according to isWP. It also creates six
			/// primary and ten secondary ChannelInfo entries and a 4x2 channel map.
			/// </summary>
			internal class KeyAssignments : ZoneTable
			{
				public KeyAssignments(int primaryCount, int secondaryCount, bool isWP)
				{
					// 1000 lies inside the 250..3750 range that ValidateKeys accepts; a value
					// outside it would be reset to 250.
					SetChannelTotal(1000);
					SetPrimaryChannels(new ChannelRange[4]);
					SetSecondaryChannels(new ChannelRange[6]);
					int num = 0;
					// Every slot must exist before the isWP branch writes to it. ValidateKeys also
					// indexes exactly four primary and six secondary ranges, so these sizes must
					// stay in step with its loops.
					for (num = 0; num < 4; num++)
					{
						GetPrimaryChannels()[num] = new ChannelRange();
					}
					num = 0;
					while (num < 6)
					{
						GetSecondaryChannels()[num] = new ChannelRange();
						num++;
					}
					// Start values are later passed through ResolveButtonOperation as
					// Density.Short and end values as Density.Long. Any value not offered for the
					// model is therefore replaced during Connect; for example, a start of 12 is
					// missing from the Short list and becomes 0, the first entry.
					if (isWP)
					{
						GetPrimaryChannels()[0].SetRangeStart(65);
						GetPrimaryChannels()[0].SetRangeEnd(64);
						GetPrimaryChannels()[1].SetRangeStart(67);
						GetPrimaryChannels()[1].SetRangeEnd(0);
						GetPrimaryChannels()[2].SetRangeStart(0);
						GetPrimaryChannels()[2].SetRangeEnd(0);
						GetPrimaryChannels()[3].SetRangeStart(0);
						GetPrimaryChannels()[3].SetRangeEnd(0);
						GetSecondaryChannels()[0].SetRangeStart(0);
						GetSecondaryChannels()[0].SetRangeEnd(0);
						GetSecondaryChannels()[1].SetRangeStart(0);
						GetSecondaryChannels()[1].SetRangeEnd(0);
						GetSecondaryChannels()[2].SetRangeStart(21);
						GetSecondaryChannels()[2].SetRangeEnd(19);
						GetSecondaryChannels()[3].SetRangeStart(22);
						GetSecondaryChannels()[3].SetRangeEnd(20);
						GetSecondaryChannels()[4].SetRangeStart(0);
						GetSecondaryChannels()[4].SetRangeEnd(0);
						GetSecondaryChannels()[5].SetRangeStart(0);
						GetSecondaryChannels()[5].SetRangeEnd(0);
					}
					else
					{
						// The non-isWP layout assigns operations to the later primary slots and to
						// every secondary slot, leaving primary slots 0 and 1 at 0.
						GetPrimaryChannels()[0].SetRangeStart(0);
						GetPrimaryChannels()[0].SetRangeEnd(0);
						GetPrimaryChannels()[1].SetRangeStart(0);
						GetPrimaryChannels()[1].SetRangeEnd(0);
						GetPrimaryChannels()[2].SetRangeStart(65);
						GetPrimaryChannels()[2].SetRangeEnd(64);
						GetPrimaryChannels()[3].SetRangeStart(69);
						GetPrimaryChannels()[3].SetRangeEnd(0);
						GetSecondaryChannels()[0].SetRangeStart(68);
						GetSecondaryChannels()[0].SetRangeEnd(0);
						GetSecondaryChannels()[1].SetRangeStart(67);
						GetSecondaryChannels()[1].SetRangeEnd(0);
						GetSecondaryChannels()[2].SetRangeStart(19);
						GetSecondaryChannels()[2].SetRangeEnd(0);
						GetSecondaryChannels()[3].SetRangeStart(20);
						GetSecondaryChannels()[3].SetRangeEnd(0);
						GetSecondaryChannels()[4].SetRangeStart(22);
						GetSecondaryChannels()[4].SetRangeEnd(0);
						GetSecondaryChannels()[5].SetRangeStart(21);
						GetSecondaryChannels()[5].SetRangeEnd(0);
					}
					// ValidateKeys walks exactly six primary entries, replacing any invalid one
					// with a new ChannelInfo. The ten secondary entries are only allocated here.
					SetPrimaryEntries(new ChannelInfo[6]);
					num = 0;
					while (num < GetPrimaryEntries().Length)
					{
						GetPrimaryEntries()[num] = new ChannelInfo();
						num++;
					}
					SetSecondaryEntries(new ChannelInfo[10]);
					num = 0;
					while (num < GetSecondaryEntries().Length)
					{
						GetSecondaryEntries()[num] = new ChannelInfo();
						num++;
					}
					// All cells start at 0. ValidateKeys reads column 1 of each row as a channel
					// number and writes the number of the zone containing it into column 0.
					SetChannelMap(new int[4, 2]);
				}
			}

			/// <summary>
			/// Contact collection with a default name format and separate analog and digital
			/// capacities (128 and 1024 from FixedLimits). The property name DigtalMaxLength is
			/// inherited as it stands.
			/// </summary>
			internal class OneTouchCallList : AddressCollection
			{
				public OneTouchCallList(string strNameInterface, int analogCapacity, int digitalCapacity)
				{
					DefaultNameFormat = strNameInterface;
					AnalogMaxLength = analogCapacity;
					DigtalMaxLength = digitalCapacity;
				}

				/// <summary>
				/// Filters the digital contacts to those usable as one-touch targets. Group,
				/// Private and Dispatch always qualify, GroupMessage and PrivateMessage only when
				/// allowShortMessage is true, and any other call type is dropped. The method
				/// returns null both when there is no digital list and when nothing qualifies,
				/// never an empty list, so callers must test for null.
				/// </summary>
				public override List<Address> GetOneTouchCallItems(bool allowShortMessage)
				{
					if (lstDigital != null)
					{
						List<Address> list = new List<Address>();
						foreach (Address address in lstDigital)
						{
							switch (address.GetCallType())
							{
							case Layer.Group:
							case Layer.Private:
							case Layer.Dispatch:
								list.Add(address);
								break;
							case Layer.GroupMessage:
							case Layer.PrivateMessage:
								if (allowShortMessage)
								{
									list.Add(address);
								}
								break;
							}
						}
						// An empty result is turned into null; for example, a list holding only
						// message contacts with allowShortMessage false returns null.
						if (list.Count > 0)
						{
							return list;
						}
						return null;
					}
					return null;
				}
			}

			/// <summary>
			/// Concrete header; SetHeader fills it through an as-cast.
			/// </summary>
			private SystemSettings systemSettings;

			private KeyAssignments keyAssignments;

			private OneTouchCallList oneTouchCalls;

			internal override ColumnFormat GetHeader()
			{
				return systemSettings;
			}

			internal override void SetHeader(ColumnFormat value)
			{
				// The as-cast stores null for a header of any other ColumnFormat type, and
				// ValidateHeader then fails on its first GetHeader() call.
				systemSettings = (value as SystemSettings);
			}

			internal override ZoneTable GetZoneTable()
			{
				return keyAssignments;
			}

			/// <summary>
			/// Like SetHeader, a zone table that is not a KeyAssignments is stored as null.
			/// </summary>
			internal override void SetZoneTable(ZoneTable value)
			{
				keyAssignments = (value as KeyAssignments);
			}

			public override AddressCollection GetAddresses()
			{
				return oneTouchCalls;
			}

			/// <summary>
			/// An AddressCollection that is not a OneTouchCallList is stored as null, which
			/// Disconnect skips but the contact validators do not.
			/// </summary>
			public override void SetAddresses(AddressCollection value)
			{
				oneTouchCalls = (value as OneTouchCallList);
			}

			/// <summary>
			/// The profile is created first because the next lines write the rx groups and the two
			/// relay bytes into it. relays must hold at least two bytes: byte 0 becomes StatusFlags
			/// and byte 1 ModeFlags, and ResolveButtonOperation later tests both.
			/// </summary>
			public CodeplugDocument(MeasurementStep owner, DeviceModel sys, VoltageRange[] rxGroups, byte[] relays)
			{
				SetStep(owner);
				SetProfile(new ModelSettings(sys));
				GetProfile().Ranges = rxGroups;
				GetProfile().StatusFlags = relays[0];
				GetProfile().ModeFlags = relays[1];
				SetFlagHolder(new FlagHolder());
				// The three key lists differ only in compression kind and in their last argument:
				// 10 for Basic and Enhanced, 64 for Advanced.
				SetBasicKeys(new EncryptDataList(Localization.Translate(4355), 32, Compression.Basic, 10));
				SetArc4Keys(new EncryptDataList(Localization.Translate(4358), 32, Compression.Enhanced, 10));
				SetAesKeys(new EncryptDataList(Localization.Translate(4359), 32, Compression.Advanced, 64));
				SetHeader(new SystemSettings(sys.DisplayName));
				// isWP holds only when the model code matches the code registered for Dm9800; it
				// selects the KeyAssignments layout.
				bool isWP = sys.Code.Equals(ModelRegistry.Dm9800.Code);
				// Assigned to the field directly rather than through SetZoneTable. owner.GetRule()
				// must already return the limits here, which is why RadioDefaults creates
				// FixedLimits before this document.
				keyAssignments = new KeyAssignments(owner.GetRule().GetLevel01(), owner.GetRule().GetLevel02(), isWP);
				SetMessageBank(new MessageBank(owner.GetRule().GetLevel03(), owner.GetRule().GetLevel04()));
				SetGeneralSettings(new GeneralSettings());
				SetFeatureSettings(new FeatureSettings());
				SetChannelProfile(new ChannelProfile(Localization.Translate(1317), owner.GetRule().GetLevel05(), owner.GetRule().GetLevel06()));
				SetScanSettings(new ScanSettings());
				oneTouchCalls = new OneTouchCallList(Localization.Translate(1287), owner.GetRule().GetLevel07(), owner.GetRule().GetLevel08());
				// Unlike the other collections, the address group capacities are the literals 1
				// and 1024 rather than values from the rule object.
				SetAddressGroups(new AddressGroupCollection(Localization.Translate(2154), 1, 1024));
				SetRxGroups(new RxGroupCollection(Localization.Translate(1289), owner.GetRule().GetLevel09(), owner.GetRule().GetLevel10()));
				// The zone collection receives the owning step, so zones can reach the same rules
				// and context as this document.
				SetZones(new ZoneCollection(GetStep(), Localization.Translate(1291), Localization.Translate(1292)));
				SetListOptions(new ListOptions());
				SetScanLists(new EntryCollection(Localization.Translate(1294), owner.GetRule().GetLevel15(), owner.GetRule().GetLevel16()));
				SetScanOptions(new ScanOptions());
				SetRoamChannels(new RoamChannelList(Localization.Translate(1329), owner.GetRule().GetLevel17(), owner.GetRule().GetLevel18()));
				SetClockOptions(new ClockOptions());
			}

			/// <summary>
			/// Builds a fresh document for the model of the owner's current session, with the new
			/// rx groups and relay bytes. Disconnect is not called, so its collections start
			/// without the default entries.
			/// </summary>
			internal override DeviceSession WithSettings(VoltageRange[] rxGroups, byte[] relays)
			{
				return new CodeplugDocument(GetStep(), GetStep().GetSession().GetProfile().Model, rxGroups, relays);
			}

			/// <summary>
			/// Adds one default entry to each collection that exists: a channel and an alert, an
			/// analog and a digital group contact, an address group, an rx group with member 0, a
			/// scan list, a roam channel, a zone with one channel, and one item in each key list.
			/// Without an owning step it does nothing.
			/// </summary>
			public override void Disconnect()
			{
				// GetStep() is checked first because CreateZone and the collections created with
				// the step may reach back into it.
				if (GetStep() == null)
				{
					return;
				}
				if (GetChannelProfile() != null)
				{
					GetChannelProfile().AddChannel(new Channel());
					GetChannelProfile().AddAlert(new DigitalRedAlert());
				}
				// Two contacts are added, one analog and one digital, both of Group call type, so
				// each list holds an entry that ValidateContacts can accept.
				if (oneTouchCalls != null)
				{
					oneTouchCalls.Add(oneTouchCalls.CreateAddress(Anchor.Analog, Layer.Group));
					oneTouchCalls.Add(oneTouchCalls.CreateAddress(Anchor.Digital, Layer.Group));
				}
				if (GetAddressGroups() != null)
				{
					GetAddressGroups().Add(new AddressGroup());
				}
				// The rx group is added through TryAdd, so the collection decides whether it fits
				// within its capacity of 32 groups.
				if (GetRxGroups() != null)
				{
					RxGroup rxGroup = new RxGroup();
					rxGroup.AddMember(0);
					GetRxGroups().TryAdd(rxGroup);
				}
				if (GetScanLists() != null)
				{
					GetScanLists().Add(new ScanChannel());
				}
				if (GetRoamChannels() != null)
				{
					GetRoamChannels().TryAdd(new RoamChannel());
				}
				// The zone's channel sets its rx group list, default contact and MaxLevel to 0,
				// pointing it at the first entries seeded above. ValidateZoneChannels resets any
				// of these references whose target does not exist.
				if (GetZones() != null)
				{
					Zone zone = GetZones().CreateZone();
					GetZones().AddZone(zone);
					ChannelConfig config = zone.Channels().CreateChannel();
					config.RxGroupListId(0);
					config.DefaultContactId(0);
					config.MaxLevel(0);
					zone.Channels().AddChannel(config);
				}
				// Each new key is sized from its own list's GetLimit(), so the three lists can
				// hold keys of different lengths.
				if (GetBasicKeys() != null)
				{
					GetBasicKeys().AddItem(new EncryptData(GetBasicKeys().GetLimit()));
				}
				if (GetArc4Keys() != null)
				{
					GetArc4Keys().AddItem(new EncryptData(GetArc4Keys().GetLimit()));
				}
				if (GetAesKeys() != null)
				{
					GetAesKeys().AddItem(new EncryptData(GetAesKeys().GetLimit()));
				}
			}

			/// <summary>
			/// Takes over the given session's parts when one is passed, then validates and raises
			/// the finished event. Any exception from copying, validation or the event makes the
			/// method return false. Parts already copied or values already clamped before the
			/// failure stay changed.
			/// </summary>
			public override bool MatchesSession(DeviceSession model)
			{
				try
				{
					if (model != null)
					{
						CopyFrom(model);
					}
					Connect();
					RaiseFinished();
					return true;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Replaces each part with whatever the model's getter returns. The key lists, flag
			/// holder and owning step are not replaced, so this document keeps its own. Header,
			/// zone table and addresses go through the as-cast setters.
			/// </summary>
			private void CopyFrom(DeviceSession model)
			{
				SetProfile(model.GetProfile());
				SetHeader(model.GetHeader());
				SetZoneTable(model.GetZoneTable());
				SetMessageBank(model.GetMessageBank());
				SetGeneralSettings(model.GetGeneralSettings());
				SetFeatureSettings(model.GetFeatureSettings());
				SetChannelProfile(model.GetChannelProfile());
				SetScanSettings(model.GetScanSettings());
				SetAddresses(model.GetAddresses());
				SetAddressGroups(model.GetAddressGroups());
				SetRxGroups(model.GetRxGroups());
				SetZones(model.GetZones());
				SetListOptions(model.GetListOptions());
				SetScanLists(model.GetScanLists());
				SetScanOptions(model.GetScanOptions());
				SetRoamChannels(model.GetRoamChannels());
				SetClockOptions(model.GetClockOptions());
			}

			/// <summary>
			/// Order matters. ValidateContacts runs before ValidateRxGroups and
			/// ValidateZoneChannels, so those two test references against the pruned digital
			/// contact list. ValidateZones runs before ValidateZoneChannels and ValidateScanLists,
			/// which read zone channels.
			/// </summary>
			public override void Connect()
			{
				ValidateHeader();
				ValidateKeys();
				ValidateGeneralSettings();
				ValidateFeatures();
				ValidateClock();
				ValidateProfile();
				ValidateChannels();
				ValidateAlerts();
				ValidateContacts();
				ValidateRxGroups();
				ValidateZones();
				ValidateZoneChannels();
				ValidateScanLists();
			}

			/// <summary>
			/// Each field outside its accepted range gets a fixed fallback value, which is not
			/// always the SystemSettings default. For example, a preamble of 9000 exceeds 8640 and
			/// becomes 0 where the constructor used 960, and a group hang time of 7500 exceeds 7000
			/// and becomes 0.
			/// </summary>
			private void ValidateHeader()
			{
				if (GetHeader().GetRadioId() < 1 || GetHeader().GetRadioId() > 16776415)
				{
					GetHeader().SetRadioId(1);
				}
				if (GetHeader().GetRepeaterId() < 1 || GetHeader().GetRepeaterId() > 16777215)
				{
					GetHeader().SetRepeaterId(16776415);
				}
				// Unlike the SystemSettings constructor, this fallback recognises only the
				// underscore spelling of the language setting.
				if (GetHeader().GetLanguage() < 0 || GetHeader().GetLanguage() > 1)
				{
					GetHeader().SetLanguage((!(Settings.Default.Language == "zh_CN")) ? 1 : 0);
				}
				if (GetHeader().GetTxPreambleDuration() < 0 || GetHeader().GetTxPreambleDuration() > 8640)
				{
					GetHeader().SetTxPreambleDuration(0);
				}
				if (GetHeader().GetGroupCallHangTime() < 0 || GetHeader().GetGroupCallHangTime() > 7000)
				{
					GetHeader().SetGroupCallHangTime(0);
				}
				if (GetHeader().GetPrivateCallHangTime() < 0 || GetHeader().GetPrivateCallHangTime() > 7000)
				{
					GetHeader().SetPrivateCallHangTime(0);
				}
				if (GetHeader().GetBatterySaverMode() < 0 || GetHeader().GetBatterySaverMode() > 4)
				{
					GetHeader().SetBatterySaverMode(0);
				}
				if (GetHeader().GetTalkPermitTone() < 0 || GetHeader().GetTalkPermitTone() > 3)
				{
					GetHeader().SetTalkPermitTone(0);
				}
				if (GetHeader().GetLowBatteryAlertInterval() < 0 || GetHeader().GetLowBatteryAlertInterval() > 635)
				{
					GetHeader().SetLowBatteryAlertInterval(0);
				}
				if (GetHeader().GetVoxLevel() < 0 || GetHeader().GetVoxLevel() > 8)
				{
					GetHeader().SetVoxLevel(0);
				}
				// The VoX delay is the one header field whose lower bound is not 0 or 1: anything
				// under 500, including 0, becomes 500.
				if (GetHeader().GetVoxDelay() < 500 || GetHeader().GetVoxDelay() > 10000)
				{
					GetHeader().SetVoxDelay(500);
				}
			}

			/// <summary>
			/// Checks the button and one-touch table in four passes. It resets the channel total,
			/// resolves every range start and end to an offered button operation, resets invalid
			/// primary entries, and fills column 0 of the channel map with the zone holding each
			/// mapped channel.
			/// </summary>
			private void ValidateKeys()
			{
				if (GetZoneTable().GetChannelTotal() < 250 || GetZoneTable().GetChannelTotal() > 3750)
				{
					GetZoneTable().SetChannelTotal(250);
				}
				// Starts use the Short press list and ends use the Long list, so a stored value is
				// kept only if that list contains it.
				for (int i = 0; i < 4; i++)
				{
					GetZoneTable().GetPrimaryChannels()[i].SetRangeStart(ResolveButtonOperation(Density.Short, GetZoneTable().GetPrimaryChannels()[i].GetRangeStart()));
					GetZoneTable().GetPrimaryChannels()[i].SetRangeEnd(ResolveButtonOperation(Density.Long, GetZoneTable().GetPrimaryChannels()[i].GetRangeEnd()));
				}
				for (int j = 0; j < 6; j++)
				{
					GetZoneTable().GetSecondaryChannels()[j].SetRangeStart(ResolveButtonOperation(Density.Short, GetZoneTable().GetSecondaryChannels()[j].GetRangeStart()));
					GetZoneTable().GetSecondaryChannels()[j].SetRangeEnd(ResolveButtonOperation(Density.Long, GetZoneTable().GetSecondaryChannels()[j].GetRangeEnd()));
				}
				// Null entries are skipped. A non-null entry is replaced with a new ChannelInfo
				// when its type is not a defined Direction, when its index is not a digital
				// contact id, or when it is a Message entry whose message is missing or empty.
				for (int k = 0; k < 6; k++)
				{
					if (GetZoneTable().GetPrimaryEntries()[k] != null)
					{
						if (!Enum.IsDefined(typeof(Direction), GetZoneTable().GetPrimaryEntries()[k].GetChannelType()))
						{
							GetZoneTable().GetPrimaryEntries()[k] = new ChannelInfo();
						}
						if (!GetAddresses().TypeHasId(Anchor.Digital, GetZoneTable().GetPrimaryEntries()[k].GetChannelIndex()))
						{
							GetZoneTable().GetPrimaryEntries()[k] = new ChannelInfo();
						}
						else if (GetZoneTable().GetPrimaryEntries()[k].GetChannelType() == Direction.Message)
						{
							// For Message entries, the value GetChannelPower returns is used as
							// the message-bank lookup key.
							ShortMessage shortMessage = GetMessageBank().GetMessage(GetZoneTable().GetPrimaryEntries()[k].GetChannelPower());
							if (shortMessage == null || shortMessage.Length == 0)
							{
								GetZoneTable().GetPrimaryEntries()[k] = new ChannelInfo();
							}
						}
					}
				}
				// For each of the four rows, the first zone containing the channel number in
				// column 1 supplies column 0. If no zone contains it, column 0 keeps its previous
				// value.
				for (int l = 0; l < 4; l++)
				{
					foreach (Zone item in GetZones())
					{
						if (item.Channels().ChannelByNumber(GetZoneTable().GetChannelMap()[l, 1]) != null)
						{
							GetZoneTable().GetChannelMap()[l, 0] = item.Number();
							break;
						}
					}
				}
			}

			/// <summary>
			/// Returns id unchanged when the operation list for this press group contains it.
			/// Otherwise it returns the first entry's ID, and if the list is null or empty it
			/// returns id as given.
			/// </summary>
			private int ResolveButtonOperation(Density group, int id)
			{
				// The four flags are passed by position as enableHotMike, enableTalkover,
				// enableAutoPatch and enableCidPatch. They come from bits of StatusFlags and
				// ModeFlags and from the model's IsSimple.
				bool flag = ModelRegistry.HasFlag2(GetStep().GetSession().GetProfile().StatusFlags);
				bool flag2 = ModelRegistry.HasFlag8(GetStep().GetSession().GetProfile().StatusFlags);
				bool flag3 = ModelRegistry.HasFlag1(GetStep().GetSession().GetProfile().ModeFlags);
				bool flag4 = GetStep().GetSession().GetProfile().Model.IsSimple;
				List<ButtonOpreation> availableButtonOpreations = GetStep().GetContext().GetOperationRules().ButtonOperations(group, flag, flag2, flag3, flag4);
				if (availableButtonOpreations != null && availableButtonOpreations.Count > 0)
				{
					foreach (ButtonOpreation item in availableButtonOpreations)
					{
						if (item.ID == id)
						{
							return id;
						}
					}
					// With OneTouchCallProvider the first entry has ID 0, so an id of 47 with
					// talkover disabled resolves to 0.
					return availableButtonOpreations[0].ID;
				}
				return id;
			}

			private void ValidateGeneralSettings()
			{
			}

			/// <summary>
			/// IntSetting1 is accepted from 0 to 30; anything else becomes 0.
			/// </summary>
			private void ValidateFeatures()
			{
				if (GetFeatureSettings().IntSetting1 < 0 || GetFeatureSettings().IntSetting1 > 30)
				{
					GetFeatureSettings().IntSetting1 = 0;
				}
			}

			/// <summary>
			/// Style accepts 0..2, and spacing and margin accept 0..255. Each falls back to 0.
			/// </summary>
			private void ValidateClock()
			{
				if (GetClockOptions().GetStyle() < 0 || GetClockOptions().GetStyle() > 2)
				{
					GetClockOptions().SetStyle(0);
				}
				if (GetClockOptions().GetSpacing() < 0 || GetClockOptions().GetSpacing() > 255)
				{
					GetClockOptions().SetSpacing(0);
				}
				if (GetClockOptions().GetMargin() < 0 || GetClockOptions().GetMargin() > 255)
				{
					GetClockOptions().SetMargin(0);
				}
			}

			/// <summary>
			/// Name lengths below 10 or above 120 are reset to 10, the lower bound.
			/// </summary>
			private void ValidateProfile()
			{
				if (GetChannelProfile().GetNameLength() < 10 || GetChannelProfile().GetNameLength() > 120)
				{
					GetChannelProfile().SetNameLength(10);
				}
			}

			/// <summary>
			/// Clamps each channel in the profile, ids 0 through GetLevel05()-1, and checks its
			/// muted state against a list of allowed zone channel items.
			/// </summary>
			private void ValidateChannels()
			{
				List<ChannelItem> list = new List<ChannelItem>();
				// SelectedChannel is offered only when every zone channel matches the profile.
				// Without that and without filtered items the list is empty, and every channel's
				// muted state then becomes MaxCode.
				if (GetZones().AllChannelsMatch(GetChannelProfile()))
				{
					list.Add(ChannelItem.SelectedChannel);
				}
				list.AddRange(GetZones().ToFilteredChannelItems(GetChannelProfile()));
				// Ids with no channel are skipped, so gaps in the profile are allowed.
				for (int i = 0; i < GetStep().GetRule().GetLevel05(); i++)
				{
					Channel channel = GetChannelProfile().FindChannelById(i);
					if (channel == null)
					{
						continue;
					}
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
					// The revert channel is a decimal accepted from 0.0 to 17.0 inclusive.
					if (channel.GetRevertChannel() < 0.0m || channel.GetRevertChannel() > 17.0m)
					{
						channel.SetRevertChannel(0.0m);
					}
					if (channel.GetAlertType() < 0 || channel.GetAlertType() > 3)
					{
						channel.SetAlertType(0);
					}
					if (channel.GetMode() < 0 || channel.GetMode() > 2)
					{
						channel.SetMode(0);
					}
					// A non-zero alert type keeps a muted state that matches one of the allowed
					// IDs and otherwise takes the first allowed ID. Alert type 0 always stores
					// MaxCode, whatever value was there.
					if (channel.GetAlertType() != 0 && list.Count > 0)
					{
						int j;
						// The empty loop body only advances j. j stops at the first matching ID,
						// or reaches list.Count when none matches.
						for (j = 0; j < list.Count && channel.GetMutedState() != list[j].ID; j++)
						{
						}
						if (j >= list.Count)
						{
							channel.SetMutedState(list[0].ID);
						}
					}
					else
					{
						channel.SetMutedState(ChannelConfig.MaxCode());
					}
					// Impolite retries must be at least 1, so their fallback is 1, while polite
					// retries fall back to 0.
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

			/// <summary>
			/// Applies the channel checks to the emergency alerts, ids 0 through GetLevel06()-1. It
			/// also bounds their hot-mic duration.
			/// </summary>
			private void ValidateAlerts()
			{
				List<ChannelItem> list = new List<ChannelItem>();
				// SelectedChannel is always added first, so this list is never empty and the
				// fallback for an unmatched revert channel is always SelectedChannel.
				list.Add(ChannelItem.SelectedChannel);
				list.AddRange(GetZones().ToAddressedChannelItems(GetAddresses()));
				for (int i = 0; i < GetStep().GetRule().GetLevel06(); i++)
				{
					DigitalRedAlert digitalRedAlert = GetChannelProfile().FindAlertById(i);
					if (digitalRedAlert == null)
					{
						continue;
					}
					if (digitalRedAlert.AlertType < 0 || digitalRedAlert.AlertType > 3)
					{
						digitalRedAlert.AlertType = 0;
					}
					if (digitalRedAlert.Mode < 0 || digitalRedAlert.Mode > 2)
					{
						digitalRedAlert.Mode = 0;
					}
					// For example, AlertType 2 with a RevertChannel absent from the list gets
					// SelectedChannel's ID, while AlertType 0 gets MaxCode.
					if (digitalRedAlert.AlertType != 0 && list.Count > 0)
					{
						int j;
						for (j = 0; j < list.Count && digitalRedAlert.RevertChannel != list[j].ID; j++)
						{
						}
						if (j >= list.Count)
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
					// Durations from 10 to 120 are kept; anything else, including 0, becomes 10.
					if (digitalRedAlert.HotMicDuration < 10 || digitalRedAlert.HotMicDuration > 120)
					{
						digitalRedAlert.HotMicDuration = 10;
					}
				}
			}

			/// <summary>
			/// Removes contacts whose call type the default rules do not allow and pulls each
			/// remaining number into the range for its type. Analog contacts also lose a sort order
			/// that is not a channel id in the profile.
			/// </summary>
			private void ValidateContacts()
			{
				List<Layer> list;
				int num = 1;
				int num2 = 1;
				List<Address> lstAllAnalogs = GetAddresses().GetAnalogList();
				// Analog contacts are filtered by CallWaitingModes; digital contacts are filtered
				// below by AllModes.
				list = GetStep().GetContext().GetDefaultRules().CallWaitingModes();
				foreach (Address item in lstAllAnalogs)
				{
					if (!list.Contains(item.GetCallType()))
					{
						GetAddresses().Remove(item);
						continue;
					}
					// Analog ranges are Private 1..57343, Group 57344..61439, and AllCall exactly
					// 65535. An out-of-range number becomes the range's lower bound, so a Group
					// contact numbered 100 becomes 57344.
					switch (item.GetCallType())
					{
					case Layer.Private:
						num = 1;
						num2 = 57343;
						break;
					case Layer.Group:
						num = 57344;
						num2 = 61439;
						break;
					case Layer.AllCall:
						num = 65535;
						num2 = 65535;
						break;
					}
					if (item.Number < num || item.Number > num2)
					{
						item.Number = num;
					}
					if (!GetChannelProfile().ContainsChannelId(item.GetSortOrder()))
					{
						item.SetSortOrder(Channel.GetInvalidId());
					}
				}
				List<Address> lstAllDigtals = GetAddresses().GetDigitalList();
				// With ModelCatalog, AllModes comes from AddressTypeList and allows Private, Group
				// and AllCall, so digital contacts of any other type are removed.
				list = GetStep().GetContext().GetDefaultRules().AllModes();
				foreach (Address item2 in lstAllDigtals)
				{
					if (!list.Contains(item2.GetCallType()))
					{
						GetAddresses().Remove(item2);
						continue;
					}
					// A digital AllCall contact must be exactly 16777215, the largest 24-bit
					// value, and every other type must be 1..16776415. A group contact numbered 0
					// therefore becomes 1.
					switch (item2.GetCallType())
					{
					case Layer.AllCall:
						num = 16777215;
						num2 = 16777215;
						break;
					default:
						num = 1;
						num2 = 16776415;
						break;
					}
					if (item2.Number < num || item2.Number > num2)
					{
						item2.Number = num;
					}
				}
			}

			/// <summary>
			/// Removes rx group members that are not digital contact ids, checking groups 0 through
			/// GetLevel09()-1 and at most GetLevel10() members in each.
			/// </summary>
			private void ValidateRxGroups()
			{
				List<Address> lstAllDigtals = GetAddresses().GetDigitalList();
				for (int i = 0; i < GetStep().GetRule().GetLevel09(); i++)
				{
					RxGroup rxGroup = GetRxGroups().FindById(i);
					if (rxGroup == null)
					{
						continue;
					}
					int j;
					for (j = 0; j < rxGroup.Count && j < GetStep().GetRule().GetLevel10(); j++)
					{
						if (!GetAddresses().TypeHasId(Anchor.Digital, rxGroup[j]))
						{
							rxGroup.RemoveMember(rxGroup[j]);
							// Removing a member shifts the later ones down, so j is stepped back
							// to recheck the same index. For example, with members [5, 9, 7] and 9
							// missing, 9 is removed at index 1 and 7 is checked next at index 1.
							j--;
						}
					}
				}
			}

			private void ValidateZones()
			{
				int num = 0;
				foreach (Zone item in GetZones())
				{
					if (item.IsActive())
					{
						num++;
					}
				}
				// If at least one zone is active, nothing changes. Otherwise the lowest-numbered
				// existing zone is activated.
				if (num != 0)
				{
					return;
				}
				// The zone with the lowest number below MaxZones() that exists is activated, and
				// the loop stops there. If no zone exists, nothing changes.
				for (int i = 0; i < GetZones().MaxZones(); i++)
				{
					if (GetZones().ZoneByNumber(i) != null)
					{
						GetZones().ZoneByNumber(i).IsActive(true);
						break;
					}
				}
			}

			/// <summary>
			/// For each zone channel number below GetLevel13(), replaces every reference to a
			/// missing scan list, signaling system, rx group, digital contact, emergency alert or
			/// GPS revert channel with that target's invalid or none marker, then clamps the
			/// numeric fields.
			/// </summary>
			private void ValidateZoneChannels()
			{
				for (int i = 0; i < GetStep().GetRule().GetLevel13(); i++)
				{
					ChannelConfig config = GetZones().ChannelByNumber(i);
					if (config == null)
					{
						continue;
					}
					// MaxLevel is checked against scan list numbers and reset to ScanChannel's
					// invalid id when it does not match one.
					if (!GetScanLists().ContainsNumber(config.MaxLevel()))
					{
						config.MaxLevel(ScanChannel.GetInvalidId());
					}
					if (!GetChannelProfile().ContainsChannelId(config.RxSignalingSystemId()))
					{
						config.RxSignalingSystemId(Channel.GetInvalidId());
					}
					if (!GetChannelProfile().ContainsChannelId(config.TxSignalingSystemId()))
					{
						config.TxSignalingSystemId(Channel.GetInvalidId());
					}
					if (!GetRxGroups().ContainsId(config.RxGroupListId()))
					{
						config.RxGroupListId(RxGroup.InvaildID);
					}
					if (!GetAddresses().TypeHasId(Anchor.Digital, config.DefaultContactId()))
					{
						config.DefaultContactId(Address.MaxId());
					}
					if (!GetChannelProfile().ContainsAlertId(config.EmergencySystemId()))
					{
						config.EmergencySystemId(DigitalRedAlert.InvaildID);
					}
					// NoneChannel and SelectedChannel are markers rather than zone channels, so
					// both are kept without a lookup.
					if (config.GpsRevertChannelId() != ChannelItem.NoneChannel.ID && config.GpsRevertChannelId() != ChannelItem.SelectedChannel.ID && !GetZones().ContainsChannelNumber(config.GpsRevertChannelId()))
					{
						config.GpsRevertChannelId(ChannelItem.NoneChannel.ID);
					}
					if (config.Bandwidth() < 0 || config.Bandwidth() > 1)
					{
						config.Bandwidth(0);
					}
					if (config.ColorCode() < 0 || config.ColorCode() > 15)
					{
						config.ColorCode(0);
					}
					if (config.SquelchLevel() < 0 || config.SquelchLevel() > 9)
					{
						config.SquelchLevel(0);
					}
					if (config.RxReferenceFrequency() < 0 || config.RxReferenceFrequency() > 2)
					{
						config.RxReferenceFrequency(0);
					}
					if (config.VoiceRule() < 0 || config.VoiceRule() > 2)
					{
						config.VoiceRule(0);
					}
					if (config.TxReferenceFrequency() < 0 || config.TxReferenceFrequency() > 2)
					{
						config.TxReferenceFrequency(0);
					}
					if (config.PowerLevel() < 0 || config.PowerLevel() > 2)
					{
						config.PowerLevel(0);
					}
					// Timeouts of 15 to 495 are kept, and 510 is also kept on analog channels. Any
					// other value becomes 15, so 510 on a digital channel becomes 15, as does 500
					// on an analog one.
					if (config.Timeout() < 15 || config.Timeout() > 495)
					{
						if (config.Kind() != Anchor.Analog || config.Timeout() != 510)
						{
							config.Timeout(15);
						}
					}
					if (config.TotRekeyDelay() < 0 || config.TotRekeyDelay() > 255)
					{
						config.TotRekeyDelay(0);
					}
					if (config.AdmitCriteria() < 0 || config.AdmitCriteria() > 2)
					{
						config.AdmitCriteria(0);
					}
				}
			}

			/// <summary>
			/// Bounds the list buffer size, then checks each scan list number below GetLevel15():
			/// slot 0 holds ReservedCodeA, members must be zone channels, the rx and tx channels
			/// must be members, and the selected channel must be one of the allowed items.
			/// </summary>
			private void ValidateScanLists()
			{
				if (GetListOptions().GetBufferSize() < 500 || GetListOptions().GetBufferSize() > 10000)
				{
					GetListOptions().SetBufferSize(500);
				}
				// LastActiveChannel comes first, so this list is never empty and it is the
				// fallback for a selected channel that matches nothing.
				List<ChannelItem> list = new List<ChannelItem>();
				list.Add(ChannelItem.LastActiveChannel);
				list.Add(ChannelItem.SelectedChannel);
				list.AddRange(GetZones().ToEnabledChannelItems());
				for (int i = 0; i < GetStep().GetRule().GetLevel15(); i++)
				{
					ScanChannel scanList = GetScanLists().FindByNumber(i);
					if (scanList == null)
					{
						continue;
					}
					// Slot 0 is overwritten with ReservedCodeA regardless of what it held. The
					// removal loop below skips ReservedCodeA, so this first member survives.
					if (scanList.GetMemberAt(0) != ChannelConfig.ReservedCodeA())
					{
						scanList.SetMemberAt(0, ChannelConfig.ReservedCodeA());
					}
					for (int j = 0; j < scanList.GetMemberCount(); j++)
					{
						if (scanList.GetMemberAt(j) != ChannelConfig.ReservedCodeA() && !GetZones().ContainsChannelNumber(scanList.GetMemberAt(j)))
						{
							scanList.RemoveMember(scanList.GetMemberAt(j));
							// Stepping j back rechecks the member that shifted into the removed
							// slot.
							j--;
						}
					}
					if (scanList.GetRxChannelId() != ChannelConfig.MaxCode() && !scanList.ContainsMember(scanList.GetRxChannelId()))
					{
						scanList.SetRxChannelId(ChannelConfig.MaxCode());
					}
					// The tx channel must be MaxCode or a member different from the rx channel.
					// For example, rx 5 and tx 5 both listed as members leaves rx at 5 and sets tx
					// to MaxCode.
					if (scanList.GetTxChannelId() != ChannelConfig.MaxCode() && (scanList.GetTxChannelId() == scanList.GetRxChannelId() || !scanList.ContainsMember(scanList.GetTxChannelId())))
					{
						scanList.SetTxChannelId(ChannelConfig.MaxCode());
					}
					if (scanList.GetSortOrder() < 0 || scanList.GetSortOrder() > 3)
					{
						scanList.SetSortOrder(0);
					}
					int k;
					for (k = 0; k < list.Count && scanList.GetSelectedChannelId() != list[k].ID; k++)
					{
					}
					if (k >= list.Count)
					{
						scanList.SetSelectedChannelId(list[0].ID);
					}
					// Hold times of 750 to 7750 are kept; anything else becomes 750.
					if (scanList.GetHoldMs() < 750 || scanList.GetHoldMs() > 7750)
					{
						scanList.SetHoldMs(750);
					}
				}
			}
		}

		/// <summary>
		/// ChannelFields with no overrides, used when the RadioDefaults constructor receives no
		/// update object.
		/// </summary>
		internal class EmptyOptions : ChannelFields
		{
		}

		/// <summary>
		/// ChannelFields whose only override makes ScanMode return 1.
		/// </summary>
		internal class DefaultFlag : ChannelFields
		{
			public override byte ScanMode()
			{
				return 1;
			}
		}

		/// <summary>
		/// Default rule context. Each getter returns one static instance that every ModelCatalog
		/// shares, so state held by those objects, such as OneTouchCallProvider's ToggleState, is
		/// shared too. GetDefaultPolicy is the exception and builds a new DefaultPolicy on every
		/// call.
		/// </summary>
		internal class ModelCatalog : MeasurementContext
		{
			/// <summary>
			/// Every overridden permission returns true.
			/// </summary>
			public class TrueFlagSet : ReadOnlyRules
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

			internal class AllFeatureFlags : ControlRules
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
			/// Overrides only outgoing, conference and transfer to true; all other answers come
			/// from MinimalRules.
			/// </summary>
			internal class BasicFlagSet : MinimalRules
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
			/// Operation rules consulted by ResolveButtonOperation. The three limit methods return
			/// operation IDs that ButtonOperations places in its list: 0 as the first entry and
			/// fallback, 11 removed from Long lists, and 12 removed from Short lists.
			/// </summary>
			internal class OneTouchCallProvider : OperationRules
			{
				/// <summary>
				/// One ToggleState instance serves as both ConferenceFlags and TransferFlags, so a
				/// change made through one result shows through the other.
				/// </summary>
				private ToggleState operations = new ToggleState(true, true);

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

				public override ToggleState ConferenceFlags()
				{
					return operations;
				}

				public override ToggleState TransferFlags()
				{
					return operations;
				}

				/// <summary>
				/// Builds the full list with new objects on every call, then removes the optional
				/// operations whose feature flags are false. List order matters, because
				/// ResolveButtonOperation falls back to the first entry, which has ID 0.
				/// </summary>
				internal override List<ButtonOpreation> ButtonOperations(Density group, bool enableHotMike, bool enableTalkover, bool enableAutoPatch, bool enableCidPatch)
				{
					// The optional entries are kept in locals so that Remove is given the exact
					// instances placed in the list: 37 for hot mike, 47 for talkover, 50 for auto
					// patch and 38 for the CID patch flag.
					ButtonOpreation buttonOpreation = new ButtonOpreation(37, Localization.Translate(2131));
					ButtonOpreation buttonOpreation2 = new ButtonOpreation(47, Localization.Translate(2157));
					ButtonOpreation buttonOpreation3 = new ButtonOpreation(48, Localization.Translate(2391));
					ButtonOpreation buttonOpreation4 = new ButtonOpreation(50, Localization.Translate(1887));
					ButtonOpreation buttonOpreation5 = new ButtonOpreation(38, Localization.Translate(2132));
					List<ButtonOpreation> list = new List<ButtonOpreation>
					{
						new ButtonOpreation(OutgoingLimit(), Localization.Translate(2098)),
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
						new ButtonOpreation(SmsLimit(), Localization.Translate(2065)),
						new ButtonOpreation(IncomingLimit(), Localization.Translate(2064)),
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
						buttonOpreation,
						buttonOpreation5,
						new ButtonOpreation(40, Localization.Translate(2146)),
						new ButtonOpreation(41, Localization.Translate(2147)),
						new ButtonOpreation(42, Localization.Translate(2142)),
						new ButtonOpreation(43, Localization.Translate(2133)),
						new ButtonOpreation(44, Localization.Translate(2134)),
						new ButtonOpreation(46, Localization.Translate(2156)),
						buttonOpreation2,
						new ButtonOpreation(49, Localization.Translate(2135)),
						buttonOpreation4,
						new ButtonOpreation(54, Localization.Translate(2169)),
						new ButtonOpreation(55, Localization.Translate(2170)),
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
					// Each feature flag removes at most one entry, so with every flag false the
					// list loses exactly IDs 37, 38, 47 and 50.
					if (!enableHotMike)
					{
						list.Remove(buttonOpreation);
					}
					if (!enableCidPatch)
					{
						list.Remove(buttonOpreation5);
					}
					if (!enableAutoPatch)
					{
						list.Remove(buttonOpreation4);
					}
					if (!enableTalkover)
					{
						list.Remove(buttonOpreation2);
					}
					// Short press lists drop ID 12 and Long lists drop ID 11; any other Density
					// keeps both. The index advances only when nothing was removed, so adjacent
					// matches are not skipped.
					switch (group)
					{
					case Density.Short:
					{
						int i = 0;
						while (i < list.Count)
						{
							if (list[i].ID == IncomingLimit())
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
					case Density.Long:
					{
						int j = 0;
						while (j < list.Count)
						{
							if (list[j].ID == SmsLimit())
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
				/// Lists the one-touch actions offered for a contact's call type, and it never
				/// returns an empty list. Private offers call alert and private call, Group offers
				/// group call, and both add Message first when short messages are allowed. Message
				/// and dispatch types get Message, or an unnamed GroupCall when messages are off,
				/// and every other type gets an unnamed GroupCall.
				/// </summary>
				internal override List<OneTouchCallOpreation> OneTouchOperations(Layer type, bool allowShortMessage)
				{
					List<OneTouchCallOpreation> list = new List<OneTouchCallOpreation>();
					switch (type)
					{
					case Layer.Private:
						if (allowShortMessage)
						{
							list.Add(new OneTouchCallOpreation(Direction.Message, Localization.Translate(2104)));
						}
						list.Add(new OneTouchCallOpreation(Direction.PrivateCall, Localization.Translate(2106)));
						list.Add(new OneTouchCallOpreation(Direction.CallAlert, Localization.Translate(2107)));
						break;
					case Layer.Group:
						if (allowShortMessage)
						{
							list.Add(new OneTouchCallOpreation(Direction.Message, Localization.Translate(2104)));
						}
						list.Add(new OneTouchCallOpreation(Direction.GroupCall, Localization.Translate(2108)));
						break;
					case Layer.GroupMessage:
					case Layer.PrivateMessage:
					case Layer.Dispatch:
						if (allowShortMessage)
						{
							list.Add(new OneTouchCallOpreation(Direction.Message, Localization.Translate(2104)));
						}
						else
						{
							list.Add(new OneTouchCallOpreation(Direction.GroupCall, null));
						}
						break;
					default:
						list.Add(new OneTouchCallOpreation(Direction.GroupCall, null));
						break;
					}
					return list;
				}

				/// <summary>
				/// Exactly two call modes, Off and Normal, in that order.
				/// </summary>
				internal override List<CallModeOperation> CallModeOperations()
				{
					return new List<CallModeOperation>
					{
						new CallModeOperation(Severity.Off, Localization.Translate(1558)),
						new CallModeOperation(Severity.Normal, Localization.Translate(1555))
					};
				}
			}

			/// <summary>
			/// Every overridden policy answer returns true.
			/// </summary>
			internal class FeatureSupport : AccessPolicy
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
			}

			/// <summary>
			/// Overrides two answers: access is denied and the policy reports read-only.
			/// </summary>
			internal class PartialFeatureSet : FlagSetNone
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
			/// Overrides four answers to true; the rest come from CompositePolicy.
			/// </summary>
			internal class ChannelFlagSet : CompositePolicy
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

			internal class ExtendedFeatureSet : ExtendedRules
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
			/// Default rules used by ValidateContacts. Outgoing is refused, and AllModes decides
			/// which digital contacts survive validation; adding a call type here keeps contacts of
			/// that type.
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
			/// Every override here returns true; behaviour that is not overridden comes from
			/// ExtendedProfile.
			/// </summary>
			internal class ScanFlagSet : ExtendedProfile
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

			internal class ZoneFlagSet : RestrictedProfile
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

				/// <summary>
				/// Returns a new ExtendedCallCodeRules on each call rather than a shared instance.
				/// </summary>
				public override CallCodeRules GetCallLogPolicy()
				{
					return new ExtendedCallCodeRules();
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

			internal class ChannelFeatureSet : FullProfile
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

				/// <summary>
				/// A new NonDigitalNonNoneSettings is created on each call.
				/// </summary>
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

			internal class TalkgroupFlagSet : BasicPolicy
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

			internal class ScanFeatureSet : RestrictedPolicy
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

				/// <summary>
				/// Follows IsSystemOwned, so it stays true unless that override changes.
				/// </summary>
				public override bool IsTemporary()
				{
					return IsSystemOwned();
				}

				public override bool IsCompressed()
				{
					return true;
				}
			}

			/// <summary>
			/// Denies access while reporting read-only and hidden.
			/// </summary>
			internal class RestrictedFlagSet : DefaultPolicy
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

			internal class ContactFlagSet : DefaultFlagSet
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
			/// The four channel item rule classes allow outgoing and incoming and inherit
			/// everything else.
			/// </summary>
			protected class NoneChannelItem : BasicRules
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

			protected class SelectedChannelItem : LegacyRules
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

			protected class LastActiveChannelItem : LegacyRules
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

			protected class DefaultChannelItem : LegacyRules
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
			/// These instances are static, so every ModelCatalog returns the same objects from its
			/// getters.
			/// </summary>
			private static TrueFlagSet headerInfo = new TrueFlagSet();

			private static AllFeatureFlags statusReport = new AllFeatureFlags();

			private static BasicFlagSet sweepConfig = new BasicFlagSet();

			/// <summary>
			/// The shared OneTouchCallProvider whose ButtonOperations list drives
			/// ResolveButtonOperation in every document.
			/// </summary>
			private static OneTouchCallProvider sweepResult = new OneTouchCallProvider();

			private static FeatureSupport accessPolicy = new FeatureSupport();

			private static ChannelFlagSet limitLine = new ChannelFlagSet();

			private static ExtendedFeatureSet extendedRules = new ExtendedFeatureSet();

			/// <summary>
			/// The shared AddressTypeList that GetDefaultRules returns for ValidateContacts.
			/// </summary>
			private static AddressTypeList sampleBuffer = new AddressTypeList();

			private static ScanFlagSet extendedProfile = new ScanFlagSet();

			private static ZoneFlagSet restrictedProfile = new ZoneFlagSet();

			private static ChannelFeatureSet logger = new ChannelFeatureSet();

			private static TalkgroupFlagSet displayMask = new TalkgroupFlagSet();

			private static ScanFeatureSet patternBank = new ScanFeatureSet();

			private static PartialFeatureSet traceSet = new PartialFeatureSet();

			private static AlwaysAllowRule calibrationTable = new AlwaysAllowRule();

			private static FlagSetExtended channelData = new FlagSetExtended();

			private static AllowAllRules rangeDefinition = new AllowAllRules();

			private static FullAccessRule chartScale = new FullAccessRule();

			private static AllowAllSettings cursorInfo = new AllowAllSettings();

			private static ToggleRules filterBank = new ToggleRules();

			private static DefaultPolicy defaultPolicy = new DefaultPolicy();

			private static ContactFlagSet noteSetAlt = new ContactFlagSet();

			private static NoneChannelItem settingsRef = new NoneChannelItem();

			private static SelectedChannelItem firstRangeRef = new SelectedChannelItem();

			private static LastActiveChannelItem secondRangeRef = new LastActiveChannelItem();

			private static DefaultChannelItem thirdRangeRef = new DefaultChannelItem();

			internal override ReadOnlyRules GetReadOnlyRules()
			{
				return headerInfo;
			}

			internal override ControlRules GetControlRules()
			{
				return statusReport;
			}

			internal override MinimalRules GetMinimalRules()
			{
				return sweepConfig;
			}

			/// <summary>
			/// ResolveButtonOperation reaches this through GetStep().GetContext(), so a context
			/// passed to the RadioDefaults constructor replaces the button lists.
			/// </summary>
			internal override OperationRules GetOperationRules()
			{
				return sweepResult;
			}

			internal override AlwaysAllowRule GetAlwaysAllowRule()
			{
				return calibrationTable;
			}

			internal override AccessPolicy GetAccessPolicy()
			{
				return accessPolicy;
			}

			internal override FlagSetNone GetFlagSetNone()
			{
				return traceSet;
			}

			internal override CompositePolicy GetCompositePolicy()
			{
				return limitLine;
			}

			internal override ExtendedRules GetExtendedRules()
			{
				return extendedRules;
			}

			internal override FlagSetExtended GetFlagSetExtended()
			{
				return channelData;
			}

			internal override AllowAllRules GetAllowAllRules()
			{
				return rangeDefinition;
			}

			internal override DefaultRules GetDefaultRules()
			{
				return sampleBuffer;
			}

			internal override FullAccessRule GetFullAccessRule()
			{
				return chartScale;
			}

			internal override AllowAllSettings GetAllowAllSettings()
			{
				return cursorInfo;
			}

			internal override ToggleRules GetToggleRules()
			{
				return filterBank;
			}

			internal override ExtendedProfile GetExtendedProfile()
			{
				return extendedProfile;
			}

			internal override RestrictedProfile GetRestrictedProfile()
			{
				return restrictedProfile;
			}

			internal override FullProfile GetFullProfile()
			{
				return logger;
			}

			internal override BasicPolicy GetBasicPolicy()
			{
				return displayMask;
			}

			internal override RestrictedPolicy GetRestrictedPolicy()
			{
				return patternBank;
			}

			/// <summary>
			/// Unlike the other getters, this allocates a new DefaultPolicy on each call.
			/// </summary>
			internal override DefaultPolicy GetDefaultPolicy()
			{
				return new DefaultPolicy();
			}

			internal override DefaultFlagSet GetDefaultFlagSet()
			{
				return noteSetAlt;
			}

			internal override BasicRules GetSettingsRef()
			{
				return settingsRef;
			}

			internal override LegacyRules GetFirstRangeRef()
			{
				return firstRangeRef;
			}

			internal override LegacyRules GetSecondRangeRef()
			{
				return secondRangeRef;
			}

			internal override LegacyRules GetThirdRangeRef()
			{
				return thirdRangeRef;
			}
		}

		/// <summary>
		/// Set once in the constructor, either to the caller's context or to a new ModelCatalog.
		/// </summary>
		private MeasurementContext context;

		private FixedLimits limits;

		/// <summary>
		/// Concrete document; SetSession fills it through an as-cast.
		/// </summary>
		private CodeplugDocument document;

		private ChannelFields fields;

		public override MeasurementContext GetContext()
		{
			return context;
		}

		public override ValueRange GetRule()
		{
			return limits;
		}

		public override DeviceSession GetSession()
		{
			return document;
		}

		/// <summary>
		/// A session that is not a CodeplugDocument is stored as null, so validation reaching the
		/// profile through GetSession() would then fail.
		/// </summary>
		public override void SetSession(DeviceSession value)
		{
			document = (value as CodeplugDocument);
		}

		internal override ChannelFields GetResult()
		{
			return fields;
		}

		/// <summary>
		/// Order matters: the context and limits must be set before the document, because the
		/// document's constructor reads capacities through GetRule(). Disconnect runs last, once
		/// GetSession() can return the new document.
		/// </summary>
		public RadioDefaults(DeviceModel sys, VoltageRange[] rxGroup, byte[] relay, bool updateNow, MeasurementContext model = null, ChannelFields update = null)
		{
			if (model == null)
			{
				context = new ModelCatalog();
			}
			else
			{
				context = model;
			}
			limits = new FixedLimits();
			document = new CodeplugDocument(this, sys, rxGroup, relay);
			if (update == null)
			{
				fields = new EmptyOptions();
			}
			else
			{
				fields = update;
			}
			// With updateNow set, the default entries are added right away but not validated;
			// Connect or MatchesSession performs the validation.
			if (updateNow)
			{
				document.Disconnect();
			}
		}
	}
}
