/*
 * Gives the program one shared Settings object, wrapped by Synchronized so it can be used from
 * several threads. Its connectionString comes from App.config, or from the DefaultSettingValue
 * attribute when the config has none. Being application-scoped, it has no setter.
 */
namespace PriroZa.Properties
{
    /// <summary>
    /// The application settings, read from the applicationSettings section of App.config.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.ConnectionString)]
        [System.Configuration.DefaultSettingValue("Data Source=127.0.0.1,1433;Initial Catalog=dbo;User ID=priroza;Password=priroza")]
        public string connectionString
        {
            get { return (string)this["connectionString"]; }
        }
    }
}
