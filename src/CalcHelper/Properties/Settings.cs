using System.Configuration;
using System.Drawing;

namespace CalcHelper.Properties
{
    /// <summary>
    /// The user settings that Form1 keeps between runs: the window's place, size and state, and
    /// whether Document box selection mode is turned on at startup. Save() writes them.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point Location
        {
            get { return (Point)this["Location"]; }
            set { this["Location"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1024, 768")]
        public Size Size
        {
            get { return (Size)this["Size"]; }
            set { this["Size"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Maximized
        {
            get { return (bool)this["Maximized"]; }
            set { this["Maximized"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Minimized
        {
            get { return (bool)this["Minimized"]; }
            set { this["Minimized"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool DocBoxSelMode
        {
            get { return (bool)this["DocBoxSelMode"]; }
            set { this["DocBoxSelMode"] = value; }
        }
    }
}
