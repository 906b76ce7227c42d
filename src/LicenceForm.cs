/*
 * Asks for a licence key, with the box prefilled from saved settings and the texts taken from
 * Lang. Confirm closes the dialog with OK, and getKey then returns the typed text.
 */
using System;
using System.Windows.Forms;

namespace PelteVio
{
    public partial class LicenceForm : Form
    {
        public LicenceForm()
        {
            InitializeComponent();

            // Translate UI
            this.Text = Lang.get(Lang.LICENSE);
            this.labelKey.Text = Lang.get(Lang.KEY);
            this.boxKey.Text = global::PelteVio.Properties.Settings.Default.Key;
            this.buttonCancel.Text = Lang.get(Lang.CANCEL);
            this.buttonConfirm.Text = Lang.get(Lang.CONFIRM);
        }
        public string getKey()
        {
            return this.boxKey.Text;
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // ShowDialog returns this OK; Cancel comes from the designer's CancelButton.
            this.DialogResult = DialogResult.OK;
	        this.Close();
        }
    }
}
