/*
 * Keeps analog and digital address entries in two separate lists and enforces, per list, a size
 * limit, a single all-call entry, unique IDs and unique names. Subclasses supply the name format
 * and the two maximum lengths through protected setters, and they build the one-touch list. Every
 * add, lookup, sort and remove chooses its list from a channel type, and any type other than
 * analog means the digital list. CreateAddress makes an entry with placeholder values; Add then
 * gives it a free ID, a name, a number derived from the ID, and this collection as owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Options;
using Alerts;
using App;

namespace RENDARENProject.BaseClass.Datas
{
    /// <summary>
    /// 通信录列表，呼叫对象或组列表的基类
    /// </summary>
    public abstract class AddressCollection
    {
        #region
        /// <summary>
        /// Analog entries. Unlike the digital list this list is private, and outside code only gets
        /// a copy of it through GetAnalogList.
        /// </summary>
        private List<Address> _analog = new List<Address>();
        #endregion

        #region 构造方法
        protected AddressCollection()
        {
        }
        #endregion
        /// <summary>
        /// The same value that Address.Number reports for a digital all-call entry; HasAllCall(out
        /// int) finds all-call entries by this number.
        /// </summary>
        public const int AllCallNumber = 16777215;

        
        public abstract List<Address> GetOneTouchCallItems(bool allowShortMessage);

        /// <summary>
        /// Numeric format string passed to int.ToString when Add makes a name; with "000", an entry
        /// with ID 4 and no name is named "005".
        /// </summary>
        private string _nameFormat_RemoteCall;

        /// <summary>
        /// 默认名称格式
        /// </summary>
        public string DefaultNameFormat
        {
            get { return _nameFormat_RemoteCall; }
            protected set { _nameFormat_RemoteCall = value; }
        }

        /// <summary>
        /// Stays zero until a subclass sets it. At zero AllowAddAnalog is false, so Add refuses
        /// every analog entry.
        /// </summary>
        private int _maxLengthWithAnalog;

        /// <summary>
        /// 模拟通信录列表最大长度
        /// </summary>
        public int AnalogMaxLength
        {
            get { return _maxLengthWithAnalog; }
            protected set { _maxLengthWithAnalog = value; }
        }

        private int _maxLengthWithDigtal;

        /// <summary>
        /// 数字通信录列表最大长度
        /// </summary>
        public int DigtalMaxLength
        {
            get { return _maxLengthWithDigtal; }
            protected set { _maxLengthWithDigtal = value; }
        }

        /// <summary>
        /// 是否允许添加模拟通信录
        /// </summary>
        public bool AllowAddAnalog
        {
            get
            {
                // There is room only while Count is below the limit, e.g. two entries with a limit
                // of 3.
                if (_analog != null && _analog.Count < AnalogMaxLength)
                {
                    return true;
                }
                return false;

            }
        }

        /// <summary>
        /// 是否允许添加数字通信录
        /// </summary>
        public bool AllowAddDigital
        {
            get
            {
                if (lstDigital != null && lstDigital.Count < DigtalMaxLength)
                {
                    return true;
                }
                return false;

            }
        }

        /// <summary>
        /// 模拟通信录
        /// </summary>
        public int AnalogCount
        {
            get
            {
                if (_analog != null)
                {
                    return _analog.Count;
                }
                return 0;
            }
        }
        /// <summary>
        /// 数字通信录
        /// </summary>
        public int DigitalCount
        {
            get
            {
                if (lstDigital != null)
                {
                    return lstDigital.Count;
                }
                return 0;
            }
        }

        #region 方法

        /// <summary>
        /// 获取一个新的呼叫对象
        /// </summary>
        /// <param name="addressType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        internal virtual Address CreateAddress(Anchor addressType, Layer type)
        {
            // Number here is only a placeholder. Add later overwrites it with ID + 1 except on
            // analog group entries, and the all-call setter keeps its fixed value, so only the
            // analog group number 0xE000 survives. The channel type and call type are set first so
            // that the Number setter sees them.
            Address address = new Address();
            address.SetChannelType(addressType);
            address.SetCallType(type);
            address.GroupID = new List<int>();

            if (addressType == Anchor.analog)
            {
                if (type == Layer.individual)
                {
                    address.Number = 0x1;
                }
                else if (type == Layer.group)
                {
                    address.Number = 0xe000;
                }
                else if (type == Layer.allCall)
                {
                    address.Number = 0xffff;
                }
                else
                {
                    // Analog lists take only individual, group and all-call entries; any other
                    // type, including none, throws ArgumentException.
                    throw new ArgumentException("模拟通信录不支持除单呼、组呼、全呼以外的呼叫类型。");
                }
            }
            else
            {
                if (type == Layer.allCall)
                {
                    address.Number = 16777215;
                }
                else
                {
                    address.Number = 0x1;
                }

                // Digital entries get translated type text; every type other than group and
                // individual, including all-call and none, gets the third text. Analog entries
                // keep a null CallTypeStr.
                if (type == Layer.group)
                {
                    address.CallTypeStr = Localization.Translate(2108);
                }
                else if (type == Layer.individual)
                {
                    address.CallTypeStr = Localization.Translate(2106);
                }
                else
                {
                    address.CallTypeStr = Localization.Translate(2819);
                }
            }
            return address;
        }

        /// <summary>
        /// 添加模拟或数字通信录列表
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public virtual bool Add(Address address)
        {
            // Any exception inside, for example from HasName meeting a listed entry with a null
            // Name, is swallowed and reported as false, so a false result does not tell which
            // check failed.
            try
            {
                if (address == null)
                {
                    return false;
                }

                List<Address> lstAddress;
                bool allow;
                int maxLen;
                if (address.GetChannelType() == Anchor.analog)
                {
                    lstAddress = _analog;
                    allow = AllowAddAnalog;
                    maxLen = AnalogMaxLength;
                }
                else
                {
                    lstAddress = lstDigital;
                    allow = AllowAddDigital;
                    maxLen = DigtalMaxLength;
                }
                // A full list skips everything below and returns false.
                if (allow)
                {
                    if (address.GetCallType() == Layer.allCall)
                    {
                        // A second all-call entry in the same list is refused outright rather than
                        // renamed.
                        if (HasAllCall(lstAddress))
                        {
                            return false;
                        }
                    }
                    int iD = address.ID;
                    string name = address.Name;
                    // On an ID clash the lowest free ID counting up from 0 is taken, e.g. existing
                    // IDs 0, 1, 3 and an incoming ID of 1 give 2. Because the list holds fewer
                    // than maxLen entries, some ID below maxLen is always free.
                    if (HasId(lstAddress, iD))
                    {
                        iD = 0;
                        while (iD < maxLen)
                        {
                            if (!HasId(lstAddress, iD))
                            {
                                break;
                            }
                            iD++;
                        }
                    }
                    // An empty name becomes the new ID plus one in the default format, so ID 2
                    // gives 3 formatted.
                    if (string.IsNullOrEmpty(name))
                    {
                        name = (iD + 1).ToString(DefaultNameFormat);
                    }
                    // On a name clash the candidates 1 to maxLen are tried in order and the first
                    // unused one wins. Because the list holds fewer than maxLen entries, one
                    // candidate is free as long as the format gives distinct text for distinct
                    // numbers. Names compare case-sensitively.
                    if (HasName(lstAddress, name))
                    {
                        for (int i = 1; i <= maxLen; i++)
                        {
                            name = i.ToString(DefaultNameFormat);
                            if (!HasName(lstAddress, name))
                            {
                                break;
                            }
                        }
                    }
                    address.ID = iD;
                    // The number is derived from the ID and is unique whenever the ID is, except
                    // for analog group rows, which keep their group number, and all-call rows,
                    // whose setter keeps the fixed value.
                    if (!(address.GetChannelType() == Anchor.analog && address.GetCallType() == Layer.group))
                    {
                        address.Number = iD + 1;
                    }
                    // The entry is appended, so a list keeps insertion order until one of the sort
                    // methods runs.
                    address.Name = name;
                    address.SetCollection(this);
                    lstAddress.Add(address);

                    return true;
                }
            }
            catch { }
            return false;
        }
        #region 检查是否存在全呼对象

        /// <summary>
        /// 检查通信录中是否存在全呼对象
        /// </summary>
        private bool HasAllCall(List<Address> lstAddress)
        {
            // Tests the call type, whereas HasAllCall(out int) tests the number.
            foreach (Address item in lstAddress)
            {
                if (item.GetCallType().Equals(Layer.allCall))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion 检查是否存在全呼对象

        #region 检查是否存在指定ID的对象
        /// <summary>
        /// 检查通信录中是否存在全呼对象
        /// </summary>
        internal bool TypeHasAllCall(Anchor type)
        {
            List<Address> lstLocal;
            if (type == Anchor.analog)
            {
                lstLocal = _analog;
            }
            else
            {
                lstLocal = lstDigital;
            }
            return HasAllCall(lstLocal);
        }

        /// <summary>
        /// 检查通信录中是否存在指定ID的对象
        /// </summary>
        private bool HasId(List<Address> lstAddress, int id)
        {
            // Linear scan. Add's free-ID search calls it once per candidate, which makes that
            // search quadratic in the list size.
            foreach (Address address in lstAddress)
            {
                if (address.ID.Equals(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查通信录中是否存在指定ID的对象
        /// </summary>
        internal bool TypeHasId(Anchor type, int id)
        {
            List<Address> lst;
            if (type == Anchor.analog)
            {
                lst = _analog;
            }
            else
            {
                lst = lstDigital;
            }
            return HasId(lst, id);
        }

        /// <summary>
        /// 检查通信录中是否存在指定Name的对象
        /// </summary>
        private bool HasName(List<Address> lstAddress, string name)
        {
            foreach (Address address in lstAddress)
            {
                if (address.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查通信录中是否存在指定Name的对象
        /// </summary>
        internal bool TypeHasName(Anchor type, string name)
        {
            List<Address> lst;
            if (type == Anchor.analog)
            {
                lst = _analog;
            }
            else
            {
                lst = lstDigital;
            }
            // Same test as HasName, written out in full; a listed entry with a null Name throws.
            foreach (Address address in lst)
            {
                if (address.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion 检查是否存在指定ID的对象

        #region 根据ID查抄对象

        /// <summary>
        /// 根据ID查抄对象
        /// </summary>
        internal Address FindById(Anchor type, int id)
        {
            List<Address> lst;
            if (type == Anchor.analog)
            {
                lst = _analog;
            }
            else
            {
                lst = lstDigital;
            }
            // Returns the first match in list order, or null when no entry has the ID.
            foreach (Address address in lst)
            {
                if (address.ID.Equals(id))
                {
                    return address;
                }
            }
            return null;
        }
        #endregion 根据ID查抄对象

        #region 查找（根据名称）

        /// <summary>
        /// 根据名称查找
        /// </summary>
        internal Address FindByName(Anchor type, string name)
        {
            List<Address> lst;
            if (type == Anchor.analog)
            {
                lst = _analog;
            }
            else
            {
                lst = lstDigital;
            }
            // Returns the first exact, case-sensitive name match, or null.
            foreach (Address address in lst)
            {
                if (address.Name.Equals(name))
                {
                    return address;
                }
            }
            return null;
        }
        #endregion 查找（根据名称）

        #region 排序

        /// <summary>
        /// 对列表按名称进行排序
        /// </summary>
        internal void SortByName(Anchor type)
        {
            List<Address> lst;
            if (type == Anchor.analog)
            {
                lst = _analog;
            }
            else
            {
                lst = lstDigital;
            }
            // Lists of zero or one entry are left alone. List.Sort is unstable, so entries that
            // compare equal may change places.
            if (lst.Count > 1)
            {
                lst.Sort(new NameComparer());
            }
        }

        /// <summary>
        /// 对列表按呼叫类型和名称进行排序
        /// </summary>
        internal void SortByTypeAndName(Anchor type)
        {
            List<Address> lst;
            if (type == Anchor.analog)
            {
                lst = _analog;
            }
            else
            {
                lst = lstDigital;
            }
            if (lst.Count > 1)
            {
                lst.Sort(new TypeNameComparer());
            }
        }

        #region 比较器

        /// <summary>
        /// Orders entries by string.CompareTo on Name, which follows the current culture. A
        /// non-null entry sorts after null, and a null x sorts before anything, even another null.
        /// </summary>
        private class NameComparer : IComparer<Address>
        {
            #region IComparer<Address> 成员
            public int Compare(Address x, Address y)
            {
                if (x != null && y != null)
                {
                    return x.Name.CompareTo(y.Name);
                }
                else if (x != null && y == null)
                {
                    return 1;
                }
                return -1;
            }
            #endregion
        }
        /// <summary>
        /// Groups entries by the underlying value of their call type, then orders them by Name as
        /// NameComparer does; nulls are placed the same way.
        /// </summary>
        private class TypeNameComparer : IComparer<Address>
        {
            #region IComparer<Address> 成员

            public int Compare(Address x, Address y)
            {
                if (x != null && y != null)
                {
                    if (x.GetCallType() != y.GetCallType())
                    {
                        return x.GetCallType().CompareTo(y.GetCallType());
                    }
                    else
                    {
                        return x.Name.CompareTo(y.Name);
                    }
                }
                else if (x != null && y == null)
                {
                    return 1;
                }
                return -1;
            }
            #endregion
        }
        #endregion 比较器
        #endregion 排序
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="address">要删除的通信录对象</param>
        public void Remove(Address address)
        {
            // List.Remove matches by reference here, since Address does not override Equals. An
            // entry that is not in the list is ignored.
            if (address != null)
            {
                if (address.GetChannelType() == Anchor.analog)
                {
                    _analog.Remove(address);
                }
                else
                {
                    lstDigital.Remove(address);
                }
            }
        }

        /// <summary>
        /// 获取全部模拟通信录列表
        /// </summary>
        /// <returns></returns>
        public List<Address> GetAnalogList()
        {
            // Returns a new list holding the same entries, so adding to or removing from the
            // result does not change the collection, while edits to the entries themselves do.
            List<Address> addresses = new List<Address>();
            if (lstDigital != null)
            {
                foreach (Address item in _analog)
                {
                    addresses.Add(item);
                }
            }
            return addresses;
        }

        /// <summary>
        /// 获取全部数字通信录列表
        /// </summary>
        /// <returns></returns>
        public List<Address> GetDigitalList()
        {
            // Returns the live list itself, so changes to it change the collection directly and
            // skip Add's limit, ID and name checks.
            if (lstDigital != null)
            {
                return lstDigital;
            }
            return null;
        }

        /// <summary>
        /// Digital entries. The field is protected so subclasses can fill or replace it, and every
        /// digital-side method reads it.
        /// </summary>
        protected List<Address> lstDigital = new List<Address>();

        /// <summary>
        /// 是否有全呼用户
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>

        public bool HasAllCall(out int rowID)
        {
            // rowID is the index of the first entry whose Number equals AllCallNumber, or 0 when
            // none does; if the third entry is the all-call entry, rowID is 2.
            rowID = 0;
            if (lstDigital != null)
            {
                var qry = from item in lstDigital
                          where item.Number == AllCallNumber
                          select item;
                if (qry.Count() > 0)
                {
                    rowID = lstDigital.IndexOf(qry.ToList()[0]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取组呼对象列表
        /// </summary>
        /// <returns></returns>
        public List<Address> GetDigitalGroupCallItems()
        {
            // Returns a new list of the digital entries whose call type is group, in list order.
            List<Address> addresses = new List<Address>();
            if (lstDigital != null)
            {
                foreach (Address item in lstDigital)
                {
                    if (item.GetCallType() == Layer.group)
                    {
                        addresses.Add(item);
                    }
                }
            }
            return addresses;
        }

        /// <summary>
        /// 获取可用的呼叫对象列表
        /// </summary>
        /// <returns></returns>
        public List<Address> GetAvailableAddressList()
        {
            List<Address> tmp = new List<Address>();
            if (lstDigital != null)
            {
                foreach (Address item in lstDigital)
                {
                    // Selects entries that belong to no group; an entry whose GroupID is null
                    // throws NullReferenceException.
                    if (item.GroupID.Count == 0)
                    {
                        tmp.Add(item);
                    }
                }
                return tmp;
            }
            else
            {
                return tmp;
            }
        }

        /// <summary>
        /// 获取组员列表
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public List<Address> GetMemberGroupList(int groupID)
        {
            List<Address> tmp = new List<Address>();
            if (lstDigital != null)
            {
                foreach (Address item in lstDigital)
                {
                    // Selects entries whose group list contains the given group ID; a null GroupID
                    // throws here too.
                    if (item.GroupID.Contains(groupID))
                    {
                        tmp.Add(item);
                    }
                }
                return tmp;
            }
            else
            {
                return tmp;
            }
        }

        /// <summary>
        /// 获取全部列表(数字)
        /// </summary>
        /// <returns></returns>
        public List<Address> GetAllList()
        {
            // Returns the same live list as GetDigitalList, so changes to it act on the collection
            // in the same way.
            return lstDigital;
        }
        #endregion
    }
}
