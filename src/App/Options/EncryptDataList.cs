/*
 * A CollectionBase list of EncryptData entries with a capacity limit, a .NET number format string
 * used to build default names, and a Compression object that is only stored and handed back.
 * AddItem is the way in: it turns away null or a full list, moves a clashing ID to the lowest free
 * one from 1 upward, fills in or replaces a taken name from that format, sets the key ID to ID
 * plus one, becomes the entry's owner and appends it. Lookups scan the list in order, and
 * ToggleSortOrder sorts by name through the nested comparer.
 */
using System;
using System.Collections.Generic;
using RENDARENProject.BaseClass.Datas;
using App.Options;
using System.Windows.Forms;
using App;

namespace App.Options
{
    class EncryptDataList:System.Collections.CollectionBase
    {
        private string numberFormat;
        /// <summary>
        /// 默认前缀
        /// </summary>
        public string GetNumberFormat()
        {
            return this.numberFormat;
        }
        protected void SetNumberFormat(string value)
        {
            this.numberFormat = value;
        }

        private int capacity;
        /// <summary>
        /// 最大容量
        /// </summary>
        public int GetCapacity()
        {
            return this.capacity;
        }
        protected void SetCapacity(int value)
        {
            this.capacity = value;
        }

        private int limit;
        /// <summary>
        /// 最大返回
        /// </summary>
        public int GetLimit()
        {
            return this.limit;
        }
        protected void SetLimit(int value)
        {
            this.limit = value;
        }

        public bool HasRoom()
        {
            // True only while fewer entries than the capacity are held; with capacity 16 and 16
            // entries it returns false, and a capacity of zero or less never has room.
            if (this.InnerList.Count < this.GetCapacity())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private Compression settings;
        public Compression GetSettings()
        {
            return this.settings;
        }
        protected void SetSettings(Compression value)
        {
            this.settings = value;
        }

        public EncryptDataList(string nDefaultPrefix, int nSizeMax, Compression pDelegation, int nCountMax)
        {
            this.SetNumberFormat(nDefaultPrefix);
            this.SetCapacity(nSizeMax);
            this.SetSettings(pDelegation);
            this.SetLimit(nCountMax);
            InnerList.Clear();
        }
        public virtual EncryptData CreateItem()
        {
            return new EncryptData();
        }

        private bool ascending = true;//排序用
        /// <summary>
        /// 增加校验数据
        /// </summary>
        /// <param name="pEncryptData"></param>
        /// <returns></returns>
        public virtual bool AddItem(EncryptData pEncryptData)
        {
            try
            {
                if (pEncryptData != null)
                {
                    if (this.HasRoom() == true)
                    {
                        int nID = pEncryptData.ID;
                        string nName = pEncryptData.Name;

                        if (ContainsId(nID))
                        {
                            // The search starts at 1, so ID 0 is never given as a replacement;
                            // with IDs 0, 1 and 2 taken it settles on 3.
                            nID = 1;
                            while (nID < this.GetCapacity())
                            {
                                if (!this.ContainsId(nID))
                                {
                                    break;
                                }
                                nID++;
                            }
                        }

                        if (string.IsNullOrEmpty(nName))
                        {
                            // The default name counts from one: an ID of 0 with format "000" gives
                            // "001".
                            nName = (nID + 1).ToString(this.GetNumberFormat());
                        }

                        if (this.ContainsName(nName))
                        {
                            // Tries names built from 1, 2, 3 and so on up to the capacity in the
                            // same format and keeps the first one not in use.
                            for (int i = 1; i <= this.GetCapacity(); i++)
                            {
                                nName = i.ToString(this.GetNumberFormat());
                                if (!this.ContainsName(nName))
                                {
                                    break;
                                }
                            }
                        }

                        pEncryptData.ID = nID;
                        // The key ID is always one more than the final ID, whatever key ID the
                        // entry came in with.
                        pEncryptData.KeyID = nID + 1;

                        pEncryptData.Name = nName;
                        // Owner lets the entry's TrySetName and TrySetId check for clashes against
                        // this list.
                        pEncryptData.Owner = this;
                        this.InnerList.Add(pEncryptData);
                        return true;
                    }
                }
            }
            catch 
            {
            }
            // Reached for null, a full list, or any exception thrown above, which is swallowed;
            // the caller only sees false.
            return false;
        }
        public void RemoveItem(EncryptData pEncryptData)
        {
            // Removes the first matching entry, if any, but leaves its Owner pointing at this
            // list, so its TrySetName and TrySetId keep checking against it.
            this.InnerList.Remove(pEncryptData);
        }
        public bool ContainsId(int nID)
        {
            foreach (object tag in this.InnerList)
            {
                if (((EncryptData)tag).ID == nID)
                {
                    return true;
                }
            }
            return false;
        }
        public bool ContainsName(string nName)
        {
            foreach (object tag in this.InnerList)
            {
                if (((EncryptData)tag).Name == nName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the first entry with that ID in list order, or null when none has it.
        /// </summary>
        public EncryptData FindById(int nID)
        {
            foreach (EncryptData info in this.InnerList)
            {
                if (info.ID == nID)
                {
                    return info;
                }
            }
            return null;
        }
        public EncryptData FindByKeyId(int nID)
        {
            foreach (EncryptData info in this.InnerList)
            {
                if (info.KeyID == nID)
                {
                    return info;
                }
            }
            return null;
        }
        public EncryptData FindByName(string nName)
        {
            foreach (EncryptData info in this.InnerList)
            {
                if (info.Name == nName)
                {
                    return info;
                }
            }
            return null;
        }
        public List<EncryptData> GetAll()
        {
            // A new list holding the same entry objects, so adding to or removing from it leaves
            // this collection alone while changes to an entry show in both.
            List<EncryptData> ma = new List<EncryptData>();
            foreach (EncryptData info in this.InnerList)
            {
                ma.Add(info);
            }
            return ma;
        }
        public List<EncryptData> GetAllWithNone()
        {
            List<EncryptData> ma = new List<EncryptData>();
            // A fresh placeholder entry, built on each call with its own random key; it is not
            // added to this collection and has no owner.
            EncryptData info = new EncryptData();
            info.ID = EncryptData.InvaildID;
            info.Name = Localization.Translate(0X720);
            ma.Add(info);
            foreach (EncryptData tag in this.InnerList)
            {
                ma.Add(tag);
            }
            return ma;
        }

        public void ToggleSortOrder()
        {
            // With zero or one entry nothing is sorted and the direction flag is not flipped.
            if (this.Count > 1)
            {
                if (this.ascending)
                {
                    this.InnerList.Sort(new NameComparer(SortOrder.Ascending));
                }
                else
                {
                    this.InnerList.Sort(new NameComparer(SortOrder.Descending));
                }
                this.ascending = !this.ascending;
            }
        }
        /// <summary>
        /// 名称排序用
        /// </summary>
        public class NameComparer : System.Collections.IComparer
        {
            /// <summary>
            /// The direction is static, so building a comparer changes it for every NameComparer at
            /// once.
            /// </summary>
            private static int direction = 1;
            public NameComparer(SortOrder eOrder)
            {
                if (eOrder == SortOrder.Descending)
                {
                    direction = -1;
                }
                else if(eOrder == SortOrder.Ascending)
                {
                    direction = 1;
                }
            }
            public int Compare(Object x, Object y)
            {
                EncryptData ainfo = (EncryptData)x;
                EncryptData binfo = (EncryptData)y;
                if (x != null && y != null)
                {
                    return binfo.Name.CompareTo(ainfo.Name) * direction;
                }
                return 1;
            }
        }
    }
}
