/*
 * Builds a single list of selectable entries from scan groups and roam channels, each with an
 * encoded ID and a display name. EncodeId packs the kind into bit 0x80, setting it for ScanChannel
 * groups and clearing it for RoamChannel channels, and maps 127 and 255 to 255 for both kinds.
 * CreateItems feeds ScanChannel and RoamChannel data through the constructor, and the shared None
 * entry uses the invalid ID with a translated label. CompareTo and Equals both work on the encoded
 * ID and the name.
 */
using System;
using System.Collections.Generic;
using App.Options;

namespace RENDARENProject.BaseClass.Datas
{
    /// <summary>
    /// 扫描漫游的项目
    /// </summary>
    class ScanRoamItem: IComparable<ScanRoamItem>,IEquatable<ScanRoamItem>
    {
        /// <summary>
        /// 频道或频道组ID
        /// </summary>
        private int m_iID;
        /// <summary>
        /// 接收组或频道名称
        /// </summary>
        private string m_strName;
        /// <summary>
        /// 表示无选择的项目
        /// </summary>
        private static ScanRoamItem m_objNone;
        /// <summary>
        /// 频道或频道组ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_iID;
            }
            private set
            {
                m_iID = value;
            }
        }
        /// <summary>
        /// 接收组或频道名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_strName;
            }
            private set
            {
                m_strName = value;
            }
        }
        /// <summary>
        /// 表示无选择的项目
        /// </summary>
        public static ScanRoamItem None
        {
            get
            {
                return m_objNone;
            }
            private set
            {
                m_objNone = value;
            }
        }
        static ScanRoamItem()
        {
            // GetInvalidId returns 255, which EncodeId keeps as 255.
            None = new ScanRoamItem(ScanChannel.GetInvalidId(), App.Localization.Translate(1558), true);
        }
        /// <summary>
        /// 构建一个具有特定值的漫游数据
        /// </summary>
        /// <param name="ID">选择的全局项目ID</param>
        /// <param name="Name">项目名称</param>
        /// <param name="isGroup">是否为频道组</param>
        public ScanRoamItem(int ID, string Name, bool isGroup)
        {
            // The stored ID is the encoded form, so a group with ID 3 is stored as 131.
            this.ID = ScanRoamItem.EncodeId(ID, isGroup);
            this.Name = Name;
        }
        /// <summary>
        /// 将频道组与频道合并为一个列表
        /// </summary>
        /// <param name="lstGroup">频道组</param>
        /// <param name="lstChannel">频道列表</param>
        /// <returns>拼合的列表</returns>
        internal static List<ScanRoamItem> CreateItems(List<ScanChannel> lstGroup, List<RoamChannel> lstChannel)
        {
            List<ScanRoamItem> sttScanROAM = new List<ScanRoamItem>();
            // Groups come first and channels after them; a null list is skipped rather than
            // treated as an error.
            if(lstGroup!=null)
            {
                foreach(ScanChannel g in lstGroup)
                {
                    sttScanROAM.Add(new ScanRoamItem(g.GetId(),g.GetName(),true));
                }
            }
            if (lstChannel != null)
            {
                foreach (RoamChannel c in lstChannel)
                {
                    sttScanROAM.Add(new ScanRoamItem(c.GetId(), c.GetName(), false));
                }
            }
            return sttScanROAM;
        }
        /// <summary>
        /// 将指定的ID以指定的类型转化为frmscan的一个显示项
        /// </summary>
        /// <param name="ID">源ID</param>
        /// <param name="isGroup">频道组类型</param>
        public static int EncodeId(int ID,bool isGroup)
        {//0x7F与0xFF都是特殊大值,普通频道最大值
            if(ID==255||ID==127)
            {//特殊值为全局扫描 ID为127与255有相同作用，用于代表全局扫描
                return 255;
            }
            if(isGroup)
            {//频道组
                // Example: group ID 3 gives 3 | 0x80 = 131.
                return ID|0x80;
            }
            else//频道
            {
                // Example: channel ID 130 gives 130 & 0x7F = 2.
                return ID&0x7F;
            }
        }
        /// <summary>
        /// 判断绘制值是否为特殊值或频道组
        /// </summary>
        /// <param name="ID">绘制值</param>
        public static bool IsSpecialId(int ID)
        {
            if (ID == 255 || ID == 127)
            {
                return true;
            }
            else
            {
                // True when bit 0x80 is set, for example 131, and false for plain channel values
                // such as 5.
                return (ID & 0x80) > 1;
            }
        }

        public int CompareTo(ScanRoamItem other)
        {
            // Items with equal encoded IDs are ordered by name and all others by ID, so a channel
            // encoded as 2 sorts before a group encoded as 131.
            if (this.ID == other.ID)
            {
                return this.Name.CompareTo(other.Name);
            }
            return this.ID.CompareTo(other.ID);
        }

        public bool Equals(ScanRoamItem other)
        {
            // Two items are equal only when both the encoded ID and the name match, using
            // case-sensitive string equality.
            if (this.ID == other.ID && this.Name.Equals(other.Name))
            {
                return true;
            }
            return false;
        }
    }
}
