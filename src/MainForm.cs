/*
 * Edits the record stored on an animal's transponder through a serial-port reader. The boxes are
 * filled from the chip by a read, checked and copied into `record` by checkValues, and written
 * back together with the 4-byte tag id that the last read kept in m_uid. Every reader exchange
 * follows the same steps: open a port, ping it, and compare the loaded micro application with the
 * expected id and version, uploading the embedded image when they differ. It then sends one
 * command, acts on a single reply byte and closes the port. In automatic mode, wired ports are
 * tried first, then USB, then Bluetooth. Language, country, port caption, license key and state,
 * password and vaccine configurations all live in Properties.Settings.
 */
namespace PelteVio
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Media;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using InTheHand.Net.Bluetooth;
    using InTheHand.Net.Sockets;
    using InTheHand.Windows.Forms;

    public partial class MainForm : Form
    {
        public const String TORSAVIK_VERSION_URL =
            "http://records.example/medical_record_version";

        public const String TORSAVIK_CONFIG_URL =
            "http://records.example/medical_record_config";

        /// <summary>
        /// Downloaded by findAndUpdateRT150 and sent to the reader in 108-byte blocks, so the
        /// download must be a nonzero multiple of 108 bytes.
        /// </summary>
        public const String TORSAVIK_RAW_CONFIG_URL =
            "https://records.example/medical_record_config_raw";

        /// <summary>
        /// getLicenseName appends the stored license key to this prefix as the query value.
        /// </summary>
        public const String TORSAVIK_NAME_URL =
            "https://records.example/license/name?hash=";

        /// <summary>
        /// Used as the window title and as the splash title during uploads and reader updates.
        /// </summary>
        public const String APPLICATION_TITLE = "Medical Record. Version 1.03";

        public const int TORSAVIK_PC_APPLICATION_VERSION = 103;

        /// <summary>
        /// sendReadTo and sendWriteTo compare this id and the version below with
        /// get_loaded_application. Any mismatch, or a null answer, triggers send_application
        /// instead of the requested command.
        /// </summary>
        public const int TORSAVIK_MICRO_APPLICATION_ID = 5;

        public const int TORSAVIK_MICRO_APPLICATION_VERSION = 5;

        /// <summary>
        /// Result codes returned by sendReadTo, sendWriteTo, send_update_on and send_slices. The
        /// click handlers use them to pick the sound and message, and to decide whether automatic
        /// mode tries the next port.
        /// </summary>
        private const int SUCCESS = 0;

        private const int ERROR_OPENING_PORT = -1;

        private const int ERROR_NO_READER_FOUND = -2;

        private const int ERROR_BAD_APPLICATION = -3;

        private const int ERROR_NO_TRANSPONDER_FOUND = -4;

        /// <summary>
        /// Means the callee has already shown its own message, so callers add no sound or dialog.
        /// Automatic port scanning treats it as "a reader answered" and stops.
        /// </summary>
        private const int FAILED_BUT_SILENT = -5;

        /// <summary>
        /// Pairs a country menu entry with two configuration indexes, which compute_eeprom places
        /// in the last two of its seven slots.
        /// </summary>
        private class Country
        {
            public String name;
            public int vaccine1;
            public int vaccine2;

            /// <summary>
            /// vaccine1 and vaccine2 index cfgs; compute_eeprom leaves a slot empty when the index
            /// is not below cfgs.Length.
            /// </summary>
            public Country(String name, int vaccine1, int vaccine2)
            {
                this.name = name;
                this.vaccine1 = vaccine1;
                this.vaccine2 = vaccine2;
            }
        }

        /// <summary>
        /// Array order defines the order of the Country menu and the meaning of the saved Country
        /// setting, which stores an index into this array. Reordering entries changes which country
        /// a saved index selects. Example: France gives configurations 2 and 3.
        /// </summary>
        private Country[] mCountries = {
            new Country("Australia", 0, 1),
            new Country("Brasil", 4, 5),
            new Country("Chile", 8, 9),
            new Country("Espana", 10, 11),
            new Country("France", 2, 3),
            new Country("UAE", 12, 13),
            new Country("UK", 6, 7)
        };

        /// <summary>
        /// shortName holds exactly the first three characters of its configuration line. names
        /// holds one display name per language index.
        /// </summary>
        private class Vaccine
        {
            public String shortName;
            public String[] names;
        }

        /// <summary>
        /// One selectable vaccine configuration. names holds one title per language, and vaccines
        /// always holds four entries, matching the four month/year rows.
        /// </summary>
        private class Configuration
        {
            public String[] names;
            public Vaccine[] vaccines;

            /// <summary>
            /// Falls back to "?" when names is null or the language index lies outside the array,
            /// so a configuration line with fewer translations still displays.
            /// </summary>
            public String getName(int language)
            {
                if (names != null && language >= 0 && language < names.Length)
                {
                    return names[language];
                }
                return "?";
            }

            /// <summary>
            /// Only language is range-checked; vac indexes vaccines directly and must be 0..3.
            /// Builds a label such as a name followed by the short name in brackets, for example
            /// "Rabies [RAB]".
            /// </summary>
            public String getVaccineName(int vac, int language)
            {
                if (vaccines != null && vaccines[vac].names != null 
                    && language >= 0 && language < vaccines[vac].names.Length)
                {
                    return vaccines[vac].names[language] + " [" + vaccines[vac].shortName + "]";
                }
                return "? (?)";
            }
        }

        /// <summary>
        /// The 4-byte tag id read after the record. It is null until a read gets a recognised
        /// reply, and sendWriteTo refuses to write while it is null.
        /// </summary>
        private byte[] m_uid;

        /// <summary>
        /// Shared by checkValues, which fills it from the boxes, showBuffer, which fills it from
        /// the chip, and sendWriteTo, which serializes it.
        /// </summary>
        private Record record = new Record();

        /// <summary>
        /// Cleared after the first correct password in buttonWrite_Click. It is never set again, so
        /// later writes skip the prompt while the form lives.
        /// </summary>
        private bool locked = true;

        //need to know the current country
        private int mCountry;
        /// <summary>
        /// Index i in monthbox and yearbox is vaccine slot i: it matches labelVac i, the
        /// Today/Clear buttons i and the record's vaccine index i.
        /// </summary>
        private TextBox[] monthbox;
        private TextBox[] yearbox;

        /// <summary>
        /// Needs monthbox and yearbox built and comboVac holding at least one item, because
        /// selecting index 0 refreshes the vaccine labels through comboVac_SelectedIndexChanged.
        /// </summary>
        public void resetBoxes()
        {
            boxCountry.Text = "";
            boxUid.Text = "";
            boxVet.Text = "";
            boxPhone.Text = "";
            comboVac.SelectedIndex = 0;

            // Empty month and year boxes make check_vaccine clear that slot in the record on the
            // next checkValues.
            for (int i = 0; i < 4; i++)
            {
                monthbox[i].Text = "";
                yearbox[i].Text = "";
            }

            comboCas.SelectedIndex = 0;
        }

        /// <summary>
        /// Filled by loadConfiguration. It must be set before setLanguage or any comboVac
        /// selection, since both index it.
        /// </summary>
        private Configuration[] cfgs;

        /// <summary>
        /// Round-trip check: serializes a record, deserializes it into a fresh one and exits the
        /// application with a message if the two are not Equal.
        /// </summary>
        private void bench(Record rec)
        {
            byte[] tmp = rec.serialize();

            Record rec2 = new Record();
            rec2.deserialize(tmp);

            if (!rec.Equals(rec2))
            {
                MessageBox.Show("error: no match. " + rec.getPhone());
                Application.Exit();
            }
        }

        /// <summary>
        /// The startup order matters. Controls come first, then the country menu, box arrays,
        /// configurations, language, box reset, port list and finally the saved port selection.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // Global variable initialization
            ToolStripItem[] items = new ToolStripItem[mCountries.Length];
            // Menu items are created in mCountries order, so the position of a clicked item is the
            // country index stored in settings.
            for (int i = 0; i < mCountries.Length; i++)
            {
                items[i] = new ToolStripMenuItem(mCountries[i].name);
                items[i].Click += new EventHandler(country_clicked);
            }
            countryMenuItem.DropDownItems.AddRange(items);
            // The saved Country index must lie within the menu (0..6 with the current table), or
            // the DropDownItems lookup below throws.
            mCountry = Properties.Settings.Default.Country;
            ((ToolStripMenuItem)countryMenuItem.DropDownItems[mCountry]).Checked = true;

            // Built before resetBoxes, which loops over both arrays.
            this.monthbox = new TextBox[] { month0, month1, month2, month3 };
            this.yearbox = new TextBox[] { year0, year1, year2, year3 };

            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;

            Text = APPLICATION_TITLE;

            // Read before updateCombo, whose selection saves "Automatic" over it.
            String sname = Properties.Settings.Default.Serial;

            // loadConfiguration must run before setLanguage, because setLanguage fills comboVac
            // from cfgs. That list must exist before resetBoxes selects index 0.
            loadConfiguration(Properties.Settings.Default.Config);
            setLanguage(Properties.Settings.Default.Language);
            resetBoxes();
            updateCombo();

            int savedindex = -1;

            // Port entries are matched by caption, so a saved port is restored only if getPorts
            // reports it again with the same caption. Otherwise the automatic entry 0 is used.
            for (int i = 0; i < comboConn.Items.Count; i++)
            {
                PortInfo info = (PortInfo)comboConn.Items[i];
                if (info.caption == sname)
                {
                    savedindex = i;
                    break;
                }
            }

            if (savedindex != -1)
            {
                comboConn.SelectedIndex = savedindex;
            }
            else
            {
                comboConn.SelectedIndex = 0;
            }

            // Forces configuration 0 and its vaccine labels, whatever earlier steps selected.
            comboVac.SelectedIndex = 0;

            // Writing stays off until a read finds a record and the license is validated, which is
            // the only place sendReadTo enables it.
            buttonWrite.Enabled = false;

            updateLicenseLabel();
        }

        /// <summary>
        /// Each configuration takes five consecutive strings. The first is its titles joined by
        /// '|', one per language. Each of the next four is a vaccine: three short-name characters,
        /// one skipped separator character, then '|'-joined names. Example: "RAB Rabies|Rage" gives
        /// shortName "RAB" and names {"Rabies","Rage"}. Ten strings give two configurations; seven
        /// throw.
        /// </summary>
        public void loadConfiguration(StringCollection sc)
        {
            if (sc.Count % 5 != 0)
            {
                throw new Exception("bad configuration size");
            }

            int count = sc.Count / 5;

            Configuration[] array = new Configuration[count];

            // The enumerator is advanced by hand, one MoveNext per string, so the
            // five-per-configuration layout must hold exactly.
            StringEnumerator en = sc.GetEnumerator();

            for (int i = 0; i < count; i++)
            {
                array[i] = new Configuration();

                en.MoveNext();
                array[i].names = en.Current.Split('|');

                array[i].vaccines = new Vaccine[4];

                for (int j = 0; j < 4; j++)
                {
                    en.MoveNext();
                    String buffer = en.Current;

                    array[i].vaccines[j] = new Vaccine();
                    // A vaccine string shorter than four characters makes Substring throw here.
                    array[i].vaccines[j].shortName = buffer.Substring(0, 3);
                    array[i].vaccines[j].names = buffer.Substring(4).Split('|');
                }
            }

            // Assigned only after every entry parsed, so a throwing input leaves the previous cfgs
            // in place.
            cfgs = array;
        }

        /// <summary>
        /// Relabels the four vaccine rows from the selected configuration in the current language.
        /// A selected index outside cfgs throws here.
        /// </summary>
        private void comboVac_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelVac0.Text = cfgs[comboVac.SelectedIndex].getVaccineName(0, Lang.getLanguage());
            labelVac1.Text = cfgs[comboVac.SelectedIndex].getVaccineName(1, Lang.getLanguage());
            labelVac2.Text = cfgs[comboVac.SelectedIndex].getVaccineName(2, Lang.getLanguage());
            labelVac3.Text = cfgs[comboVac.SelectedIndex].getVaccineName(3, Lang.getLanguage());
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Writes the month without padding, so May gives "5" and focus stays in the month box,
        /// since switchToYear only moves on at two characters.
        /// </summary>
        private void setCurrentDate(int index)
        {
            monthbox[index].Text = DateTime.Now.Month.ToString();
            yearbox[index].Text = DateTime.Now.Year.ToString();
        }

        private void buttonDate0_Click(object sender, EventArgs e)
        {
            setCurrentDate(0);
        }

        private void buttonDate1_Click(object sender, EventArgs e)
        {
            setCurrentDate(1);
        }

        private void buttonDate2_Click(object sender, EventArgs e)
        {
            setCurrentDate(2);
        }

        private void buttonDate3_Click(object sender, EventArgs e)
        {
            setCurrentDate(3);
        }

        /// <summary>
        /// index follows the Language menu order: 0 English, 1 French, 2 Spanish, 3 Portuguese. The
        /// choice is saved so the constructor restores it.
        /// </summary>
        public void setLanguage(int index)
        {
            Lang.setLanguage(index);

            // Rebuilding the items drops the selection. Setting -1 and then the saved index
            // assigns the selection anew, which reruns comboVac_SelectedIndexChanged so the
            // vaccine labels switch language. On the first call the saved index is -1, so the
            // labels wait for resetBoxes.
            int selected = comboVac.SelectedIndex;
            comboVac.Items.Clear();
            for (int i = 0; i < cfgs.Length; i++)
            {
                comboVac.Items.Add(i + ": " + cfgs[i].getName(index));
            }
            comboVac.SelectedIndex = -1;
            comboVac.SelectedIndex = selected;

            // Entry 0 of the port list is always the automatic placeholder, so only its caption is
            // retranslated. Real port entries keep their own captions.
            if (comboConn.Items.Count > 0)
            {
                PortInfo automatic = new PortInfo();
                automatic.caption = Lang.get(Lang.AUTOMATIC);
                comboConn.Items[0] = automatic;
            }

            // Index 0 must stay "No" and 1 "Yes": checkValues and showBuffer map desexed to these
            // positions.
            comboCas.Items[0] = Lang.get(Lang.NO);
            comboCas.Items[1] = Lang.get(Lang.YES);

            fileMenuItem.Text = Lang.get(Lang.MENU_FILE);
            licenseMenuItem.Text = Lang.get(Lang.LICENSE);
            exitMenuItem.Text = Lang.get(Lang.MENU_EXIT);
            languageMenuItem.Text = Lang.get(Lang.MENU_LANGUAGE);
            changePasswordMenuItem.Text = Lang.get(Lang.MENU_CHANGE_PASSWORD);
            countryMenuItem.Text = Lang.get(Lang.COUNTRY);

            groupIdent.Text = Lang.get(Lang.IDENTIFICATION);
            labelCode.Text = Lang.get(Lang.CODE);
            labelVet.Text = Lang.get(Lang.VET);
            labelPhone.Text = Lang.get(Lang.PHONE);

            groupVac.Text = Lang.get(Lang.VACCINATION);
            labelConf.Text = Lang.get(Lang.CONFIGURATION);

            buttonClear0.Text = Lang.get(Lang.CLEAR);
            buttonClear1.Text = Lang.get(Lang.CLEAR);
            buttonClear2.Text = Lang.get(Lang.CLEAR);
            buttonClear3.Text = Lang.get(Lang.CLEAR);

            buttonDate0.Text = Lang.get(Lang.USE_CURRENT_DATE);
            buttonDate1.Text = Lang.get(Lang.USE_CURRENT_DATE);
            buttonDate2.Text = Lang.get(Lang.USE_CURRENT_DATE);
            buttonDate3.Text = Lang.get(Lang.USE_CURRENT_DATE);

            groupMisc.Text = Lang.get(Lang.MISC);
            labelCas.Text = Lang.get(Lang.CASTRATION);

            buttonRead.Text = Lang.get(Lang.READ);
            buttonWrite.Text = Lang.get(Lang.WRITE);

            englishMenuItem.Checked = (index == 0);
            frenchMenuItem.Checked = (index == 1);
            spanishMenuItem.Checked = (index == 2);
            portugueseMenuItem.Checked = (index == 3);
            
            configurationBox.Text = Lang.get(Lang.CONFIGURATION);
            
            Properties.Settings.Default.Language = index;
            Properties.Settings.Default.Save();

            updateLicenseLabel();
        }

        private void englishMenuItem_Click(object sender, EventArgs e)
        {
            setLanguage(0);
        }

        private void frenchMenuItem_Click(object sender, EventArgs e)
        {
            setLanguage(1);
        }

        private void spanishMenuItem_Click(object sender, EventArgs e)
        {
            setLanguage(2);
        }

        private void portugueseMenuItem_Click(object sender, EventArgs e)
        {
            setLanguage(3);
        }

        /// <summary>
        /// Rebuilds the port list with the automatic placeholder at index 0, then the ports from
        /// getPorts. Selecting index 0 fires comboConn_SelectedIndexChanged, which saves the
        /// automatic caption, so opening the drop-down returns the choice to automatic.
        /// </summary>
        private void updateCombo()
        {
            PortInfo[] infos = RT150Comm.getPorts();

            comboConn.Items.Clear();

            PortInfo automatic = new PortInfo();
            automatic.caption = Lang.get(Lang.AUTOMATIC);
            comboConn.Items.Add(automatic);

            foreach (PortInfo info in infos)
            {
                comboConn.Items.Add(info);
            }

            comboConn.SelectedIndex = 0;
        }

        /// <summary>
        /// Accepts digits and spaces only. The leading '+' is handled by check_phone.
        /// </summary>
        private bool is_valid_char(char ch)
        {
            if ((ch >= '0') && (ch <= '9'))
            {
                return true;
            }
            if (ch == ' ')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Trims the box in place, then returns 0 when the text passes and 1 when it fails,
        /// coloring the box white or red. An empty box passes. It also validates boxVet, which must
        /// contain only digits and spaces.
        /// </summary>
        private int check_phone(TextBox box)
        {
            box.Text = box.Text.Trim();

            char[] tab = box.Text.ToCharArray();

            for (int i = 0; i < tab.Length; i++)
            {
                char ch = tab[i];

                // A '+' is allowed only as the first character; one anywhere else fails
                // is_valid_char.
                if ((i == 0) && (ch == '+'))
                {
                    continue;
                }
                
                if (!is_valid_char(ch))
                {
                    box.BackColor = Color.Red;
                    return 1;
                }
            }
            // Thirteen characters is accepted only with a leading '+'. "+123456789012" passes,
            // while thirteen digits such as "0123456789012" fail.
            if (box.Text.Length == 13 && box.Text[0] != '+')
            {
                box.BackColor = Color.Red;
                return 1;
            }
            box.BackColor = Color.White;
            return 0;
        }

        /// <summary>
        /// Validates one vaccine row and copies it into the record at index. It returns 0 on
        /// success or 1 on failure, with the failing box turned red.
        /// </summary>
        private int check_vaccine(TextBox month, TextBox year, int index)
        {
            month.Text = month.Text.Trim();
            year.Text = year.Text.Trim();

            // A row with only one of month or year filled is an error, and the empty box turns
            // red.
            if (month.Text.Equals("") && !year.Text.Equals(""))
            {
                month.BackColor = Color.Red;
                return 1;
            }
            if (!month.Text.Equals("") && year.Text.Equals(""))
            {
                year.BackColor = Color.Red;
                return 1;
            }
            // Both empty means "no vaccine": the record slot is cleared and the row counts as
            // valid.
            if (month.Text.Equals("") && year.Text.Equals(""))
            {
                month.Text = "";
                year.Text = "";
                record.clearVaccine(index);
                month.BackColor = Color.White;
                year.BackColor = Color.White;
                return 0;
            }
            try
            {
                int m = Convert.ToInt32(month.Text);

                // Months 1..12 are accepted. The month is stored before the year is checked, so a
                // bad year still leaves the new month in the record.
                if (m >= 1 && m <= 12)
                {
                    record.setVaccineMonth(index, m);
                    month.BackColor = Color.White;
                }
                else
                {
                    month.BackColor = Color.Red;
                    return 1;
                }
            }
            catch (Exception)
            {
                month.BackColor = Color.Red;
                return 1;
            }

            try
            {
                int y = Convert.ToInt32(year.Text);

                // Years 2000..2052 are accepted. For example, "3" and "2010" store month 3 and
                // year 2010.
                if (y >= 2000 && y < 2053)
                {
                    record.setVaccineYear(index, y);
                    year.BackColor = Color.White;
                }
                else
                {
                    year.BackColor = Color.Red;
                    return 1;
                }
            }
            catch (Exception)
            {
                year.BackColor = Color.Red;
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Checks every field and copies the valid ones into the record, returning 0 only when all
        /// passed. err is only ever 0 or 1, so the |= chain acts as a sticky flag.
        /// </summary>
        private int checkValues()
        {
            int err = 0;

            err |= check_phone(boxVet);
            // The veterinary number is stored only when the box passed check_phone. An empty box
            // makes Parse throw, stores 0 and is not an error.
            if (err == 0)
            {
                try
                {
                    record.setVeterinaryNumber(Int32.Parse(boxVet.Text));
                }
                catch (Exception)
                {
                    record.setVeterinaryNumber(0);
                    // Text that passed the character check but still does not parse, for example
                    // one containing spaces, is reported as an error.
                    if (boxVet.Text.Length != 0)
                    {
                        boxVet.BackColor = Color.Red;
                        err = 1;
                    }
                }
            }

            err |= check_phone(boxPhone);
            // The phone is stored only when no error was found so far, so a bad veterinary number
            // also keeps the phone out of the record.
            if (err == 0)
            {
                record.setPhone(boxPhone.Text);
            }

            // The configuration and, below, the desexed flag are stored whatever the error state.
            record.setConfiguration(comboVac.SelectedIndex);

            // All four rows are checked even after an error, so every bad box turns red at once.
            for (int i = 0; i < 4; i++)
            {
                err |= check_vaccine(monthbox[i], yearbox[i], i);
            }

            record.setDesexed(comboCas.SelectedIndex != 0);

            return err;
        }

        /// <summary>
        /// Uploads the embedded micro application image. It first sends a 0x00 packet with the
        /// image's first 16 bytes and expects reply 129. It then sends 0x01 packets of 80 bytes
        /// each, each expecting 130, and finally commit 0x02, expecting 131. Bytes past the last
        /// full 80-byte slice are not sent.
        /// </summary>
        public static int send_slices(RT150Comm comm)
        {
            int err = ERROR_OPENING_PORT;
            byte[] file_content = Properties.Resources.VM14_rtmed;

            byte[] cmd_commit = new byte[] { 0x02 };

            MemoryStream cmd = new MemoryStream();
            cmd.WriteByte(0x00);
            cmd.Write(file_content, 0, 16);
            comm.send_raw_command(cmd.ToArray());

            int read_byte = comm.ReadByte();
            // A wrong first reply maps to ERROR_NO_READER_FOUND, a wrong slice reply to
            // ERROR_BAD_APPLICATION, and a wrong commit reply to ERROR_NO_TRANSPONDER_FOUND.
            if (read_byte != 129)
            {
                err = ERROR_NO_READER_FOUND;
            }
            else
            {
                // Send slices
                int num_slices = (file_content.Length - 16) / 80;
                for (int i = 0; i < num_slices; i++)
                {
                    cmd = new MemoryStream();
                    cmd.WriteByte(0x01);
                    cmd.Write(file_content, 16 + 80 * i, 80);
                    comm.send_raw_command(cmd.ToArray());

                    read_byte = comm.ReadByte();
                    if (read_byte != 130)
                    {
                        err = ERROR_BAD_APPLICATION;
                        return err;
                    }
                }

                comm.send_raw_command(cmd_commit);

                read_byte = comm.ReadByte();

                if (read_byte == 131)
                {
                    err = SUCCESS;
                }
                else
                {
                    err = ERROR_NO_TRANSPONDER_FOUND;
                }
            }

            return err;
        }

        /// <summary>
        /// Runs send_slices behind a splash and reports the outcome itself. Both callers then close
        /// the port and return FAILED_BUT_SILENT whatever the result.
        /// </summary>
        private void send_application(RT150Comm comm)
        {
            Splash spl = new Splash(APPLICATION_TITLE, Lang.get(Lang.APP_UPDATING), 1000);
            spl.show();

            int err = send_slices(comm);
          
            spl.close();

            if (err == SUCCESS)
            {
                MessageBox.Show(Lang.get(Lang.APP_UPDATED), Lang.get(Lang.SUCCESS));
            }
            else
            {
                MessageBox.Show(Lang.get(Lang.APP_UPDATE_ERROR), Lang.get(Lang.ERROR));
            }
        }

        /// <summary>
        /// Shows the tag id and the country code decoded from the 8 identifier bytes.
        /// </summary>
        private void showFDXB(byte[] fdxb)
        {
            long l = 0;

            // The id is 38 bits long: bytes 0..3 and the low 6 bits of byte 4, with byte 0 least
            // significant. Bytes 01 00 00 00 00 display as "000000000001".
            l |= ((long)fdxb[4] << 32) & 0x0000003F00000000;
            l |= ((long)fdxb[3] << 24) & 0x00000000FF000000;
            l |= ((long)fdxb[2] << 16) & 0x0000000000FF0000;
            l |= ((long)fdxb[1] << 8) & 0x000000000000FF00;
            l |= ((long)fdxb[0] << 0) & 0x00000000000000FF;
            
            boxUid.Text = string.Format("{0:000000000000}", l);

            int cc;

            // The country code is 10 bits: byte 5 shifted up two bits, plus the top two bits of
            // byte 4. Byte 5 = 250 and byte 4 = 0x40 give 1000 | 1 = 1001.
            cc = fdxb[5] << 2;
            cc |= fdxb[4] >> 6;

            boxCountry.Text = string.Format("{0:000}", cc);
        }

        /// <summary>
        /// Loads the 18-byte record into `record` and into the boxes. The stored configuration
        /// index must exist in comboVac, or the selection throws.
        /// </summary>
        private void showBuffer(byte[] buffer)
        {
            record.deserialize(buffer);

            boxVet.Text = record.getVeterinaryNumber().ToString();
            boxPhone.Text = record.getPhone();

            comboVac.SelectedIndex = record.getConfiguration();

            // Cleared slots leave their boxes untouched; callers empty them first with resetBoxes.
            // Two-digit months move focus to the year box through switchToYear.
            for (int i = 0; i < 4; i++)
            {
                if (!record.isVaccineClear(i))
                {
                    monthbox[i].Text = string.Format("{0:00}", record.getVaccineMonth(i));
                    yearbox[i].Text = string.Format("{0:0000}", record.getVaccineYear(i));
                }
            }
            comboCas.SelectedIndex = record.getDesexed() ? 1 : 0;
        }

        /// <summary>
        /// Reads the tag at pname. It sends a START command carrying compute_eeprom, then a read
        /// command with the optional license key, and decodes the reply into the boxes. The port is
        /// closed on every return path.
        /// </summary>
        private int sendReadTo(String pname)
        {
            int err = ERROR_NO_TRANSPONDER_FOUND;

            // Disabled up front so that any failure leaves writing off until a later successful
            // read.
            buttonWrite.Enabled = false;

            RT150Comm comm = new RT150Comm();
            bool opened = comm.open(pname);
            if (!opened)
            {
                return ERROR_OPENING_PORT;
            }

            bool pinged = comm.ping(2);  // PING_RX_FAST

            if (!pinged)
            {
                comm.close();
                return ERROR_NO_READER_FOUND;
            }

            // A missing or different micro application is uploaded instead of reading. The user
            // must then press Read again.
            AppInfo info = comm.get_loaded_application();
            if (info == null || info.id != TORSAVIK_MICRO_APPLICATION_ID
                || info.version != TORSAVIK_MICRO_APPLICATION_VERSION)
            {
                send_application(comm);
                comm.close();
                return FAILED_BUT_SILENT;
            }

            byte[] conf = compute_eeprom();

            MemoryStream stream = new MemoryStream();

            // START
            stream.WriteByte(0x01);
            stream.Write(conf, 0, conf.Length);
            comm.send_command(stream.ToArray());

            // The acknowledgement of the START command gets a 2500 ms timeout, and later replies
            // use 500 ms. The acknowledgement byte itself is not checked.
            comm.m_port.ReadTimeout = 2500;
            comm.ReadByte();  // Galahad acknowledge
            comm.m_port.ReadTimeout = 500;

            try
            {
                stream = new MemoryStream();

                stream.WriteByte(0x00);  // Read friends
                // A key is sent only when the setting is non-blank. It must decode to exactly 6
                // bytes (12 uppercase hex digits), or the license state is wiped and the read
                // stops.
                if (Properties.Settings.Default.Key != null
                    && Properties.Settings.Default.Key.Trim() != String.Empty)
                {
                    try
                    {
                        String hex_key = Properties.Settings.Default.Key;
                        byte[] hex_b = StringToByteArray(hex_key);
                        if (hex_b.Length != 6)
                        {
                            throw new Exception();
                        }
                        stream.Write(hex_b, 0, hex_b.Length);
                    }
                    catch (Exception)
                    {
                        Properties.Settings.Default.Key = "";
                        Properties.Settings.Default.LicenseChecked = false;
                        Properties.Settings.Default.LicenseName = null;
                        Properties.Settings.Default.Save();
                        updateLicenseLabel();

                        MessageBox.Show(Lang.get(Lang.BAD_LICENSE), Lang.get(Lang.ERROR));
                        comm.close();
                        return FAILED_BUT_SILENT;
                    }
                }
                comm.send_command(stream.ToArray());

                m_uid = null;

                // The single reply byte selects the case: 126 refuses the key, 130 and 132 return
                // id, record and uid, and 131 and 64 return id and uid only. Any other reply
                // leaves ERROR_NO_TRANSPONDER_FOUND with m_uid null.
                int read_byte = comm.ReadByte();
                if (read_byte == 126)  // read refused, bad license
                {
                    // A refused key clears the key, its validated flag and the cached name, then
                    // saves them, so the label shows "not registered".
                    Properties.Settings.Default.Key = "";
                    Properties.Settings.Default.LicenseChecked = false;
                    Properties.Settings.Default.LicenseName = null;
                    Properties.Settings.Default.Save();
                    updateLicenseLabel();

                    MessageBox.Show(Lang.get(Lang.BAD_LICENSE), Lang.get(Lang.ERROR));
                    err = FAILED_BUT_SILENT;
                }
                else if (read_byte == 130 || read_byte == 132)  // RESP_COMMAND_READ_EEPROM_FINISH
                {
                    byte[] fdxId = new byte[8];
                    byte[] buffer = new byte[18];
                    m_uid = new byte[4];
                    // Waits before reading so the 8 + 18 + 4 bytes have arrived. The three reads
                    // must stay in this order to match the reader's stream.
                    Thread.Sleep(1000);
                    comm.Read(fdxId, 0, fdxId.Length);
                    comm.Read(buffer, 0, buffer.Length);
                    comm.Read(m_uid, 0, m_uid.Length);
                    showFDXB(fdxId);
                    showBuffer(buffer);
                    err = SUCCESS;
                }
                else if (read_byte == 131 || read_byte == 64) // RESP_COMMAND_READ_EEPROM_FAILED or ISO
                {
                    byte[] fdxId = new byte[8];
                    m_uid = new byte[4];
                    Thread.Sleep(750);
                    comm.Read(fdxId, 0, fdxId.Length);
                    comm.Read(m_uid, 0, m_uid.Length);
                    // Without a record the boxes are emptied, and only the id and the country code
                    // are shown.
                    resetBoxes();
                    showFDXB(fdxId);
                    err = SUCCESS;
                }

                if (read_byte == 130 || read_byte == 131 || read_byte == 64 || read_byte == 132)
                {
                    // The first recognised reply sent with a non-blank key marks the license
                    // validated and saved. That flag later gates the Write button.
                    if (!Properties.Settings.Default.LicenseChecked
                        && Properties.Settings.Default.Key != null
                        && Properties.Settings.Default.Key.Trim() != String.Empty)
                    {
                        Properties.Settings.Default.LicenseChecked = true;
                        Properties.Settings.Default.Save();
                        updateLicenseLabel();
                    }
                	// The 64 case only warns and never enables writing. The other cases enable
                	// Write only when the license is validated.
                	if (read_byte == 64) // notice there is no license check for ISO
                	{
                		MessageBox.Show(Lang.get(Lang.WARNING_ISO));
                	}
                	else
                	{
                		MessageBox.Show(Lang.get(Lang.FOUND_IN_MEMORY));
                		if (Properties.Settings.Default.LicenseChecked)
                		{
                		    // license is validated, writing allowed
                		    buttonWrite.Enabled = true;
                		}
                	}
                }
            }
            catch (Exception)
            {
            }

            comm.close();

            return err;
        }

        /// <summary>
        /// Reads from the chosen port, or in automatic mode from each candidate port in order.
        /// Afterwards it reports the result and runs checkValues so the shown values are checked
        /// and copied into the record.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            int err = 0;

            this.Cursor = Cursors.WaitCursor;

            resetBoxes();

            // Automatic port
            if (comboConn.SelectedIndex == 0)
            {
                PortInfo[] infos = RT150Comm.getPorts();
                if (infos.Length == 0)
                {
                    MessageBox.Show(Lang.get(Lang.ERROR_NO_PORT), Lang.get(Lang.ERROR));
                    this.Cursor = Cursors.Default;
                    return;
                }
                List<PortInfo> sorted_list = new List<PortInfo>();

                // Try port over wire
                foreach (PortInfo info in infos)
                {
                    if (info.wired && !sorted_list.Contains(info))
                    {
                        sorted_list.Add(info);
                    }
                }
                // Try port in native mode
                foreach (PortInfo info in infos)
                {
                    if (info.bus == Bus.USB && !sorted_list.Contains(info))
                    {
                        sorted_list.Add(info);
                    }
                }
                // Try port in Bluetooth mode
                foreach (PortInfo info in infos)
                {
                    if (info.bus == Bus.Bluetooth && !sorted_list.Contains(info))
                    {
                        sorted_list.Add(info);
                    }
                }
                // Try reading from USB port
                foreach (PortInfo info in sorted_list)
                {
                    err = sendReadTo(info.name);

                    // These results mean a reader answered, so scanning stops and the port is
                    // marked wired to be tried first next time. Opening or ping failures move on
                    // to the next port.
                    if (err == SUCCESS
                        || err == ERROR_NO_TRANSPONDER_FOUND
                        || err == ERROR_BAD_APPLICATION
                        || err == FAILED_BUT_SILENT)
                    {
                        info.wired = true;
                        break;
                    }
                }
            }
            else  // selected port
            {
                PortInfo info = (PortInfo)comboConn.SelectedItem;
                err = sendReadTo(info.name);
            }

            // On any failure the boxes are emptied so no stale values stay on screen.
            if (err != SUCCESS)
            {
                resetBoxes();
            }

            if (err == SUCCESS)
            {
                SystemSounds.Asterisk.Play();
            }
            else if (err != FAILED_BUT_SILENT)
            {
                if (err == ERROR_NO_TRANSPONDER_FOUND)
                {
                    SystemSounds.Hand.Play();
                    MessageBox.Show(Lang.get(Lang.ERROR_NO_TRANSPONDER), Lang.get(Lang.ERROR));
                }
                else if (err == ERROR_BAD_APPLICATION)
                {
                    SystemSounds.Hand.Play();
                    MessageBox.Show(Lang.get(Lang.ERROR_BAD_APPLICATION), Lang.get(Lang.ERROR));
                }
                else
                {
                    SystemSounds.Hand.Play();
                    MessageBox.Show(Lang.get(Lang.ERROR_NO_READER), Lang.get(Lang.ERROR));
                }
            }

            checkValues();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Converts pairs of uppercase hex digits to bytes, for example "0AFF" to {0x0A, 0xFF}.
        /// Lowercase pairs throw KeyNotFoundException, and an odd length throws from Substring.
        /// Both callers treat that as a bad license.
        /// </summary>
        public static byte[] StringToByteArray(String str)
        {
            Dictionary<string, byte> hexindex = new Dictionary<string, byte>();
            // The byte counter cannot reach 0xFF inside the loop without wrapping, so "FF" is
            // added after it.
            for (byte i = 0; i < 0xFF; i++)
            {
                hexindex.Add(i.ToString("X2"), i);
            }
            hexindex.Add("FF", 0xFF);

            List<byte> hexres = new List<byte>();
            for (int i = 0; i < str.Length; i += 2)
            {
                hexres.Add(hexindex[str.Substring(i, 2)]);
            }

            return hexres.ToArray();
        }

        /// <summary>
        /// Registered as the ServicePointManager certificate callback by getLicenseName. Returning
        /// false makes the HTTPS request fail, which getLicenseName ignores.
        /// </summary>
        private static bool ValidateRemoteCertificate(object sender, X509Certificate cert,
            X509Chain chain, SslPolicyErrors error)
        {
            // Only accept certificates that pass the standard validation
            return error == SslPolicyErrors.None;
        }

        /// <summary>
        /// Fetches the display name for the stored key and puts it in the LicenseName setting
        /// without saving. Any network or certificate failure leaves the setting unchanged.
        /// </summary>
        private void getLicenseName()
        {
            byte[] ret = null;

            try
            {
                // The callback is added to a process-wide event, so it also applies to other HTTPS
                // requests made later through ServicePointManager.
                ServicePointManager.ServerCertificateValidationCallback +=
                    new RemoteCertificateValidationCallback(ValidateRemoteCertificate);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12
                    | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;

                WebClient wc = new WebClient();
                ret = wc.DownloadData(TORSAVIK_NAME_URL + Properties.Settings.Default.Key);

                Properties.Settings.Default.LicenseName = System.Text.Encoding.UTF8.GetString(ret);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows one of three states. Validated shows the license name, fetched when missing, or a
        /// generic text, in green. Key entered but not validated shows "pending" in red. No key
        /// shows "not registered" in black. setLanguage calls it so the text follows the language.
        /// </summary>
        public void updateLicenseLabel()
        {
            labelLicense.Text = Lang.get(Lang.LICENSE) + " : ";
            if (Properties.Settings.Default.LicenseChecked)
            {
                // have to retrieve the license name
                if (Properties.Settings.Default.LicenseName == null
                    || Properties.Settings.Default.LicenseName == String.Empty)
                {
                    // The name fetch blocks the UI thread behind a splash. Because the name is not
                    // saved on failure, it is tried again on every call while it stays empty.
                    Splash spl = new Splash(Lang.get(Lang.LICENSE), Lang.get(Lang.RETRIEVING_LIC_NAME), 1000);
                    spl.show();
                    getLicenseName();
                    spl.close();
                }

                if (Properties.Settings.Default.LicenseName != null
                    && Properties.Settings.Default.LicenseName != String.Empty)
                {
                    labelLicenseState.Text = Properties.Settings.Default.LicenseName;
                }
                else
                {
                    labelLicenseState.Text = Lang.get(Lang.VALIDATED);
                }
                labelLicenseState.ForeColor = Color.Green;
            }
            else
            {
                if (Properties.Settings.Default.Key != null
                    && Properties.Settings.Default.Key != String.Empty)
                {
                    labelLicenseState.Text = Lang.get(Lang.PENDING);
                    labelLicenseState.ForeColor = Color.Red;
                }
                else
                {
                    labelLicenseState.Text = Lang.get(Lang.NOT_REGISTERED);
                    labelLicenseState.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Writes the current record to the tag at pname. The command is 0x02, then the key bytes,
        /// the serialized record and the 4-byte uid from the last read. A key is required; without
        /// one the write is refused locally.
        /// </summary>
        private int sendWriteTo(String pname)
        {
            int err = ERROR_NO_TRANSPONDER_FOUND;

            RT150Comm comm = new RT150Comm();
            bool opened = comm.open(pname);
            if (!opened)
            {
                return ERROR_OPENING_PORT;
            }

            bool pinged = comm.ping(2);  // PING_RX_FAST
            if (!pinged)
            {
                comm.close();
                return ERROR_NO_READER_FOUND;
            }

            AppInfo info = comm.get_loaded_application();
            if (info == null || info.id != TORSAVIK_MICRO_APPLICATION_ID
                || info.version != TORSAVIK_MICRO_APPLICATION_VERSION)
            {
                send_application(comm);
                comm.close();
                return FAILED_BUT_SILENT;
            }

            try
            {
                MemoryStream stream = new MemoryStream();

                stream.WriteByte(0x02);  // WRITE

                byte[] buf = record.serialize();

                // The uid ties the write to the tag read last. Without a prior read nothing is
                // sent.
                byte[] uid = m_uid;
                if (uid == null)
                {
                    MessageBox.Show("Please read a transponder first");
                    err = FAILED_BUT_SILENT;
                    comm.close();
                    return err;
                }

                bool checkCredits = false;
                if (Properties.Settings.Default.Key != null
                    && Properties.Settings.Default.Key.Trim() != String.Empty)
                {
                    try
                    {
                        checkCredits = true;
                        String hex_key = Properties.Settings.Default.Key;
                        byte[] hex_b = StringToByteArray(hex_key);
                        stream.Write(hex_b, 0, hex_b.Length);
                    }
                    catch (Exception)
                    {
                        Properties.Settings.Default.Key = "";
                        Properties.Settings.Default.LicenseChecked = false;
                        Properties.Settings.Default.LicenseName = null;
                        Properties.Settings.Default.Save();
                        updateLicenseLabel();

                        MessageBox.Show(Lang.get(Lang.BAD_LICENSE), Lang.get(Lang.ERROR));
                        comm.close();
                        return FAILED_BUT_SILENT;
                    }
                }
                else
                {
                    MessageBox.Show(Lang.get(Lang.BAD_LICENSE), Lang.get(Lang.ERROR));
                    comm.close();
                    return FAILED_BUT_SILENT;
                }

                stream.Write(buf, 0, buf.Length);
                stream.Write(uid, 0, uid.Length);

                comm.send_command(stream.ToArray());

                int read_byte = comm.ReadByte();
                // Reply 126 wipes the license state as in the read path. Reply 128 validates a
                // pending key and shows its own message, so it returns FAILED_BUT_SILENT. Other
                // replies keep ERROR_NO_TRANSPONDER_FOUND.
                if (read_byte == 126)  // write refused, bad license
                {
                    Properties.Settings.Default.Key = "";
                    Properties.Settings.Default.LicenseChecked = false;
                    Properties.Settings.Default.LicenseName = null;
                    Properties.Settings.Default.Save();
                    updateLicenseLabel();

                    MessageBox.Show(Lang.get(Lang.BAD_LICENSE), Lang.get(Lang.ERROR));
                    err = FAILED_BUT_SILENT;
                }
                else if (read_byte == 128)  // RESP_COMMAND_WRITE_FINISH
                {
                    if (checkCredits && !Properties.Settings.Default.LicenseChecked)
                    {
                        Properties.Settings.Default.LicenseChecked = true;
                        Properties.Settings.Default.Save();
                        updateLicenseLabel();
                    }
                    MessageBox.Show(Lang.get(Lang.READY_TO_WRITE));

                    err = FAILED_BUT_SILENT;
                }
            }
            catch (Exception)
            {
            }

            comm.close();

            return err;
        }

        /// <summary>
        /// Returns the password stored in settings. Both password dialogs compare the entered text
        /// with it by plain string equality.
        /// </summary>
        private String compute_password()
        {
            return Properties.Settings.Default.Password;
        }

        /// <summary>
        /// Asks for the password once per session, requires every field to pass checkValues, then
        /// writes through the chosen or scanned ports. No port is opened while a field is red.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            int err = 0;

            if (locked)
            {
                PasswordForm pf = new PasswordForm();
                pf.StartPosition = FormStartPosition.CenterParent;
                SystemSounds.Exclamation.Play();
                DialogResult dr = pf.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    String password = pf.getPassword();
                    String real = compute_password();
                    if (password != real)
                    {
                        MessageBox.Show(Lang.get(Lang.BAD_PASSWORD), Lang.get(Lang.ERROR));
                        return;
                    }
                    locked = false;
                }
                else
                {
                    return;
                }
            }

            err = checkValues();
            if (err != 0)
            {
                MessageBox.Show(Lang.get(Lang.BAD_VALUE), Lang.get(Lang.ERROR));
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // Automatic port
            if (comboConn.SelectedIndex == 0)
            {
                // Same three-pass port order and stopping rule as in buttonRead_Click. The sorted
                // captions are also printed to the console.
                PortInfo[] infos = RT150Comm.getPorts();
                if (infos.Length == 0)
                {
                    MessageBox.Show(Lang.get(Lang.ERROR_NO_PORT), Lang.get(Lang.ERROR));
                    this.Cursor = Cursors.Default;
                    return;
                }
                List<PortInfo> sorted_list = new List<PortInfo>();
                // Try port over wire
                foreach (PortInfo info in infos)
                {
                    if (info.wired && !sorted_list.Contains(info))
                    {
                        sorted_list.Add(info);
                    }
                }
                // Try port in native mode
                foreach (PortInfo info in infos)
                {
                    if (info.bus == Bus.USB && !sorted_list.Contains(info))
                    {
                        sorted_list.Add(info);
                    }
                }
                // Try port in Bluetooth mode
                foreach (PortInfo info in infos)
                {
                    if (info.bus == Bus.Bluetooth && !sorted_list.Contains(info))
                    {
                        sorted_list.Add(info);
                    }
                }
                Console.WriteLine("Sorted ports:");
                foreach (PortInfo info in sorted_list)
                {
                    Console.WriteLine(info.caption);
                }
                foreach (PortInfo info in sorted_list)
                {
                    err = sendWriteTo(info.name);
                    if (err == SUCCESS || err == ERROR_NO_TRANSPONDER_FOUND
                        || err == ERROR_BAD_APPLICATION || err == FAILED_BUT_SILENT)
                    {
                        info.wired = true;
                        break;
                    }
                }
            }
            else  // selected port
            {
                PortInfo info = (PortInfo)comboConn.SelectedItem;
                err = sendWriteTo(info.name);
            }

            if (err == SUCCESS)
            {
                SystemSounds.Asterisk.Play();
                MessageBox.Show(Lang.get(Lang.SUCCESS));
            }
            else if (err == ERROR_NO_TRANSPONDER_FOUND)
            {
                SystemSounds.Hand.Play();
                MessageBox.Show(Lang.get(Lang.ERROR_NO_TRANSPONDER), Lang.get(Lang.ERROR));
            }
            else if (err == ERROR_BAD_APPLICATION)
            {
                SystemSounds.Hand.Play();
                MessageBox.Show(Lang.get(Lang.ERROR_BAD_APPLICATION), Lang.get(Lang.ERROR));
            }
            else if (err != FAILED_BUT_SILENT)
            {
                SystemSounds.Hand.Play();
                MessageBox.Show(Lang.get(Lang.ERROR_NO_READER), Lang.get(Lang.ERROR));
            }

            this.Cursor = Cursors.Default;

            // Runs checkValues again so the record and box colors match the boxes after the
            // exchange.
            checkValues();
        }

        /// <summary>
        /// Stores the key from the dialog. An unchanged key keeps a validated license; any new key,
        /// or any key while not validated, resets the flag and the cached name until a reader
        /// answers with it.
        /// </summary>
        private void showLicenseDialog()
        {
            LicenceForm lf = new LicenceForm();
            lf.StartPosition = FormStartPosition.CenterParent;
            DialogResult dr = lf.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (Properties.Settings.Default.LicenseChecked)
                {
                    // key changed?
                    if (lf.getKey() != Properties.Settings.Default.Key)
                    {
                        Properties.Settings.Default.Key = lf.getKey();
                        Properties.Settings.Default.LicenseChecked = false;
                        Properties.Settings.Default.LicenseName = null;
                        Properties.Settings.Default.Save();
                    }
                }
                else
                {
                    Properties.Settings.Default.Key = lf.getKey();
                    Properties.Settings.Default.LicenseChecked = false;
                    Properties.Settings.Default.LicenseName = null;
                    Properties.Settings.Default.Save();
                }
                updateLicenseLabel();
            }
        }

        private void licenseMenuItem_Click(object sender, EventArgs e)
        {
            showLicenseDialog();
        }

        private void labelLicenseState_Click(object sender, EventArgs e)
        {
            showLicenseDialog();
        }

        /// <summary>
        /// Emptying both boxes makes the next checkValues clear vaccine slot 0 in the record; the
        /// handlers below do the same for slots 1 to 3.
        /// </summary>
        private void buttonClear0_Click(object sender, EventArgs e)
        {
            month0.Clear();
            year0.Clear();
        }

        private void buttonClear1_Click(object sender, EventArgs e)
        {
            month1.Clear();
            year1.Clear();
        }

        private void buttonClear2_Click(object sender, EventArgs e)
        {
            month2.Clear();
            year2.Clear();
        }

        private void buttonClear3_Click(object sender, EventArgs e)
        {
            month3.Clear();
            year3.Clear();
        }

        /// <summary>
        /// Sends a downloaded configuration to the reader. Command 24 is sent first and must answer
        /// 129. Each 108-byte block then goes as 1, block index, data, and must also answer 129.
        /// Finally command 25 is sent and no reply is read. A 216-byte file gives blocks 0 and 1.
        /// </summary>
        private int send_update_on(string pname, byte[] cfg)
        {
            int err = ERROR_NO_READER_FOUND;

            RT150Comm comm = new RT150Comm();
            bool opened = comm.open(pname);
            if (!opened)
            {
                return ERROR_OPENING_PORT;
            }

            bool pinged = comm.ping(2);  // PING_RX_FAST
            if (!pinged)
            {
                comm.close();
                return ERROR_NO_READER_FOUND;
            }

            // RT150
            MemoryStream stream = new MemoryStream();
            stream.WriteByte(1);
            stream.WriteByte(24); // RT150_COMMAND_GATE_ON

            comm.send_raw_command(stream.ToArray());

            int read_byte = comm.ReadByte();
            if (read_byte != 129)
            {
                MessageBox.Show("Unexpected answer received from RT150.");
                comm.close();
                return FAILED_BUT_SILENT;
            }

            // The caller has already checked that the length is a nonzero multiple of 108, so this
            // division leaves no remainder.
            int num_writes = cfg.Length / 108;
            for (int i = 0; i < num_writes; i++)
            {
                stream = new MemoryStream();
                stream.WriteByte(1);
                stream.WriteByte((byte)i);
                stream.Write(cfg, i * 108, 108);

                comm.send_raw_command(stream.ToArray());

                read_byte = comm.ReadByte();
                if (read_byte != 129)
                {
                    MessageBox.Show("Unexpected answer received from RT150.");
                    comm.close();
                    return FAILED_BUT_SILENT;
                }

                // Short pauses between blocks, and longer ones before and after the final command,
                // give the reader time. The final command's outcome is never read, so success
                // means only that every block was acknowledged.
                Thread.Sleep(10);
            }

            Thread.Sleep(100);

            stream = new MemoryStream();
            stream.WriteByte(1);
            stream.WriteByte(25);

            comm.send_raw_command(stream.ToArray());

            Thread.Sleep(500);

            err = SUCCESS;

            comm.close();
            return err;
        }

        /// <summary>
        /// Downloads the reader configuration before touching any port, so a download or size error
        /// stops early. It then tries ports in wired, USB, Bluetooth order until one returns
        /// SUCCESS or FAILED_BUT_SILENT.
        /// </summary>
        private void findAndUpdateRT150()
        {
            byte[] cfg = null;

            Splash spl = new Splash(APPLICATION_TITLE, Lang.get(Lang.UPDATING_RT150), 1000);
            spl.show();

            try
            {
                WebClient wc = new WebClient();
                cfg = wc.DownloadData(TORSAVIK_RAW_CONFIG_URL);

                if (cfg.Length == 0 || cfg.Length % 108 != 0)
                {
                    spl.close();
                    MessageBox.Show("Bad configuration file downloaded from internet", Lang.get(Lang.ERROR));
                    // Toggling TopMost brings the form back in front after the dialog.
                    TopMost = true;
                    TopMost = false;
                    return;
                }
            }
            catch (Exception)
            {
                spl.close();
                MessageBox.Show("Could not download configuration from internet", Lang.get(Lang.ERROR));
                TopMost = true;
                TopMost = false;
                return;
            }

            var ports = RT150Comm.getPorts();

            if (ports.Length == 0)
            {
                spl.close();
                MessageBox.Show(Lang.get(Lang.ERROR_NO_PORT), Lang.get(Lang.ERROR));
                TopMost = true;
                TopMost = false;
                return;
            }

            var sorted_list = new List<PortInfo>();

            // Try port over wire
            foreach (PortInfo info in ports)
            {
                if (info.wired && !sorted_list.Contains(info))
                {
                    sorted_list.Add(info);
                }
            }
            // Try port in native mode
            foreach (PortInfo info in ports)
            {
                if (info.bus == Bus.USB && !sorted_list.Contains(info))
                {
                    sorted_list.Add(info);
                }
            }
            // Try port in Bluetooth mode
            foreach (PortInfo info in ports)
            {
                if (info.bus == Bus.Bluetooth && !sorted_list.Contains(info))
                {
                    sorted_list.Add(info);
                }
            }
            Console.WriteLine("Sorted ports:");
            foreach (PortInfo info in sorted_list)
            {
                Console.WriteLine(info.caption);
            }
            int err = ERROR_NO_READER_FOUND;
            // Try reading from USB port
            foreach (PortInfo info in sorted_list)
            {
                err = send_update_on(info.name, cfg);
                if (err == SUCCESS || err == FAILED_BUT_SILENT)
                {
                    info.wired = true;
                    break;
                }
            }

            spl.close();
            if (err == SUCCESS)
            {
                MessageBox.Show(Lang.get(Lang.SUCCESS), Lang.get(Lang.UPDATING_RT150));
            }
            else if (err != FAILED_BUT_SILENT)
            {
                MessageBox.Show(Lang.get(Lang.ERROR_NO_READER), Lang.get(Lang.ERROR));
            }

            TopMost = true;
            TopMost = false;
        }

        private void updateRT150MenuItem_Click(object sender, EventArgs e)
        {
            findAndUpdateRT150();
        }

        /// <summary>
        /// Maps a character to a small code for compute_eeprom. Letters of either case become
        /// 0..25, digits 26..35, space 36, and anything else 39. For example, 'R' and 'r' give 17
        /// and '7' gives 33.
        /// </summary>
        private byte conv_char(char c)
        {
            if ((c >= 'a') && (c <= 'z'))
            {
                return (byte)(c - 'a');
            }
            else if ((c >= 'A') && (c <= 'Z'))
            {
                return (byte)(c - 'A');
            }
            else if ((c >= '0') && (c <= '9'))
            {
                return (byte)(c - '0' + 26);
            }
            else if (c == ' ')
            {
                return 36;
            }
            return 39;
        }

        /// <summary>
        /// Finds the eeprom entry whose flagged index equals vaccfg, unpacks its 12 codes into
        /// cfgnames and turns them back into ASCII. If no entry matches, all 12 bytes become '?'.
        /// </summary>
        private void get_cfg_names(int vaccfg, byte[] cfgnames, byte[] eeprom)
        {
            for (int i = 0; i < 7; i++)
            {
                // Entries are 9 bytes long. Bit 0x80 of the first byte marks a used slot, and its
                // low 5 bits hold the configuration index.
                int index = eeprom[9 * i] ;
                if ((index & 0x80) != 0)
                {
                    index &= 0x1f;
                    if (index == vaccfg)
                    {
                        // decompress name
                        byte[] nameZIP = new byte[8];
                        for (int j = 0; j < 8; j++)
                        {
                            nameZIP[j] = eeprom[9 * i + 1 + j];
                        }
                        Record.uncompress(nameZIP, 8, cfgnames, 12, 40);
                        for (int j = 0; j < 12; j++)
                        {
                            int index2 = cfgnames[j];
                            // Reverses conv_char: codes 0..25 become 'A'..'Z', so lowercase is not
                            // restored. Codes 26..35 become '0'..'9' (26 + 22 = 48, the '0'
                            // character), and 36 becomes a space. The 39 fallback and any other
                            // code become '?'.
                            if (index2 >= 0 && index2 < 26)
                            {
                                cfgnames[j] += 65; // A-Z
                            }
                            else if (index2 >= 26 && index2 < 36)
                            {
                                cfgnames[j] += 22; // 0-9
                            }
                            else if (index2 == 36)
                            {
                                cfgnames[j] = 32; // space
                            }
                            else
                            {
                                cfgnames[j] = 63; // '?'
                            }
                        }
                        return;
                    }
                }
            }
            for (int j = 0; j < 12; j++)
            {
                cfgnames[j] = 63; // '?'
            }
        }

        /// <summary>
        /// Builds the 63-byte table sent in the read START command: seven 9-byte entries, each with
        /// a flagged configuration index followed by that configuration's four 3-character short
        /// names packed into 8 bytes.
        /// </summary>
        private byte[] compute_eeprom()
        {
            byte[] eeprom = new byte[7*9];

            // Slots 0..4 always hold configurations 0..4, and slots 5 and 6 hold the selected
            // country's pair. France gives 0, 1, 2, 3, 4, 2, 3.
            int[] indexes_for = new int[] { 0, 1, 2, 3, 4, mCountries[mCountry].vaccine1, mCountries[mCountry].vaccine2 };

            for (int i = 0; i < 7; i++)
            {
                int m = indexes_for[i];
                // A slot whose configuration is not loaded stays all zero, so its 0x80 flag is
                // clear and get_cfg_names skips it.
                if (cfgs.Length > m)
                {
                    int index = 9 * i;
                    eeprom[index] = (byte)(m | 0x80);
                    byte[] nameZIP = new byte[8];
                    byte[] name = new byte[12];
                    for (int j = 0; j < 12; j++)
                    {
                        // The 12 characters are the four short names in vaccine order. Character j
                        // is character j % 3 of vaccine j / 3.
                        int vcnb = j / 3;
                        int cindex = j % 3;// short name char index
                        char c = cfgs[m].vaccines[vcnb].shortName[cindex];
                        name[j] = conv_char(c);
                    }
                    Record.compress(name, 12, nameZIP, 8);
                    Array.Copy(nameZIP, 0, eeprom, index + 1, 8);
                }
            }

            return eeprom;
        }

        /// <summary>
        /// Encodes the current table and shows the decoded short names of configuration 0 in a
        /// message box, using the system default encoding.
        /// </summary>
        private void bench()
        {
            byte[] eeprom = compute_eeprom();


            byte[] cfgname = new byte[12];
            get_cfg_names(0, cfgname, eeprom);
            MessageBox.Show(Encoding.Default.GetString(cfgname));
        }

        /// <summary>
        /// Rescans ports each time the list opens. updateCombo then reselects the automatic entry.
        /// </summary>
        private void comboConn_DropDown(object sender, EventArgs e)
        {
            updateCombo();
        }

        // Save last selected port in settings
        private void comboConn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the caption rather than the index, since the port list changes between runs.
            // The constructor looks the caption up again.
            PortInfo it = (PortInfo)comboConn.SelectedItem;
            Properties.Settings.Default.Serial = it.caption;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Pairs a chosen Bluetooth device and enables its serial port service so it can be reached
        /// through a serial port. It needs a local radio and reports the outcome in a dialog.
        /// </summary>
        private void bluetoothMenuItem_Click(object sender, EventArgs e)
        {
            BluetoothRadio radio = BluetoothRadio.PrimaryRadio;
            if (radio == null)
            {
                MessageBox.Show(Lang.get(Lang.BT_OFF), Lang.get(Lang.ERROR));
                return;
            }

            SelectBluetoothDeviceDialog dialog = new SelectBluetoothDeviceDialog();
            DialogResult dr = dialog.ShowDialog(this);
            if (dr != DialogResult.OK)
            {
                return;
            }

            BluetoothDeviceInfo device = dialog.SelectedDevice;
            Console.WriteLine("name: " + device.DeviceName);
            Console.WriteLine("paired: " + device.Authenticated);
            Console.WriteLine("address: " + device.DeviceAddress);

            this.Cursor = Cursors.WaitCursor;

            // Only unpaired devices are paired, using a fixed PIN. An already paired device is
            // reported and left unchanged.
            if (!device.Authenticated)
            {
                bool paired = BluetoothSecurity.PairRequest(device.DeviceAddress, "1234");
                Console.WriteLine("pairing: " + paired);

                if (paired)
                {
                    // Reset the device name. It may have been cached for the address.
                    device.DeviceName = "RT100-V8";
                    device.Update();
                    bool forceNewSdpQuery = true;
                    // Enabling the serial port service with a fresh SDP query after pairing
                    // refreshes the device's service records.
                    device.SetServiceState(BluetoothService.SerialPort, forceNewSdpQuery, true);

                    this.Cursor = Cursors.Default;
                    MessageBox.Show(Lang.get(Lang.BT_OK), Lang.get(Lang.SUCCESS));
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(Lang.get(Lang.BT_PAIRING_ERROR), Lang.get(Lang.ERROR));
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(Lang.get(Lang.BT_ALREADY_PAIRED), Lang.get(Lang.ERROR));
            }
        }

        /// <summary>
        /// Changes the stored password after checking the current one and that the new and confirm
        /// entries match. An empty new password is accepted.
        /// </summary>
        private void changePasswordMenuItem_Click(object sender, EventArgs e)
        {
            ChangePasswordForm pf = new ChangePasswordForm();
            pf.StartPosition = FormStartPosition.CenterParent;
            DialogResult dr = pf.ShowDialog();
            if (dr == DialogResult.OK)
            {
                String password = pf.getPassword();
                String real = compute_password();
                if (password != real)
                {
                    MessageBox.Show(Lang.get(Lang.BAD_PASSWORD), Lang.get(Lang.ERROR));
                    return;
                }
                String newpassword = pf.getNewPassword();
                String confirmpassword = pf.getConfirmPassword();
                if (newpassword != confirmpassword)
                {
                    MessageBox.Show(Lang.get(Lang.BAD_PASSWORD), Lang.get(Lang.ERROR));
                    return;
                }

                Properties.Settings.Default.Password = newpassword;
                Properties.Settings.Default.Save();
                SystemSounds.Exclamation.Play();
                MessageBox.Show(Lang.get(Lang.SUCCESS), Lang.get(Lang.MENU_CHANGE_PASSWORD));
            }
        }

        /// <summary>
        /// Moves focus to the year box once a month has two characters. Single-digit months, such
        /// as the ones setCurrentDate writes, keep focus where it was.
        /// </summary>
        private void switchToYear(int index)
        {
            if (monthbox[index].Text.Length == 2)
            {
                this.yearbox[index].Focus();
            }
        }

        private void month0_TextChanged(object sender, EventArgs e)
        {
            switchToYear(0);
        }

        private void month1_TextChanged(object sender, EventArgs e)
        {
            switchToYear(1);
        }

        private void month2_TextChanged(object sender, EventArgs e)
        {
            switchToYear(2);
        }

        private void month3_TextChanged(object sender, EventArgs e)
        {
            switchToYear(3);
        }

        /// <summary>
        /// Checks only the clicked country and saves its index. The change takes effect in the next
        /// compute_eeprom, which runs on the next read.
        /// </summary>
        private void country_clicked(object sender, EventArgs e)
        {
            for (int i = 0; i < countryMenuItem.DropDownItems.Count; i++)
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)countryMenuItem.DropDownItems[i];
                ToolStripMenuItem source = (ToolStripMenuItem)sender;
                menu.Checked = menu == source;
                if (menu.Checked)
                {
                    mCountry = i;
                    Properties.Settings.Default.Country = mCountry;
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Toggling TopMost brings the form to the front once when it first appears, without
        /// leaving it always on top.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            TopMost = true;
            TopMost = false;
        }
    }
}
