/*
 * Holds one channel's settings as plain private fields behind paired get and set methods, none of
 * which validate or convert what they store. A new instance starts with fixed defaults for the
 * alert type, mode, muted state and both retry counts. The ID, name and remaining numbers stay at
 * zero or null until set. Instances are ordered by name through CompareTo, and
 * ChannelProfile.AddChannel may overwrite the ID and name it is given to keep them unique within a
 * profile.
 */
namespace App.Options
{
    using RENDARENProject.BaseClass.Datas;
    using System;

    /// <summary>
    /// Digital Zone对象
    /// </summary>
    internal class Channel : IComparable
    {
        /// <summary>
        /// Key that ChannelProfile keeps unique within one profile; AddChannel replaces it with the
        /// lowest free value when it collides with an existing channel.
        /// </summary>
        private int channelId;
        /// <summary>
        /// Display name, and the sort key used by CompareTo; AddChannel fills it from the profile's
        /// format when it is null or empty, and renames it when it clashes.
        /// </summary>
        private string channelName;
        private int timeoutSeconds;
        private int repeatCount;
        private int bandIndex;
        private int levelIndex;
        private int gainLevel;
        private int channelGroup;
        private int channelFlags;
        private int delayTicks;
        /// <summary>
        /// The only decimal field in this class, so fractional values survive here, whereas the
        /// same-named RevertChannel on DigitalRedAlert is an int.
        /// </summary>
        private decimal revertChannel;
        private int alertType;
        private int mode;
        private int mutedState;
        private int impoliteRetries;
        private int politeRetries;

        /// <summary>
        /// 无效的ID值
        /// </summary>
        internal static int GetInvalidId()
        {
            // Returns a constant rather than a stored value, and the ID setter accepts this number
            // like any other.
            return 0xff;
        }
        /// <summary>
        /// 获取或设置Zone对象Key
        /// </summary>
        public int GetChannelId()
        {
            return this.channelId;
        }

        /// <summary>
        /// 获取或设置Zone对象Key
        /// </summary>
        public void SetChannelId(int value)
        {
            // Stored as given, with no range or uniqueness check; ChannelProfile.AddChannel calls
            // this itself to assign a free ID.
            this.channelId = value;
        }
        /// <summary>
        /// 获取或设置Zone对象名称
        /// </summary>
        public string GetChannelName()
        {
            return this.channelName;
        }

        /// <summary>
        /// 获取或设置Zone对象名称
        /// </summary>
        public void SetChannelName(string value)
        {
            // Null is accepted here, but CompareTo and the name lookups in ChannelProfile call
            // methods on the stored name, so a null name makes them throw NullReferenceException.
            this.channelName = value;
        }
        /// <summary>
        /// 获取或设置上行接收CTCSS_TONE_RCAG。此配置索引号对应于NV-Items索引。
        /// </summary>
        internal int GetTimeoutSeconds()
        {
            return this.timeoutSeconds;
        }
        /// <summary>
        /// 获取或设置上行接收CTCSS_TONE_RCAG。此配置索引号对应于NV-Items索引。
        /// </summary>
        internal void SetTimeoutSeconds(int value)
        {
            this.timeoutSeconds = value;
        }
        /// <summary>
        /// 获取或设置下行发射CTCSS_TONE_TCAG。此配置索引号对应于NV-Items索引。
        /// </summary>
        internal int GetRepeatCount()
        {
            return this.repeatCount;
        }
        /// <summary>
        /// 获取或设置下行发射CTCSS_TONE_TCAG。此配置索引号对应于NV-Items索引。
        /// </summary>
        internal void SetRepeatCount(int value)
        {
            this.repeatCount = value;
        }
        /// <summary>
        /// 获取或设置上行接收CTCSS解码音频。对应于NV-Items索引。
        /// </summary>
        internal int GetBandIndex()
        {
            return this.bandIndex;
        }
        /// <summary>
        /// 获取或设置上行接收CTCSS解码音频。对应于NV-Items索引。
        /// </summary>
        internal void SetBandIndex(int value)
        {
            this.bandIndex = value;
        }
        /// <summary>
        /// 获取或设置下行发射CTCSS编码音频，nvram键尾？对应于NV-Items索引。
        /// </summary>
        internal int GetLevelIndex()
        {
            return this.levelIndex;
        }
        /// <summary>
        /// 获取或设置下行发射CTCSS编码音频，nvram键尾？对应于NV-Items索引。
        /// </summary>
        internal void SetLevelIndex(int value)
        {
            this.levelIndex = value;
        }
        /// <summary>
        /// 获取或设置上行接收DCS解码编码CAI。对应于NV-Items索引。
        /// </summary>
        internal int GetGainLevel()
        {
            return this.gainLevel;
        }
        /// <summary>
        /// 获取或设置上行接收DCS解码编码CAI。对应于NV-Items索引。
        /// </summary>
        internal void SetGainLevel(int value)
        {
            this.gainLevel = value;
        }
        /// <summary>
        /// 获取或设置下行发射DCS编码CAI。对应于NV-Items索引。
        /// </summary>
        internal int GetChannelGroup()
        {
            return this.channelGroup;
        }
        /// <summary>
        /// 获取或设置下行发射DCS编码CAI。对应于NV-Items索引。
        /// </summary>
        internal void SetChannelGroup(int value)
        {
            this.channelGroup = value;
        }
        /// <summary>
        /// 获取或设置当CTCSS用搜索加密时，有关建立下一个呼叫的最后一次呼叫方式。(*最后的呼叫)。对应于NV-Items索引。
        /// </summary>
        internal int GetChannelFlags()
        {
            return this.channelFlags;
        }
        /// <summary>
        /// 获取或设置当CTCSS用搜索加密时，有关建立下一个呼叫的最后一次呼叫方式。(*最后的呼叫)。对应于NV-Items索引。
        /// </summary>
        internal void SetChannelFlags(int value)
        {
            this.channelFlags = value;
        }
        /// <summary>
        /// 获取或设置最后一次呼叫语音的呼叫定义。它取决于CAI是否包括IEs时，预留铃流信号。(决定是否使用预留铃流信号)。对应于NV-Items索引。
        /// </summary>
        internal int GetDelayTicks()
        {
            return this.delayTicks;
        }
        /// <summary>
        /// 获取或设置最后一次呼叫语音的呼叫定义。它取决于CAI是否包括IEs时，预留铃流信号。(决定是否使用预留铃流信号)。对应于NV-Items索引。
        /// </summary>
        internal void SetDelayTicks(int value)
        {
            this.delayTicks = value;
        }
        /// <summary>
        /// 获取或设置上行接收（RX）频率。RX频率将以Mhz为单位存储来源数据，且其小数位布局有1000构成。(512.175Mhz)。对应于NV-Items索引。
        /// </summary>
        internal decimal GetRevertChannel()
        {
            return this.revertChannel;
        }
        /// <summary>
        /// 获取或设置上行接收（RX）频率。RX频率将以Mhz为单位存储来源数据，且其小数位布局有1000构成。(512.175Mhz)。对应于NV-Items索引。
        /// </summary>
        internal void SetRevertChannel(decimal value)
        {
            this.revertChannel = value;
        }
        /// <summary>
        /// 获取或设置下行发射（Tx）的TX_OFFSET。TX_OFFSET设置/读取将以KHZ为单位指定/返回。(有效范围-90.000MHz to +90.000MHz)对应于NV-Items索引。
        /// </summary>
        internal int GetAlertType()
        {
            return this.alertType;
        }
        /// <summary>
        /// 获取或设置下行发射（Tx）的TX_OFFSET。TX_OFFSET设置/读取将以KHZ为单位指定/返回。(有效范围-90.000MHz to +90.000MHz)对应于NV-Items索引。
        /// </summary>
        internal void SetAlertType(int value)
        {
            this.alertType = value;
        }
        /// <summary>
        /// 获取或设置离网查找次数。对应于NV-Items索引。
        /// </summary>
        internal int GetMode()
        {
            return this.mode;
        }
        /// <summary>
        /// 获取或设置离网查找次数。对应于NV-Items索引。
        /// </summary>
        internal void SetMode(int value)
        {
            this.mode = value;
        }
        /// <summary>
        /// 获取或设置接收信号强度。对应于NV-Items索引。
        /// </summary>
        internal int GetMutedState()
        {
            return this.mutedState;
        }
        /// <summary>
        /// 获取或设置接收信号强度。对应于NV-Items索引。
        /// </summary>
        internal void SetMutedState(int value)
        {
            this.mutedState = value;
        }
        /// <summary>
        /// 获取或设置停远寻找信标的查找次数。对应于NV-Items索引。
        /// </summary>
        internal int GetImpoliteRetries()
        {
            return this.impoliteRetries;
        }
        /// <summary>
        /// 获取或设置停远寻找信标的查找次数。对应于NV-Items索引。
        /// </summary>
        internal void SetImpoliteRetries(int value)
        {
            this.impoliteRetries = value;
        }
        /// <summary>
        /// 获取或设置寻找信标活动时间长度。对应于NV-Items索引。
        /// </summary>
        internal int GetPoliteRetries()
        {
            return this.politeRetries;
        }
        /// <summary>
        /// 获取或设置寻找信标活动时间长度。对应于NV-Items索引。
        /// </summary>
        internal void SetPoliteRetries(int value)
        {
            this.politeRetries = value;
        }

        /// <summary>
        /// 必要的初始化
        /// </summary>
        public Channel()
        {
            // The zero alert type and mode match the defaults that DigitalRedAlert's constructor
            // sets, as do the two retry counts below.
            this.SetAlertType(0);
            this.SetMode(0);
            // Takes its starting value from the shared channel configuration's MaxCode rather than
            // from a literal; DigitalRedAlert's constructor uses the same call for its
            // RevertChannel.
            this.SetMutedState(Alerts.ChannelConfig.MaxCode());
            // Impolite retries start at 15 and polite retries at 5; the ID, the name and the other
            // settings are left at 0 or null.
            this.SetImpoliteRetries(15);
            this.SetPoliteRetries(5);
        }

        public int CompareTo(object obj)
        {
            // The as cast yields null both for a null argument and for any object that is not a
            // Channel.
            Channel o = obj as Channel;
            if (o != null)
            {
                // Uses string.CompareTo, which is culture-sensitive: with names "Alpha" and "Beta"
                // the result is negative, so Alpha sorts first. This instance's name must not be
                // null, while a null name on the other channel yields a positive result.
                return this.GetChannelName().CompareTo(o.GetChannelName());
            }
            // A null or non-Channel argument returns 1, ranking this channel after it.
            return 1;
        }
    }
}
