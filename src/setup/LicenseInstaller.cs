/*
 * Installer hook run by the .NET setup pipeline (RunInstaller) that prepares settings when the
 * application is installed. Install stores the LocalApplicationData folder as PATH in the
 * installed executable's own config. It also makes sure an App.config exists under that folder's
 * Welnotix\Config RFM-RPT3 subfolder. It then gives the App.config under Const.DefaultPath a
 * default battCapacity and has Utils encrypt one of its sections. Afterwards it sets Const.AppPath
 * and creates the application folder, and only then rethrows any earlier failure. Commit, Rollback
 * and Uninstall add nothing beyond the base behaviour.
 */
using Config_RFM_RPT3.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Configuration.Install;
using System.Security.Permissions;

namespace Config_RFM_RPT3.setup
{
    [RunInstaller(true)]
    public class LicenseInstaller : Installer
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LicenseInstaller()
        {
            InitializeComponent();
        }

        // Override the 'Install' method.

        [SecurityPermission(SecurityAction.Demand)]
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            // The base call comes first, so every custom step below runs after the standard
            // install step has completed.
            base.Install(stateSaver);
            // Fallback value. It is replaced by the LocalApplicationData folder once the settings
            // are written, and restored in the catch block.
            string path = Const.DefaultPath;
            Exception failure = null;
            try
            {
                // Context parameter holding the full path of the assembly being installed.
                // OpenExeConfiguration opens that assembly's .config file.
                string folder = Context.Parameters["assemblypath"];
                System.Configuration.Configuration exeConfig =
                System.Configuration.ConfigurationManager.OpenExeConfiguration(folder);

                AppSettingsSection exeSettingsSection =
                    (AppSettingsSection)exeConfig.GetSection("MyUserSettings");

                path = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                // The Settings indexer yields null for a missing key, so an absent PATH is added
                // rather than updated.
                if (exeSettingsSection.Settings["PATH"] != null)
                {
                    exeSettingsSection.Settings["PATH"].Value = path;
                    exeConfig.Save(ConfigurationSaveMode.Modified);
                }
                else
                {
                    exeSettingsSection.Settings.Add(new KeyValueConfigurationElement("PATH", path));
                    exeConfig.Save(ConfigurationSaveMode.Modified);
                }
                // Drops the cached section so later ConfigurationManager reads in this process see
                // the saved PATH.
                ConfigurationManager.RefreshSection("MyUserSettings");

                //copia file di configurazione
                folder = System.IO.Path.GetDirectoryName(folder);
                // Target folder, e.g. <LocalApplicationData>\Welnotix\Config RFM-RPT3.
                string path_config = System.IO.Path.Combine(path, "Welnotix\\Config RFM-RPT3");
                if (!System.IO.Directory.Exists(path_config))
                {
                    System.IO.Directory.CreateDirectory(path_config);
                }

                // An App.config already there (a reinstall or a repair) is kept with its values.
                if (!System.IO.File.Exists(System.IO.Path.Combine(path_config, "App.config")))
                {
                    // The source is the App.config sitting next to the installed assembly.
                    System.IO.File.Copy(System.IO.Path.Combine(folder, "App.config"), System.IO.Path.Combine(path_config, "App.config"));
                }



                // This mapping uses Const.DefaultPath, the same location that the Utils app.config
                // helpers read and write.
                var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = System.IO.Path.Combine(Const.DefaultPath, "Welnotix\\Config RFM-RPT3", "App.config") };
                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                var section = (AppSettingsSection)config.GetSection("MyUserSettings");
                // Only a missing key gets the default 40000; an existing value is left unchanged.
                if (section.Settings["battCapacity"] == null )
                {
                    section.Settings.Add(new KeyValueConfigurationElement("battCapacity", "40000"));
                    config.Save(ConfigurationSaveMode.Modified);
                }


                // Encryption runs after both settings writes. Utils.EncryptConfigSection swallows
                // its own errors, so a failure there does not reach the catch below.
                Config_RFM_RPT3.utils.Utils.EncryptConfigSection(Properties.Resources.ConfigUserSection);

            }
            catch (Exception ex)
            {
                // On any failure the app folder is based on Const.DefaultPath instead, and the
                // failure is raised once the folder exists, so the install is not reported done.
                path = Const.DefaultPath;
                failure = ex;
            }

            // Reached on both the success and the failure path, so Const.AppPath is set before
            // Install returns or throws.
            path = System.IO.Path.Combine(path, "Welnotix\\Config RFM-RPT3");
            // creazione cartella dell'applicazione se non esiste
            Const.AppPath = path;
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            if (failure != null)
            {
                // The original exception is kept as InnerException. Throwing from Install makes
                // the installer framework treat the install as failed.
                throw new InstallException(failure.Message, failure);
            }
        }
        
        // Override the 'Commit' method.
        [SecurityPermission(SecurityAction.Demand)]
        public override void Commit(System.Collections.IDictionary savedState)
        {
            base.Commit(savedState);
        }

        // Override the 'Rollback' method.
        [SecurityPermission(SecurityAction.Demand)]
        public override void Rollback(System.Collections.IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        // Override the 'Uninstall' method.
        [SecurityPermission(SecurityAction.Demand)]
        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
