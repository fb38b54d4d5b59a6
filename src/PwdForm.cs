using Config_RFM_RPT3.Properties;
using Config_RFM_RPT3.utils;
using System;
using System.Windows.Forms;

namespace Config_RFM_RPT3
{
    /// <summary>
    /// Chiede la password che protegge la capacità della batteria: OK solo se coincide con la voce
    /// password del file App.config dell'utente; una password salvata vuota non accetta nulla.
    /// </summary>
    public partial class PwdForm : DevExpress.XtraEditors.XtraForm
    {
        public PwdForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string password = Utils.GetMyConfigValue(Resources.ConfigUserSection, "password");
            DialogResult = !password.Equals("") && tePassword.Text.Equals(password) ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
