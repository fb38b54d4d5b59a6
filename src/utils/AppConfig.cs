using System;
using System.Configuration;
using System.Configuration.Internal;
using System.IO;
using System.Reflection;

namespace Config_RFM_RPT3.utils
{
    /// <summary>
    /// Sistema di configurazione che legge le sezioni da folder/App.config al posto del file
    /// dell'eseguibile.
    /// </summary>
    class AppConfig : IInternalConfigSystem
    {
        private readonly ExeConfigurationFileMap fileMap;
        private Configuration config;

        private AppConfig(string fileName)
        {
            fileMap = new ExeConfigurationFileMap { ExeConfigFilename = fileName };
            RefreshConfig(null);
        }

        /// <summary>
        /// Da qui in poi ConfigurationManager legge folder/App.config.
        /// </summary>
        public static void Change(string folder)
        {
            AppConfig system = new AppConfig(Path.Combine(folder, "App.config"));
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", system.fileMap.ExeConfigFilename);
            // Mono chiama il campo configSystem, .NET Framework s_configSystem
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)
                ?? typeof(ConfigurationManager).GetField("s_configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            field.SetValue(null, system);
        }

        public object GetSection(string configKey)
        {
            ConfigurationSection section = config.GetSection(configKey);
            if (section == null) return null;
            // Come ConfigurationManager, restituisce l'oggetto di runtime (per AppSettingsSection una NameValueCollection)
            return typeof(ConfigurationSection).GetMethod("GetRuntimeObject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(section, null);
        }

        public void RefreshConfig(string sectionName)
        {
            config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
        }

        public bool SupportsUserConfig
        {
            get { return false; }
        }
    }
}
