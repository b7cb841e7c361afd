/*
 * Models a zone with a number, a name, an active flag and its own ChannelCollection, which the
 * constructor creates pointing back at this zone. HasRoom is false outside a collection and
 * otherwise compares the channel count with MaxZoneChannels. Detach asks the holding
 * ZoneCollection to remove the zone and then clears the back reference. Clone copies the name and
 * clones of the channels into a zone that has no collection, and CompareTo orders zones by Name.
 */
using System;

namespace Alerts
{
	/// <summary>
	/// A named, numbered zone that owns its ChannelCollection. Collection is the ZoneCollection
	/// holding it, or null.
	/// </summary>
	internal class Zone : ICloneable, IComparable
	{
		private int number;

		private bool isActive;

		private string name;

		private ChannelCollection channels;

		private ZoneCollection collection;

		[System.Runtime.CompilerServices.SpecialName]
		public int Number()
		{
			return number;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void Number(int e)
		{
			number = e;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static int MaxNumber()
		{
			return 255;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool IsActive()
		{
			return isActive;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void IsActive(bool e)
		{
			isActive = e;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string Name()
		{
			return name;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void Name(string e)
		{
			name = e;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ChannelCollection Channels()
		{
			return channels;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void Channels(ChannelCollection e)
		{
			channels = e;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ZoneCollection Collection()
		{
			return collection;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void Collection(ZoneCollection e)
		{
			collection = e;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool HasRoom()
		{
			return Collection() != null && Channels().Count < Collection().MaxZoneChannels();
		}

		public Zone()
		{
			Channels(new ChannelCollection(this));
		}

		public void Detach()
		{
			if (Collection() != null)
			{
				Collection().RemoveZone(this);
				Collection(null);
			}
		}

		public object Clone()
		{
			Zone result = new Zone();
			result.Name(Name());
			// The constructor already created a channel list, and it is replaced here. Because the
			// clone has no Collection, AddChannelObject sets the copies to Priority 0 and MinLevel
			// 1, 2, 3 in order. Number and IsActive are not copied.
			result.Channels(new ChannelCollection(result));
			foreach (object obj in Channels())
			{
				ChannelConfig channel = (ChannelConfig)obj;
				result.Channels().AddChannelObject(channel.Clone());
			}
			return result;
		}

		public int CompareTo(object obj)
		{
			int result;
			if (obj is Zone)
			{
				// Anything that is not a Zone, null included, gives 1, so this zone sorts after
				// it.
				result = Name().CompareTo(((Zone)obj).Name());
			}
			else
			{
				result = 1;
			}
			return result;
		}
	}
}
