using System;
using System.Windows.Forms;

namespace PelteVio
{
    public class ChangePasswordForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button buttonConfirm;
        private Button buttonCancel;
        private Label labelCurrent;
        private Label labelNew;
        private Label labelNewBis;
        private TextBox boxCurrent;
        private TextBox boxNew;
        private TextBox boxNewBis;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        private void InitializeComponent()
        {
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.labelNew = new System.Windows.Forms.Label();
            this.labelNewBis = new System.Windows.Forms.Label();
            this.boxCurrent = new System.Windows.Forms.TextBox();
            this.boxNew = new System.Windows.Forms.TextBox();
            this.boxNewBis = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(177, 130);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(113, 23);
            this.buttonConfirm.TabIndex = 9;
            this.buttonConfirm.Text = "Confirm";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(15, 130);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(113, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelCurrent
            // 
            this.labelCurrent.AutoSize = true;
            this.labelCurrent.Location = new System.Drawing.Point(12, 9);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(47, 13);
            this.labelCurrent.TabIndex = 6;
            this.labelCurrent.Text = "Current :";
            // 
            // labelNew
            // 
            this.labelNew.AutoSize = true;
            this.labelNew.Location = new System.Drawing.Point(12, 46);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(35, 13);
            this.labelNew.TabIndex = 10;
            this.labelNew.Text = "New :";
            // 
            // labelNewBis
            // 
            this.labelNewBis.AutoSize = true;
            this.labelNewBis.Location = new System.Drawing.Point(12, 72);
            this.labelNewBis.Name = "labelNewBis";
            this.labelNewBis.Size = new System.Drawing.Size(79, 13);
            this.labelNewBis.TabIndex = 12;
            this.labelNewBis.Text = "New (Confirm) :";
            // 
            // boxCurrent
            // 
            this.boxCurrent.Location = new System.Drawing.Point(177, 6);
            this.boxCurrent.Name = "boxCurrent";
            this.boxCurrent.Size = new System.Drawing.Size(86, 20);
            this.boxCurrent.TabIndex = 13;
            this.boxCurrent.Text = "TEST";
            this.boxCurrent.TextAlign = HorizontalAlignment.Center;
            this.boxCurrent.UseSystemPasswordChar = true;
            // 
            // boxNew
            // 
            this.boxNew.Location = new System.Drawing.Point(177, 43);
            this.boxNew.Name = "boxNew";
            this.boxNew.Size = new System.Drawing.Size(86, 20);
            this.boxNew.TabIndex = 14;
            this.boxNew.Text = "TEST";
            this.boxNew.TextAlign = HorizontalAlignment.Center;
            this.boxNew.UseSystemPasswordChar = true;
            // 
            // boxNewBis
            // 
            this.boxNewBis.Location = new System.Drawing.Point(177, 69);
            this.boxNewBis.Name = "boxNewBis";
            this.boxNewBis.Size = new System.Drawing.Size(86, 20);
            this.boxNewBis.TabIndex = 15;
            this.boxNewBis.Text = "TEST";
            this.boxNewBis.TextAlign = HorizontalAlignment.Center;
            this.boxNewBis.UseSystemPasswordChar = true;
            // 
            // ChangePasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 165);
            this.Controls.Add(this.boxNewBis);
            this.Controls.Add(this.boxNew);
            this.Controls.Add(this.boxCurrent);
            this.Controls.Add(this.labelNewBis);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelCurrent);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.Text = "Change password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public ChangePasswordForm ()
        {
            InitializeComponent();

            // INITIALIZATION
            boxCurrent.Text = "";
            boxNew.Text     = "";
            boxNewBis.Text  = "";
            this.Text        = Lang.get(Lang.MENU_CHANGE_PASSWORD);
            labelCurrent.Text = Lang.get(Lang.PASSWORD_OLD);
            labelNew.Text     = Lang.get(Lang.PASSWORD_NEW);
            labelNewBis.Text  = Lang.get(Lang.PASSWORD_NEW_CONFIRM);
            buttonCancel.Text  = Lang.get(Lang.CANCEL);
            buttonConfirm.Text = Lang.get(Lang.CONFIRM);
        }

        // Current password getter.
        public string getPassword ()
        {
            return boxCurrent.Text;
        }

        // New password getter.
        public string getNewPassword ()
        {
            return boxNew.Text;
        }

        // Confirmed new password getter.
        public string getConfirmPassword ()
        {
            return boxNewBis.Text;
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
