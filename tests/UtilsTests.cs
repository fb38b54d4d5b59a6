/*
 * Covers the static helpers and the installer. It checks the error file, switching which
 * App.config ConfigurationManager reads, and translation lookup with its fallback. It also runs
 * LicenseInstaller against a copied program folder. temp and UserFolder come from TestBase, and
 * files written there are read back through Utils, Const and ConfigurationManager.
 */
using Config_RFM_RPT3.setup;
using Config_RFM_RPT3.utils;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Install;
using System.IO;
using Xunit;

namespace Config_RFM_RPT3.Tests
{
    public class UtilsTests : TestBase
    {
        /// <summary>
        /// The test output folder, which holds the program's exe and App.config.
        /// </summary>
        private static readonly string programFolder = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void AnExceptionIsAppendedToTheErrorFile()
        {
            Utils.SaveExecptionToFile(new InvalidOperationException("boom"));
            // The error file is read from temp, the same folder Const.DefaultPath gives when PATH
            // is empty.
            Assert.Contains("Message :boom", File.ReadAllText(Path.Combine(temp, "Except_Error.txt")));
        }

        [Fact]
        public void AppConfigChangeSwitchesWhatConfigurationManagerReturns()
        {
            File.WriteAllText(Path.Combine(temp, "App.config"), File.ReadAllText(Path.Combine(programFolder, "App.config")).Replace("key=\"PATH\" value=\"\"", "key=\"PATH\" value=\"/elsewhere\""));
            // After the switch, both the raw section and Const.DefaultPath return the new value.
            AppConfig.Change(temp);
            Assert.Equal("/elsewhere", ((NameValueCollection)ConfigurationManager.GetSection("MyUserSettings"))["PATH"]);
            Assert.Equal("/elsewhere", Const.DefaultPath);

            // back to an empty PATH, as every other test expects
            AppConfig.Change(programFolder);
            // With PATH empty again, DefaultPath gives temp.
            Assert.Equal(temp, Const.DefaultPath);
        }

        [Fact]
        public void TranslationFallsBackToTheResourceText()
        {
            // Utils.lang is static. shape1 is added here while shape2 is absent, so shape2 falls
            // back to its English resource text.
            Utils.lang.Add("shape1", "Ripetitore 1");
            Assert.Equal("Ripetitore 1", Utils.getTranslatedTextFromResx("shape1"));
            Assert.Equal("Repeater 2", Utils.getTranslatedTextFromResx("shape2"));
        }

        [Fact]
        public void InstallRecordsPathAndLeavesTheUserConfigWithTheBatteryCapacity()
        {
            string installed = Path.Combine(temp, "program");
            Directory.CreateDirectory(installed);
            // the program's output folder: the program, its configuration, and App.config under that name
            File.Copy(Path.Combine(programFolder, "Config_RFM_RPT3.exe"), Path.Combine(installed, "Config_RFM_RPT3.exe"));
            File.Copy(Path.Combine(programFolder, "App.config"), Path.Combine(installed, "Config_RFM_RPT3.exe.config"));
            // Install reads assemblypath from Context, so Context is created and filled by hand.
            LicenseInstaller installer = new LicenseInstaller { Context = new InstallContext() };
            installer.Context.Parameters["assemblypath"] = Path.Combine(installed, "Config_RFM_RPT3.exe");
            // with no App.config to copy the install fails
            Assert.Throws<InstallException>(() => installer.Install(new Hashtable()));

            File.Copy(Path.Combine(programFolder, "App.config"), Path.Combine(installed, "App.config"));
            // a per-user App.config left by an earlier install is kept and completed
            Directory.CreateDirectory(UserFolder);
            File.Copy(Path.Combine(programFolder, "App.config"), Path.Combine(UserFolder, "App.config"));
            // The same installer is run again after the failed attempt.
            installer.Install(new Hashtable());

            // The recorded PATH is temp, not the install folder.
            Assert.Contains("key=\"PATH\" value=\"" + temp + "\"", File.ReadAllText(Path.Combine(installed, "Config_RFM_RPT3.exe.config")));
            Assert.True(File.Exists(Path.Combine(UserFolder, "App.config")));
            // The kept per-user copy had no battCapacity, so 40000 was added by the install.
            Assert.Equal("40000", Utils.GetMyConfigValue("MyUserSettings", "battCapacity"));
        }
    }
}
