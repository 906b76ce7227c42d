using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PelteVio.Tests
{
    // Read, reader application update and Write, from the main window's buttons, against the
    // reader stand-in on a pseudo-terminal.
    public class ReaderTests
    {
        /// <summary>
        /// The second vaccine is left empty so the read test can check that month1 stays blank.
        /// </summary>
        private static Record Sample()
        {
            Record record = new Record();
            record.setVeterinaryNumber(12345678);
            record.setPhone("+33612345678");
            record.setVaccineMonth(0, 3);
            record.setVaccineYear(0, 2024);
            record.setDesexed(true);
            return record;
        }

        /// <summary>
        /// The Dialogs object wraps the click and its Text is returned as the message the read led
        /// to; it is disposed before returning.
        /// </summary>
        private static string Read(MainForm form)
        {
            using (Dialogs d = new Dialogs())
            {
                Ui.Get<Button>(form, "buttonRead").PerformClick();
                return d.Text;
            }
        }

        [Fact]
        public void ReadShowsTheRecordAndSendsTheCountrysNames()
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                Properties.Settings.Default.Country = 4;   // France
                using (new ReaderStandIn("--transponder", ReaderStandIn.Transponder(123456789012, 250, Sample())))
                {
                    MainForm form = Ui.Main();
                    Assert.Equal("found a transponder in reader memory", Read(form));
                    Assert.Equal("123456789012", Ui.Get<TextBox>(form, "boxUid").Text);
                    Assert.Equal("250", Ui.Get<TextBox>(form, "boxCountry").Text);
                    Assert.Equal("12345678", Ui.Get<TextBox>(form, "boxVet").Text);
                    Assert.Equal("+33612345678", Ui.Get<TextBox>(form, "boxPhone").Text);
                    Assert.Equal("03/2024", Ui.Get<TextBox>(form, "month0").Text + "/" + Ui.Get<TextBox>(form, "year0").Text);
                    Assert.Equal("", Ui.Get<TextBox>(form, "month1").Text);
                    Assert.Equal("Yes", Ui.Get<ComboBox>(form, "comboCas").Text);
                    Assert.False(Ui.Get<Button>(form, "buttonWrite").Enabled);   // no validated licence

                    byte[] sent = File.ReadAllBytes(ReaderStandIn.LINK + ".start");
                    Assert.Equal((byte[])Ui.Call(form, "compute_eeprom"), sent);
                    Assert.Equal(0x80, sent[0]);
                    Assert.Equal(0, sent[45]);   // France names no configuration 2
                    form.Close();
                }
            });
        }

        [Theory]
        [InlineData("iso", "Warning: Medical record has not been read. ISO number is shown, but you can't modify the informations.", "123456789012")]
        [InlineData("none", "No transponder found", "")]
        [InlineData("silent", "No reader found", "")]
        [InlineData("nolink", "Error, no serial port found. Please connect the reader and turn it on ...", "")]
        [InlineData("rt150", "Failed to update", "")]   // no answer to the application upload
        public void ReadErrors(string reader, string message, string code)
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                ReaderStandIn standIn = null;
                if (reader == "iso")
                    standIn = new ReaderStandIn("--transponder", ReaderStandIn.Transponder(123456789012, 250, null));
                else if (reader == "none")
                    standIn = new ReaderStandIn();
                else if (reader == "rt150")
                    standIn = new ReaderStandIn("--rt150");
                else if (reader == "silent")
                    standIn = ReaderStandIn.Running("sleep 60");
                // A using block on null disposes nothing, which the nolink case needs.
                using (standIn)
                {
                    MainForm form = Ui.Main();
                    Assert.Equal(message, Read(form));
                    Assert.Equal(code, Ui.Get<TextBox>(form, "boxUid").Text);
                    Assert.Equal("", Ui.Get<TextBox>(form, "boxVet").Text);
                    form.Close();
                }
            });
        }

        [Theory]
        [InlineData("0123456789AB")]   // refused by the reader
        [InlineData("0123")]           // not six bytes: refused before the reader
        public void ReadWithARefusedKeyClearsIt(string key)
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                Properties.Settings.Default.Key = key;
                using (new ReaderStandIn("--transponder", ReaderStandIn.Transponder(123456789012, 250, Sample())))
                {
                    MainForm form = Ui.Main();
                    Assert.Equal("Pending verification (read action needed)", Ui.Get<Label>(form, "labelLicenseState").Text);
                    Assert.Equal("Bad license key", Read(form));
                    Assert.Equal("", Properties.Settings.Default.Key);
                    Assert.False(Properties.Settings.Default.LicenseChecked);
                    Assert.Equal("Not registered.", Ui.Get<Label>(form, "labelLicenseState").Text);
                    Assert.Equal("", Ui.Get<TextBox>(form, "boxUid").Text);
                    form.Close();
                }
            });
        }

        [Theory]
        [InlineData(false, "Reader has been updated, please scan a transponder again")]
        [InlineData(true, "Failed to update")]   // a slice refused: no commit
        public void AnOlderReaderApplicationIsUpdated(bool reject, string message)
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                string transponder = ReaderStandIn.Transponder(123456789012, 250, Sample());
                using (reject ? new ReaderStandIn("--app", "5.4", "--reject-slices", "--transponder", transponder)
                    : new ReaderStandIn("--app", "5.4", "--transponder", transponder))
                {
                    MainForm form = Ui.Main();
                    Assert.Equal(message, Read(form));
                    // Every slice gets 0xFF, so no commit is sent and COM5.app is never written.
                    if (reject)
                        Assert.False(File.Exists(ReaderStandIn.LINK + ".app"));
                    else
                    {
                        Assert.Equal(Properties.Resources.VM14_rtmed, File.ReadAllBytes(ReaderStandIn.LINK + ".app"));
                        Assert.Equal("found a transponder in reader memory", Read(form));
                    }
                    form.Close();
                }
            });
        }
    }
}
