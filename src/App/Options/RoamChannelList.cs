/*
 * Holds RoamChannel objects up to a fixed count and keeps their IDs and names distinct on insert.
 * TryAdd renumbers a clashing ID, fills in or replaces a name through the format string, and sets
 * the channel's owner. That owner link lets the channel later check names and its member cap
 * against this list. Lookups scan the list linearly by name or ID, and SortChannels orders by name
 * through RoamChannel.CompareTo.
 */
using System.Collections.Generic;
using System.Collections;
namespace App.Options
{
	/// <summary>
	/// 频道组
	/// </summary>
	internal class RoamChannelList : CollectionBase
	{
		/// <summary>
		/// 频道组名称显示格式
		/// </summary>
		private string format;
		/// <summary>
		/// 频道组内允许的频道最大值
		/// </summary>
		private int maxCount;
		/// <summary>
		/// 频道内允许添加的频序最大值
		/// </summary>
		private int maxMembers;
		///<summary>
		///　是否可添加
		///</summary>
		public bool HasRoom()
		{
			if (InnerList != null)
			{
				if (InnerList.Count < maxCount)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 频道内允许频序的最大值
		/// </summary>
		internal int GetMaxMembers()
		{
			return maxMembers;
		}
		///<summary>
		///　频道列表构造函数
		///</summary>
		public RoamChannelList(string format, int maxCount, int maxMembers)
		{
			this.format = format;
			this.maxCount = maxCount;
			this.maxMembers = maxMembers;
			InnerList.Clear();
		}
		/// <summary>
		/// 向频道列表添加频道
		/// </summary>
		/// <param name="channel">频道</param> 
		public bool TryAdd(RoamChannel channel)
		{
			try
			{
				if (HasRoom())
				{
					int id = channel.GetId();
					string name = channel.GetName();
					// A taken ID is replaced by the lowest free one from 0 up; if every ID below
					// maxCount is used, the loop ends with id equal to maxCount.
					if (ContainsId(id))
					{
						id = 0;
						for (; id < maxCount; id++)
						{
							if (!ContainsId(id))
							{
								break;
							}
						}
					}
					if (string.IsNullOrEmpty(name))
					{
						// With format "000" and id 4 the generated name is "005".
						name = (id + 1).ToString(format);
					}
					if (ContainsName(name))
					{
						// Tries the formatted numbers 1 through maxCount and keeps the first free
						// one, or the last one tried when all are taken.
						for (int number = 1; number <= maxCount; number++)
						{
							name = number.ToString(format);
							if (!ContainsName(name))
							{
								break;
							}
						}
					}
					channel.SetId(id);
					channel.SetName(name);
					// The back-link lets RoamChannel.CanAddMember and TrySetName consult this
					// list.
					channel.SetOwner(this);
					InnerList.Add(channel);
					return true;
				}
			}
			catch
			{
			}
			// Reached when the list is full or when any step above throws.
			return false;
		}
		/// <summary>
		/// 根据频道名称判断是否存在
		/// </summary>
		/// <param name="name">频道名称</param> 
		/// <returns>是否存在</returns>
		public bool ContainsName(string name)
		{
			foreach (RoamChannel channel in InnerList)
			{
				if (channel.GetName().Equals(name))
				{
					return true;
				}
			}
			return false;
		}
		public bool ContainsId(int id)
		{
			foreach (RoamChannel channel in InnerList)
			{
				if (channel.GetId().Equals(id))
				{
					return true;
				}
			}
			return false;
		}
		public RoamChannel FindByName(string name)
		{
			foreach (RoamChannel channel in InnerList)
			{
				if (channel.GetName().Equals(name))
				{
					return channel;
				}
			}
			return null;
		}
		public RoamChannel FindById(int id)
		{
			foreach (RoamChannel channel in InnerList)
			{
				if (channel.GetId().Equals(id))
				{
					return channel;
				}
			}
			return null;
		}
		public List<RoamChannel> ToList()
		{
			List<RoamChannel> result = new List<RoamChannel>();
			foreach (RoamChannel channel in InnerList)
			{
				result.Add(channel);
			}
			return result;
		}
		public void SortChannels()
		{
			if (Count > 1)
			{
				InnerList.Sort();
			}
		}
		///<summary>
		///　移除频道
		///</summary> 
		public void RemoveChannel(RoamChannel channel)
		{
			InnerList.Remove(channel);
		}
	}
}
