/*
 * Models a scan entry: an ID, a name, receive, transmit and selected channel IDs, a weight, a hold
 * time and flags. It also holds an integer member list seeded with one entry from
 * Alerts.ChannelConfig.ReservedCodeA(). Its owner is an EntryCollection; the owner's
 * GetStartNumber() caps the member list, and its ContainsName check guards TrySetName, while with
 * no owner neither limit applies. ScanRoamItem.CreateItems reads GetId and GetName and encodes
 * these entries as groups, and ScanRoamItem.None takes its ID from GetInvalidId. CompareTo orders
 * entries by name.
 */
using System.Collections.Generic;
using System.Reflection;
namespace App.Options
{
	/// <summary>
	/// 接收组项目
	/// </summary>
	[DefaultMember("Item")]
	internal class ScanChannel : System.IComparable
	{
		/// <summary>
		/// 接收组序号列表
		/// </summary>
		private List<int> members;
		/// <summary>
		/// 接收组ID
		/// </summary>
		private int id;
		/// <summary>
		/// 接收组名
		/// </summary>
		private string name;
		/// <summary>
		/// 接收组所属容器
		/// </summary>
		private EntryCollection owner;
		private bool enabled;
		private bool locked;
		private int rxChannelId;
		private int txChannelId;
		private int sortOrder;
		private int selectedChannelId;
		private int holdMs;
		private decimal weight;
		private int priority;
		/// <summary>
		/// 无效值
		/// </summary>
		internal static int GetInvalidId()
		{
			// EncodeId maps this value to 255 whichever flag is passed, so ScanRoamItem.None keeps
			// it unchanged.
			return 255;
		}
		/// <summary>
		/// 是否可添加
		/// </summary>
		internal bool CanAddMember()
		{
			if (GetOwner() != null)
			{
				if (members != null)
				{
					// The cap comes from the owner's GetStartNumber(); with a value of 3, two
					// members can be added after the seeded one.
					if (members.Count < GetOwner().GetStartNumber())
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
		/// <summary>
		/// ID
		/// </summary>
		public int GetId()
		{
			return id;
		}
		public void SetId(int value)
		{
			id = value;
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string GetName()
		{
			return name;
		}
		public void SetName(string value)
		{
			name = value;
		}
		/// <summary>
		/// 所属
		/// </summary>
		internal EntryCollection GetOwner()
		{
			return owner;
		}
		internal void SetOwner(EntryCollection value)
		{
			owner = value;
		}
		internal bool IsEnabled()
		{
			return enabled;
		}
		internal void SetEnabled(bool value)
		{
			enabled = value;
		}
		internal bool IsLocked()
		{
			return locked;
		}
		internal void SetLocked(bool value)
		{
			locked = value;
		}
		internal int GetRxChannelId()
		{
			return rxChannelId;
		}
		internal void SetRxChannelId(int value)
		{
			rxChannelId = value;
		}
		internal int GetTxChannelId()
		{
			return txChannelId;
		}
		internal void SetTxChannelId(int value)
		{
			txChannelId = value;
		}
		internal int GetSortOrder()
		{
			return sortOrder;
		}
		internal void SetSortOrder(int value)
		{
			sortOrder = value;
		}
		internal int GetSelectedChannelId()
		{
			return selectedChannelId;
		}
		internal void SetSelectedChannelId(int value)
		{
			selectedChannelId = value;
		}
		internal int GetHoldMs()
		{
			return holdMs;
		}
		internal void SetHoldMs(int value)
		{
			holdMs = value;
		}
		internal decimal GetWeight()
		{
			return weight;
		}
		internal void SetWeight(decimal value)
		{
			weight = value;
		}
		internal int GetPriority()
		{
			return priority;
		}
		internal void SetPriority(int value)
		{
			priority = value;
		}
		/// <summary>
		/// 序列个数
		/// </summary>
		internal int GetMemberCount()
		{
			return members.Count;
		}
		/// <summary>
		/// 特定序列的序列值
		/// </summary>
		internal int GetMemberAt(int index)
		{
			return members[index];
		}
		internal void SetMemberAt(int index, int value)
		{
			members[index] = value;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public ScanChannel()
		{
			SetId(0);
			SetName((string)null);
			SetEnabled(true);
			SetLocked(true);
			// Receive and transmit start at the ID of ChannelItem.NoneChannel and the selected
			// channel at the ID of ChannelItem.SelectedChannel; the weight starts at 3 and the
			// hold at 2000.
			SetRxChannelId(RENDARENProject.BaseClass.Datas.ChannelItem.NoneChannel.ID);
			SetTxChannelId(RENDARENProject.BaseClass.Datas.ChannelItem.NoneChannel.ID);
			SetWeight(3m);
			SetSortOrder(0);
			SetSelectedChannelId(RENDARENProject.BaseClass.Datas.ChannelItem.SelectedChannel.ID);
			SetHoldMs(2000);
			// The seeded entry takes one slot of the owner's cap.
			members = new List<int>();
			members.Add(Alerts.ChannelConfig.ReservedCodeA());
		}
		public void AddMember(int value)
		{
			// Adds nothing when the cap is reached or the value is already listed; unlike
			// RxGroup.AddMember, this method does not re-sort the list.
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
		///<summary>
		///　设置名称
		///</summary>
		///<param name="value">名称</param>
		///<returns>
		///	如果可以设置返回真，【该名称在所属集合中不存在】
		///	不可设置返回假，【该名称在所属集合中已经存在】
		///</returns>
		public bool TrySetName(string value)
		{
			// Returns false and leaves the name unchanged when the owner already has an entry with
			// this name.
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
			ScanChannel other = obj as ScanChannel;
			if (other != null)
			{
				// string.CompareTo compares culture-sensitively; any object that is not a
				// ScanChannel sorts as greater.
				return GetName().CompareTo(other.GetName());
			}
			return 1;
		}
	}
}
