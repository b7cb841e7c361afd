/*
 * Models a receive group: an ID, a name, an owning RxGroupCollection and a sorted list of distinct
 * integers. Unlike RoamChannel and ScanChannel, this class starts with an empty list, and
 * AddMember keeps it in ascending order. Once RxGroupCollection.TryAdd sets Owner, AllowAdd caps
 * the list at the collection's GetMaxMembers, and TrySetName refuses names the collection already
 * holds. The indexer reads and writes list positions with a bounds check, and CompareTo orders
 * groups by name for sorting.
 */
using System;
using System.Collections.Generic;

namespace RENDARENProject.BaseClass.Datas
{
    /// <summary>
    /// 接收组
    /// </summary>
    class RxGroup:IComparable
    {
        /// <summary>
        /// 无效ID
        /// </summary>
        static internal int InvaildID
        {
            get
            {
                // The same 255 that ScanRoamItem.EncodeId treats as special.
                return 255;
            }
        }
        /// <summary>
        /// 序号列表
        /// </summary>
        private List<int> m_lstListNum;
        /// <summary>
        /// 接收组ID
        /// </summary>
        private int m_iRxGroupID;
        /// <summary>
        /// 接收组名
        /// </summary>
        private string m_sRxGroupName;
        /// <summary>
        /// 所属接收组集合
        /// </summary>
        private App.Options.RxGroupCollection m_objOwner;

        /// <summary>
        /// 是否可添加
        /// </summary>
        internal bool AllowAdd
        {
            get
            {
                // Without an owner any number may be added. With an owner the count must stay
                // below GetMaxMembers, so a cap of 16 allows 16 entries.
                if (m_objOwner!=null)
                {
                    if (m_lstListNum != null)
                    {
                        if(m_lstListNum.Count<m_objOwner.GetMaxMembers())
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
        }

        /// <summary>
        /// 接收组ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_iRxGroupID;
            }
            set
            {
                m_iRxGroupID = value;
            }
        }
        /// <summary>
        /// 接收组名
        /// </summary>
        public string Name
        {
            get
            {
                return m_sRxGroupName;
            }
            set
            {
                m_sRxGroupName = value;
            }
        }
        /// <summary>
        /// 所属接收组集合
        /// </summary>
        internal App.Options.RxGroupCollection Owner
        {
            get
            {
                return m_objOwner;
            }
            set
            {
                this.m_objOwner = value;
            }
        }
        /// <summary>
        /// 序列个数
        /// </summary>
        internal int Count
        {
            get
            {
                return m_lstListNum.Count;
            }
        }   
        /// <summary>
        /// 特定序列的序列值
        /// </summary>
        internal int this[int index]
        {
            set
            {
                // Indexed writes replace the value in place, with no re-sort and no duplicate
                // check.
                if (index >= 0 && index < m_lstListNum.Count)
                {
                    m_lstListNum[index] = value;
                }
                else
                {
                    // Indices below 0, or at Count and beyond, throw IndexOutOfRangeException
                    // rather than the ArgumentOutOfRangeException that List<int> would throw.
                    throw new IndexOutOfRangeException();
                }
            }
            get
            {
                if (index >= 0 && index < m_lstListNum.Count)
                {
                    return m_lstListNum[index];
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
            }
        }
        /// <summary>
        /// 接收组构造函数
        /// </summary>
        public RxGroup()
        {
            this.ID = 0;
            this.Name = null;
            // The list is created here and never replaced, so Count and the indexer can rely on
            // it.
            m_lstListNum=new List<int>();
        }

        public void AddMember(int value)
        {
            if (AllowAdd)
            {
                // Duplicates and additions past the cap are ignored. After each new value the
                // whole list is sorted, so adding 9, 2 and 5 leaves 2, 5, 9.
                if (!m_lstListNum .Contains(value))
                {
                    m_lstListNum.Add(value);
                    m_lstListNum.Sort();
                }
            }
        }
                

        /// <summary>
        /// 设置接收组名称
        /// </summary>
        /// <param name="name">接收组名</param>
        /// <returns>
        /// 如果可以设置返回真
        /// 不可设置返回假
        /// </returns>
        public bool TrySetName(string name)
        {
            if (Owner!=null)
            {
                // Comparison is by exact, case-sensitive name, so while the group is owned,
                // renaming it to its current name is refused.
                if (!Owner.ContainsName(name))
                {
                    this.Name = name;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                this.Name = name;
                return true;
            }
        }
        /// <summary>
        /// 移除指定的序列值
        /// </summary>
        public bool RemoveMember(int value)
        {
            // Removes the first occurrence, which is the only one when values were added through
            // AddMember.
            return m_lstListNum.Remove(value);
        }

        public void ClearMembers()
        {
            m_lstListNum.Clear();
        }

        public int CompareTo(object obj)
        {
            RxGroup other = obj as RxGroup;
            if (other != null)
            {
                // RxGroupCollection.SortGroups relies on this name ordering; objects that are not
                // RxGroup sort as greater.
                return Name.CompareTo(other.Name);
            }
            return 1;
        }
    }
}
