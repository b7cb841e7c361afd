/*
 * Stores RxGroup objects up to maxCount, keeping IDs and names distinct as they are added. TryAdd
 * picks a free ID when the given one is taken, builds a name from the format string when the name
 * is empty or already used, and sets the group's Owner to this collection. RxGroup.AllowAdd reads
 * GetMaxMembers through that Owner link to cap each group's member list, and RxGroup.TrySetName
 * uses it to reject duplicate names. Lookups are linear scans, and SortGroups orders by name
 * through RxGroup.CompareTo.
 */
using System.Collections.Generic;
using System.Collections;
using RENDARENProject.BaseClass.Datas;
namespace App.Options
{
	/// <summary>
	/// 接收组组
	/// </summary>
	internal class RxGroupCollection:CollectionBase
	{
		/// <summary>
		/// 接收组组名称显示格式
		/// </summary>
		private string format;
		/// <summary>
		/// 接收组组内允许的接收组最大值
		/// </summary>
		private int maxCount;
		/// <summary>
		/// 接收组内允许添加的频序最大值
		/// </summary>
		private int maxMembers;
		/// <summary>
		/// 是否可添加
		/// </summary>
		public bool HasRoom()
		{
			if(InnerList!=null)
			{
				if(InnerList.Count<maxCount)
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
		/// 接收组内允许频序的最大值
		/// </summary>
		internal int GetMaxMembers()
		{
			return maxMembers;
		}
		/// <summary>
		/// 接收组列表构造函数
		/// </summary>
		public RxGroupCollection(string name, int count, int lstsize)
        {
			// The constructor arguments map to the name format, the group cap and the per-group
			// member cap, in that order.
			format = name;
			maxCount = count;
			maxMembers = lstsize;
			InnerList.Clear();
		}
		/// <summary>
		/// 向接收组列表添加接收组
		/// </summary>
		/// <param name="group">接收组</param> 
		public bool TryAdd(RxGroup group)
		{
			try
			{
				if (HasRoom())
				{
					int id = group.ID;
					string groupName = group.Name;
                    if (ContainsId(id))
					{                    
						// Searches from 0 for the first unused ID; when IDs 0 to maxCount-1 are
						// all used, id ends equal to maxCount.
						id = 0;
						for (; id < maxCount; id++)
						{
							if (!ContainsId(id))
							{
								break;
							}
						}
					}
					if (string.IsNullOrEmpty(groupName))
					{
						// Example: format "00" and id 2 give the name "03".
						groupName = (id + 1).ToString(format);
					}
                    if (ContainsName(groupName))
					{
						// Tries the formatted numbers 1 through maxCount and keeps the first free
						// one, or the last one tried when none is free.
						for (int number = 1; number <= maxCount; number++)
						{
							groupName = number.ToString(format);
                            if (!ContainsName(groupName))
							{
								break;
							}
						}
					}
					group.ID= id;
					group.Name= groupName;
					group.Owner= this;
					InnerList.Add(group);
					return true;
				}
			}
			catch
			{
			}
			// Returned when the collection is full or an exception is caught above.
			return false;
		}

        /// <summary>
        /// 是否存在一个接收组使用指定的名称
        /// </summary>
        /// <param name="name">接收组名称</param> 
        /// <returns>是否存在</returns>
        public bool ContainsName(string name)
        {
            foreach (RxGroup group in InnerList)
            {
                // string.Equals here compares ordinally and is case-sensitive.
                if (group.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 是否存在指定值的接收组ID
        /// </summary>
        /// <param name="id">接收组ID</param> 
        /// <returns>是否存在</returns>
        public bool ContainsId(int id)
        {
            foreach (RxGroup group in InnerList)
            {
                if (group.ID.Equals(id))
                {
                    return true;
                }
            }
            return false;
        }

        public RxGroup FindByName(string name)
        {
            foreach (RxGroup group in InnerList)
            {
                if (group.Name.Equals(name))
                {
                    return group;
                }
            }
            return null;
        }
        public RxGroup FindById(int id)
        {
            foreach (RxGroup group in InnerList)
            {
                if (group.ID.Equals(id))
                {
                    return group;
                }
            }
            return null;
        }
        public List<RxGroup> ToList()
        {
            List<RxGroup> result = new List<RxGroup>();
            foreach (RxGroup group in InnerList)
            {
                result.Add(group);
            }
            return result;
        }
        public void SortGroups()
        {
            if (Count > 1)
            {
                InnerList.Sort();
            }
        }
		/// <summary>
		/// 移除接收组
		/// </summary> 
        public void RemoveGroup(RxGroup group)
		{
			// Removal matches by reference, since RxGroup does not override Equals.
			InnerList.Remove(group);
		}
	}
}
