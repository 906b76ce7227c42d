/*
 * Exercises main-window behaviour that needs no reader, each test on the shared UI thread with
 * reset settings and a new empty working folder. Private controls and handlers are reached by
 * reflection through Ui.Get and Ui.Click. Modal windows opened during a handler are answered by a
 * Dialogs instance, whose Text joins the message boxes it closed. Settings changes are checked
 * against the saved store with Reload, or by building a second window that must show the kept
 * choice.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PelteVio.Tests
{
    // Jobs of the main window that need no reader: start, editing, menus.
    public class WindowTests
    {
        [Fact]
        public void StartOpensWithDefaultConfigurationAndPorts()
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                // An empty file named COM7 in the working folder is what makes "COM7 (USB)" appear
                // after Automatic in the port list.
                File.WriteAllText("COM7", "");
                MainForm form = Ui.Main();
                ComboBox vac = Ui.Get<ComboBox>(form, "comboVac");
                Assert.Equal(new[] { "0: Basic" }, vac.Items.Captions());
                Assert.Equal("Rabies [RAB]", Ui.Get<Label>(form, "labelVac0").Text);
                ComboBox conn = Ui.Get<ComboBox>(form, "comboConn");
                Assert.Equal(new[] { "Automatic", "COM7 (USB)" }, conn.Items.Captions());
                Assert.NotNull(form.Icon);
                // With the licence key left empty by Fresh, the Write button starts disabled.
                Assert.False(Ui.Get<Button>(form, "buttonWrite").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void EditButtonsAndCombos()
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                // The extra configuration goes into the settings before the form is built, so
                // comboVac gains index 1 and its first vaccine label changes.
                StringCollectionOf2();
                MainForm form = Ui.Main();
                TextBox month1 = Ui.Get<TextBox>(form, "month1"), year1 = Ui.Get<TextBox>(form, "year1");
                // Ui.Click calls the handler by reflection with the form as sender, as the button
                // itself would.
                Ui.Click(form, "buttonDate1_Click");
                Assert.Equal(DateTime.Now.Month.ToString(), month1.Text);
                Assert.Equal(DateTime.Now.Year.ToString(), year1.Text);
                Ui.Click(form, "buttonClear1_Click");
                Assert.Equal("", month1.Text + year1.Text);

                // month1 is focused first so the assertion shows that entering two month digits
                // moves focus on to year1.
                month1.Focus();
                month1.Text = "07";
                Assert.True(year1.Focused);

                ComboBox vac = Ui.Get<ComboBox>(form, "comboVac");
                vac.SelectedIndex = 1;
                Assert.Equal("Leptospirosis [LEP]", Ui.Get<Label>(form, "labelVac0").Text);

                // After switching to French, the yes/no combo shows "Non" and "Oui".
                Ui.Click(form, "frenchMenuItem_Click");
                Assert.Equal(new[] { "Non", "Oui" }, Ui.Get<ComboBox>(form, "comboCas").Items.Captions());
                form.Close();
            });
        }

        private static void StringCollectionOf2()
        {
            // The first string holds four '|'-separated names for the configuration. Each
            // following string starts with a code that the label shows in brackets, so "LEP
            // Leptospirosis" yields "Leptospirosis [LEP]".
            Properties.Settings.Default.Config.AddRange(new[] {
                "Dog|Chien|Perro|Cao",
                "LEP Leptospirosis|Leptospirose|Leptospirosis|Leptospirose",
                "PAR Parvovirus|Parvovirose|Parvovirus|Parvovirose",
                "DIS Distemper|Maladie de Carre|Moquillo|Cinomose",
                "HEP Hepatitis|Hepatite|Hepatitis|Hepatite" });
        }

        [Fact]
        public void LanguageIsSwitchedAndKept()
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                MainForm form = Ui.Main();
                // Language index 2 gives the Spanish captions and checks its menu item.
                Ui.Click(form, "spanishMenuItem_Click");
                Assert.Equal("Leer", Ui.Get<Button>(form, "buttonRead").Text);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "spanishMenuItem").Checked);
                form.Close();

                // Reload proves index 2 reached the saved settings, and a new window built from
                // them starts in Spanish.
                Properties.Settings.Default.Reload();
                Assert.Equal(2, Properties.Settings.Default.Language);
                form = Ui.Main();
                Assert.Equal("Leer", Ui.Get<Button>(form, "buttonRead").Text);
                Ui.Click(form, "englishMenuItem_Click");
                Assert.Equal("Read", Ui.Get<Button>(form, "buttonRead").Text);
                form.Close();
            });
        }

        [Fact]
        public void CountryDecidesTheConfigurationNamesAndIsKept()
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                MainForm form = Ui.Main();
                ToolStripMenuItem country = Ui.Get<ToolStripMenuItem>(form, "countryMenuItem");
                Assert.True(((ToolStripMenuItem)country.DropDownItems[0]).Checked);   // Australia
                // The names for configuration 0 taken from slot 5 of the computed image.
                Assert.Equal("RABLEISPEOTH", Names(form, 0, 5));

                country.DropDownItems[4].PerformClick();   // France: its vaccines are configurations 2 and 3
                Assert.Equal(4, Properties.Settings.Default.Country);
                Assert.False(((ToolStripMenuItem)country.DropDownItems[0]).Checked);
                // After the switch, slot 5 decodes to twelve '?' for configuration 0, while slot 0
                // still yields the previous names.
                Assert.Equal("????????????", Names(form, 0, 5));
                Assert.Equal("RABLEISPEOTH", Names(form, 0, 0));
                form.Close();

                Properties.Settings.Default.Reload();
                form = Ui.Main();
                Assert.True(((ToolStripMenuItem)Ui.Get<ToolStripMenuItem>(form, "countryMenuItem").DropDownItems[4]).Checked);
                form.Close();
            });
        }

        // The configuration names that compute_eeprom puts in a slot, as the reader decodes them.
        internal static string Names(MainForm form, int configuration, int slot)
        {
            // compute_eeprom is private, so it is called by reflection. Each slot takes 9 bytes,
            // so slot 5 starts at offset 45.
            byte[] eeprom = (byte[])Ui.Call(form, "compute_eeprom");
            // The slot's nine bytes go at the start of a 63-byte buffer and the rest stays zero.
            byte[] one = new byte[63];
            Array.Copy(eeprom, 9 * slot, one, 0, 9);
            byte[] names = new byte[12];
            // get_cfg_names fills the 12-byte array for the given configuration, and ASCII
            // decoding turns it into 12 characters.
            Ui.Call(form, "get_cfg_names", configuration, names, one);
            return System.Text.Encoding.ASCII.GetString(names);
        }

        [Fact]
        public void PortChoiceIsRefreshedAndKept()
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                MainForm form = Ui.Main();
                ComboBox conn = Ui.Get<ComboBox>(form, "comboConn");
                Assert.Equal(new[] { "Automatic" }, conn.Items.Captions());
                // A port file created after the window opened is listed only once
                // comboConn_DropDown refreshes the list.
                File.WriteAllText("COM8", "");
                Ui.Click(form, "comboConn_DropDown");
                Assert.Equal(new[] { "Automatic", "COM8 (USB)" }, conn.Items.Captions());
                // Choosing an entry stores its caption in Settings.Serial at once, and the next
                // window shows it as the selection.
                conn.SelectedIndex = 1;
                Assert.Equal("COM8 (USB)", Properties.Settings.Default.Serial);
                form.Close();

                form = Ui.Main();
                Assert.Equal("COM8 (USB)", Ui.Get<ComboBox>(form, "comboConn").Text);
                form.Close();
            });
        }

        [Fact]
        public void LicenceKeyDialogAndStateLabel()
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                MainForm form = Ui.Main();
                Label state = Ui.Get<Label>(form, "labelLicenseState");
                Assert.Equal("Not registered.", state.Text);

                // Cancel after typing a key leaves the saved key empty.
                using (new Dialogs(f => { Ui.Set(f, "boxKey", "0123456789AB"); Ui.Press(f, "buttonCancel"); }))
                    Ui.Click(form, "licenseMenuItem_Click");
                Assert.Equal("", Properties.Settings.Default.Key);

                // The state label opens the same dialog. Confirming saves the key unchecked and
                // turns the label red with a pending text.
                using (new Dialogs(f => { Ui.Set(f, "boxKey", "0123456789AB"); Ui.Press(f, "buttonConfirm"); }))
                    Ui.Click(form, "labelLicenseState_Click");
                Assert.Equal("0123456789AB", Properties.Settings.Default.Key);
                Assert.False(Properties.Settings.Default.LicenseChecked);
                Assert.Equal("Pending verification (read action needed)", state.Text);
                Assert.Equal(Color.Red, state.ForeColor);

                string prefilled = null;
                // Reopening the dialog shows the stored key already filled in.
                using (new Dialogs(f => { prefilled = f.Controls.Find("boxKey", true)[0].Text; Ui.Press(f, "buttonCancel"); }))
                    Ui.Click(form, "licenseMenuItem_Click");
                Assert.Equal("0123456789AB", prefilled);
                form.Close();
            });
        }

        [Theory]
        [InlineData("", "secret", "secret", "Success", "secret")]
        [InlineData("wrong", "secret", "secret", "Bad password", "")]
        [InlineData("", "secret", "other", "Bad password", "")]
        public void ChangePassword(string current, string next, string confirm, string message, string saved)
        {
            // Fresh resets the password to empty, so an empty current password is the accepted
            // one. A wrong current password or a mismatched confirmation leaves it empty.
            Ui.Run(() =>
            {
                Ui.Fresh();
                MainForm form = Ui.Main();
                using (Dialogs d = new Dialogs(f =>
                {
                    Ui.Set(f, "boxCurrent", current);
                    Ui.Set(f, "boxNew", next);
                    Ui.Set(f, "boxNewBis", confirm);
                    Ui.Press(f, "buttonConfirm");
                }))
                {
                    Ui.Click(form, "changePasswordMenuItem_Click");
                    Assert.Equal(message, d.Text);
                }
                Assert.Equal(saved, Properties.Settings.Default.Password);
                form.Close();
            });
        }

        [Theory]
        [InlineData(null, false, "No bluetooth module found", "")]
        [InlineData("00:11:22:33:44:55;RT100;1234;False", true, "Device successfully paired !", "00:11:22:33:44:55;RT100-V8;1234;True")]
        [InlineData("00:11:22:33:44:55;RT100;0000;False", true, "Pairing error", "00:11:22:33:44:55;RT100;0000;False")]
        [InlineData("00:11:22:33:44:55;RT100;1234;True", true, "This device is already paired", "00:11:22:33:44:55;RT100;1234;True")]
        [InlineData("00:11:22:33:44:55;RT100;1234;False", false, "", "00:11:22:33:44:55;RT100;1234;False")]
        public void Bluetooth(string device, bool choose, string message, string after)
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                // Without bluetooth.txt no dialog opens, so the queued answer goes unused and only
                // the message box appears.
                if (device != null)
                    File.WriteAllText("bluetooth.txt", device + "\n");
                MainForm form = Ui.Main();
                // The dialog's first control is the list, and the button at index 1 pairs while
                // the one at index 2 declines. After pairing, the file's second field reads
                // "RT100-V8" and its last "True".
                using (Dialogs d = new Dialogs(f =>
                {
                    ((ListBox)f.Controls[0]).SelectedIndex = 0;
                    ((Button)f.Controls[choose ? 1 : 2]).PerformClick();
                }))
                {
                    Ui.Click(form, "bluetoothMenuItem_Click");
                    Assert.Equal(message, d.Text);
                }
                if (device != null)
                    Assert.Equal(after, File.ReadAllText("bluetooth.txt").Trim());
                form.Close();
            });
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Ui.Run(() =>
            {
                Ui.Fresh();
                MainForm form = Ui.Main();
                Ui.Get<ToolStripMenuItem>(form, "exitMenuItem").PerformClick();
                // DoEvents lets the close started by the menu item run before Visible is checked.
                Application.DoEvents();
                Assert.False(form.Visible);
            });
        }
    }

    static class Items
    {
        /// <summary>
        /// Turns each item into its ToString text so a combo's contents can be compared with a
        /// string array.
        /// </summary>
        public static string[] Captions(this ComboBox.ObjectCollection items)
        {
            string[] all = new string[items.Count];
            for (int i = 0; i < items.Count; i++)
                all[i] = items[i].ToString();
            return all;
        }
    }
}
