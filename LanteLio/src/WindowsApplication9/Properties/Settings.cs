namespace ElsaVio.Properties
{
    /// <summary>
    /// The program's user settings, saved per user with Save(). UserConnectionString is the SQLite
    /// connection string of the database in use; empty until CreateDataBaseFile or FrmMain sets it.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string UserConnectionString
        {
            get { return ((string)(this["UserConnectionString"])); }
            set { this["UserConnectionString"] = value; }
        }
    }
}
