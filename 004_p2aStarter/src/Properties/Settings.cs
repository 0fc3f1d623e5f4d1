using System.Configuration;

namespace p2aStarter.Properties
{
    /// <summary>
    /// The starter's user settings: the command line of this start, the hand-over from the file
    /// box, and whether the capture help was shown.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        // Mono writes a value still at its default as empty, which then replaces the default on
        // the next start; setting each value first makes it write them all.
        public override void Save()
        {
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Args { get { return (string)this["Args"]; } set { this["Args"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool cont { get { return (bool)this["cont"]; } set { this["cont"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool InfoShow { get { return (bool)this["InfoShow"]; } set { this["InfoShow"] = value; } }
    }
}
