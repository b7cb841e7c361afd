/*
 * Pairs a channel id with a name and exposes three shared sentinel items, built once in the static
 * constructor from ChannelConfig's reserved codes and Localization.Translate texts. ZoneCollection
 * sorts lists of these through CompareTo, which splits each name with NameParser.IsStartWithDigit.
 * Equality needs both id and name to match.
 */
using Alerts;
using App;
using System;
using System.Collections.Generic;

namespace RENDARENProject.BaseClass.Datas
{
	internal class ChannelItem : IComparable<ChannelItem>, IEquatable<ChannelItem>
	{
		private int id;

		private string name;

		private static ChannelItem noneChannel;

		private static ChannelItem selectedChannel;

		private static ChannelItem lastActiveChannel;

		public int ID
		{
			get
			{
				return id;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		internal static ChannelItem NoneChannel
		{
			get
			{
				return noneChannel;
			}
		}

		internal static ChannelItem SelectedChannel
		{
			get
			{
				return selectedChannel;
			}
		}

		internal static ChannelItem LastActiveChannel
		{
			get
			{
				return lastActiveChannel;
			}
		}

		static ChannelItem()
		{
			noneChannel = new ChannelItem(ChannelConfig.MaxCode(), Localization.Translate(1558));
			selectedChannel = new ChannelItem(ChannelConfig.ReservedCodeA(), Localization.Translate(3630));
			lastActiveChannel = new ChannelItem(ChannelConfig.ReservedCodeB(), Localization.Translate(3631));
		}

		public ChannelItem(int id, string name)
		{
			this.id = id;
			this.name = name;
		}

		/// <summary>
		/// False for a null or empty list; otherwise a linear search on ID alone, so items with
		/// different names still match.
		/// </summary>
		public static bool ContainsId(List<ChannelItem> dataSource, int id)
		{
			bool result;
			if (dataSource != null && dataSource.Count > 0)
			{
				for (int i = 0; i < dataSource.Count; i++)
				{
					if (id == dataSource[i].ID)
					{
						result = true;
						return result;
					}
				}
			}
			result = false;
			return result;
		}

		/// <summary>
		/// When the out values of the two splits are equal, the returned values are compared as
		/// integers via Convert.ToInt32, which gives 0 for null and throws FormatException for
		/// non-numeric text. Otherwise the out values are compared as strings.
		/// </summary>
		public int CompareTo(ChannelItem other)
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

		public bool Equals(ChannelItem other)
		{
			bool result;
			if (id == other.id && name.Equals(other.Name))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
	}
}
