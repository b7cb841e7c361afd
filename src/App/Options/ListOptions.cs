namespace App.Options
{
    /// <summary>
    /// 组织架构参数
    /// </summary>
    class ListOptions
    {
        /// <summary>
        /// Radio ID数据存储数值范围是(0~65535)
        /// </summary>
        private int bufferSize;
        /// <summary>
        /// Radio ID数值是否可参与呼叫
        /// </summary>
        private bool autoFlush;

        /// <summary>
        /// Radio ID数据存储数值范围是(0~65535)
        /// </summary>
        public int GetBufferSize()
        {
            return this.bufferSize;
        }
        /// <summary>
        /// Radio ID数据存储数值范围是(0~65535)
        /// </summary>
        public void SetBufferSize(int value)
        {
            this.bufferSize = value;
        }

        /// <summary>
        /// Radio ID数值是否可参与呼叫
        /// </summary>
        public bool GetAutoFlush()
        {
            return this.autoFlush;
        }
        /// <summary>
        /// Radio ID数值是否可参与呼叫
        /// </summary>
        public void SetAutoFlush(bool value)
        {
            this.autoFlush = value;
        }

        /// <summary>
        /// 必要的初始化
        /// </summary>
        public ListOptions()
        {
            // Defaults for a new instance are a buffer size of 4000 and auto-flush on.
            this.SetBufferSize(4000);
            this.SetAutoFlush(true);
        }
    }

}
