/*
 * Starts the Windows Forms application with MainForm as its window. Any exception that escapes Run
 * is reported and saved through Utils.SaveExecptionToFile.
 */
using Config_RFM_RPT3.utils;
using System;
using System.Windows.Forms;

namespace Config_RFM_RPT3
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                // The message appears before the exception is written to the file. Main then
                // returns and the process ends.
                MessageBox.Show("Generic error, the application will be closed");

				Utils.SaveExecptionToFile(ex);
            }
        }
    }
}
