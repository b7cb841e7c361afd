/*
 * Keeps one profile's channels and red alerts in two lists, each capped by a limit fixed at
 * construction, together with profile-wide flags and numeric settings that start from constructor
 * defaults. AddChannel and AddAlert are the guarded entry points. Each checks that its list still
 * has room and moves a colliding ID to the lowest free number. It then generates or deduplicates
 * the name, using the profile name as a numeric format string, writes the results back onto the
 * item and appends it. The Find and Contains methods scan the lists linearly, and SortAlerts
 * orders alerts by name through DigitalRedAlert.CompareTo.
 */
namespace App.Options
{
    using RENDARENProject.BaseClass.Datas;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Digital区集合类
    /// </summary>
    internal class ChannelProfile
    {
        /// <summary>
        /// Created empty by the constructor; GetChannels hands out this same list, so anything
        /// added through it skips the limit and the ID and name checks in AddChannel.
        /// </summary>
        private List<Channel> channels;
        /// <summary>
        /// Alert counterpart of channels, likewise created in the constructor and exposed live
        /// through GetAlerts.
        /// </summary>
        private List<DigitalRedAlert> alerts;

        /// <summary>
        /// Besides naming the profile, this text is passed to int.ToString as the format for
        /// generated channel and alert names.
        /// </summary>
        private string profileName;
        /// <summary>
        /// Upper bound on the channel count, and also the exclusive end of the ID search range in
        /// AddChannel.
        /// </summary>
        private int maxChannels;
        /// <summary>
        /// Plays the same role as maxChannels, for the alert list and AddAlert.
        /// </summary>
        private int maxAlerts;
        /// <summary>
        /// 允许发射
        /// </summary>
        private bool locked;
        /// <summary>
        /// 发送前扫描空闲信道，检查是否空闲
        /// </summary>
        private bool readOnly;
        /// <summary>
        /// Scan_Rx_Channel_Start
        /// </summary>
        private bool autoNumber;
        /// <summary>
        /// 扫描延时
        /// </summary>
        private int nameLength;
        /// <summary>
        /// 禁止扫描
        /// </summary>
        private bool showNames;
        /// <summary>
        /// RDAC启用标志
        /// </summary>
        private bool showNumbers;
        /// <summary>
        /// 插销超时
        /// </summary>
        private int pageSize;
        /// <summary>
        /// 监听密码启用标志
        /// </summary>
        private bool sortByName;
        /// <summary>
        /// 遥毙
        /// </summary>
        private int displayWidth;
        /// <summary>
        /// 慢速数据间隔时长
        /// </summary>
        private int displayHeight;
        /// <summary>
        /// 发射停闭尾音类型
        /// </summary>
        private int timeout;
        /// <summary>
        /// RDAC循环后不空闲尝试,异常行为
        /// </summary>
        private bool verifyOnWrite;
        /// <summary>
        /// RDAC Turn On Delay (seconds) RDAC打开标志
        /// </summary>
        private int retryCount;
        /// <summary>
        /// RDAC Repeat Delay (seconds) RDAC重新发送次数
        /// </summary>
        private int retryDelay;
        /// <summary>
        /// 发射开始后加入时间(快速启动),RDAC发射前延时（毫秒）
        /// </summary>
        private int scanLimit;
        /// <summary>
        /// 腕带开关,慢速数据帧时间
        /// </summary>
        private int pollInterval;
        /// <summary>
        /// threshold for squelch auto-configuration内部静噪元素配置阀值
        /// </summary>
        private int bufferDepth;
        /// <summary>
        /// 区域名称
        /// </summary>
        public string GetProfileName()
        {
            return this.profileName;
        }

        protected void SetProfileName(string value)
        {
            this.profileName = value;
        }
        /// <summary>
        /// 获取集合中子元素最大数量。
        /// </summary>
        public int GetMaxChannels()
        {
            return this.maxChannels;
        }

        protected void SetMaxChannels(int value)
        {
            this.maxChannels = value;
        }
        /// <summary>
        /// 获取在ID默认格式化定义中所使用的数据字节数。
        /// </summary>
        public int GetMaxAlerts()
        {
            return this.maxAlerts;
        }

        protected void SetMaxAlerts(int value)
        {
            this.maxAlerts = value;
        }
        /// <summary>
        /// 是否可以添加新的列表项
        /// </summary>
        public bool IsChannelListFull()
        {
            // Returns true while there is still room, which is the condition AddChannel needs.
            // With a limit of 16, 15 channels gives true and 16 gives false; a limit of zero or
            // below gives false for any count.
            if (this.channels != null && this.channels.Count < this.GetMaxChannels())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否可以添加新的列表项
        /// </summary>
        public bool IsAlertListFull()
        {
            // True while the alert list is below its limit; AddAlert proceeds only in that case.
            if (this.alerts != null && this.alerts.Count < this.GetMaxAlerts())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获集合中子元素数量
        /// </summary>
        public int GetChannelCount()
        {
            if (this.channels != null)
            {
                return this.channels.Count;
            }
            return 0;
        }

        /// <summary>
        /// 获集合中子元素数量
        /// </summary>
        public int GetAlertCount()
        {
            if (this.alerts != null)
            {
                return this.alerts.Count;
            }
            return 0;
        }

        /// <summary>
        /// 允许发射，属性1字节
        /// </summary>
        public virtual bool GetLocked()
        {
            return this.locked;
        }

        public virtual void SetLocked(bool value)
        {
            this.locked = value;
        }
        /// <summary>
        /// 业务量导向标志
        /// </summary>
        public virtual bool GetReadOnly()
        {
            return this.readOnly;
        }

        public virtual void SetReadOnly(bool value)
        {
            this.readOnly = value;
        }
        /// <summary>
        /// Scan_Rx_Channel_Start,属性1字节
        /// </summary>
        public virtual bool GetAutoNumber()
        {
            return this.autoNumber;
        }

        public virtual void SetAutoNumber(bool value)
        {
            this.autoNumber = value;
        }
        /// <summary>
        /// ResScanDelay属性2字节
        /// </summary>
        public virtual int GetNameLength() { return this.nameLength; }
        public virtual void SetNameLength(int value)
        {
            this.nameLength = value;
        }
        /// <summary>
        /// 扫描禁止，属性1字节
        /// </summary>
        public virtual bool GetShowNames()
        {
            return this.showNames;
        }

        public virtual void SetShowNames(bool value)
        {
            this.showNames = value;
        }
        /// <summary>
        /// RDAC属性1字节
        /// </summary>
        public virtual bool GetShowNumbers()
        {
            return this.showNumbers;
        }

        public virtual void SetShowNumbers(bool value)
        {
            this.showNumbers = value;
        }
        /// <summary>
        /// SpinLockTOT,Time Out锁死定时器属性2字节
        /// </summary>
        public virtual int GetPageSize() { return this.pageSize; }
        public virtual void SetPageSize(int value)
        {
            this.pageSize = value;
        }
        /// <summary>
        /// TalkBackScramble，属性1字节
        /// </summary>
        public virtual bool GetSortByName()
        {
            return this.sortByName;
        }

        public virtual void SetSortByName(bool value)
        {
            this.sortByName = value;
        }
        /// <summary>
        /// StunTime属性1字节
        /// </summary>
        public virtual int GetDisplayWidth() { return this.displayWidth; }
        public virtual void SetDisplayWidth(int value)
        {
            this.displayWidth = value;
        }
        /// <summary>
        /// PreTxFill,预充电定时器（毫秒）
        /// </summary>
        public virtual int GetDisplayHeight() { return this.displayHeight; }
        public virtual void SetDisplayHeight(int value)
        {
            this.displayHeight = value;
        }
        /// <summary>
        /// PostTxDetActiveTime,发射与遥毙之间延时（毫秒）
        /// </summary>
        public virtual int GetTimeout() { return this.timeout; }
        public virtual void SetTimeout(int value)
        {
            this.timeout = value;
        }
        /// <summary>
        /// Scan_Sniff_Behave,出现异常行为，扫描sniff属性1字节
        /// </summary>
        public virtual bool GetVerifyOnWrite() { return this.verifyOnWrite; }
        public virtual void SetVerifyOnWrite(bool value)
        {
            this.verifyOnWrite = value;
        }
        /// <summary>
        /// RDAC_Turn_On_Delay,属性数据1字节
        /// </summary>
        public virtual int GetRetryCount() { return this.retryCount; }
        public virtual void SetRetryCount(int value)
        {
            this.retryCount = value;
        }
        /// <summary>
        /// RDAC_Repeat_Delay,属性数据1字节
        /// </summary>
        public virtual int GetRetryDelay() { return this.retryDelay; }
        public virtual void SetRetryDelay(int value)
        {
            this.retryDelay = value;
        }
        /// <summary>
        /// TxStartDelay，发射开始后加延时（快速启动），属性2字节
        /// </summary>
        public virtual int GetScanLimit() { return this.scanLimit; }
        public virtual void SetScanLimit(int value)
        {
            this.scanLimit = value;
        }
        /// <summary>
        /// SlowDataPeriod,慢速数据帧时间（毫秒）
        /// </summary>
        public virtual int GetPollInterval() { return this.pollInterval; }
        public virtual void SetPollInterval(int value)
        {
            this.pollInterval = value;
        }
        /// <summary>
        /// channel squelch自动配置信道内部静噪阈值
        /// </summary>
        public virtual int GetBufferDepth() { return this.bufferDepth; }
        public virtual void SetBufferDepth(int value)
        {
            this.bufferDepth = value;
        }

        /// <summary>
        /// 必要的初始化
        /// </summary>
        public ChannelProfile(string pn, int ea, int ll)
        {
            // The parameters pn, ea and ll set the profile name, the channel limit and the alert
            // limit, in that order. None is checked, so a zero limit yields a profile that accepts
            // no items.
            this.SetProfileName(pn);
            this.SetMaxChannels(ea);
            this.SetMaxAlerts(ll);

            // Every setter here is virtual and the constructor calls several of them, so an
            // override in a derived class runs during this constructor, before that class's own
            // constructor body.
            this.SetLocked(false);
            this.SetReadOnly(false);
            this.SetAutoNumber(true);
            this.SetNameLength(10);
            this.SetPageSize(10);
            this.SetShowNames(true);
            this.SetShowNumbers(true);

            // The lists are created partway through the defaults, so the virtual setters called
            // above run while both lists are still null.
            this.channels = new List<Channel>();
            this.alerts = new List<DigitalRedAlert>();
            this.SetSortByName(false);
            this.SetDisplayWidth(10);
            this.SetDisplayHeight(10);
            this.SetVerifyOnWrite(false);
            this.SetRetryCount(10);
            this.SetRetryDelay(10);
            // Timeout, PollInterval and BufferDepth are not set here and start at 0.
            this.SetScanLimit(5);
        }

        /// <summary>
        /// 添加到当前的列表集合
        /// </summary>
        public bool AddChannel(Channel channel)
        {
            try
            {
                // When the list is at its limit, nothing is changed and the method falls through
                // to return false.
                if (this.IsChannelListFull())
                {
                    // The ID and name are read first and written back to the channel only once
                    // both are resolved.
                    int id = channel.GetChannelId();
                    string name = channel.GetChannelName();
                    // 判断ID值是否存在,如果存在则递增ID
                    if (this.ContainsChannelId(id))
                    {
                        // 逐项扫描以查找未使用的ID值
                        id = 0;
                        // The list holds fewer channels than the limit, so at least one ID from 0
                        // to limit minus 1 is free and the loop stops inside that range. Example:
                        // with a limit of 4, IDs 0, 1 and 3 taken and an incoming ID of 1, the
                        // result is 2.
                        for (; id < this.GetMaxChannels(); id = id + 1)
                        {
                            if (!this.ContainsChannelId(id))
                            {
                                break;
                            }
                        }
                    }
                    // 若没有设定名称,自动名称定义
                    if (string.IsNullOrEmpty(name))
                    {
                        // The ID is settled before the name because the generated name is the
                        // final ID plus one, formatted with the profile name; with a format of
                        // "D3", an ID of 4 becomes "005".
                        name = ((id + 1)).ToString(this.GetProfileName());
                    }
                    // 判断名称是否存在,如果存在则递增ID
                    if (this.ContainsChannelName(name))
                    {
                        // Retries from 1 upward, independent of the ID, and stops at the first
                        // unused formatted name. Because there are fewer channels than the limit,
                        // one of the limit-many candidates is free as long as the format turns
                        // different numbers into different text.
                        for (int number = 1; number <= this.GetMaxChannels(); number = number + 1)
                        {
                            name = number.ToString(this.GetProfileName());
                            if (!this.ContainsChannelName(name))
                            {
                                break;
                            }
                        }
                    }
                    // The passed channel itself is modified, so the caller's reference sees the
                    // final ID and name.
                    channel.SetChannelId(id);
                    channel.SetChannelName(name);
                    this.channels.Add(channel);
                    return true;
                }
            }
            catch
            {
            }
            // Any exception inside the try is swallowed and reported as false, the same result as
            // a full list. Examples are a null channel, a null name on a stored channel, or a
            // format string that int.ToString rejects.
            return false;
        }

        /// <summary>
        /// 删除指定的列表项
        /// </summary>
        public void RemoveChannel(Channel channel)
        {
            // Matches by reference because Channel does not override Equals; it removes the first
            // occurrence and does nothing if the channel is absent.
            this.channels.Remove(channel);
        }

        public List<Channel> GetChannels()
        {
            // Returns the live list, not a copy.
            return this.channels;
        }

        /// <summary>
        /// 得到指定ID的列表项
        /// </summary>
        public Channel FindChannelById(int id)
        {
            // Linear scan that returns the first match, so if duplicate IDs were added through
            // GetChannels the earliest one wins; null means no match.
            foreach (Channel item in this.channels)
            {
                if (item.GetChannelId().Equals(id))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 得到指定名称的列表项
        /// </summary>
        public Channel FindChannelByName(string name)
        {
            foreach (Channel item in this.channels)
            {
                // Ordinal, case-sensitive comparison; a stored channel with a null name throws
                // NullReferenceException here.
                if (item.GetChannelName().Equals(name))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 是否含有指定ID的项
        /// </summary>
        public bool ContainsChannelId(int id)
        {
            // AddChannel calls this once per candidate ID, so its search grows with the square of
            // the channel count.
            foreach (Channel item in this.channels)
            {
                if (item.GetChannelId().Equals(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否含有指定名称的项
        /// </summary>
        public bool ContainsChannelName(string name)
        {
            foreach (Channel item in this.channels)
            {
                if (item.GetChannelName().Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// RedAlert添加到列表
        /// </summary>
        public bool AddAlert(DigitalRedAlert alert)
        {
            try
            {
                if (this.IsAlertListFull())
                {
                    // Same resolution as AddChannel, using the alert's ID and Name properties and
                    // the alert limit: a taken ID moves to the lowest free value below maxAlerts.
                    int id = alert.ID;
                    string name = alert.Name;
                    if (this.ContainsAlertId(id))
                    {
                        id = 0;
                        for (; id < this.GetMaxAlerts(); id = id + 1)
                        {
                            if (!this.ContainsAlertId(id))
                            {
                                break;
                            }
                        }
                    }
                    // 若没有设定名称,自动名称定义
                    if (string.IsNullOrEmpty(name))
                    {
                        // The generated name is the final ID plus one, formatted with the profile
                        // name.
                        name = (id + 1).ToString(this.GetProfileName());
                    }
                    // 判断名称是否存在,如果存在则递增ID
                    if (this.ContainsAlertName(name))
                    {
                        for (int number = 1; number <= this.GetMaxAlerts(); number++)
                        {
                            name = number.ToString(this.GetProfileName());
                            if (!this.ContainsAlertName(name))
                            {
                                break;
                            }
                        }
                    }
                    // Writes the resolved values back to the passed alert before appending it; a
                    // full list or any exception leaves the list unchanged and yields false.
                    alert.ID = id;
                    alert.Name = name;
                    this.alerts.Add(alert);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// RedAlert对象从列表删除
        /// </summary>
        public void RemoveAlert(DigitalRedAlert alert)
        {
            // DigitalRedAlert does not override Equals, so removal is by reference and an absent
            // alert is ignored.
            this.alerts.Remove(alert);
        }

        /// <summary>
        /// 返回匹配ID的RedAlert对象
        /// </summary>
        public DigitalRedAlert FindAlertById(int id)
        {
            foreach (DigitalRedAlert item in this.alerts)
            {
                if (item.ID.Equals(id))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 返回匹配名称的RedAlert对象
        /// </summary>
        public DigitalRedAlert FindAlertByName(string name)
        {
            foreach (DigitalRedAlert item in this.alerts)
            {
                // A stored alert whose Name is null throws NullReferenceException; AddAlert gives
                // every alert a non-null name at the time it is added.
                if (item.Name.Equals(name))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// RedAlert是否包含指定的ID
        /// </summary>
        public bool ContainsAlertId(int id)
        {
            foreach (DigitalRedAlert item in this.alerts)
            {
                if (item.ID.Equals(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// RedAlert是否包含指定名称
        /// </summary>
        public bool ContainsAlertName(string name)
        {
            foreach (DigitalRedAlert item in this.alerts)
            {
                if (item.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// RedAlerts列表转换为 List泛型列表
        /// </summary>
        public List<DigitalRedAlert> GetAlerts()
        {
            // Live list, not a copy, so changes made through it bypass AddAlert.
            return this.alerts;
        }

        /// <summary>
        /// 排序
        /// </summary>
        public void SortAlerts()
        {
            // Lists of zero or one alert are left as they are.
            if (this.GetAlertCount() > 1)
            {
                // The default comparer falls back to DigitalRedAlert.CompareTo, so alerts end up
                // in culture-sensitive name order; List.Sort is not stable, so alerts with equal
                // names may swap places.
                this.alerts.Sort();
            }
        }
    }
}
