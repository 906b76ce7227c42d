namespace PelteVio
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupIdent = new System.Windows.Forms.GroupBox();
            this.boxPhone = new System.Windows.Forms.TextBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.boxCountry = new System.Windows.Forms.TextBox();
            this.boxVet = new System.Windows.Forms.TextBox();
            this.boxUid = new System.Windows.Forms.TextBox();
            this.labelVet = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateRT150MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupVac = new System.Windows.Forms.GroupBox();
            this.buttonClear3 = new System.Windows.Forms.Button();
            this.buttonClear2 = new System.Windows.Forms.Button();
            this.buttonClear1 = new System.Windows.Forms.Button();
            this.buttonClear0 = new System.Windows.Forms.Button();
            this.buttonDate3 = new System.Windows.Forms.Button();
            this.buttonDate2 = new System.Windows.Forms.Button();
            this.buttonDate1 = new System.Windows.Forms.Button();
            this.buttonDate0 = new System.Windows.Forms.Button();
            this.labelConf = new System.Windows.Forms.Label();
            this.comboVac = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.labelVac3 = new System.Windows.Forms.Label();
            this.month3 = new System.Windows.Forms.TextBox();
            this.year3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.labelVac2 = new System.Windows.Forms.Label();
            this.month2 = new System.Windows.Forms.TextBox();
            this.year2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelVac1 = new System.Windows.Forms.Label();
            this.month1 = new System.Windows.Forms.TextBox();
            this.year1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelVac0 = new System.Windows.Forms.Label();
            this.month0 = new System.Windows.Forms.TextBox();
            this.year0 = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupMisc = new System.Windows.Forms.GroupBox();
            this.comboCas = new System.Windows.Forms.ComboBox();
            this.labelCas = new System.Windows.Forms.Label();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.comboConn = new System.Windows.Forms.ComboBox();
            this.configurationBox = new System.Windows.Forms.GroupBox();
            this.labelLicense = new System.Windows.Forms.Label();
            this.labelLicenseState = new System.Windows.Forms.Label();
            this.countryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupIdent.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupVac.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupMisc.SuspendLayout();
            this.configurationBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupIdent
            // 
            this.groupIdent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(168)))), ((int)(((byte)(252)))));
            this.groupIdent.Controls.Add(this.boxPhone);
            this.groupIdent.Controls.Add(this.labelCode);
            this.groupIdent.Controls.Add(this.labelPhone);
            this.groupIdent.Controls.Add(this.boxCountry);
            this.groupIdent.Controls.Add(this.boxVet);
            this.groupIdent.Controls.Add(this.boxUid);
            this.groupIdent.Controls.Add(this.labelVet);
            this.groupIdent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupIdent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(17)))), ((int)(((byte)(40)))));
            this.groupIdent.Location = new System.Drawing.Point(10, 3);
            this.groupIdent.Name = "groupIdent";
            this.groupIdent.Size = new System.Drawing.Size(390, 119);
            this.groupIdent.TabIndex = 0;
            this.groupIdent.TabStop = false;
            this.groupIdent.Text = "Identification";
            // 
            // boxPhone
            // 
            this.boxPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boxPhone.Location = new System.Drawing.Point(183, 86);
            this.boxPhone.MaxLength = 13;
            this.boxPhone.Name = "boxPhone";
            this.boxPhone.Size = new System.Drawing.Size(111, 22);
            this.boxPhone.TabIndex = 2;
            this.boxPhone.Text = "+012345678910";
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCode.Location = new System.Drawing.Point(6, 32);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(70, 16);
            this.labelCode.TabIndex = 23;
            this.labelCode.Text = "ISO code :";
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhone.Location = new System.Drawing.Point(6, 89);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(101, 16);
            this.labelPhone.TabIndex = 28;
            this.labelPhone.Text = "Phone number :";
            // 
            // boxCountry
            // 
            this.boxCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boxCountry.Location = new System.Drawing.Point(96, 29);
            this.boxCountry.Name = "boxCountry";
            this.boxCountry.ReadOnly = true;
            this.boxCountry.Size = new System.Drawing.Size(43, 22);
            this.boxCountry.TabIndex = 24;
            this.boxCountry.TabStop = false;
            this.boxCountry.Text = "999";
            // 
            // boxVet
            // 
            this.boxVet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boxVet.Location = new System.Drawing.Point(219, 57);
            this.boxVet.MaxLength = 8;
            this.boxVet.Name = "boxVet";
            this.boxVet.Size = new System.Drawing.Size(75, 22);
            this.boxVet.TabIndex = 1;
            this.boxVet.Text = "01234567";
            // 
            // boxUid
            // 
            this.boxUid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boxUid.Location = new System.Drawing.Point(144, 29);
            this.boxUid.Name = "boxUid";
            this.boxUid.ReadOnly = true;
            this.boxUid.Size = new System.Drawing.Size(150, 22);
            this.boxUid.TabIndex = 25;
            this.boxUid.TabStop = false;
            this.boxUid.Text = "012345678910";
            // 
            // labelVet
            // 
            this.labelVet.AutoSize = true;
            this.labelVet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVet.Location = new System.Drawing.Point(6, 60);
            this.labelVet.Name = "labelVet";
            this.labelVet.Size = new System.Drawing.Size(75, 16);
            this.labelVet.TabIndex = 26;
            this.labelVet.Text = "Veterinary :";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.languageMenuItem,
            this.countryMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bluetoothMenuItem,
            this.updateRT150MenuItem,
            this.licenseMenuItem,
            this.changePasswordMenuItem,
            this.toolStripMenuItem1,
            this.exitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileMenuItem.Text = "File";
            // 
            // bluetoothMenuItem
            // 
            this.bluetoothMenuItem.Name = "bluetoothMenuItem";
            this.bluetoothMenuItem.Size = new System.Drawing.Size(168, 22);
            this.bluetoothMenuItem.Text = "Bluetooth";
            this.bluetoothMenuItem.Click += new System.EventHandler(this.bluetoothMenuItem_Click);
            // 
            // updateRT150MenuItem
            // 
            this.updateRT150MenuItem.Name = "updateRT150MenuItem";
            this.updateRT150MenuItem.Size = new System.Drawing.Size(168, 22);
            this.updateRT150MenuItem.Text = "Update RT150";
            this.updateRT150MenuItem.Click += new System.EventHandler(this.updateRT150MenuItem_Click);
            // 
            // licenseMenuItem
            // 
            this.licenseMenuItem.Name = "licenseMenuItem";
            this.licenseMenuItem.Size = new System.Drawing.Size(168, 22);
            this.licenseMenuItem.Text = "License";
            this.licenseMenuItem.Click += new System.EventHandler(this.licenseMenuItem_Click);
            // 
            // changePasswordMenuItem
            // 
            this.changePasswordMenuItem.Name = "changePasswordMenuItem";
            this.changePasswordMenuItem.Size = new System.Drawing.Size(168, 22);
            this.changePasswordMenuItem.Text = "Change password";
            this.changePasswordMenuItem.Click += new System.EventHandler(this.changePasswordMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(165, 6);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exitMenuItem.Text = "Exit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // languageMenuItem
            // 
            this.languageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishMenuItem,
            this.frenchMenuItem,
            this.spanishMenuItem,
            this.portugueseMenuItem});
            this.languageMenuItem.Name = "languageMenuItem";
            this.languageMenuItem.Size = new System.Drawing.Size(71, 20);
            this.languageMenuItem.Text = "Language";
            // 
            // englishMenuItem
            // 
            this.englishMenuItem.Name = "englishMenuItem";
            this.englishMenuItem.Size = new System.Drawing.Size(152, 22);
            this.englishMenuItem.Text = "English";
            this.englishMenuItem.Click += new System.EventHandler(this.englishMenuItem_Click);
            // 
            // frenchMenuItem
            // 
            this.frenchMenuItem.Name = "frenchMenuItem";
            this.frenchMenuItem.Size = new System.Drawing.Size(152, 22);
            this.frenchMenuItem.Text = "Français";
            this.frenchMenuItem.Click += new System.EventHandler(this.frenchMenuItem_Click);
            // 
            // spanishMenuItem
            // 
            this.spanishMenuItem.Name = "spanishMenuItem";
            this.spanishMenuItem.Size = new System.Drawing.Size(152, 22);
            this.spanishMenuItem.Text = "Español";
            this.spanishMenuItem.Click += new System.EventHandler(this.spanishMenuItem_Click);
            // 
            // portugueseMenuItem
            // 
            this.portugueseMenuItem.Name = "portugueseMenuItem";
            this.portugueseMenuItem.Size = new System.Drawing.Size(152, 22);
            this.portugueseMenuItem.Text = "Português";
            this.portugueseMenuItem.Click += new System.EventHandler(this.portugueseMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(168)))), ((int)(((byte)(252)))));
            this.panel1.Controls.Add(this.groupIdent);
            this.panel1.Location = new System.Drawing.Point(12, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 133);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(204)))), ((int)(((byte)(68)))));
            this.panel2.Controls.Add(this.groupVac);
            this.panel2.Location = new System.Drawing.Point(12, 182);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 186);
            this.panel2.TabIndex = 5;
            // 
            // groupVac
            // 
            this.groupVac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(204)))), ((int)(((byte)(68)))));
            this.groupVac.Controls.Add(this.buttonClear3);
            this.groupVac.Controls.Add(this.buttonClear2);
            this.groupVac.Controls.Add(this.buttonClear1);
            this.groupVac.Controls.Add(this.buttonClear0);
            this.groupVac.Controls.Add(this.buttonDate3);
            this.groupVac.Controls.Add(this.buttonDate2);
            this.groupVac.Controls.Add(this.buttonDate1);
            this.groupVac.Controls.Add(this.buttonDate0);
            this.groupVac.Controls.Add(this.labelConf);
            this.groupVac.Controls.Add(this.comboVac);
            this.groupVac.Controls.Add(this.label12);
            this.groupVac.Controls.Add(this.labelVac3);
            this.groupVac.Controls.Add(this.month3);
            this.groupVac.Controls.Add(this.year3);
            this.groupVac.Controls.Add(this.label10);
            this.groupVac.Controls.Add(this.labelVac2);
            this.groupVac.Controls.Add(this.month2);
            this.groupVac.Controls.Add(this.year2);
            this.groupVac.Controls.Add(this.label4);
            this.groupVac.Controls.Add(this.labelVac1);
            this.groupVac.Controls.Add(this.month1);
            this.groupVac.Controls.Add(this.year1);
            this.groupVac.Controls.Add(this.label3);
            this.groupVac.Controls.Add(this.labelVac0);
            this.groupVac.Controls.Add(this.month0);
            this.groupVac.Controls.Add(this.year0);
            this.groupVac.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupVac.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(31)))), ((int)(((byte)(0)))));
            this.groupVac.Location = new System.Drawing.Point(10, 3);
            this.groupVac.Name = "groupVac";
            this.groupVac.Size = new System.Drawing.Size(741, 172);
            this.groupVac.TabIndex = 1;
            this.groupVac.TabStop = false;
            this.groupVac.Text = "Vaccination";
            // 
            // buttonClear3
            // 
            this.buttonClear3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClear3.Location = new System.Drawing.Point(353, 141);
            this.buttonClear3.Name = "buttonClear3";
            this.buttonClear3.Size = new System.Drawing.Size(60, 22);
            this.buttonClear3.TabIndex = 48;
            this.buttonClear3.TabStop = false;
            this.buttonClear3.Text = "Clear";
            this.buttonClear3.UseVisualStyleBackColor = true;
            this.buttonClear3.Click += new System.EventHandler(this.buttonClear3_Click);
            // 
            // buttonClear2
            // 
            this.buttonClear2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClear2.Location = new System.Drawing.Point(353, 116);
            this.buttonClear2.Name = "buttonClear2";
            this.buttonClear2.Size = new System.Drawing.Size(60, 22);
            this.buttonClear2.TabIndex = 47;
            this.buttonClear2.TabStop = false;
            this.buttonClear2.Text = "Clear";
            this.buttonClear2.UseVisualStyleBackColor = true;
            this.buttonClear2.Click += new System.EventHandler(this.buttonClear2_Click);
            // 
            // buttonClear1
            // 
            this.buttonClear1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClear1.Location = new System.Drawing.Point(353, 88);
            this.buttonClear1.Name = "buttonClear1";
            this.buttonClear1.Size = new System.Drawing.Size(60, 22);
            this.buttonClear1.TabIndex = 46;
            this.buttonClear1.TabStop = false;
            this.buttonClear1.Text = "Clear";
            this.buttonClear1.UseVisualStyleBackColor = true;
            this.buttonClear1.Click += new System.EventHandler(this.buttonClear1_Click);
            // 
            // buttonClear0
            // 
            this.buttonClear0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClear0.Location = new System.Drawing.Point(353, 60);
            this.buttonClear0.Name = "buttonClear0";
            this.buttonClear0.Size = new System.Drawing.Size(60, 22);
            this.buttonClear0.TabIndex = 45;
            this.buttonClear0.TabStop = false;
            this.buttonClear0.Text = "Clear";
            this.buttonClear0.UseVisualStyleBackColor = true;
            this.buttonClear0.Click += new System.EventHandler(this.buttonClear0_Click);
            // 
            // buttonDate3
            // 
            this.buttonDate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDate3.Location = new System.Drawing.Point(267, 141);
            this.buttonDate3.Name = "buttonDate3";
            this.buttonDate3.Size = new System.Drawing.Size(80, 22);
            this.buttonDate3.TabIndex = 44;
            this.buttonDate3.TabStop = false;
            this.buttonDate3.Text = "Today";
            this.buttonDate3.UseVisualStyleBackColor = true;
            this.buttonDate3.Click += new System.EventHandler(this.buttonDate3_Click);
            // 
            // buttonDate2
            // 
            this.buttonDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDate2.Location = new System.Drawing.Point(267, 116);
            this.buttonDate2.Name = "buttonDate2";
            this.buttonDate2.Size = new System.Drawing.Size(80, 22);
            this.buttonDate2.TabIndex = 43;
            this.buttonDate2.TabStop = false;
            this.buttonDate2.Text = "Today";
            this.buttonDate2.UseVisualStyleBackColor = true;
            this.buttonDate2.Click += new System.EventHandler(this.buttonDate2_Click);
            // 
            // buttonDate1
            // 
            this.buttonDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDate1.Location = new System.Drawing.Point(267, 88);
            this.buttonDate1.Name = "buttonDate1";
            this.buttonDate1.Size = new System.Drawing.Size(80, 22);
            this.buttonDate1.TabIndex = 42;
            this.buttonDate1.TabStop = false;
            this.buttonDate1.Text = "Today";
            this.buttonDate1.UseVisualStyleBackColor = true;
            this.buttonDate1.Click += new System.EventHandler(this.buttonDate1_Click);
            // 
            // buttonDate0
            // 
            this.buttonDate0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDate0.Location = new System.Drawing.Point(267, 60);
            this.buttonDate0.Name = "buttonDate0";
            this.buttonDate0.Size = new System.Drawing.Size(80, 22);
            this.buttonDate0.TabIndex = 41;
            this.buttonDate0.TabStop = false;
            this.buttonDate0.Text = "Today";
            this.buttonDate0.UseVisualStyleBackColor = true;
            this.buttonDate0.Click += new System.EventHandler(this.buttonDate0_Click);
            // 
            // labelConf
            // 
            this.labelConf.AutoSize = true;
            this.labelConf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConf.Location = new System.Drawing.Point(6, 29);
            this.labelConf.Name = "labelConf";
            this.labelConf.Size = new System.Drawing.Size(92, 16);
            this.labelConf.TabIndex = 40;
            this.labelConf.Text = "Configuration :";
            // 
            // comboVac
            // 
            this.comboVac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVac.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboVac.FormattingEnabled = true;
            this.comboVac.Items.AddRange(new object[] {
            "0: Basic"});
            this.comboVac.Location = new System.Drawing.Point(104, 25);
            this.comboVac.Name = "comboVac";
            this.comboVac.Size = new System.Drawing.Size(162, 24);
            this.comboVac.TabIndex = 3;
            this.comboVac.SelectedIndexChanged += new System.EventHandler(this.comboVac_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(206, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 16);
            this.label12.TabIndex = 38;
            this.label12.Text = "/";
            // 
            // labelVac3
            // 
            this.labelVac3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVac3.Location = new System.Drawing.Point(9, 141);
            this.labelVac3.Name = "labelVac3";
            this.labelVac3.Size = new System.Drawing.Size(161, 22);
            this.labelVac3.TabIndex = 35;
            this.labelVac3.Text = "Specific #2 [SP2]";
            this.labelVac3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // month3
            // 
            this.month3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.month3.Location = new System.Drawing.Point(176, 141);
            this.month3.MaxLength = 2;
            this.month3.Name = "month3";
            this.month3.Size = new System.Drawing.Size(25, 22);
            this.month3.TabIndex = 10;
            this.month3.Text = "01";
            this.month3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.month3.TextChanged += new System.EventHandler(this.month3_TextChanged);
            // 
            // year3
            // 
            this.year3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.year3.Location = new System.Drawing.Point(221, 141);
            this.year3.MaxLength = 4;
            this.year3.Name = "year3";
            this.year3.Size = new System.Drawing.Size(40, 22);
            this.year3.TabIndex = 11;
            this.year3.Text = "2001";
            this.year3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(206, 117);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(12, 16);
            this.label10.TabIndex = 34;
            this.label10.Text = "/";
            // 
            // labelVac2
            // 
            this.labelVac2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVac2.Location = new System.Drawing.Point(12, 114);
            this.labelVac2.Name = "labelVac2";
            this.labelVac2.Size = new System.Drawing.Size(158, 24);
            this.labelVac2.TabIndex = 31;
            this.labelVac2.Text = "Specific #1 [SP1]";
            this.labelVac2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // month2
            // 
            this.month2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.month2.Location = new System.Drawing.Point(176, 114);
            this.month2.MaxLength = 2;
            this.month2.Name = "month2";
            this.month2.Size = new System.Drawing.Size(25, 22);
            this.month2.TabIndex = 8;
            this.month2.Text = "01";
            this.month2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.month2.TextChanged += new System.EventHandler(this.month2_TextChanged);
            // 
            // year2
            // 
            this.year2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.year2.Location = new System.Drawing.Point(221, 114);
            this.year2.MaxLength = 4;
            this.year2.Name = "year2";
            this.year2.Size = new System.Drawing.Size(40, 22);
            this.year2.TabIndex = 9;
            this.year2.Text = "2001";
            this.year2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(206, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 16);
            this.label4.TabIndex = 30;
            this.label4.Text = "/";
            // 
            // labelVac1
            // 
            this.labelVac1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVac1.Location = new System.Drawing.Point(12, 87);
            this.labelVac1.Name = "labelVac1";
            this.labelVac1.Size = new System.Drawing.Size(158, 23);
            this.labelVac1.TabIndex = 27;
            this.labelVac1.Text = "Leishmaniasis [LEI]";
            this.labelVac1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // month1
            // 
            this.month1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.month1.Location = new System.Drawing.Point(176, 87);
            this.month1.MaxLength = 2;
            this.month1.Name = "month1";
            this.month1.Size = new System.Drawing.Size(25, 22);
            this.month1.TabIndex = 6;
            this.month1.Text = "01";
            this.month1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.month1.TextChanged += new System.EventHandler(this.month1_TextChanged);
            // 
            // year1
            // 
            this.year1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.year1.Location = new System.Drawing.Point(221, 87);
            this.year1.MaxLength = 4;
            this.year1.Name = "year1";
            this.year1.Size = new System.Drawing.Size(40, 22);
            this.year1.TabIndex = 7;
            this.year1.Text = "2001";
            this.year1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(206, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 16);
            this.label3.TabIndex = 26;
            this.label3.Text = "/";
            // 
            // labelVac0
            // 
            this.labelVac0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVac0.Location = new System.Drawing.Point(9, 60);
            this.labelVac0.Name = "labelVac0";
            this.labelVac0.Size = new System.Drawing.Size(161, 22);
            this.labelVac0.TabIndex = 23;
            this.labelVac0.Text = "Rabies [RAB]";
            this.labelVac0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // month0
            // 
            this.month0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.month0.Location = new System.Drawing.Point(176, 60);
            this.month0.MaxLength = 2;
            this.month0.Name = "month0";
            this.month0.Size = new System.Drawing.Size(25, 22);
            this.month0.TabIndex = 4;
            this.month0.Text = "01";
            this.month0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.month0.TextChanged += new System.EventHandler(this.month0_TextChanged);
            // 
            // year0
            // 
            this.year0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.year0.Location = new System.Drawing.Point(221, 60);
            this.year0.MaxLength = 4;
            this.year0.Name = "year0";
            this.year0.Size = new System.Drawing.Size(40, 22);
            this.year0.TabIndex = 5;
            this.year0.Text = "2001";
            this.year0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(183)))), ((int)(((byte)(123)))));
            this.panel3.Controls.Add(this.groupMisc);
            this.panel3.Location = new System.Drawing.Point(12, 379);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(760, 120);
            this.panel3.TabIndex = 6;
            // 
            // groupMisc
            // 
            this.groupMisc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(183)))), ((int)(((byte)(123)))));
            this.groupMisc.Controls.Add(this.comboCas);
            this.groupMisc.Controls.Add(this.labelCas);
            this.groupMisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupMisc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(38)))), ((int)(((byte)(22)))));
            this.groupMisc.Location = new System.Drawing.Point(10, 3);
            this.groupMisc.Name = "groupMisc";
            this.groupMisc.Size = new System.Drawing.Size(741, 108);
            this.groupMisc.TabIndex = 2;
            this.groupMisc.TabStop = false;
            this.groupMisc.Text = "Miscellaneous";
            // 
            // comboCas
            // 
            this.comboCas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCas.FormattingEnabled = true;
            this.comboCas.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.comboCas.Location = new System.Drawing.Point(86, 29);
            this.comboCas.Name = "comboCas";
            this.comboCas.Size = new System.Drawing.Size(51, 24);
            this.comboCas.TabIndex = 12;
            this.comboCas.Text = "No";
            // 
            // labelCas
            // 
            this.labelCas.AutoSize = true;
            this.labelCas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCas.Location = new System.Drawing.Point(6, 32);
            this.labelCas.Name = "labelCas";
            this.labelCas.Size = new System.Drawing.Size(74, 16);
            this.labelCas.TabIndex = 23;
            this.labelCas.Text = "Castration :";
            // 
            // buttonRead
            // 
            this.buttonRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRead.Location = new System.Drawing.Point(12, 518);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(98, 32);
            this.buttonRead.TabIndex = 7;
            this.buttonRead.TabStop = false;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWrite.Location = new System.Drawing.Point(116, 518);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(98, 32);
            this.buttonWrite.TabIndex = 8;
            this.buttonWrite.TabStop = false;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // comboConn
            // 
            this.comboConn.DisplayMember = "Yes";
            this.comboConn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboConn.FormattingEnabled = true;
            this.comboConn.Items.AddRange(new object[] {
            "Automatic",
            "COM1",
            "COM2"});
            this.comboConn.Location = new System.Drawing.Point(6, 26);
            this.comboConn.Name = "comboConn";
            this.comboConn.Size = new System.Drawing.Size(217, 24);
            this.comboConn.TabIndex = 9;
            this.comboConn.TabStop = false;
            this.comboConn.DropDown += new System.EventHandler(this.comboConn_DropDown);
            this.comboConn.SelectedIndexChanged += new System.EventHandler(this.comboConn_SelectedIndexChanged);
            // 
            // configurationBox
            // 
            this.configurationBox.Controls.Add(this.comboConn);
            this.configurationBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configurationBox.Location = new System.Drawing.Point(543, 505);
            this.configurationBox.Name = "configurationBox";
            this.configurationBox.Size = new System.Drawing.Size(229, 56);
            this.configurationBox.TabIndex = 21;
            this.configurationBox.TabStop = false;
            this.configurationBox.Text = "Connection";
            // 
            // labelLicense
            // 
            this.labelLicense.AutoSize = true;
            this.labelLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLicense.Location = new System.Drawing.Point(428, 37);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(64, 20);
            this.labelLicense.TabIndex = 22;
            this.labelLicense.Text = "License";
            // 
            // labelLicenseState
            // 
            this.labelLicenseState.AutoSize = true;
            this.labelLicenseState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelLicenseState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLicenseState.Location = new System.Drawing.Point(428, 57);
            this.labelLicenseState.Name = "labelLicenseState";
            this.labelLicenseState.Size = new System.Drawing.Size(31, 20);
            this.labelLicenseState.TabIndex = 23;
            this.labelLicenseState.Text = "OK";
            this.labelLicenseState.Click += new System.EventHandler(this.labelLicenseState_Click);
            // 
            // countryMenuItem
            // 
            this.countryMenuItem.Name = "countryMenuItem";
            this.countryMenuItem.Size = new System.Drawing.Size(62, 20);
            this.countryMenuItem.Text = "Country";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.labelLicenseState);
            this.Controls.Add(this.labelLicense);
            this.Controls.Add(this.configurationBox);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Torsavik - Medical Record. Version X.YZ";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.groupIdent.ResumeLayout(false);
            this.groupIdent.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupVac.ResumeLayout(false);
            this.groupVac.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupMisc.ResumeLayout(false);
            this.groupMisc.PerformLayout();
            this.configurationBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupIdent;
        private System.Windows.Forms.TextBox boxPhone;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.TextBox boxCountry;
        private System.Windows.Forms.TextBox boxVet;
        private System.Windows.Forms.TextBox boxUid;
        private System.Windows.Forms.Label labelVet;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripMenuItem languageMenuItem;
        private System.Windows.Forms.GroupBox groupVac;
        private System.Windows.Forms.TextBox month0;
        private System.Windows.Forms.TextBox year0;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.GroupBox groupMisc;
        private System.Windows.Forms.Label labelCas;
        private System.Windows.Forms.ToolStripMenuItem englishMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spanishMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portugueseMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelVac3;
        private System.Windows.Forms.TextBox month3;
        private System.Windows.Forms.TextBox year3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelVac2;
        private System.Windows.Forms.TextBox month2;
        private System.Windows.Forms.TextBox year2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelVac1;
        private System.Windows.Forms.TextBox month1;
        private System.Windows.Forms.TextBox year1;
        private System.Windows.Forms.Label labelVac0;
        private System.Windows.Forms.Label labelConf;
        private System.Windows.Forms.ComboBox comboVac;
        private System.Windows.Forms.ComboBox comboCas;
        private System.Windows.Forms.Button buttonDate3;
        private System.Windows.Forms.Button buttonDate2;
        private System.Windows.Forms.Button buttonDate1;
        private System.Windows.Forms.Button buttonDate0;
        private System.Windows.Forms.ToolStripMenuItem bluetoothMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ComboBox comboConn;
        private System.Windows.Forms.GroupBox configurationBox;
        private System.Windows.Forms.Label labelLicense;
        private System.Windows.Forms.ToolStripMenuItem licenseMenuItem;
        private System.Windows.Forms.Label labelLicenseState;
        private System.Windows.Forms.Button buttonClear3;
        private System.Windows.Forms.Button buttonClear2;
        private System.Windows.Forms.Button buttonClear1;
        private System.Windows.Forms.Button buttonClear0;
        private System.Windows.Forms.ToolStripMenuItem updateRT150MenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordMenuItem;
        private System.Windows.Forms.ToolStripMenuItem countryMenuItem;
    }
}
