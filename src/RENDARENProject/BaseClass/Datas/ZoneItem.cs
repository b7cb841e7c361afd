/*
 * Carries a zone's number, name and active flag, one per zone from ZoneCollection.ToZoneItems.
 * Ordering uses the same NameParser.IsStartWithDigit split as ChannelItem, and equality compares
 * ID and Name but not Active.
 */
using App;
using System;

namespace RENDARENProject.BaseClass.Datas
{
	public class ZoneItem : IComparable<ZoneItem>, IEquatable<ZoneItem>
	{
		private int id;

		private string name;

		private bool active;

		public int ID
		{
			get
			{
				return id;
			}
			private set
			{
				id = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			private set
			{
				name = value;
			}
		}

		/// <summary>
		/// Active is the only property with a public setter; ID and Name are fixed by the
		/// constructor.
		/// </summary>
		public bool Active
		{
			get
			{
				return active;
			}
			set
			{
				active = value;
			}
		}

		/// <summary>
		/// Returns the shared defaultZone instance, with ID 65535, Active true and the same
		/// Translate(1558) text as ChannelItem.NoneChannel.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal static ZoneItem GetDefaultZone()
		{
			return defaultZone;
		}

		public ZoneItem(int id, string name, bool active)
		{
			ID = id;
			Name = name;
			Active = active;
		}

		public int CompareTo(ZoneItem other)
		{
			string str;
			string lead = NameParser.IsStartWithDigit(Name, out str);
			string otherLead;
			string otherText = NameParser.IsStartWithDigit(other.Name, out otherLead);
			int result;
			if (str == otherLead)
			{
				int tempLead = Convert.ToInt32(lead);
				int othertLead = Convert.ToInt32(otherText);
				result = tempLead.CompareTo(othertLead);
			}
			else
			{
				result = str.CompareTo(otherLead);
			}
			return result;
		}

		public bool Equals(ZoneItem other)
		{
			bool result;
			if (ID == other.ID && Name.Equals(other.Name))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private static readonly ZoneItem defaultZone = new ZoneItem(65535, Localization.Translate(1558), true);
	}
}
