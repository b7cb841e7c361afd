namespace App.Options
{
    /// <summary>
    /// Layout settings for one column, stored as plain values. No setter checks ranges or
    /// relations, for example that min is at most max or start is at most end. Any such rules
    /// belong to the code that reads these values.
    /// </summary>
    class ColumnFormat
    {
        private string headerText;
        private string footerText;
        /// <summary>
        /// Widths use the same units as whatever consumes them. Nothing here converts or limits
        /// them.
        /// </summary>
        private int leftWidth;
        private int rightWidth;
        private int minWidth;
        private int maxWidth;
        private int defaultWidth;
        /// <summary>
        /// Alignment is a raw integer. Its meaning comes from the reader, and its accessors are not
        /// virtual, unlike the others.
        /// </summary>
        private int alignment;
        private bool isVisible;
        private bool isSortable;
        private bool isResizable;
        private int displayIndex;
        private int precision;
        private bool isReadOnly;
        private bool isFrozen;
        private int decimals;
        private int sortIndex;
        private bool isRequired;
        private bool isHidden;
        /// <summary>
        /// The value range and step are kept as three separate values. Nothing checks that step is
        /// nonzero or that start is at most end.
        /// </summary>
        private int valueStart;
        private int valueEnd;
        private int stepSize;
        private int groupIndex;
        /// <summary>
        /// Scale, offset, weight and level are 16-bit values, so callers must keep them within the
        /// short range.
        /// </summary>
        private short scaleX;
        private short scaleY;
        private short offsetX;
        private short offsetY;
        private short weight;
        private short level;

        /// <summary>
        /// The accessors are virtual so subclasses can override how values are stored or derived.
        /// </summary>
        public virtual string GetHeaderText()
        {
            return headerText;
        }
        public virtual void SetHeaderText(string value)
        {
            headerText = value;
        }
        public virtual string GetFooterText()
        {
            return footerText;
        }
        public virtual void SetFooterText(string value)
        {
            footerText = value;
        }
        public virtual int GetLeftWidth()
        {
            return leftWidth;
        }
        public virtual void SetLeftWidth(int value)
        {
            leftWidth = value;
        }
        public virtual int GetRightWidth()
        {
            return rightWidth;
        }
        public virtual void SetRightWidth(int value)
        {
            rightWidth = value;
        }
        public virtual int GetMinWidth()
        {
            return minWidth;
        }
        public virtual void SetMinWidth(int value)
        {
            minWidth = value;
        }
        public virtual int GetMaxWidth()
        {
            return maxWidth;
        }
        public virtual void SetMaxWidth(int value)
        {
            maxWidth = value;
        }
        public virtual int GetDefaultWidth()
        {
            return defaultWidth;
        }
        public virtual void SetDefaultWidth(int value)
        {
            defaultWidth = value;
        }
        public int GetAlignment()
        {
            return alignment;
        }
        public void SetAlignment(int value)
        {
            alignment = value;
        }
        public virtual bool GetIsVisible()
        {
            return isVisible;
        }
        public virtual void SetIsVisible(bool value)
        {
            isVisible = value;
        }
        public virtual bool GetIsSortable()
        {
            return isSortable;
        }
        public virtual void SetIsSortable(bool value)
        {
            isSortable = value;
        }
        public virtual bool GetIsResizable()
        {
            return isResizable;
        }
        public virtual void SetIsResizable(bool value)
        {
            isResizable = value;
        }
        public virtual int GetDisplayIndex()
        {
            return displayIndex;
        }
        public virtual void SetDisplayIndex(int value)
        {
            displayIndex = value;
        }
        public virtual int GetPrecision()
        {
            return precision;
        }
        public virtual void SetPrecision(int value)
        {
            precision = value;
        }
        public virtual bool GetIsReadOnly()
        {
            return isReadOnly;
        }
        public virtual void SetIsReadOnly(bool value)
        {
            isReadOnly = value;
        }
        public virtual bool GetIsFrozen()
        {
            return isFrozen;
        }
        public virtual void SetIsFrozen(bool value)
        {
            isFrozen = value;
        }
        public virtual int GetDecimals()
        {
            return decimals;
        }
        public virtual void SetDecimals(int value)
        {
            decimals = value;
        }
        public virtual int GetSortIndex()
        {
            return sortIndex;
        }
        public virtual void SetSortIndex(int value)
        {
            sortIndex = value;
        }
        public virtual bool GetIsRequired()
        {
            return isRequired;
        }
        public virtual void SetIsRequired(bool value)
        {
            isRequired = value;
        }
        public virtual bool GetIsHidden()
        {
            return isHidden;
        }
        public virtual void SetIsHidden(bool value)
        {
            isHidden = value;
        }
        public virtual int GetValueStart()
        {
            return valueStart;
        }
        public virtual void SetValueStart(int value)
        {
            valueStart = value;
        }
        public virtual int GetValueEnd()
        {
            return valueEnd;
        }
        public virtual void SetValueEnd(int value)
        {
            valueEnd = value;
        }
        public virtual int GetStepSize()
        {
            return stepSize;
        }
        public virtual void SetStepSize(int value)
        {
            stepSize = value;
        }
        public virtual int GetGroupIndex()
        {
            return groupIndex;
        }
        public virtual void SetGroupIndex(int value)
        {
            groupIndex = value;
        }
        public virtual short GetScaleX()
        {
            return scaleX;
        }
        public virtual void SetScaleX(short value)
        {
            scaleX = value;
        }
        public virtual short GetScaleY()
        {
            return scaleY;
        }
        public virtual void SetScaleY(short value)
        {
            scaleY = value;
        }
        public virtual short GetOffsetX()
        {
            return offsetX;
        }
        public virtual void SetOffsetX(short value)
        {
            offsetX = value;
        }
        public virtual short GetOffsetY()
        {
            return offsetY;
        }
        public virtual void SetOffsetY(short value)
        {
            offsetY = value;
        }
        public virtual short GetWeight()
        {
            return weight;
        }
        public virtual void SetWeight(short value)
        {
            weight = value;
        }
        public virtual short GetLevel()
        {
            return level;
        }
        public virtual void SetLevel(short value)
        {
            level = value;
        }
        /// <summary>
        /// Every field starts at its type default: zero, false or null. The header and footer texts
        /// are null until set.
        /// </summary>
        public ColumnFormat()
        {
        }
    }
}
