/*
 * Holds an inclusive integer min-max pair with a display text, and supports exact matching, value
 * equality, clamping and a four-byte encoding. The bounds are set only by the constructor, and
 * only when min < max.
 */
using System;
using System.Collections.Generic;

namespace App.Options
{
    class VoltageRange
    {
        /// <summary>
        /// Built from 0, 0, so it takes the invalid path: Text is "Invalid" and both bounds keep
        /// their default 0.
        /// </summary>
        private static VoltageRange empty = new VoltageRange(0, 0);

        private string text;

        private int minValue;

        private int maxValue;

        internal static VoltageRange Empty
        {
            get { return VoltageRange.empty; }
        }

        public string Text
        {
            get { return this.text; }
            private set { this.text = value; }
        }

        internal int MinValue
        {
            get { return this.minValue; }
            private set { this.minValue = value; }
        }

        internal int MaxValue
        {
            get { return this.maxValue; }
            private set { this.maxValue = value; }
        }

        /// <summary>
        /// With min &gt;= max the bounds stay 0 and Text is "Invalid". Valid bounds are padded to
        /// three digits, so (50, 174) gives "050-174".
        /// </summary>
        public VoltageRange(int min, int max)
        {
            if (min < max)
            {
                this.MinValue = min;
                this.MaxValue = max;
                this.Text = min.ToString("000") + "-" + max.ToString("000");
                return;
            }
            this.Text = "Invalid";
        }

        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>
        /// Min goes into bytes 0-1 and max into bytes 2-3, each through a cast to short, so both
        /// bounds must fit in a short.
        /// </summary>
        public byte[] EncodeBytes()
        {
            byte[] array = new byte[4];
            ByteConverter.ShortToBytes((short)this.MinValue).CopyTo(array, 0);
            ByteConverter.ShortToBytes((short)this.MaxValue).CopyTo(array, 2);
            return array;
        }

        /// <summary>
        /// Returns true only when value lay outside and was moved to the nearer bound; false means
        /// MinValue &lt;= value &lt;= MaxValue and value is untouched. For example, 500 on 400-480
        /// becomes 480.
        /// </summary>
        public bool TryClamp(ref decimal value)
        {
            if (value > (decimal)this.MaxValue)
            {
                value = (decimal)this.MaxValue;
                return true;
            }
            if (value < (decimal)this.MinValue)
            {
                value = (decimal)this.MinValue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Value equality on the two bounds, ignoring Text; null or any object that is not a
        /// VoltageRange gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            VoltageRange range = obj as VoltageRange;
            return range != null && this.MinValue == range.MinValue && this.MaxValue == range.MaxValue;
        }

        /// <summary>
        /// Both bounds must be equal, so 400-480 does not match a query of 400 and 470.
        /// </summary>
        public bool Matches(int min, int max)
        {
            return this.MinValue == min && this.MaxValue == max;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
