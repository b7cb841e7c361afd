/*
 * Keeps seven option values in private fields, each read and written through a get and set method
 * pair that stores whatever it is given with no range check. The constructor fills six of them
 * through their setters, so a new instance has style 0, margin 8, spacing 10, one row, an empty
 * label and the local time zone.
 */
using System;

namespace App.Options
{
    class ClockOptions
    {
        private int style;
        public int GetStyle()
        {
            return style;
        }
        public void SetStyle(int value)
        {
            style = value;
        }

        private int margin;
        public int GetMargin()
        {
            return margin;
        }
        public void SetMargin(int value)
        {
            margin = value;
        }

        private int spacing;
        public int GetSpacing()
        {
            return spacing;
        }
        public void SetSpacing(int value)
        {
            spacing = value;
        }

        private int rows;
        public int GetRows()
        {
            return rows;
        }
        public void SetRows(int value)
        {
            rows = value;
        }

        private string label;
        public string GetLabel()
        {
            return label;
        }
        public void SetLabel(string value)
        {
            label = value;
        }

        private int priority;
        public int GetPriority()
        {
            return priority;
        }
        public void SetPriority(int value)
        {
            priority = value;
        }

        private TimeZoneInfo timeZone;
        public TimeZoneInfo GetTimeZone()
        {
            return this.timeZone;
        }
        public void SetTimeZone(TimeZoneInfo value)
        {
            this.timeZone = value;
        }

        public ClockOptions()
        {
            // Priority is not set here and stays at zero.
            this.SetStyle(0);
            this.SetMargin(8);
            this.SetSpacing(10);
            this.SetRows(1);
            // An empty label rather than null lets GetLabel return a usable string until SetLabel
            // is given null.
            this.SetLabel(string.Empty);
            this.SetTimeZone(TimeZoneInfo.Local);
        }
    }
}
