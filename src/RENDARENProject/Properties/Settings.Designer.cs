using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace RENDARENProject.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default
        {
            get
            {
                return Settings.defaultInstance;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string FontLibFile
        {
            get
            {
                return (string)this["FontLibFile"];
            }
            set
            {
                this["FontLibFile"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string FrequencyFile
        {
            get
            {
                return (string)this["FrequencyFile"];
            }
            set
            {
                this["FrequencyFile"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0")]
        public int BatchLastModel
        {
            get
            {
                return (int)this["BatchLastModel"];
            }
            set
            {
                this["BatchLastModel"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0")]
        public int LastModel
        {
            get
            {
                return (int)this["LastModel"];
            }
            set
            {
                this["LastModel"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0")]
        public int LastRange
        {
            get
            {
                return (int)this["LastRange"];
            }
            set
            {
                this["LastRange"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("zh_CN")]
        public string Language
        {
            get
            {
                return (string)this["Language"];
            }
            set
            {
                this["Language"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("False")]
        public bool IDIncrement
        {
            get
            {
                return (bool)this["IDIncrement"];
            }
            set
            {
                this["IDIncrement"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0")]
        public decimal FrequencyOffset
        {
            get
            {
                return (decimal)this["FrequencyOffset"];
            }
            set
            {
                this["FrequencyOffset"] = value;
            }
        }

        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
    }
}
