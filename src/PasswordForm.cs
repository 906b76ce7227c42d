/*
 * Shows a password prompt whose Confirm button or Enter closes it with OK and whose Cancel button
 * or Escape closes it with Cancel; the caller reads the typed text with getPassword.
 */
using System;
using System.Windows.Forms;

namespace PelteVio
{
    // Asks the write password before the first write.
    public partial class PasswordForm : Form
    {
        public PasswordForm()
        {
            InitializeComponent();

            // Translate UI
            this.Text = Lang.get(Lang.WRITE);
            this.labelPassword.Text = Lang.get(Lang.PASSWORD_OLD);
            this.buttonCancel.Text = Lang.get(Lang.CANCEL);
            this.buttonConfirm.Text = Lang.get(Lang.CONFIRM);
        }

        public string getPassword()
        {
            return this.boxPassword.Text;
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // The designer gives Confirm no DialogResult, so OK is set here before closing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
