/*
 * Holds a fixed catalogue of four device models, built once in the static constructor from shared
 * StandardRanges instances and OptionalFunctionTable entries, and offers lookups by code.
 * AllModels sorts the one shared array by name in place and hands it out, so every caller sees,
 * and can change, the same array. EnabledModels instead returns a sorted copy of the enabled
 * subset. Further helpers read the last two characters of a code to pick an optional function.
 * Others test single bits, either in a byte or in character 6 or 7 of a code after subtracting 64.
 */
using Alerts;
using RENDARENProject.BaseClass.Datas;
using MadWizard.WinUSBNet;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace App.Options
{
    static class ModelRegistry
    {
        private static DeviceModel[] models;

        private static DeviceModel pd880;

        private static DeviceModel pd880uv;

        private static DeviceModel dm9800;

        private static DeviceModel dm9600;

        public static DeviceModel[] AllModels
        {
            get
            {
                // Sorts in place on every read; with ModelComparer the order comes out as DM9600,
                // DM9800, PD880, PD880UV.
                Array.Sort(ModelRegistry.models, new ModelComparer());
                return ModelRegistry.models;
            }
        }

        public static DeviceModel[] EnabledModels
        {
            get
            {
                List<DeviceModel> list = new List<DeviceModel>();
                DeviceModel[] array = ModelRegistry.models;
                for (int i = 0; i < array.Length; i++)
                {
                    DeviceModel item = array[i];
                    if (item.IsEnabled)
                    {
                        list.Add(item);
                    }
                }
                // Sorting a fresh array leaves the shared models array in whatever order it
                // already had.
                DeviceModel[] array2 = list.ToArray();
                Array.Sort(array2, new ModelComparer());
                return array2;
            }
        }

        public static DeviceModel Pd880
        {
            get { return ModelRegistry.pd880; }
        }

        public static DeviceModel Pd880uv
        {
            get { return ModelRegistry.pd880uv; }
        }

        public static DeviceModel Dm9800
        {
            get { return ModelRegistry.dm9800; }
        }

        public static DeviceModel Dm9600
        {
            get { return ModelRegistry.dm9600; }
        }

        public static USBDeviceInfo FindFirstDevice()
        {
            // Enumerates the devices for this interface GUID and takes the first one; the index
            // assumes at least one device is present.
            return USBDevice.GetDevices(new Guid("{a5dcbf10-6530-11d2-901f-00c04fb951ed}"))[0];
        }

        static ModelRegistry()
        {
            // The diff array is rebuilt before each constructor call, so no two models share one
            // function array.
            OptionalFunction[] diff = { OptionalFunctionTable.NoneOption, OptionalFunctionTable.AllOption, OptionalFunctionTable.CustomOption };
            // Reading StandardRanges here runs its static constructor first, so the range
            // instances exist before any model is built. PD880, DM9800 and DM9600 share the same
            // three instances.
            ModelRegistry.pd880 = new DeviceModel("PD880", "PD880000", "8800", new VoltageRange[] { StandardRanges.Range400To480, StandardRanges.Range350To400, StandardRanges.Range136To174 }, diff, true, "", null, true, true);

            diff = new OptionalFunction[] { OptionalFunctionTable.NoneOption, OptionalFunctionTable.AllOption, OptionalFunctionTable.CustomOption };
            ModelRegistry.dm9800 = new DeviceModel("DM9800", "DM980000", "9800", new VoltageRange[] { StandardRanges.Range400To480, StandardRanges.Range350To400, StandardRanges.Range136To174 }, diff, true, "", null, true, true);

            diff = new OptionalFunction[] { OptionalFunctionTable.NoneOption, OptionalFunctionTable.AllOption, OptionalFunctionTable.CustomOption };
            ModelRegistry.dm9600 = new DeviceModel("DM9600", "DM960000", "9800", new VoltageRange[] { StandardRanges.Range400To480, StandardRanges.Range350To400, StandardRanges.Range136To174 }, diff, true, "", null, true, true);

            OptionalFunction[] diff2 = { OptionalFunctionTable.NoneOption, OptionalFunctionTable.UvAllOption, OptionalFunctionTable.CustomOption };
            // PD880UV is the only split-range model: primary 400-480, secondary 136-174, with
            // UvAllOption in place of AllOption.
            ModelRegistry.pd880uv = new DeviceModel("PD880UV", "PD880UV0", "8800", new VoltageRange[] { StandardRanges.Range400To480 }, new VoltageRange[] { StandardRanges.Range136To174 }, diff2, true, "", null, true, true);

            DeviceModel[] all = { pd880, pd880uv, dm9800, dm9600 };
            ModelRegistry.models = all;
        }

        /// <summary>
        /// Matches on Code, with an ordinal, case-sensitive comparison.
        /// Returns null when nothing matches.
        /// </summary>
        internal static DeviceModel FindByCode(string code)
        {
            // Going through AllModels re-sorts the shared array as a side effect. The shown codes
            // are all distinct, so the order does not change which model is found.
            DeviceModel[] array = ModelRegistry.AllModels;
            for (int i = 0; i < array.Length; i++)
            {
                DeviceModel model = array[i];
                if (model.Code == code)
                {
                    return model;
                }
            }
            return null;
        }

        /// <summary>
        /// string.Equals compares ordinally here; a null first argument throws, while a null second
        /// argument gives false.
        /// </summary>
        internal static bool CodesEqual(string first, string second)
        {
            return first.Equals(second);
        }

        /// <summary>
        /// Uses the same scan as FindByCode but reports only whether some model carries the code.
        /// </summary>
        internal static bool HasCode(string code)
        {
            DeviceModel[] array = ModelRegistry.AllModels;
            for (int i = 0; i < array.Length; i++)
            {
                DeviceModel model = array[i];
                if (model.Code == code)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the last two characters of code, so code must be at least two characters long or
        /// Substring throws. For example, "PD880000" yields "00", which is compared with the None
        /// and All option codes. Any other pair is turned into its ASCII bytes and wrapped,
        /// together with index, in a custom function.
        /// </summary>
        internal static OptionalFunction GetFunction(string code, int index)
        {
            string s = code.Substring(code.Length - 2, 2);

            if (s == OptionalFunctionTable.NoneOption.Code)
            {
                return OptionalFunctionTable.NoneOption;
            }

            if (s == OptionalFunctionTable.AllOption.Code)
            {
                return OptionalFunctionTable.AllOption;
            }

            return ModelRegistry.CreateCustomFunction(Encoding.ASCII.GetBytes(s), index);
        }

        private static OptionalFunction CreateCustomFunction(byte[] data, int index)
        {
            return new CustomOptionFunction(data, index);
        }

        /// <summary>
        /// Plain mask test on a byte: HasFlag2(6) is true because 6 &amp; 2 == 2, while HasFlag2(5)
        /// is false.
        /// </summary>
        internal static bool HasFlag2(byte value)
        {
            return (value & 2) == 2;
        }

        internal static bool HasFlag4(byte value)
        {
            return (value & 4) == 4;
        }

        /// <summary>
        /// Subtraction binds tighter than &amp;, so this computes (byte at index 7 - 64) &amp; 4,
        /// and the code needs at least eight characters. For example, 'D' (68) gives 4, so the
        /// result is true, while '0' (48) gives -16, whose bit 2 is clear.
        /// </summary>
        internal static bool HasCodeFlag4(string code)
        {
            return (Encoding.ASCII.GetBytes(code)[7] - 64 & 4) == 4;
        }

        internal static bool HasCodeFlag8(string code)
        {
            return (Encoding.ASCII.GetBytes(code)[7] - 64 & 8) == 8;
        }

        internal static bool HasCodeFlag16(string code)
        {
            return (Encoding.ASCII.GetBytes(code)[7] - 64 & 16) == 16;
        }

        internal static bool HasCodeFlag32(string code)
        {
            return (Encoding.ASCII.GetBytes(code)[7] - 64 & 32) == 32;
        }

        /// <summary>
        /// Unlike the other code tests, this one reads index 6. For example, 'A' (65) gives 1, so
        /// the result is true.
        /// </summary>
        internal static bool HasCodeFlag1(string code)
        {
            return (Encoding.ASCII.GetBytes(code)[6] - 64 & 1) == 1;
        }

        internal static bool HasFlag8(byte value)
        {
            return (value & 8) == 8;
        }

        internal static bool HasFlag1(byte value)
        {
            return (value & 1) == 1;
        }
    }
}

namespace RENDARENProject.BaseClass.Datas
{
        /// <summary>
        /// Compares device models by name.
        /// </summary>
        public class ModelComparer : IComparer
        {
            /// <summary>
            /// Casts both arguments, so anything other than a DeviceModel throws
            /// InvalidCastException. Names are compared with string.CompareTo, which is
            /// culture-sensitive.
            /// </summary>
            public int Compare(Object x, Object y)
            {
                App.Options.DeviceModel left = (App.Options.DeviceModel)x;
                App.Options.DeviceModel right = (App.Options.DeviceModel)y;

                return left.Name.CompareTo(right.Name);
            }
        }
}
