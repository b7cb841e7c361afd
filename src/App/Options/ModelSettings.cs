using RENDARENProject.BaseClass.Datas;
using System;

namespace App.Options
{
    class ModelSettings
    {
        private DeviceModel model;

        private VoltageRange[] ranges;

        private string label;

        private Version firmwareVersion;

        private string serialNumber;

        private string description;

        private byte statusFlags;

        private byte modeFlags;

        private byte controlFlags;

        private byte optionFlags;

        internal DeviceModel Model
        {
            get { return this.model; }
            private set { this.model = value; }
        }

        internal VoltageRange[] Ranges
        {
            get { return this.ranges; }
            set { this.ranges = value; }
        }

        public string Label
        {
            get { return this.label; }
            set { this.label = value; }
        }

        public Version FirmwareVersion
        {
            get { return this.firmwareVersion; }
            set { this.firmwareVersion = value; }
        }

        public string SerialNumber
        {
            get { return this.serialNumber; }
            set { this.serialNumber = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public byte StatusFlags
        {
            get { return this.statusFlags; }
            set { this.statusFlags = value; }
        }

        public byte ModeFlags
        {
            get { return this.modeFlags; }
            set { this.modeFlags = value; }
        }

        public byte ControlFlags
        {
            get { return this.controlFlags; }
            set { this.controlFlags = value; }
        }

        public byte OptionFlags
        {
            get { return this.optionFlags; }
            set { this.optionFlags = value; }
        }

        internal ModelSettings(DeviceModel model)
        {
            this.Model = model;
            this.Label = string.Empty;
            this.FirmwareVersion = new Version(0, 0, 0, 0);
        }

        /// <summary>
        /// Only Ranges[0] is consulted, with inclusive bounds. With 400-480 first, 480 is in range
        /// and 350 is not, even if 350-400 follows. Ranges must hold at least one element.
        /// </summary>
        public bool IsInRange(decimal value)
        {
            return value >= (decimal)this.Ranges[0].MinValue && value <= (decimal)this.Ranges[0].MaxValue;
        }

        public decimal Clamp(decimal value)
        {
            // A value inside any range stays as it is; otherwise it moves to the nearest edge.
            decimal result = value;
            // Trace with ranges 400-480, 350-400, 136-174 and value 500: the first range gives
            // edge 480, so result becomes 480. The other ranges give 400 and 174, both farther
            // away, so 480 is returned. A value of 420 lies inside the first range and is returned
            // at once. An empty Ranges array returns value unchanged.
            foreach (VoltageRange range in this.Ranges)
            {
                decimal edge = value;
                if (!range.TryClamp(ref edge))
                {
                    return value;
                }
                // result == value holds only before any edge has been taken, so the first range
                // lying outside always sets result. Later ranges replace it only when strictly
                // closer, so ties keep the earlier range.
                if (result == value || Math.Abs(edge - value) < Math.Abs(result - value))
                {
                    result = edge;
                }
            }
            return result;
        }
    }
}
