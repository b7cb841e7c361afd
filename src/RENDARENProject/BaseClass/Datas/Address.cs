/*
 * Represents one entry in an address list: a channel type (analog or digital), a call type, an ID,
 * a display name, the IDs of the groups it belongs to, and a call number. The call type and
 * channel type decide what Number means: an all-call entry has a fixed value, so both types should
 * be set before Number is read or written. AddressCollection assigns the ID, the name, the owner
 * and usually the Number when an entry is added. A single shared placeholder entry with call type
 * none is built once in the static constructor.
 */
using System;
using System.Collections.Generic;
using Alerts;
using App;
using App.Options;

namespace RENDARENProject.BaseClass.Datas
{
    /// <summary>
    /// 呼叫对象或通话组类
    /// </summary>
    public class Address : ICloneable, IComparable
    {
        #region 字段

        /// <summary>
        /// Stored number behind Number; it is written but not reported while the call type is
        /// all-call.
        /// </summary>
        private int _address;

        #endregion

        #region 属性

        internal static int MaxAnalogNumber()
        {
            return 65535;
        }

        internal static int MaxDigitalNumber()
        {
            return 65535;
        }

        /// <summary>
        /// This value, 65535, is also the ID given to the shared placeholder entry.
        /// </summary>
        internal static int MaxId()
        {
            return 65535;
        }

        internal static int MaxByteValue()
        {
            return 255;
        }

        /// <summary>
        /// A single instance built by the static constructor. DefaultAddress hands out this same
        /// object every time, so a change made by one caller is seen by all.
        /// </summary>
        private static Address newAddressWithNoName;

        internal static Address DefaultAddress()
        {
            return newAddressWithNoName;
        }

        /// <summary>
        /// Set by AddressCollection.Add. AddressCollection.Remove takes the entry out of its list
        /// without clearing this field.
        /// </summary>
        private AddressCollection _owner;

        /// <summary>
        /// 所在的数据集
        /// </summary>
        internal AddressCollection GetCollection()
        {
            return _owner;
        }

        /// <summary>
        /// 所在的数据集
        /// </summary>
        internal void SetCollection(AddressCollection collection)
        {
            _owner = collection;
        }

        /// <summary>
        /// Read by Number on every get and set, so switching the call type to or from all-call
        /// changes what Number reports.
        /// </summary>
        private Layer _addressTypeEx;

        /// <summary>
        /// 扩展的呼叫类型
        /// </summary>
        internal Layer GetCallType()
        {
            return _addressTypeEx;
        }

        /// <summary>
        /// 扩展的呼叫类型
        /// </summary>
        internal void SetCallType(Layer type)
        {
            _addressTypeEx = type;
        }

        /// <summary>
        /// Display text. AddressCollection.CreateAddress fills it from a translated string for
        /// digital entries and leaves it null for analog ones.
        /// </summary>
        private string _addressType;

        /// <summary>
        /// 呼叫类型
        /// </summary>
        public string CallTypeStr
        {
            get { return _addressType; }
            set { _addressType = value; }
        }

        /// <summary>
        /// Decides which of AddressCollection's two lists holds the entry and, for all-call
        /// entries, which fixed number applies.
        /// </summary>
        private Anchor _addressTypeAD;

        /// <summary>
        /// 通话类型（模拟、数字）
        /// </summary>
        internal virtual Anchor GetChannelType()
        {
            return _addressTypeAD;
        }

        /// <summary>
        /// 通话类型（模拟、数字）
        /// </summary>
        internal virtual void SetChannelType(Anchor addressTypeAD)
        {
            _addressTypeAD = addressTypeAD;
        }

        /// <summary>
        /// AddressCollection.Add keeps this value only if no entry of the same channel type already
        /// has it; otherwise Add picks the lowest free ID.
        /// </summary>
        private int _iD;

        /// <summary>
        /// 用于数据索引的ID，索引号
        /// </summary>
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _name;

        /// <summary>
        /// 呼叫对象名
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Null on a plain new Address. AddressCollection.CreateAddress sets an empty list, and
        /// AddressCollection's group filters read this list without a null check.
        /// </summary>
        private List<int> _groupID;

        /// <summary>
        /// 组列表
        /// </summary>
        public virtual List<int> GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        /// <summary>
        /// 呼叫号码
        /// </summary>
        public virtual int Number
        {
            // An all-call entry reports 65535 on an analog channel and 16777215 (0xFFFFFF)
            // otherwise; every other call type reports the stored value.
            get
            {
                if (GetCallType() == Layer.allCall)
                {
                    if (GetChannelType() == Anchor.analog)
                    {
                        return 65535;
                    }
                    else
                    {
                        return 16777215;
                    }
                }
                else
                {
                    return _address;
                }
            }
            // For an all-call entry the given value is ignored and the fixed one is stored
            // instead, e.g. Number = 5 on a digital all-call entry stores 16777215.
            set
            {
                if (GetCallType() == Layer.allCall)
                {
                    if (GetChannelType() == Anchor.analog)
                    {
                        _address = 65535;
                    }
                    else
                    {
                        _address = 16777215;
                    }
                }
                else
                {
                    _address = value;
                }
            }
        }

        private int _sortOrder;

        internal virtual int GetSortOrder()
        {
            return _sortOrder;
        }

        internal virtual void SetSortOrder(int value)
        {
            _sortOrder = value;
        }

        private int _rowIndex;

        internal int GetRowIndex()
        {
            return _rowIndex;
        }

        internal void SetRowIndex(int value)
        {
            _rowIndex = value;
        }
        #endregion
        /// <summary>
        /// Runs once, before Address is first used, and builds the placeholder entry: digital, call
        /// type none, a translated name, ID 65535 and no group list.
        /// </summary>
        static Address()
        {
            newAddressWithNoName = new Address();
            newAddressWithNoName.SetChannelType(Anchor.digital);
            newAddressWithNoName.SetCallType(Layer.none);
            newAddressWithNoName.Name = Localization.Translate(1558);
            newAddressWithNoName.ID = MaxId();
        }
        #region 方法

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The channel type, call type, number, ID, name and groups are copied. The channel type
            // is set first so an all-call clone keeps its fixed number.
            Address item = new Address();
            item.SetChannelType(GetChannelType());
            item.SetCallType(GetCallType());
            item.Number = Number;
            item.ID = ID;
            item.Name = Name;
            // The clone gets a new list, so changing its groups leaves the original's groups
            // alone. CallTypeStr, sort order, row index and owning collection are not carried
            // over.
            item.GroupID = GroupID == null ? null : new List<int>(GroupID);
            return item;
        }

        #endregion

        #region ICompareable 成员

        /// <summary>
        /// 比较两个呼叫对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Rows of different channel types are ordered by channel type. Within one type, names
            // are split by NameParser.IsStartWithDigit and ordered by the matched part. When the matched parts
            // are equal, the prefix is parsed as an integer, which throws if it is not numeric. A
            // non-Address argument sorts before this one.
            Address cpareto = obj as Address;
            if (cpareto != null)
            {
                if (cpareto.GetChannelType() == this.GetChannelType())
                {
                    string strmatchThis;
                    string strthisprefix;
                    strthisprefix = NameParser.IsStartWithDigit(this.Name, out strmatchThis);
                    string strprefixth, strmatchth;
                    strprefixth = NameParser.IsStartWithDigit(cpareto.Name, out strmatchth);
                    if (strmatchThis == strmatchth)
                    {
                        // A null prefix converts to 0 here.
                        int ithorder = Convert.ToInt32(strthisprefix);
                        int thorder = Convert.ToInt32(strprefixth);
                        return ithorder.CompareTo(thorder);
                    }
                    else
                    {
                        return strmatchThis.CompareTo(strmatchth);
                    }
                }
                else
                {
                    // Enum comparison uses the underlying values, so channel types sort in that
                    // numeric order.
                    return this.GetChannelType().CompareTo(cpareto.GetChannelType());
                }
            }
            else
            {
                return 1;
            }
        }

        #endregion 成员
    }
}
