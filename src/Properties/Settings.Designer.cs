namespace Yac_Reader_Addon.Properties
{
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string ComicVineApiKey
        {
            get { return ((string)(this["ComicVineApiKey"])); }
            set { this["ComicVineApiKey"] = value; }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("https://comicvine.gamespot.com/")]
        public string ComicVineUrl
        {
            get { return ((string)(this["ComicVineUrl"])); }
        }
    }
}
