/*
 * Holds the zones of one MeasurementStep and enforces its limits. MaxZones, MaxActiveZones,
 * MaxChannels and MaxZoneChannels all come from the owner's rule object. ChannelCollection calls
 * back into ContainsChannelNumber, ContainsChannelName, BelowChannelLimit, NameFormat and these
 * limits to number its channels. AddZoneChecked brings a zone in, renumbering, renaming and
 * activating it as needed, then rebuilds its channels so each passes the cross-zone checks. The
 * To...Items methods flatten the channels of every zone into ChannelItem lists, each with its own
 * filter. The All... methods report whether any channel fails the matching filter.
 */
using App;
using App.Options;
using RENDARENProject.BaseClass.Datas;
using System;
using System.Collections;
using System.Collections.Generic;
#pragma warning disable 1591

namespace Alerts
{
	[System.Reflection.DefaultMember("Item")]
	internal class ZoneCollection : System.Collections.CollectionBase
	{
		private MeasurementStep owner;

		/// <summary>
		/// NumberFormat shapes default zone names and NameFormat shapes default channel labels;
		/// both are set only by the constructor.
		/// </summary>
		private string numberFormat;

		private string nameFormat;

		[System.Runtime.CompilerServices.SpecialName]
		public int MaxZones()
		{
			int result;
			if (owner == null)
			{
				result = 0;
			}
			else
			{
				result = owner.GetRule().GetMaximumIndex();
			}
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int MaxActiveZones()
		{
			int result;
			if (owner == null)
			{
				result = 0;
			}
			else
			{
				result = owner.GetRule().GetCurrentIndex();
			}
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int MaxChannels()
		{
			int result;
			if (owner == null)
			{
				result = 0;
			}
			else
			{
				result = owner.GetRule().GetLevel13();
			}
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int MaxZoneChannels()
		{
			int result;
			if (owner == null)
			{
				result = 0;
			}
			else
			{
				result = owner.GetRule().GetLevel14();
			}
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string NumberFormat()
		{
			return numberFormat;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void NumberFormat(string e)
		{
			numberFormat = e;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string NameFormat()
		{
			return nameFormat;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void NameFormat(string e)
		{
			nameFormat = e;
		}

		/// <summary>
		/// The owner's session profile's first range, or VoltageRange.Empty when the owner, session
		/// or profile is missing.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal VoltageRange DefaultBandPlan()
		{
			VoltageRange result;
			if (owner == null || owner.GetSession() == null || owner.GetSession().GetProfile() == null)
			{
				result = VoltageRange.Empty;
			}
			else
			{
				result = owner.GetSession().GetProfile().Ranges[0];
			}
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public Zone ZoneByName(string e)
		{
			return FindZoneByName(e);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public Zone ZoneByNumber(int e)
		{
			return FindZoneByNumber(e);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool BelowZoneLimit()
		{
			return Count < MaxZones();
		}

		/// <summary>
		/// Sums channel counts over all zones; zones holding 3 and 4 channels with MaxChannels 8
		/// give 7 &lt; 8, which is true.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public bool BelowChannelLimit()
		{
			int base_Count = 0;
			foreach (Zone zone in this)
			{
				base_Count += zone.Channels().Count;
			}
			return base_Count < MaxChannels();
		}

		/// <summary>
		/// m becomes NumberFormat and x becomes NameFormat. Both go straight to int.ToString, so a
		/// null uses the general format.
		/// </summary>
		internal ZoneCollection(MeasurementStep e, string m, string x)
		{
			if (e == null)
			{
				throw new ArgumentNullException("ZoneCollection(DeviceBase owner", "不允许创建不属于任何设备的区域集合!");
			}
			owner = e;
			NumberFormat(m);
			NameFormat(x);
		}

		/// <summary>
		/// The zone is built but not added, and null is returned at MaxZones. For example, Number 0
		/// with NumberFormat "00" gives the name "01".
		/// </summary>
		public Zone CreateZone()
		{
			Zone result;
			if (BelowZoneLimit())
			{
				Zone res = new Zone();
				res.Number(FirstFreeZoneNumber());
				string name = (res.Number() + 1).ToString(NumberFormat());
				if (HasZoneName(name))
				{
					res.Name(MakeUniqueZoneName(name));
				}
				else
				{
					res.Name(name);
				}
				result = res;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Lowest zone Number in 0..MaxZones-1 that is not in use; 0 when all are taken or MaxZones
		/// is 0.
		/// </summary>
		public int FirstFreeZoneNumber()
		{
			for (int i = 0; i < MaxZones(); i++)
			{
				if (!ContainsZoneNumber(i))
				{
					return i;
				}
			}
			return 0;
		}

		public string MakeUniqueZoneName(string e)
		{
			string name;
			int count;
			for (count = 1; ; count++)
			{
				string suffix = "_" + count.ToString();
				name = Localization.Abbreviate(e, Limits.RetryCount - suffix.Length) + suffix;
				if (!HasZoneName(name))
				{
					break;
				}
			}
			return name;
		}

		/// <summary>
		/// This method and NearestInBandPlan need the owner to have a session with a profile;
		/// neither checks for null.
		/// </summary>
		public bool IsInBandPlan(decimal e)
		{
			return owner.GetSession().GetProfile().IsInRange(e);
		}

		public decimal NearestInBandPlan(decimal e)
		{
			return owner.GetSession().GetProfile().Clamp(e);
		}

		public bool AddZoneObject(object e)
		{
			Zone zone = e as Zone;
			return zone != null && AddZone(zone);
		}

		public bool AddZone(Zone e)
		{
			return AddZoneChecked(e, false);
		}

		/// <summary>
		/// With m true the zone's IsActive is kept; with m false it is set from
		/// BelowActiveZoneLimit. A zone already held here returns true untouched, and a full
		/// collection returns false without detaching the zone. Detach runs before the number and
		/// name checks.
		/// </summary>
		public bool AddZoneChecked(Zone e, bool m)
		{
			bool result;
			if (e == null)
			{
				result = false;
			}
			else if (e.Collection() == this)
			{
				result = true;
			}
			else if (BelowZoneLimit())
			{
				e.Detach();
				if (ContainsZoneNumber(e.Number()))
				{
					e.Number(FirstFreeZoneNumber());
				}
				if (!m)
				{
					e.IsActive(BelowActiveZoneLimit());
				}
				// An empty name or one already taken is replaced through MakeUniqueZoneName.
				if (string.IsNullOrEmpty(e.Name()) || HasZoneName(e.Name()))
				{
					e.Name(MakeUniqueZoneName(e.Name()));
				}
				// Collection must be set before the channels are re-added; otherwise HasRoom is
				// false and AddChannel takes its no-collection branch, resetting Priority to 0.
				e.Collection(this);
				// A zone arriving with channels is cleared, placed in InnerList, and refilled with
				// clones of its channels. Because the zone is already in InnerList, each copy is
				// checked against those re-added before it. The zone ends up holding new
				// ChannelConfig objects, not the ones it arrived with.
				if (e.Channels().Count > 0)
				{
					Zone newZone = e.Clone() as Zone;
					e.Channels().Clear();
					InnerList.Add(e);
					foreach (object obj in newZone.Channels())
					{
						ChannelConfig channel = (ChannelConfig)obj;
						e.Channels().AddChannelObject(channel.Clone());
					}
					newZone.Channels().Clear();
				}
				else
				{
					InnerList.Add(e);
				}
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Always true when the rule's IsBelowMaximum is false. Otherwise it counts active zones
		/// against GetCurrentIndex, so 2 active with a limit of 3 gives true.
		/// </summary>
		public bool BelowActiveZoneLimit()
		{
			bool result;
			if (owner.GetRule().IsBelowMaximum)
			{
				int count = 0;
				foreach (object o in InnerList)
				{
					Zone zone = (Zone)o;
					if (zone.IsActive())
					{
						count++;
					}
				}
				result = (count < owner.GetRule().GetCurrentIndex());
			}
			else
			{
				result = true;
			}
			return result;
		}

		public bool ContainsZoneNumber(int e)
		{
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				if (zone.Number().Equals(e))
				{
					return true;
				}
			}
			return false;
		}

		public bool HasZoneName(string e)
		{
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				if (zone.Name().Equals(e))
				{
					return true;
				}
			}
			return false;
		}

		public bool ContainsChannelNumber(int e)
		{
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				if (zone.Channels().HasNumber(e))
				{
					return true;
				}
			}
			return false;
		}

		public bool ContainsChannelName(string e)
		{
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				if (zone.Channels().HasName(e))
				{
					return true;
				}
			}
			return false;
		}

		private Zone FindZoneByName(string e)
		{
			foreach (Zone zone in InnerList)
			{
				if (zone.Name().Equals(e))
				{
					return zone;
				}
			}
			return null;
		}

		private Zone FindZoneByNumber(int e)
		{
			foreach (Zone zone in InnerList)
			{
				if (zone.Number().Equals(e))
				{
					return zone;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the match from the first zone in list order that holds that Priority, or null.
		/// </summary>
		public ChannelConfig ChannelByNumber(int e)
		{
			foreach (Zone zone in InnerList)
			{
				if (zone.Channels().HasNumber(e))
				{
					return zone.Channels().ChannelByNumber(e);
				}
			}
			return null;
		}

		/// <summary>
		/// Unlike ChannelCollection.ToChannelItems, this adds no NoneChannel entry and sorts the
		/// result with ChannelItem.CompareTo.
		/// </summary>
		public List<ChannelItem> ToChannelItems()
		{
			List<ChannelItem> res = new List<ChannelItem>();
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				foreach (object o2 in zone.Channels())
				{
					ChannelConfig channel = (ChannelConfig)o2;
					res.Add(new ChannelItem(channel.Priority(), channel.Label()));
				}
			}
			res.Sort();
			return res;
		}

		/// <summary>
		/// Same as ToChannelItems but leaves out receive-only channels.
		/// </summary>
		public List<ChannelItem> ToEnabledChannelItems()
		{
			List<ChannelItem> res = new List<ChannelItem>();
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				foreach (object o2 in zone.Channels())
				{
					ChannelConfig channel = (ChannelConfig)o2;
					if (!channel.IsReceiveOnly())
					{
						res.Add(new ChannelItem(channel.Priority(), channel.Label()));
					}
				}
			}
			res.Sort();
			return res;
		}

		/// <summary>
		/// Keeps writable non-analog channels whose DefaultContactId refers to a group-call address. A DefaultContactId
		/// equal to Address.MaxId is skipped. The result is not sorted.
		/// </summary>
		public List<ChannelItem> ToAddressedChannelItems(AddressCollection e)
		{
			List<ChannelItem> res = new List<ChannelItem>();
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				foreach (object o2 in zone.Channels())
				{
					ChannelConfig channel = (ChannelConfig)o2;
					if (channel.Kind() != Anchor.Analog && !channel.IsReceiveOnly() && !(channel.DefaultContactId() == Address.MaxId()))
					{
						// The lookup always uses Anchor.Digital, whatever the non-analog channel's
						// kind.
						Address addr = e.FindById(Anchor.Digital, channel.DefaultContactId());
						if (addr != null && addr.GetCallType() == Layer.GroupCall)
						{
							res.Add(new ChannelItem(channel.Priority(), channel.Label()));
						}
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Analog channels always pass. A non-analog channel fails if it is receive-only, has
		/// Address.MaxId, or its contact is missing or not a group call. Receive-only channels,
		/// which ToAddressedChannelItems merely skips, therefore make this false. An empty
		/// collection gives true.
		/// </summary>
		public bool AllChannelsInAddresses(AddressCollection e)
		{
			bool result;
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				foreach (object o2 in zone.Channels())
				{
					ChannelConfig channel = (ChannelConfig)o2;
					if (channel.Kind() != Anchor.Analog && (channel.IsReceiveOnly() || channel.DefaultContactId() == Address.MaxId() || e.FindById(Anchor.Digital, channel.DefaultContactId()) == null || e.FindById(Anchor.Digital, channel.DefaultContactId()).GetCallType() != Layer.GroupCall))
					{
						result = false;
						return result;
					}
				}
			}
			result = true;
			return result;
		}

		public List<ChannelItem> ToFilteredChannelItems(ChannelProfile e)
		{
			List<ChannelItem> res = new List<ChannelItem>();
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				foreach (object o2 in zone.Channels())
				{
					ChannelConfig channel = (ChannelConfig)o2;
					if (channel.Kind() == Anchor.Analog && !channel.IsReceiveOnly() && e.ContainsChannelId(channel.TxSignalingSystemId()))
					{
						res.Add(new ChannelItem(channel.Priority(), channel.Label()));
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Counterpart of ToFilteredChannelItems: returns false if any writable analog channel has
		/// a TxSignalingSystemId that the profile lacks.
		/// </summary>
		public bool AllChannelsMatch(ChannelProfile e)
		{
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				foreach (object o2 in zone.Channels())
				{
					ChannelConfig channel = (ChannelConfig)o2;
					if (channel.Kind() == Anchor.Analog && !channel.IsReceiveOnly() && !e.ContainsChannelId(channel.TxSignalingSystemId()))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Keeps writable channels with IsArs set; the result is not sorted.
		/// </summary>
		public List<ChannelItem> ToAvailableChannelItems()
		{
			List<ChannelItem> res = new List<ChannelItem>();
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				foreach (object o2 in zone.Channels())
				{
					ChannelConfig channel = (ChannelConfig)o2;
					if (!channel.IsReceiveOnly() && channel.IsArs())
					{
						res.Add(new ChannelItem(channel.Priority(), channel.Label()));
					}
				}
			}
			return res;
		}

		public List<ZoneItem> ToZoneItems()
		{
			List<ZoneItem> res = new List<ZoneItem>();
			foreach (Zone zone in InnerList)
			{
				res.Add(new ZoneItem(zone.Number(), zone.Name(), zone.IsActive()));
			}
			return res;
		}

		/// <summary>
		/// Keeps digital channels with IsIpSiteConnect set, receive-only ones included, and sorts
		/// the result.
		/// </summary>
		public List<ChannelItem> ToDigitalChannelItems()
		{
			List<ChannelItem> res = new List<ChannelItem>();
			foreach (object o in InnerList)
			{
				Zone zone = (Zone)o;
				foreach (object o2 in zone.Channels())
				{
					ChannelConfig channel = (ChannelConfig)o2;
					if (channel.Kind() == Anchor.Digital && channel.IsIpSiteConnect())
					{
						res.Add(new ChannelItem(channel.Priority(), channel.Label()));
					}
				}
			}
			res.Sort();
			return res;
		}

		/// <summary>
		/// InnerList.Sort() uses Zone.CompareTo, so zones end up ordered by Name.
		/// </summary>
		public void SortZones()
		{
			if (Count > 1)
			{
				InnerList.Sort();
			}
		}

		/// <summary>
		/// Only removes the zone from the list; its Collection still points here. Zone.Detach calls
		/// this and then clears that reference.
		/// </summary>
		public void RemoveZone(Zone e)
		{
			if (e != null)
			{
				InnerList.Remove(e);
			}
		}

		/// <summary>
		/// True when every zone other than e is empty; e need not belong to this collection.
		/// </summary>
		public bool HasNoOtherChannels(Zone e)
		{
			foreach (Zone zone in InnerList)
			{
				if (zone != e && zone.Channels().Count > 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// False only when e has at most one channel and no other zone has any. For example, e with
		/// 1 channel and the rest empty gives false, while e with 2 channels gives true.
		/// </summary>
		public bool IsShared(Zone e)
		{
			bool result;
			if (e.Channels().Count <= 1 && HasNoOtherChannels(e))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
	}
}
