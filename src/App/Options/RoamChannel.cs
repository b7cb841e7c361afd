/*
 * Models one channel entry: an ID, a name, scan settings with defaults, and an integer member list
 * that starts with one entry from Alerts.ChannelConfig.ReservedCodeA(). Once
 * RoamChannelList.TryAdd sets the owner, the owner's GetMaxMembers caps the member list, and
 * TrySetName checks new names against the owner's names. ScanRoamItem.CreateItems reads GetId and
 * GetName to list these entries as non-group items. Sorting in the owner goes through CompareTo,
 * which orders by name.
 */
using System.Collections.Generic;
using System.Reflection;
namespace App.Options
{
	/// <summary>
	/// 频道项目
	/// </summary>
	[DefaultMember("Item")]
	internal class RoamChannel : System.IComparable
	{
		/// <summary>
		/// 频道序号列表
		/// </summary>
		private List<int> members;
		/// <summary>
		/// 频道ID
		/// </summary>
		private int id;
		/// <summary>
		/// 频道名
		/// </summary>
		private string name;
		/// <summary>
		/// 频道所属容器
		/// </summary>
		private RoamChannelList owner;
		private int squelchLevel;
		private int holdTime;
		private bool skipped;
		private bool locked;
		private bool priority;
		private int sortOrder;
		private int pauseTime;
		/// <summary>
		/// 无效ID
		/// </summary>
		internal static int GetNoneId()
		{
			// The same 255 that ScanRoamItem.EncodeId and IsSpecialId treat as a special value.
			return 255;
		}
		///<summary>
		///　是否可添加
		///</summary>
		internal bool CanAddMember()
		{
			// With no owner there is no cap. With an owner the list must be shorter than
			// GetMaxMembers, so a cap of 4 allows three more entries after the seeded one.
			if (GetOwner() != null)
			{
				if (members != null)
				{
					if (members.Count < GetOwner().GetMaxMembers())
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
			else
			{
				return true;
			}
		}
		///<summary>
		///　频道ID
		///</summary>
		public int GetId()
		{
			return id;
		}
		public void SetId(int value)
		{
			id = value;
		}
		///<summary>
		///　频道名
		///</summary>
		public string GetName()
		{
			return name;
		}
		public void SetName(string value)
		{
			name = value;
		}
		///<summary>
		///　所属频道组
		///</summary>
		internal RoamChannelList GetOwner()
		{
			return owner;
		}
		internal void SetOwner(RoamChannelList value)
		{
			owner = value;
		}
		internal int GetSquelchLevel()
		{
			return squelchLevel;
		}
		internal void SetSquelchLevel(int value)
		{
			squelchLevel = value;
		}
		internal int GetHoldTime()
		{
			return holdTime;
		}
		internal void SetHoldTime(int value)
		{
			holdTime = value;
		}
		internal bool IsSkipped()
		{
			return skipped;
		}
		internal void SetSkipped(bool value)
		{
			skipped = value;
		}
		internal bool IsLocked()
		{
			return locked;
		}
		internal void SetLocked(bool value)
		{
			locked = value;
		}
		internal bool IsPriority()
		{
			return priority;
		}
		internal void SetPriority(bool value)
		{
			priority = value;
		}
		internal int GetSortOrder()
		{
			return sortOrder;
		}
		internal void SetSortOrder(int value)
		{
			sortOrder = value;
		}
		internal int GetPauseTime()
		{
			return pauseTime;
		}
		internal void SetPauseTime(int value)
		{
			pauseTime = value;
		}
		/// <summary>
		/// 频道序列个数
		/// </summary>
		internal int GetMemberCount()
		{
			return members.Count;
		}
		/// <summary>
		/// 特定序列的频道序列值
		/// </summary>
		internal int GetMemberAt(int index)
		{
			return members[index];
		}
		internal void SetMemberAt(int index, int value)
		{
			members[index] = value;
		}
		///<summary>
		/// 频道项构造函数
		///</summary>
		public RoamChannel()
		{
			SetId(0);
			SetName((string)null);
			SetSquelchLevel(-120);
			SetHoldTime(30);
			SetSortOrder(0);
			SetPauseTime(60);
			// The seeded entry counts toward the owner's cap and can be removed like any other.
			members = new List<int>();
			members.Add(Alerts.ChannelConfig.ReservedCodeA());
		}
		public void AddMember(int value)
		{
			// A full list or a value already present leaves the list unchanged, and nothing is
			// returned either way.
			if (CanAddMember())
			{
				if (!members.Contains(value))
				{
					members.Add(value);
				}
			}
		}
		public bool ContainsMember(int value)
		{
			for (int i = 0; i < members.Count; i++)
			{
				if (members[i] == value)
				{
					return true;
				}
			}
			return false;
		}
		public bool TrySetName(string value)
		{
			// Only a name unused in the owning list is accepted; without an owner any name,
			// including null, is taken.
			if (GetOwner() != null)
			{
				if (!GetOwner().ContainsName(value))
				{
					SetName(value);
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				SetName(value);
				return true;
			}
		}
		///<summary>
		///　移除指定的频道序列值
		///</summary>
		public bool RemoveMember(int value)
		{
			return members.Remove(value);
		}
		public void ClearMembers()
		{
			members.Clear();
		}
		public int CompareTo(object obj)
		{
			RoamChannel other = obj as RoamChannel;
			if (other != null)
			{
				// Ordering is by name only, using string.CompareTo; objects that are not
				// RoamChannel sort as greater.
				return GetName().CompareTo(other.GetName());
			}
			return 1;
		}
	}
}
