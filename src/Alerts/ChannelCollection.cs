/*
 * Manages the ChannelConfig list of a single Zone. Each channel gets a Priority unused in any zone
 * of the owner's ZoneCollection, a MinLevel slot unused in this zone, and a Label unused anywhere.
 * Limits, the name format and the cross-zone lookups all come from that ZoneCollection, reached
 * through OwnerZones. CreateChannel only builds a numbered channel. AddChannel is what inserts
 * one: it calls Detach on the channel first and replaces only the values that clash. Removal,
 * replacement and sorting act on the inner list directly and renumber nothing.
 */
using App;
using RENDARENProject.BaseClass.Datas;
using System;
using System.Collections;
using System.Collections.Generic;
#pragma warning disable 1591

namespace Alerts
{
	/// <summary>
	/// Holds the channels of one zone. Priority and Label stay unique across all zones of the
	/// owning ZoneCollection, but the MinLevel slot is unique only within this zone.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	internal class ChannelCollection : System.Collections.CollectionBase
	{
		private Zone owner;

		[System.Runtime.CompilerServices.SpecialName]
		public Zone Owner()
		{
			return owner;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void Owner(Zone e)
		{
			owner = e;
		}

		/// <summary>
		/// Null when there is no owner or the owner belongs to no ZoneCollection. FirstFreeIndex,
		/// FirstFreeNumber and MakeUniqueName use the owner's collection without checking, so they
		/// need a zone that is inside one.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public ZoneCollection OwnerZones()
		{
			ZoneCollection result;
			if (Owner() == null)
			{
				result = null;
			}
			else
			{
				result = Owner().Collection();
			}
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ChannelConfig ChannelByNumber(int e)
		{
			return FindByNumber(e);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ChannelConfig ChannelByName(string e)
		{
			return FindByName(e);
		}

		public ChannelCollection(Zone e)
		{
			if (e == null)
			{
				throw new ArgumentNullException();
			}
			Owner(e);
		}

		/// <summary>
		/// A zone outside any ZoneCollection gets a bare channel with no number or name. A full
		/// zone, where HasRoom is false, gets null. The channel is not added here.
		/// </summary>
		public virtual ChannelConfig CreateChannel()
		{
			ChannelConfig result;
			if (Owner() == null || Owner().Collection() == null)
			{
				result = new ChannelConfig();
			}
			else if (Owner().HasRoom())
			{
				ChannelConfig res = new ChannelConfig();
				// Priority is set first because the default Label is derived from it; for example,
				// Priority 4 with NameFormat "000" gives "005".
				res.Priority(FirstFreeIndex());
				res.MinLevel(FirstFreeNumber());
				string name = (res.Priority() + 1).ToString(Owner().Collection().NameFormat());
				if (OwnerZones().ContainsChannelName(name))
				{
					res.Label(MakeUniqueName(name));
				}
				else
				{
					res.Label(name);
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
		/// Returns the lowest Priority in 0..MaxChannels-1 that no zone uses, so with 0, 1 and 3
		/// taken it returns 2. When every value is taken, or MaxChannels is 0, it returns 0 even if
		/// 0 is in use.
		/// </summary>
		public int FirstFreeIndex()
		{
			for (int i = 0; i < Owner().Collection().MaxChannels(); i++)
			{
				if (!OwnerZones().ContainsChannelNumber(i))
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns the lowest MinLevel slot in 1..MaxZoneChannels that is free in this zone only,
		/// for example 3 when slots 1 and 2 are used, and 0 when none is free.
		/// </summary>
		public int FirstFreeNumber()
		{
			for (int i = 1; i <= Owner().Collection().MaxZoneChannels(); i++)
			{
				if (!HasIndex(i))
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// Appends _1, _2 and so on, with no upper bound, until the name is free in every zone. The
		/// base is passed to Localization.Abbreviate with Limits.RetryCount minus the suffix
		/// length, so "_10" leaves one character less for the base than "_9".
		/// </summary>
		public string MakeUniqueName(string e)
		{
			string str;
			int count = 1;
			while (true)
			{
				string suffix = "_" + count.ToString();
				str = Localization.Abbreviate(e, Limits.RetryCount - suffix.Length) + suffix;
				if (!OwnerZones().ContainsChannelName(str))
				{
					break;
				}
				count++;
			}
			return str;
		}

		public bool AddChannelObject(object e)
		{
			ChannelConfig channel = e as ChannelConfig;
			return channel != null && AddChannel(channel);
		}

		/// <summary>
		/// Branches in order: null fails, and a channel whose Source is already this list succeeds
		/// unchanged. With no ZoneCollection, the channel gets Priority 0 and MinLevel Count+1 (3
		/// when two are held), and its Label is kept. A channel whose ActiveDetail is this
		/// ZoneCollection keeps its Priority and Label and needs only room in the zone. Any other
		/// channel also needs to fit under the total MaxChannels.
		/// </summary>
		public bool AddChannel(ChannelConfig e)
		{
			bool result;
			if (e == null)
			{
				result = false;
			}
			else if (e.Source() == this)
			{
				result = true;
			}
			else if (OwnerZones() == null)
			{
				e.Detach();
				e.Priority(0);
				e.MinLevel(InnerList.Count + 1);
				e.Source(this);
				InnerList.Add(e);
				result = true;
			}
			else if (e.ActiveDetail() == OwnerZones())
			{
				if (Owner().HasRoom())
				{
					e.Detach();
					e.MinLevel(FirstFreeNumber());
					e.Source(this);
					InnerList.Add(e);
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else if (Owner().HasRoom() && OwnerZones().BelowChannelLimit())
			{
				e.Detach();
				// Priority is settled before the default Label below, so a generated name follows
				// the new Priority.
				if (OwnerZones().ContainsChannelNumber(e.Priority()))
				{
					e.Priority(FirstFreeIndex());
				}
				// A MinLevel of 0 counts as unset and gets the first free slot.
				if (e.MinLevel() == 0 || HasIndex(e.MinLevel()))
				{
					e.MinLevel(FirstFreeNumber());
				}
				if (string.IsNullOrEmpty(e.Label()))
				{
					e.Label((e.Priority() + 1).ToString(Owner().Collection().NameFormat()));
				}
				if (OwnerZones().ContainsChannelName(e.Label()))
				{
					e.Label(MakeUniqueName(e.Label()));
				}
				e.Source(this);
				InnerList.Add(e);
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public bool HasNumber(int e)
		{
			foreach (ChannelConfig o in InnerList)
			{
				ChannelConfig channel = (ChannelConfig)o;
				if (channel.Priority().Equals(e))
				{
					return true;
				}
			}
			return false;
		}

		public bool HasIndex(int e)
		{
			foreach (ChannelConfig o in InnerList)
			{
				ChannelConfig channel = (ChannelConfig)o;
				if (channel.MinLevel().Equals(e))
				{
					return true;
				}
			}
			return false;
		}

		public bool HasName(string e)
		{
			foreach (ChannelConfig o in InnerList)
			{
				ChannelConfig channel = (ChannelConfig)o;
				if (channel.Label().Equals(e))
				{
					return true;
				}
			}
			return false;
		}

		public int IndexOfChannel(ChannelConfig e)
		{
			return InnerList.IndexOf(e);
		}

		internal ChannelConfig FindByNumber(int e)
		{
			foreach (ChannelConfig o in InnerList)
			{
				ChannelConfig channel = (ChannelConfig)o;
				if (channel.Priority().Equals(e))
				{
					return channel;
				}
			}
			return null;
		}

		public ChannelConfig FindByIndex(int e)
		{
			foreach (ChannelConfig o in InnerList)
			{
				ChannelConfig channel = (ChannelConfig)o;
				if (channel.MinLevel().Equals(e))
				{
					return channel;
				}
			}
			return null;
		}

		private ChannelConfig FindByName(string e)
		{
			foreach (ChannelConfig o in InnerList)
			{
				ChannelConfig channel = (ChannelConfig)o;
				if (channel.Label().Equals(e))
				{
					return channel;
				}
			}
			return null;
		}

		public void SortByName()
		{
			if (Count > 1)
			{
				InnerList.Sort(new ChannelCollection.NameComparer());
			}
		}

		/// <summary>
		/// Orders by MinLevel, with Label breaking ties, through NumberComparer.
		/// </summary>
		public void SortByNumber()
		{
			if (Count > 1)
			{
				InnerList.Sort(new ChannelCollection.NumberComparer());
			}
		}

		/// <summary>
		/// Looks the channel up by Priority; nothing happens when no channel has it or the owner is
		/// null.
		/// </summary>
		public void RemoveByNumber(int e)
		{
			ChannelConfig channel = ChannelByNumber(e);
			if (channel != null && Owner() != null)
			{
				RemoveChannel(channel);
			}
		}

		public void RemoveChannel(ChannelConfig e)
		{
			if (e != null)
			{
				InnerList.Remove(e);
			}
		}

		/// <summary>
		/// If m is null nothing changes and e stays. Otherwise m is appended at the end with no
		/// Priority, MinLevel or Label checks, and an e not in the list is simply not removed.
		/// </summary>
		public void ReplaceChannel(ChannelConfig e, ChannelConfig m)
		{
			if (m != null)
			{
				InnerList.Remove(e);
				m.Source(this);
				InnerList.Add(m);
			}
		}

		/// <summary>
		/// NoneChannel comes first, then one item per channel in list order, built from Priority
		/// and Label; the result is not sorted.
		/// </summary>
		public List<ChannelItem> ToChannelItems()
		{
			List<ChannelItem> res = new List<ChannelItem>();
			res.Add(ChannelItem.NoneChannel);
			foreach (ChannelConfig o in InnerList)
			{
				ChannelConfig channel = (ChannelConfig)o;
				res.Add(new ChannelItem(channel.Priority(), channel.Label()));
			}
			return res;
		}

		/// <summary>
		/// A null item sorts before any channel, and two nulls give -1; Labels compare with
		/// string.CompareTo.
		/// </summary>
		private class NameComparer : IComparer
		{
			int IComparer.Compare(object x, object y)
			{
				ChannelConfig x2 = x as ChannelConfig;
				ChannelConfig y2 = y as ChannelConfig;
				int result;
				if (x2 != null && y2 != null)
				{
					result = x2.Label().CompareTo(y2.Label());
				}
				else if (x2 != null && y2 == null)
				{
					result = 1;
				}
				else
				{
					result = -1;
				}
				return result;
			}
		}

		private class NumberComparer : IComparer
		{
			int IComparer.Compare(object x, object y)
			{
				ChannelConfig x2 = x as ChannelConfig;
				ChannelConfig y2 = y as ChannelConfig;
				int result;
				if (x2 != null && y2 != null)
				{
					if (x2.MinLevel() != y2.MinLevel())
					{
						result = x2.MinLevel().CompareTo(y2.MinLevel());
					}
					else
					{
						result = x2.Label().CompareTo(y2.Label());
					}
				}
				else if (x2 != null && y2 == null)
				{
					result = 1;
				}
				else
				{
					result = -1;
				}
				return result;
			}
		}
	}
}
