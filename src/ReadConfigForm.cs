namespace Config_RFM_RPT3
{
    /// <summary>
    /// Mostra la configurazione letta da un ripetitore: seriale e testo già decodificato.
    /// </summary>
    public partial class ReadConfigForm : DevExpress.XtraEditors.XtraForm
    {
        public ReadConfigForm(string serial, string text)
        {
            InitializeComponent();
            lblSerial.Text = serial;
            tbConfig.Text = text;
        }
    }
}
