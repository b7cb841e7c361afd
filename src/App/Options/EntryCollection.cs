/*
 * Collection of ScanChannel entries built on CollectionBase and capped at the count given to the
 * constructor. Add applies the same ID and name resolution as ChannelProfile.AddChannel, using
 * this collection's own format string for generated names, then records this collection as the
 * entry's owner before storing it. Lookups scan the inner list linearly, and ToList returns a
 * copy.
 */
namespace App.Options
{
    /// <summary>
    /// Digital通讯录集合类
    /// </summary>
    class EntryCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Format string handed to int.ToString when Add generates or deduplicates names.
        /// </summary>
        private string numberFormat;

        /// <summary>
        /// Upper bound on the item count, and the exclusive end of the ID search in Add.
        /// </summary>
        private int capacity;

        /// <summary>
        /// Stored as given by the constructor and returned by GetStartNumber; Add does not use it
        /// when choosing IDs.
        /// </summary>
        private int startNumber;
        /// <summary>
        /// 是否可以添加新的列表项
        /// </summary>
        public bool CanAdd()
        {
            // True while there is room: with a capacity of 8, 7 entries gives true and 8 gives
            // false.
            if (this.InnerList != null && this.InnerList.Count < this.capacity)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取在ID默认格式化定义中所使用的数据字节数
        /// </summary>
        internal int GetStartNumber()
        {
            return this.startNumber;
        }

        /// <summary>
        /// 必要的初始化
        /// </summary>
        public EntryCollection(string format, int maxCount, int number)
        {
            this.numberFormat = format;
            this.capacity = maxCount;
            this.startNumber = number;
            base.InnerList.Clear();
        }


        /// <summary>
        /// 添加到当前的列表集合
        /// </summary>
        public bool Add(ScanChannel entry)
        {
            try
            {
                if (this.CanAdd())
                {
                    int id = entry.GetId();
                    string name = entry.GetName();
                    // 判断ID值是否存在,如果存在则递增ID
                    if (this.ContainsNumber(id))
                    {
                        // 逐项扫描以查找未使用的ID值
                        id = 0;
                        // With fewer entries than the capacity, some ID from 0 to capacity minus 1
                        // is free, so the search ends in range.
                        for (; id < this.capacity; id = id + 1)
                        {
                            if (!this.ContainsNumber(id))
                            {
                                break;
                            }
                        }
                    }
                    // 若没有设定名称,自动名称定义
                    if (string.IsNullOrEmpty(name))
                    {
                        // Generated names use the final ID plus one, so an entry given ID 0 gets
                        // the formatted number 1.
                        name = (id + 1).ToString(this.numberFormat);
                    }
                    // 判断名称是否存在,如果存在则递增ID
                    if (this.ContainsName(name))
                    {
                        for (int number = 1; number <= this.capacity; number = number + 1)
                        {
                            name = number.ToString(this.numberFormat);
                            if (!this.ContainsName(name))
                            {
                                break;
                            }
                        }
                    }
                    entry.SetId(id);
                    entry.SetName(name);
                    // The owner is set just before the entry joins the list; a failure during ID
                    // or name resolution leaves the entry's ID, name and owner untouched.
                    entry.SetOwner(this);
                    // Adding through InnerList bypasses CollectionBase's OnValidate and OnInsert
                    // hooks.
                    base.InnerList.Add(entry);
                    return true;
                }
            }
            catch
            {
            }
            // A full collection or any exception inside the try yields false.
            return false;
        }

        /// <summary>
        /// 是否含有指定名称的项
        /// </summary>
        public bool ContainsName(string name)
        {
            foreach (object item in base.InnerList)
            {
                // The cast means a non-ScanChannel in the inner list throws InvalidCastException,
                // which Add turns into false.
                if (((ScanChannel)item).GetName().Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否含有指定ID的项
        /// </summary>
        public bool ContainsNumber(int id)
        {
            foreach (object item in base.InnerList)
            {
                if (((ScanChannel)item).GetId().Equals(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 得到指定名称的列表项
        /// </summary>
        public ScanChannel FindByName(string name)
        {
            foreach (ScanChannel item in base.InnerList)
            {
                if (item.GetName().Equals(name))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 得到指定ID的列表项
        /// </summary>
        public ScanChannel FindByNumber(int id)
        {
            foreach (ScanChannel item in base.InnerList)
            {
                if (item.GetId().Equals(id))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 列表转换为 List泛型列表
        /// </summary>
        public System.Collections.Generic.List<ScanChannel>
            ToList()
        {
            // Builds a new list on each call, so changes to the result do not affect this
            // collection, though the entries themselves are shared.
            System.Collections.Generic.List<ScanChannel> result = new System.Collections.Generic.List<ScanChannel>();
            foreach (ScanChannel item in base.InnerList)
            {
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// 排序
        /// </summary>
        public void Sort()
        {
            if (this.Count > 1)
            {
                // ArrayList.Sort relies on the entries' own IComparable comparison.
                base.InnerList.Sort();
            }
        }

        /// <summary>
        /// 删除指定的列表项
        /// </summary>
        public void Remove(ScanChannel entry)
        {
            // Removes the first item equal to entry and does nothing if none matches.
            base.InnerList.Remove(entry);
        }
    }
}
