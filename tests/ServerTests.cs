using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PelteVio.Tests
{
    // Start-up update check and RT150 update, against the update-server replacement.
    public class ServerTests
    {
        [Theory]
        [InlineData(0, new[] { "0: Basic", "1: Dog" })]   // served CFG=0001 differs: downloaded and saved
        [InlineData(1, new[] { "0: Basic" })]             // same version: kept
        public void StartChecksTheVersionAndDownloadsTheConfiguration(int saved, string[] shown)
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                Properties.Settings.Default.ConfigVersion = saved;
                // The saved version must be on disk before checkVersion runs, since the check
                // compares the served version with it.
                Properties.Settings.Default.Save();
                ServerStandIn server;
                using (server = new ServerStandIn())
                {
                    // As Program.Main does.
                    Splash splash = new Splash(MainForm.APPLICATION_TITLE, Lang.get(Lang.CHECK_UPDATES), 0);
                    splash.show();
                    // checkVersion is static and not public, so Ui.Call finds it on the Program
                    // type and invokes it with no instance.
                    Ui.Call(typeof(Program), "checkVersion", splash);
                    splash.close();
                }
                Assert.Contains("CONNECT updates.example:443", server.Requests);   // over TLS only
                // Reload reads back what was persisted, so the assertion sees the version
                // checkVersion saved and not only an in-memory value.
                Properties.Settings.Default.Reload();
                Assert.Equal(1, Properties.Settings.Default.ConfigVersion);
                MainForm form = Ui.Main();
                Assert.Equal(shown, Ui.Get<ComboBox>(form, "comboVac").Items.Captions());
                form.Close();
            });
        }

        [Theory]
        [InlineData(null, true, "Success")]
        [InlineData(null, false, "Unexpected answer received from RT150.")]   // another reader
        [InlineData("100", true, "Bad configuration file downloaded from internet")]
        [InlineData("", true, "Could not download configuration from internet")]   // not served
        public void UpdateRT150(string served, bool rt150, string message)
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                ServerStandIn server;
                // A null served value keeps the shipped data. An empty string deletes the config
                // file. A number replaces it with that many 'x' characters, so "100" gives 100 of
                // them.
                using (server = served == null ? new ServerStandIn()
                    : new ServerStandIn("medical_record_config_raw", served == "" ? null : new string('x', int.Parse(served))))
                using (rt150 ? new ReaderStandIn("--rt150") : new ReaderStandIn())
                {
                    MainForm form = Ui.Main();
                    using (Dialogs d = new Dialogs())
                    {
                        Ui.Get<ToolStripMenuItem>(form, "updateRT150MenuItem").PerformClick();
                        Assert.Equal(message, d.Text);
                    }
                    // Only the success case leaves a ".rt150" file beside ReaderStandIn.LINK, and
                    // it must match the served config byte for byte.
                    if (served == null && rt150)
                        Assert.Equal(File.ReadAllBytes("data/medical_record_config_raw"), File.ReadAllBytes(ReaderStandIn.LINK + ".rt150"));
                    else
                        Assert.False(File.Exists(ReaderStandIn.LINK + ".rt150"));
                    form.Close();
                }
                Assert.Contains("CONNECT records.example:443", server.Requests);   // over TLS only
            });
        }
    }
}
