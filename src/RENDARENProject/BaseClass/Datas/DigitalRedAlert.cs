/*
 * Holds one red alert's settings as unvalidated properties that start from constructor defaults.
 * ChannelProfile.AddAlert rewrites ID and Name to keep them unique within a profile, and CompareTo
 * orders alerts by name for ChannelProfile.SortAlerts.
 */
namespace RENDARENProject.BaseClass.Datas
{
    using System;

    /// <summary>
    /// Digtial Red Alert属性定义。
    /// </summary>
    internal class DigitalRedAlert : IComparable
    {
        private int id;
        private string name;
        private int alertType;
        private int mode;
        private int revertChannel;
        private int impoliteRetries;
        private int politeRetries;
        private int hotMicDuration;
        private bool gpsSend;

        /// <summary>
        /// Returns a constant rather than a stored value; the ID setter accepts this number like
        /// any other.
        /// </summary>
        internal static int InvaildID
        {
            get
            {
                return 0xff;
            }
        }

        /// <summary>
        /// 获取或设置RedAlert列表Key。
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// 获取或设置RedAlert列表名称。
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// 获取或设置Red Alert层叠优先级类型
        /// </summary>
        internal int AlertType
        {
            get
            {
                return this.alertType;
            }
            set
            {
                this.alertType = value;
            }
        }

        /// <summary>
        /// 获取或设置发送Red Alert模式
        /// </summary>
        internal int Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        /// <summary>
        /// 获取或设置还原默认信道。
        /// </summary>
        internal int RevertChannel
        {
            get
            {
                return this.revertChannel;
            }
            // An int here, whereas Channel keeps its RevertChannel as a decimal.
            set
            {
                this.revertChannel = value;
            }
        }

        /// <summary>
        /// 获取或设置不有礼的重试次数
        /// </summary>
        internal int ImpoliteRetries
        {
            get
            {
                return this.impoliteRetries;
            }
            set
            {
                this.impoliteRetries = value;
            }
        }

        /// <summary>
        /// 获取或设置有礼的重试次数
        /// </summary>
        internal int PoliteRetries
        {
            get
            {
                return this.politeRetries;
            }
            set
            {
                this.politeRetries = value;
            }
        }

        /// <summary>
        /// 热麦克风持续时间。
        /// </summary>
        internal int HotMicDuration
        {
            get
            {
                return this.hotMicDuration;
            }
            set
            {
                this.hotMicDuration = value;
            }
        }

        /// <summary>
        /// 是否在发送时附加发送GPS坐标。
        /// </summary>
        internal bool GPSSend
        {
            get
            {
                return this.gpsSend;
            }
            set
            {
                this.gpsSend = value;
            }
        }

        public DigitalRedAlert()
        {
            // Name is left null and GPSSend false; a name must be set before sorting, either
            // directly or by adding the alert through AddAlert, which assigns one.
            this.ID = 0;
            this.AlertType = 0;
            this.Mode = 0;
            // The default comes from the shared configuration's MaxCode; Channel uses the same
            // call for its muted state.
            this.RevertChannel = Alerts.ChannelConfig.MaxCode();
            // The retry defaults of 15 and 5 match Channel's constructor, and the hot-mic duration
            // starts at 10.
            this.ImpoliteRetries = 15;
            this.PoliteRetries = 5;
            this.HotMicDuration = 10;
        }

        public int CompareTo(object obj)
        {
            // A null or non-DigitalRedAlert argument leaves o null and yields 1, sorting this
            // alert after it.
            DigitalRedAlert o = obj as DigitalRedAlert;
            if (o != null)
            {
                // Culture-sensitive string comparison; it throws NullReferenceException if this
                // alert's Name is null, while a null Name on the other alert gives a positive
                // result.
                return this.Name.CompareTo(o.Name);
            }
            return 1;
        }
    }
}
