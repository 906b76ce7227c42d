using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PelteVio.Tests
{
    // The checks that stand before the reader in buttonWrite_Click and sendWriteTo. The Write
    // button stays disabled without a validated licence (see ReaderTests), so its handler is
    // called as the button would call it.
    public class WriteTests
    {
        /// <summary>
        /// The answer fills boxPassword and presses the given button, Confirm unless another is
        /// named.
        /// </summary>
        private static Dialogs Password(string password, string button = "buttonConfirm")
        {
            return new Dialogs(f => { Ui.Set(f, "boxPassword", password); Ui.Press(f, button); });
        }

        /// <summary>
        /// Fields are "name=value" pairs joined by ';'. A date half given alone marks its missing
        /// partner red, as year2 alone marks month2.
        /// </summary>
        [Theory]
        [InlineData("buttonCancel", "", "boxVet=1", null, "")]
        [InlineData("buttonConfirm", "wrong", "boxVet=1", null, "Bad password")]
        [InlineData("buttonConfirm", "", "month0=13;year0=2024", "month0", "Bad value")]
        [InlineData("buttonConfirm", "", "month0=12;year0=2053", "year0", "Bad value")]
        [InlineData("buttonConfirm", "", "boxPhone=3361234567890", "boxPhone", "Bad value")]
        [InlineData("buttonConfirm", "", "boxVet=12a", "boxVet", "Bad value")]
        [InlineData("buttonConfirm", "", "boxVet=12 34", "boxVet", "Bad value")]   // passes the character check, not the parse
        [InlineData("buttonConfirm", "", "year2=2024", "month2", "Bad value")]
        [InlineData("buttonConfirm", "", "month3=5", "year3", "Bad value")]
        public void PasswordAndFieldChecks(string button, string password, string fields, string red, string message)
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                MainForm form = Ui.Main();
                // Each pair is split at '=' and its value written into the private text box of
                // that name.
                foreach (string field in fields.Split(';'))
                    Ui.Get<TextBox>(form, field.Split('=')[0]).Text = field.Split('=')[1];
                using (Dialogs d = Password(password, button))
                {
                    Ui.Click(form, "buttonWrite_Click");
                    Assert.Equal(message, d.Text);
                }
                if (red != null)
                    Assert.Equal(Color.Red, Ui.Get<TextBox>(form, red).BackColor);
                form.Close();
            });
        }

        [Theory]
        [InlineData(false, "", "Please read a transponder first")]
        [InlineData(true, "", "Bad license key")]
        [InlineData(true, "0123456789AB", "Bad license key")]   // refused by the reader
        public void KeyChecks(bool read, string key, string message)
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                using (new ReaderStandIn("--transponder", ReaderStandIn.Transponder(123456789012, 250, new Record())))
                {
                    MainForm form = Ui.Main();
                    // Reading first makes the handler get past the "read a transponder first"
                    // check to the key check.
                    if (read)
                        using (new Dialogs())
                            Ui.Get<Button>(form, "buttonRead").PerformClick();
                    Properties.Settings.Default.Key = key;
                    using (Dialogs d = Password(""))
                    {
                        Ui.Click(form, "buttonWrite_Click");
                        Assert.Equal(message, d.Text);
                    }
                    // In each of the three cases the failure leaves the key empty and
                    // LicenseChecked false.
                    Assert.Equal("", Properties.Settings.Default.Key);
                    Assert.False(Properties.Settings.Default.LicenseChecked);
                    form.Close();
                }
            });
        }
    }
}
