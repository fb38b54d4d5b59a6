namespace Config_RFM_RPT3.Properties
{
    /// <summary>
    /// Classe di risorse fortemente tipizzata per Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Config_RFM_RPT3.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string ConfigUserSection
        {
            get { return ResourceManager.GetString("ConfigUserSection"); }
        }

        internal static string yearText
        {
            get { return ResourceManager.GetString("yearText"); }
        }

        internal static string monthText
        {
            get { return ResourceManager.GetString("monthText"); }
        }
    }
}
