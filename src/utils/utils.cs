/*
 * Static helpers shared across the application: UI localisation, access to the user App.config,
 * saving and loading of configuration text files, and small conversions for times and bytes.
 * Localisation walks a control tree recursively. It replaces each control's Text or Caption with
 * the value stored in the lang dictionary under the control's Name, and hands DevExpress layout,
 * radio, tab and grid controls to dedicated helpers. The app.config helpers all open the same
 * mapped file under Const.DefaultPath\Welnotix\Config RFM-RPT3 and swallow errors. Configuration
 * text files live under CONF_PATH, which ComputeConfigPath rebases onto Const.AppPath.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Config_RFM_RPT3.utils
{
    class Utils
    {
        /*
         * Il dizionario lang è un array di chiave valore
         * Chiave è la dicitura applicata tramite codice alla detta label/controllo
         * Valore è la traduzione della chiave
         * */
        public const string LANG_DIRECTORY = "lang";
        /// <summary>
        /// Mutable. It starts as the relative folder "config", resolved against the current
        /// directory, until ComputeConfigPath replaces it with a path under Const.AppPath.
        /// </summary>
        public static string   CONF_PATH = "config";
        public const string LANG_DEFAULT = "english";
        public const string LANG_SEPARATOR = "=";
        public const string LANG_COMMENT = "#";
        public const string EXTENSION_CONF_FILE = "txt";

        public const string CONF_DIRECTORY = "config";
        /// <summary>
        /// Key is a control or resource name, value is its translation. It stays null until loaded.
        /// LoadLanguageTab and getTranslatedText tolerate null, while the Process* helpers and
        /// showErrorMessage dereference it directly.
        /// </summary>
        public static Dictionary<string, string> lang;

        public static void LoadLanguageTab(Control c)
        {
            // With a null or empty dictionary nothing is translated, and child controls are not
            // visited either.
            if (lang != null && lang.Count>0)
            {
                String translate;
                // Simple controls take lang[Name] as their Text, and containers with their own
                // item collections are handed to a helper. A control with no matching key keeps
                // its current text.
                if (c is GroupBox)
                {
                    if (lang.TryGetValue(c.Name, out translate))
                    {
                        c.Text = translate;
                    }
                }
                else if (c is Label || c is TextBox || c is CheckBox || c is RadioButton || c is LabelControl)
                {
                    if (lang.TryGetValue(c.Name, out translate))
                    {
                        c.Text = translate;
                    }
                }
                else if (c is Button || c is SimpleButton)
                {
                    if (lang.TryGetValue(c.Name, out translate))
                    {
                        c.Text = translate;
                    }
                }
                else if (c is DevExpress.XtraLayout.LayoutControl)
                {
                    ProcessLayoutControlGroup(((DevExpress.XtraLayout.LayoutControl)c).Root);
                }
                else if (c is DevExpress.XtraEditors.RadioGroup)
                {
                    ProcessRadioGroup((RadioGroup)c);
                }
                else if (c is DevExpress.XtraEditors.XtraForm)
                {
                    if (lang.TryGetValue(c.Name, out translate))
                    {
                        c.Text = translate;
                    }
                }
                else if (c is DevExpress.XtraTab.XtraTabControl)
                {
                    ProcessTabControl((DevExpress.XtraTab.XtraTabControl)c);
                }
                else if (c is DevExpress.XtraEditors.CheckEdit)
                {
                    if (lang.TryGetValue(c.Name, out translate))
                    {
                        c.Text = translate;
                    }
                }
                else if (c is GridControl)
                {
                    ProcessGridControl((GridControl)c);
                }
                // Children are visited after the parent has been handled, so a layout control's
                // items and its hosted controls are both covered.
                foreach (Control ctrl in c.Controls)
                {
                    LoadLanguageTab(ctrl);
                }
            }
        }

        /// <summary>
        /// Entry point for grids translated outside a control tree. lang must be non-null here
        /// because no check is made.
        /// </summary>
        public static void LoadLanguageGridControl(GridControl c)
        {
            ProcessGridControl(c);
        }

        /// <summary>
        /// Translates a layout group's own caption, then looks at each item by type. It recurses
        /// into nested groups and into every tab page of a tabbed group, or sets a layout item's
        /// text.
        /// </summary>
        public static void ProcessLayoutControlGroup(DevExpress.XtraLayout.LayoutControlGroup group)
        {
            string translate = "";
            if (lang.TryGetValue(group.Name, out translate))
            {
                group.Text = translate;
            }
            foreach( var item in group.Items )
            { 
                if(item is DevExpress.XtraLayout.LayoutControlGroup)
                {
                    ProcessLayoutControlGroup((DevExpress.XtraLayout.LayoutControlGroup)item);
                }
                if (item is DevExpress.XtraLayout.TabbedControlGroup)
                {
                    foreach(DevExpress.XtraLayout.LayoutControlGroup tabGroup in ((DevExpress.XtraLayout.TabbedControlGroup)item).TabPages)
                    {
                        ProcessLayoutControlGroup(tabGroup);
                    }
                }
                if (item is DevExpress.XtraLayout.LayoutControlItem)
                {
                    if (lang.TryGetValue(((DevExpress.XtraLayout.LayoutControlItem)item).Name, out translate))
                    {
                        ((DevExpress.XtraLayout.LayoutControlItem)item).Text = translate;
                    }
                }
            }
        }

        /// <summary>
        /// Radio items are looked up by the group's Name plus a 1-based position. For example, a
        /// group named rgMode uses the keys rgMode1, rgMode2 and so on.
        /// </summary>
        public static void ProcessRadioGroup(DevExpress.XtraEditors.RadioGroup rg)
        {
            string translate = "";
            int idx = 1;
            foreach(DevExpress.XtraEditors.Controls.RadioGroupItem item in rg.Properties.Items)
            {
                if (lang.TryGetValue(rg.Name + idx.ToString(), out translate))
                {
                    item.Description = translate;
                }
                idx++;
            }
        }
        /// <summary>
        /// Only the columns of the first view (Views[0]) are translated.
        /// </summary>
        public static void ProcessGridControl(GridControl gcCtrl)
        {
            string translate = "";
            foreach(GridColumn item in ((ColumnView)gcCtrl.Views[0]).Columns)
            {
                if (lang.TryGetValue(item.Name, out translate))
                {
                    item.Caption = translate;
                }
                // A failed TryGetValue sets translate to null, so this fallback runs only when the
                // column's own name has no entry or an empty one. It retries without the col
                // prefix, e.g. colVoltage is looked up as Voltage.
                if(string.IsNullOrEmpty(translate) && item.Name.StartsWith("col"))
                {
                    string new_key = item.Name.Substring(3);
                    if (lang.TryGetValue(new_key, out translate))
                    {
                        item.Caption = translate;
                    }
                }
            }
        }

        /// <summary>
        /// Each tab page is matched by its own Name; the tab control itself keeps its text.
        /// </summary>
        public static void ProcessTabControl(DevExpress.XtraTab.XtraTabControl tab)
        { 
            string translate = "";
            foreach (DevExpress.XtraTab.XtraTabPage item in tab.TabPages)
            {
                if (lang.TryGetValue(item.Name, out translate))
                {
                    item.Text = translate;
                }
            }
        }

        /// <summary>
        /// Sets the shape's content as given, without any lookup in lang.
        /// </summary>
        public static void ProcessDiagramShape(DevExpress.XtraDiagram.DiagramShape dShape, string text )
        { 
            dShape.Content = text;
        }

        public static void ProcessDiagramConnector(DevExpress.XtraDiagram.DiagramConnector dCon, string text)
        {
            dCon.Content = text;
        }


        /// <summary>
        /// Both arguments are keys, not texts. The resource strings are the defaults, and lang
        /// entries with the same keys override them.
        /// </summary>
        public static void showErrorMessage(string dictTitle, string dictText)
        {
            string translate = "";
            // default
            string errText = Config_RFM_RPT3.Properties.Resources.ResourceManager.GetString(dictText);
            string errTitle = Config_RFM_RPT3.Properties.Resources.ResourceManager.GetString(dictTitle);
            // translate
            if (lang.TryGetValue(dictText, out translate))
            {
                errText = translate;
            }
            if (lang.TryGetValue(dictTitle, out translate))
            {
                errTitle = translate;
            }

            MessageBox.Show(errText, errTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
           

        }

        /// <summary>
        /// Returns "" when lang is null or the key is absent. The reset below is needed because a
        /// failed TryGetValue leaves translate null.
        /// </summary>
        public static string getTranslatedText(string value)
        {
            string translate = "";
            if (lang == null)
            {
                return "";
            }
            if( !lang.TryGetValue(value, out translate))
            {
                translate = "";
            }
            return translate;
        }

        /// <summary>
        /// Prefers the lang translation and falls back to the resource string when the translation
        /// is missing or empty. ResourceManager.GetString returns null for an unknown key, so the
        /// result can be null.
        /// </summary>
        public static string getTranslatedTextFromResx(string value)
        {
            string translate = "";

            if (lang != null)
            {
                lang.TryGetValue(value, out translate);
            }

            if (String.IsNullOrEmpty(translate))
            {
                translate = Properties.Resources.ResourceManager.GetString(value);
            }
            return translate;
        }

        #region  app.config
        /// <summary>
        /// Updates an existing key or adds it, then saves only the modified entries. Any failure,
        /// including a missing file or section, is ignored, so the caller cannot tell whether the
        /// value was stored.
        /// </summary>
        public static void SetMyConfigValue(string sectionName, string keyName, string keyValue)
        {
            try
            {
                var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(Const.DefaultPath, "Welnotix\\Config RFM-RPT3", "App.config") };
                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                var section = (AppSettingsSection)config.GetSection(sectionName);

                if (section.Settings[keyName] != null)
                {
                    section.Settings[keyName].Value = keyValue;
                    config.Save(ConfigurationSaveMode.Modified);
                }
                else
                {
                    section.Settings.Add(new KeyValueConfigurationElement(keyName, keyValue));
                    config.Save(ConfigurationSaveMode.Modified);
                }
                // Clears the cached section so later reads through ConfigurationManager reload it.
                ConfigurationManager.RefreshSection(sectionName);
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Returns "" both for a missing key and for any exception, so an empty stored value and a
        /// read failure look the same to the caller.
        /// </summary>
        public static string GetMyConfigValue(string sectionName, string keyName)
        {
            try
            {
                var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(Const.DefaultPath, "Welnotix\\Config RFM-RPT3", "App.config") };
                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                var section = (AppSettingsSection)config.GetSection(sectionName);
                if (section.Settings[keyName] != null)
                {
                    return section.Settings[keyName].Value.ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion
        #region Configurazioni

        

        /// <summary>
        /// Writes lines to CONF_PATH\nameFile.txt, creating the folder if needed. An existing file
        /// is overwritten only after the user confirms. Returns nameFile when the file is written,
        /// and "" when the user declines or the write throws.
        /// </summary>
        public static string saveConfConfigurations(string nameFile, string[] lines)
        {
            string ret_val = "";
            try
            { 
            Directory.CreateDirectory(CONF_PATH);
            if (File.Exists(Path.Combine(CONF_PATH, nameFile+".txt")))
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show(Properties.Resources.ResourceManager.GetString("overwrite"), "Save", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // Write the string to a file
                    System.IO.File.WriteAllLines(Path.Combine(CONF_PATH, nameFile + ".txt"), lines);
                    ret_val = nameFile;
                }
            }
            else
            {
                // Write the string to a file
                System.IO.File.WriteAllLines(Path.Combine(CONF_PATH, nameFile + ".txt"), lines);
                ret_val = nameFile;
            }
            }
            catch
            {
                ret_val = "";
            }
            
            return ret_val;
        }

        /// <summary>
        /// Unlike the save method, nameFile must already include its extension. A missing file
        /// yields an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> loadConfigurations(string nameFile)
        {
            Dictionary<string, string> ret_val = new Dictionary<string, string>();
            if (System.IO.File.Exists(Path.Combine(CONF_PATH, nameFile)))
            {
                string line;
                // Read the file and display it line by line.  
                using (System.IO.StreamReader file = new System.IO.StreamReader(Path.Combine(CONF_PATH, nameFile)))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        // 0=00:00;
                        string[] splits = line.Split('=');
                        // Splitting on '=' turns "0=00:00;" into key "0" and value "00:00;". A
                        // repeated key makes Dictionary.Add throw.
                        ret_val.Add(splits[0], splits[1]);
                    }
                }
            }

            return ret_val;
        }

        #endregion


        /// <summary>
        /// Name passed to Encoding.GetEncoding; the literal "default" selects Encoding.Default
        /// instead.
        /// </summary>
        public static string encoding = "default";

        public static Encoding GetEncoding()
        {
            if (encoding.Equals("default"))
            {
                return Encoding.Default;
            }
            else
            {
                // Encoding.GetEncoding throws for a name it does not recognise.
                return Encoding.GetEncoding(encoding);

            }
        }

        /// <summary>
        /// Minutes between today's midnight and hour, truncated toward zero by the cast; e.g. 13:45
        /// today gives 825. A time on another day falls outside 0–1439 and can be negative.
        /// </summary>
        public static Int16 minutesFromMidnight(DateTime hour)
        {
            DateTime myTime = DateTime.Now;
            DateTime midnight = new DateTime(myTime.Year, myTime.Month, myTime.Day, 0, 0, 0);
            TimeSpan ts = hour - midnight;
            Int16 ret = (Int16)ts.TotalMinutes;
            return ret;
        }

        /// <summary>
        /// Appends the message, stack trace and current time to Except_Error.txt under
        /// Const.AppPath. Any failure while logging is ignored.
        /// </summary>
        public static void SaveExecptionToFile(Exception ex_log)
        {
            try
            {
                string path = Path.Combine(Const.AppPath, "Except_Error.txt");

                using (StreamWriter w = new StreamWriter(path, true))
                {
                    w.WriteLine("Message :" + ex_log.Message + "<br/>" + Environment.NewLine + "StackTrace :" + ex_log.StackTrace +
                       ""
                       + Environment.NewLine + "Date :" + DateTime.Now.ToString());
                    w.WriteLine(Environment.NewLine + "-----------------------------------------------------------------------------" + Environment.NewLine);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Encrypts the named section of the mapped App.config with the DPAPI provider. It acts
        /// only when the section exists, is not already protected and is not locked, so repeated
        /// calls leave it as it is. ForceSave makes Save write the section even though no setting
        /// changed, and errors are ignored.
        /// </summary>
        public static void EncryptConfigSection(string sectionKey)
        {
            // Mono non implementa DPAPI: il salvataggio fallirebbe a metà cancellando la sezione
            if (Type.GetType("Mono.Runtime") != null) return;
            try
            {
                var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(Const.DefaultPath, "Welnotix\\Config RFM-RPT3", "App.config") };
                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                var section = config.GetSection(sectionKey);
                if (section != null)
                {
                    if (!section.SectionInformation.IsProtected)
                    {
                        if (!section.ElementInformation.IsLocked)
                        {
                            section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");

                            section.SectionInformation.ForceSave = true;
                            config.Save(ConfigurationSaveMode.Modified);
                        }
                    }
                }
            }
            catch(Exception)
            {
                
            }
        }

        /// <summary>
        /// Must run after Const.AppPath is set. Configuration files then resolve under
        /// AppPath\config.
        /// </summary>
        public static void ComputeConfigPath()
        {
            CONF_PATH = Path.Combine(Const.AppPath, CONF_DIRECTORY);
        }

        public static Int32[] ConvertNumberToBinaryArray(Int32 array_length, Int32 number)
        {
            Int32[] BinaryArray = new Int32[array_length];
            for (int i = 0; i < array_length; i++)
            {
                // Index 0 holds the least significant bit; e.g. length 4 and number 6 give
                // [0,1,1,0]. Bits beyond array_length are dropped.
                BinaryArray[i] = (number % 2) & 0xFF;
                number /= 2;
            }
            return BinaryArray;
        }

        public static string getFasciaoraria(Int32 val)
        {
            string ret = "";
            // Converts minutes to HH:mm; e.g. 90 becomes "01:30". Hours are not wrapped at 24.
            ret = (val / 60).ToString("00") + ":" + (val % 60).ToString("00");
            return ret;
        }

        public static int Convert2bytesHexaFormatToUInt(byte[] ArrayToConvert)
        {
            int ret_val = 0;
            // Big-endian, with the first byte as the high byte; e.g. {0x01, 0x2C} gives 300. The
            // array needs at least two elements.
            ret_val = ((ArrayToConvert[0] & 0xFF) << 8) | ArrayToConvert[1] & 0xFF;
            return ret_val;
        }

        public static string[] getGiorniSettimana()
        {
            // The resource or its translation is one ';'-separated list of day names.
            string[] ret_val = Utils.getTranslatedTextFromResx("giorni_settimana").Split(';');
            return ret_val;
        }

        public static string[] getShortMesi()
        {
            string[] ret_val = Utils.getTranslatedTextFromResx("short_mesi").Split(';');
            return ret_val;
        }

        public static string printByte(Byte b)
        {
            // ToString("X") gives a single digit for values below 16, so a leading zero is added;
            // e.g. 10 becomes "0A".
            if (b.ToString("X").Length == 2)
                return b.ToString("X");
            else
                return "0" + b.ToString("X");
        }
    }
}
