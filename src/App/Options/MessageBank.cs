/*
 * Pre-allocates a fixed number of ShortMessage slots, each created with its index as its ID, so a
 * key and an ID coincide. GetMessage looks up a slot by key with a bounds check, and
 * GetNonEmptyMessages lists the slots whose text is set.
 */
namespace App.Options
{
    using RENDARENProject.BaseClass.Datas;
    using System.Collections.Generic;

    /// <summary>
    /// Digital短消息定制数据集合类
    /// </summary>
    internal class MessageBank
    {
        private int messageCount;
        /// <summary>
        /// Stored and reported as given; nothing here checks message text against it.
        /// </summary>
        private int maxLength;
        private ShortMessage[] messages;

        /// <summary>
        /// 获取集合中子元素最大数量。
        /// </summary>
        public int GetMessageCount()
        {
            return this.messageCount;
        }

        /// <summary>
        /// 获取短消息的最大长度。
        /// </summary>
        public int GetMaxLength()
        {
            return this.maxLength;
        }

        /// <summary>
        /// 必要的初始化
        /// </summary>
        public MessageBank(int amount, int len)
        {
            this.messageCount = amount;
            this.maxLength = len;

            // A negative amount throws OverflowException here.
            this.messages = new ShortMessage[amount];

            for (int loop = 0; loop < amount; ++loop)
            {
                this.messages[loop] = new ShortMessage(loop);
            }
        }

        /// <summary>
        /// 列表转换为 List泛型列表
        /// </summary>
        public List<ShortMessage> GetNonEmptyMessages()
        {
            List<ShortMessage> lstSm = new List<ShortMessage>();

            foreach (ShortMessage c in this.messages)
            {
                // Slots with null or empty text are skipped, and the result follows key order.
                if (c.Length > 0)
                {
                    lstSm.Add(c);
                }
            }

            return lstSm;
        }

        /// <summary>
        /// 返回指定Key的短消息定义
        /// </summary>
        public ShortMessage GetMessage(int key)
        {
            // Keys outside 0 to count minus 1 give null instead of an exception.
            if (key >= 0 && key < this.messageCount)
            {
                return this.messages[key];
            }

            return null;
        }
    }
}
