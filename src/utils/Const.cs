using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;

namespace Config_RFM_RPT3.utils
{
    static class Const
    {
        /// <summary>
        /// La voce PATH della sezione MyUserSettings della configurazione del programma (la scrive
        /// LicenseInstaller); LocalApplicationData se è vuota o manca.
        /// </summary>
        public static string DefaultPath
        {
            get
            {
                NameValueCollection section = ConfigurationManager.GetSection(Properties.Resources.ConfigUserSection) as NameValueCollection;
                string path = section == null ? null : section["PATH"];
                return String.IsNullOrEmpty(path) ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) : path;
            }
        }

        // Cartella dei dati dell'applicazione, impostata da MainForm e LicenseInstaller
        public static string AppPath;

        // Colore normale del bordo delle forme, quello dei documenti del diagramma
        public static Color lastColor = Color.Black;
    }
}
