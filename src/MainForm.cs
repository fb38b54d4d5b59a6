/*
 * Runs the main MDI window. The constructor picks the configuration folder, encrypts a user
 * configuration section, and adds one Language menu entry for each file in the lang folder,
 * selecting english if such a file is present. Choosing an entry loads its key=value lines into
 * the shared Utils.lang dictionary. LoadLanguage then renames this form's menu items by control
 * name and asks each open ConnectionForm child to do the same. New Connection opens a separate
 * ConnectionForm for each click.
 */
using Config_RFM_RPT3.utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Config_RFM_RPT3
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        public MainForm()
        {
            // Gestisce la configurazione
            if (File.Exists(Path.Combine(Const.DefaultPath, "Welnotix\\Config RFM-RPT3", "App.config")))
            {
                // Called only when an App.config already exists in the per-user folder, and before
                // InitializeComponent.
                AppConfig.Change(Path.Combine(Const.DefaultPath, "Welnotix\\Config RFM-RPT3"));
            }

            InitializeComponent();

            // Set after the configuration is chosen, so ComputeConfigPath on the next call sees
            // the folder.
            Const.AppPath = Path.Combine(Const.DefaultPath, "Welnotix\\Config RFM-RPT3");

            //Imposta il percorso dei files di configurazione
            Utils.ComputeConfigPath();

            //Cifra la sezione di configurazione utente
            try { Utils.EncryptConfigSection(Properties.Resources.ConfigUserSection); } catch { };
            
            //LANGUAGE
            Utils.lang = new Dictionary<string, string>();

            // This is a relative path, so it is resolved against the current working directory.
            if (Directory.Exists("lang"))
            {
                string[] files = Directory.GetFiles("lang");

                ToolStripMenuItem[] item = new ToolStripMenuItem[files.Length];

                string name = "";
                for (int i = 0; i < files.Length; i++)
                {
                    item[i] = new ToolStripMenuItem();
                    // The Tag keeps the file name with its extension so the click handler can
                    // reopen the file.
                    name = Path.GetFileName(files[i]);
                    item[i].Tag = name;
                    // A language file without a dot in its name is listed under its whole name.
                    name = Path.GetFileNameWithoutExtension(name);
                    item[i].Name = name + "MenuItem" + i;
                    item[i].Text = name;
                    item[i].Click += LangMenuItemClickHandler;
                    // Clicking here runs LangMenuItemClickHandler at once, so Utils.lang holds the
                    // english strings before the form is shown.
                    if (name.Equals("english")) item[i].PerformClick();
                }
                langMenuItem.DropDownItems.AddRange(item);
                ((ToolStripDropDownMenu)langMenuItem.DropDown).ShowImageMargin = false;
            }

            // With no english file, Utils.lang stays empty and the designer texts remain.
            LoadLanguage();
        }

        private void LangMenuItemClickHandler(object sender, System.EventArgs e)
        {
            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;

            // The dictionary is replaced before the file is checked. If the file is missing, it
            // stays empty and the current texts are kept, because LoadLanguage is not called.
            Utils.lang = new Dictionary<string, string>();

            if (File.Exists(Path.Combine(Utils.LANG_DIRECTORY, (string)clickedItem.Tag)))
            {
                string line;
                int idx = 0;
                // Encoding.Default is the system ANSI code page on .NET Framework, so language
                // files must be saved in it.
                using (StreamReader infileTMP = new StreamReader(Path.Combine(Utils.LANG_DIRECTORY, (string)clickedItem.Tag), Encoding.Default))
                {
                    while ((line = infileTMP.ReadLine()) != null)
                    {
                        if (line.StartsWith("#")) //commento
                            continue;

                        idx = line.IndexOf("=");
                        // Lines with no "=" or an empty key are skipped; a repeated key keeps the
                        // last value.
                        if (idx > 0)
                        {
                            // Example: "newConnMenuItem=New link" gives idx 15, key
                            // "newConnMenuItem" and value "New link".
                            Utils.lang[line.Substring(0, idx)] = line.Substring(idx + 1);
                        }
                    }
                }

                LoadLanguage();
            }
        }

        private void LoadLanguage()
        {
            // Keys match control Name values, so a missing key leaves that item's text unchanged.
            if (Utils.lang != null && Utils.lang.Count > 0)
            {
                string s;
                if (Utils.lang.TryGetValue(newConnMenuItem.Name, out s)) newConnMenuItem.Text = s;
                if (Utils.lang.TryGetValue(langMenuItem.Name, out s)) langMenuItem.Text = s;
            }

            // Runs even when Utils.lang is empty, so open connection windows always get a chance
            // to refresh.
            foreach(Form f in this.MdiChildren)
            {
                if(f is ConnectionForm)
                {
                    ((ConnectionForm)f).LoadLanguage();
                }
            }
        }

        private void newConnMenuItem_Click(object sender, EventArgs e)
        {
            ConnectionForm cForm = new ConnectionForm();
            cForm.IsMdiContainer = false;
            cForm.MdiParent = this;
            cForm.Show();
            // Maximizing happens after Show, once the child is placed inside the MDI client area.
            cForm.WindowState = FormWindowState.Maximized;
        }

        private void langMenuItem_Click(object sender, EventArgs e)
        {

        }

        private string getVersionFramework()
        {
            // This is the common language runtime version, for example "4.0.30319.42000".
            return Environment.Version.ToString();

        }
    }
}
