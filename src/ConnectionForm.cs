/*
 * Main window: it creates the log, one ConfigManager and the TabConfig page that shares both,
 * opens the UDP port the user enters and closes it when the form closes.
 */
using Config_RFM_RPT3.utils;
using System;
using System.Windows.Forms;

namespace Config_RFM_RPT3
{
    public partial class ConnectionForm : DevExpress.XtraEditors.XtraForm
    {
        private ListBoxLog logs;
        private ConfigManager configManager;
        private TabConfig tabConfig;

        public ConnectionForm()
        {
            InitializeComponent();

            // The manager is created before the tab that receives it, and both write to the same
            // ListBoxLog.
            logs = new ListBoxLog(lbLog);
            configManager = new ConfigManager(logs);
            tabConfig = new TabConfig(logs, configManager);
            tabConfig.Dock = DockStyle.Fill;
            tpConfig.Controls.Add(tabConfig);

            LoadLanguage();
        }

        //load language
        public void LoadLanguage()
        {
            Utils.LoadLanguageTab(this);
            tabConfig.LoadLanguage();
        }

        // apre il collegamento con il gateway sulla porta UDP indicata
        private void btnConnect_Click(object sender, EventArgs e)
        {
            int port;
            // Non-numeric text and ports outside 1-65535, including 0, are rejected before any
            // socket is opened.
            if (!Int32.TryParse(tePort.Text, out port) || port < 1 || port > 65535)
            {
                Utils.showErrorMessage("errTitle", "smsPortNotValid");
                return;
            }
            try
            {
                configManager.Open(port);
                // The port field and the button are disabled only after Open succeeds, so if the
                // bind fails, for example because the port is in use, they stay editable for
                // another try.
                tePort.Enabled = false;
                btnConnect.Enabled = false;
            }
            catch (Exception ex)
            {
                logs.Log(Level.Error, ex.Message);
                Utils.showErrorMessage("errTitle", "smsPortNotOpen");
            }
        }

        private void ConnectionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the client makes the receive thread's blocking wait throw, which ends that
            // thread.
            configManager.Close();
        }
    }
}
