namespace Calvelin.Properties
{
    /// <summary>
    /// Application settings, from Settings.settings.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Folder of the user's files; empty means the default under My Documents.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SentinelFolder
        {
            get { return ((string)(this["SentinelFolder"])); }
            set { this["SentinelFolder"] = value; }
        }
    }
}
