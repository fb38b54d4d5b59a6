/*
 * Checks that saving a new battery capacity asks for the password and writes the per-user
 * App.config only when the password matches. The constructor writes that file with password secret
 * and battCapacity 40000 before building the tab, so the spin edit starts at 40000.
 * SaveCapacityWith answers the password window and returns the text of any error box.
 */
using Config_RFM_RPT3.utils;
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Config_RFM_RPT3.Tests
{
    public class PasswordTests : TestBase
    {
        private readonly TabConfig tab;

        public PasswordTests()
        {
            // the per-user App.config after the installer step, with a password set
            Directory.CreateDirectory(UserFolder);
            // Two replacements on the program's App.config: the empty password becomes secret, and
            // battCapacity is added before the closing MyUserSettings tag.
            File.WriteAllText(Path.Combine(UserFolder, "App.config"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App.config"))
                .Replace("key=\"password\" value=\"\"", "key=\"password\" value=\"secret\"").Replace("</MyUserSettings>", "<add key=\"battCapacity\" value=\"40000\" /></MyUserSettings>"));
            ListBoxLog log = new ListBoxLog(new ListBox());
            tab = new TabConfig(log, new ConfigManager(log));
        }

        private string SaveCapacityWith(string password)
        {
            string message = null;
            // The error handler is registered inside the password handler, so it catches only a
            // box raised by pressing OK.
            OnDialog(f => f is PwdForm, f =>
            {
                Get<TextEdit>(f, "tePassword").Text = password;
                OnDialog(box => box.Text == "Error", box => { message = MessageText(box); box.Close(); });
                Click(Get<SimpleButton>(f, "btnOk"));
            });
            Get<SpinEdit>(tab, "spinBattCapacity").Text = "52000";
            Click(Get<SimpleButton>(tab, "btnSaveCapacity"));
            // Waits at most 300 ms. null means no error box appeared, which the right-password
            // test expects.
            WaitFor(() => message != null, 300);
            return message;
        }

        [Fact]
        public void TheRightPasswordStoresTheNewCapacity()
        {
            Assert.Equal("40000", Get<SpinEdit>(tab, "spinBattCapacity").Text);
            Assert.Null(SaveCapacityWith("secret"));
            Assert.Equal("52000", Utils.GetMyConfigValue("MyUserSettings", "battCapacity"));
        }

        [Fact]
        public void AWrongPasswordStoresNothing()
        {
            // Differs from the stored password only in letter case, and still fails.
            Assert.Equal("Wrong Password", SaveCapacityWith("Secret"));
            Assert.Equal("40000", Utils.GetMyConfigValue("MyUserSettings", "battCapacity"));
        }
    }
}
