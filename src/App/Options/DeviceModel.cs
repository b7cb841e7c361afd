/*
 * Describes one device model: its names, codes, supported ranges and optional functions, and
 * answers whether a given min/max pair is among those ranges. The first constructor fills a single
 * Ranges list, and the second fills PrimaryRanges and SecondaryRanges instead. The flags
 * UsesSplitRanges and IsSimple record which constructor ran. FindRange and HasRange read only
 * Ranges, while Accepts, HasPrimaryRange and HasSecondaryRange read only the split lists, so
 * callers must use the methods that match how the model was built. Every property has a private
 * setter, so the values are fixed once construction ends.
 */
using RENDARENProject.BaseClass.Datas;
using MadWizard.WinUSBNet;

namespace App.Options
{
    class DeviceModel
    {
        private string name;

        private string displayName;

        private string code;

        private string productCode;

        private USBDeviceInfo deviceInfo;

        /// <summary>
        /// Filled only by the single-list constructor; it stays null for models built with primary
        /// and secondary lists.
        /// </summary>
        private VoltageRange[] ranges;

        /// <summary>
        /// Filled, together with secondaryRanges, only by the split-range constructor; null
        /// otherwise.
        /// </summary>
        private VoltageRange[] primaryRanges;

        private VoltageRange[] secondaryRanges;

        /// <summary>
        /// Neither constructor assigns this, so it keeps its default false;
        /// ModelRegistry.EnabledModels keeps only models where it is true.
        /// </summary>
        private bool isEnabled;

        /// <summary>
        /// True only after the split-range constructor, which also sets isSimple, so either flag
        /// tells which range fields are filled.
        /// </summary>
        private bool usesSplitRanges;

        private bool isSimple;

        private bool hasOptions;

        private bool isAutoDetected;

        private bool isDefault;

        /// <summary>
        /// Null whenever hasOptions was false at construction, whatever array was passed in.
        /// </summary>
        private OptionalFunction[] functions;

        public string Name
        {
            get { return this.name; }
            private set { this.name = value; }
        }

        public string DisplayName
        {
            get { return this.displayName; }
            private set { this.displayName = value; }
        }

        internal string Code
        {
            get { return this.code; }
            private set { this.code = value; }
        }

        internal string ProductCode
        {
            get { return this.productCode; }
            private set { this.productCode = value; }
        }

        internal USBDeviceInfo DeviceInfo
        {
            get { return this.deviceInfo; }
            private set { this.deviceInfo = value; }
        }

        internal VoltageRange[] Ranges
        {
            get { return this.ranges; }
            private set { this.ranges = value; }
        }

        internal VoltageRange[] PrimaryRanges
        {
            get { return this.primaryRanges; }
            private set { this.primaryRanges = value; }
        }

        internal VoltageRange[] SecondaryRanges
        {
            get { return this.secondaryRanges; }
            private set { this.secondaryRanges = value; }
        }

        internal bool IsEnabled
        {
            get { return this.isEnabled; }
            private set { this.isEnabled = value; }
        }

        internal bool UsesSplitRanges
        {
            get { return this.usesSplitRanges; }
            private set { this.usesSplitRanges = value; }
        }

        internal bool IsSimple
        {
            get { return this.isSimple; }
            private set { this.isSimple = value; }
        }

        internal bool HasOptions
        {
            get { return this.hasOptions; }
            private set { this.hasOptions = value; }
        }

        internal bool IsAutoDetected
        {
            get { return this.isAutoDetected; }
            private set { this.isAutoDetected = value; }
        }

        internal bool IsDefault
        {
            get { return this.isDefault; }
            private set { this.isDefault = value; }
        }

        internal OptionalFunction[] Functions
        {
            get { return this.functions; }
            private set { this.functions = value; }
        }

        /// <summary>
        /// Single-list constructor. A null or empty displayName falls back to name, so name "PD880"
        /// with displayName "" gives DisplayName "PD880". PrimaryRanges and SecondaryRanges stay
        /// null.
        /// </summary>
        public DeviceModel(string name, string code, string productCode, VoltageRange[] ranges, OptionalFunction[] functions, bool hasOptions = true, string displayName = "", DeviceModel baseModel = null, bool isAutoDetected = true, bool isDefault = true)
        {
            this.Name = name;
            this.Code = code;
            this.ProductCode = productCode;
            this.UsesSplitRanges = false;
            this.Ranges = ranges;
            this.HasOptions = hasOptions;
            // The functions argument is stored only when options are enabled, so a model without
            // options always ends up with null Functions.
            if (hasOptions)
            {
                this.Functions = functions;
            }
            else
            {
                this.Functions = null;
            }
            if (string.IsNullOrEmpty(displayName))
            {
                this.DisplayName = name;
            }
            else
            {
                this.DisplayName = displayName;
            }
            this.IsAutoDetected = isAutoDetected;
            this.IsDefault = isDefault;
            this.IsSimple = false;
        }

        /// <summary>
        /// Split-range constructor: it sets UsesSplitRanges and IsSimple to true and leaves Ranges
        /// null, so FindRange and HasRange cannot be used on the result.
        /// </summary>
        public DeviceModel(string name, string code, string productCode, VoltageRange[] primaryRanges, VoltageRange[] secondaryRanges, OptionalFunction[] functions, bool hasOptions = true, string displayName = "", DeviceModel baseModel = null, bool isAutoDetected = true, bool isDefault = true)
        {
            this.Name = name;
            this.Code = code;
            this.ProductCode = productCode;
            this.UsesSplitRanges = true;
            this.PrimaryRanges = primaryRanges;
            this.SecondaryRanges = secondaryRanges;
            this.HasOptions = hasOptions;
            if (hasOptions)
            {
                this.Functions = functions;
            }
            else
            {
                this.Functions = null;
            }
            if (string.IsNullOrEmpty(displayName))
            {
                this.DisplayName = name;
            }
            else
            {
                this.DisplayName = displayName;
            }
            this.IsAutoDetected = isAutoDetected;
            this.IsDefault = isDefault;
            this.IsSimple = true;
        }

        /// <summary>
        /// Linear scan that returns the first range whose bounds equal min and max exactly, or
        /// null. For example, FindRange(400, 480) on PD880 returns the shared 400-480 instance. It
        /// needs Ranges, so it works only for single-list models.
        /// </summary>
        public VoltageRange FindRange(int min, int max)
        {
            for (int i = 0; i < this.Ranges.Length; i++)
            {
                if (this.Ranges[i].Matches(min, max))
                {
                    return this.Ranges[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same exact-bounds scan as FindRange but reports only whether a match exists.
        /// </summary>
        internal bool HasRange(int min, int max)
        {
            for (int i = 0; i < this.Ranges.Length; i++)
            {
                if (this.Ranges[i].Matches(min, max))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A 0/0 pair means that side is not given. Accepts(0, 0, 136, 174) on PD880UV checks only
        /// the secondary list and returns true, and Accepts(400, 480, 0, 0) checks only the primary
        /// list. When both pairs are 0/0 the first branch wins and looks for a secondary range of
        /// exactly 0-0, so PD880UV returns false.
        /// </summary>
        internal bool Accepts(int primaryMin, int primaryMax, int secondaryMin, int secondaryMax)
        {
            if (primaryMin == 0 && primaryMax == 0)
            {
                return this.HasSecondaryRange(secondaryMin, secondaryMax);
            }
            if (secondaryMin == 0 && secondaryMax == 0)
            {
                return this.HasPrimaryRange(primaryMin, primaryMax);
            }
            // With both sides given, each pair must match a range in its own list; a primary match
            // alone is not enough.
            return this.HasPrimaryRange(primaryMin, primaryMax) && this.HasSecondaryRange(secondaryMin, secondaryMax);
        }

        /// <summary>
        /// Exact-bounds scan over PrimaryRanges; it needs a split-range model, since the list is
        /// null otherwise.
        /// </summary>
        internal bool HasPrimaryRange(int min, int max)
        {
            for (int i = 0; i < this.PrimaryRanges.Length; i++)
            {
                if (this.PrimaryRanges[i].Matches(min, max))
                {
                    return true;
                }
            }
            return false;
        }

        internal bool HasSecondaryRange(int min, int max)
        {
            for (int i = 0; i < this.SecondaryRanges.Length; i++)
            {
                if (this.SecondaryRanges[i].Matches(min, max))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns Name rather than DisplayName, so string conversion shows Name even when a
        /// different display name was given.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
