using System;
using System.Windows.Forms;
using System.Net;

namespace PelteVio
{
    static class Program
    {
        // Main of the Medical Record program.
        [STAThread]
        static void Main ()
        {
            // Visual style and text rendering settings must be applied before any window is
            // created, including the splash. SetCompatibleTextRenderingDefault throws once a
            // window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Initialize the language.
            Lang.init(Properties.Settings.Default.Language);

            // Check version !
            Splash splash = new Splash(MainForm.APPLICATION_TITLE, Lang.get(Lang.CHECK_UPDATES), 1000);
            // The splash stays up only during the update check and is closed before the main form
            // is built.
            splash.show();
            checkVersion(splash);
            splash.close();

            // Create the main form and run.
            MainForm f = new MainForm();
            Application.Run(f);
        }

        // This function checks the available update and configurations.
        private static void checkVersion(Splash splash)
        {
            // This stays 0 whenever the download or parsing fails, so the config is fetched again
            // unless the saved ConfigVersion is also 0.
            int version = 0;
            try
            {
                // Download the update file.
                WebClient cli = new WebClient();
                byte[] recv = cli.DownloadData("https://updates.example/medical_record_version");

                // The update file is not null, containing informations.
                if (recv != null)
                {
                    // Parse the data.
                    string text = System.Text.Encoding.ASCII.GetString(recv);

                    // First the version.
                    int start = text.IndexOf("PC=");
                    // The digits are taken at offsets 3, 5 and 6 after "PC=", skipping offset 4;
                    // for example, "PC=1.23" gives "123". A missing marker or a non-digit ends in
                    // the catch below.
                    string s = "" + text[start + 3] + text[start + 5] + text[start + 6];
                    int vers = Int32.Parse(s);

                    // If the version is outdated then exit.
                    if (MainForm.TORSAVIK_PC_APPLICATION_VERSION < vers)
                    {
                        // The splash is closed first so it does not hide the message box, and the
                        // TopMost owner keeps the box in front.
                        splash.close();
                        Form owner = new Form();
                        owner.TopMost = true;
                        MessageBox.Show(owner, Lang.get(Lang.OUTDATED), Lang.get(Lang.ERROR));

                        int url = text.IndexOf("PC_URL=");
                        string rest = text.Substring(url + 7);
                        
                        // Cut the URL at the end of the line.
                        int end = rest.IndexOf('\n');
                        if (end >= 0)
                            rest = rest.Substring(0, end);

                        // Open the updated Web site and exit.
                        Uri link;
                        // Only absolute http or https links are opened; any other text is skipped
                        // and the program still exits.
                        if (Uri.TryCreate(rest, UriKind.Absolute, out link)
                         && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                            System.Diagnostics.Process.Start(link.AbsoluteUri);
                        Environment.Exit(Environment.ExitCode);
                    }

                    // Then the configuration.
                    start = text.IndexOf("CFG=");
                    // These are four contiguous characters after "CFG="; for example, "CFG=0042"
                    // gives 42.
                    s = "" + text[start + 4]
                           + text[start + 5]
                           + text[start + 6]
                           + text[start + 7];
                    version = Int32.Parse(s);
                }
            }
            catch (Exception)
            {
                // DO NOTHING == NO INTERNET WORKING.
            }

            // If the configuration file is not up to date, then download and update it.
            if (version != Properties.Settings.Default.ConfigVersion)
            {
                try
                {
                    // Configuration file.
                    WebClient cli = new WebClient();
                    byte[] recv = cli.DownloadData("https://updates.example/medical_record_config");

                    // Convert data into a string[].
                    string text = System.Text.Encoding.UTF8.GetString(recv);
                    string[] configs = text.Split(new string[]{"\r\n", "\n"}, StringSplitOptions.None);
                    System.Collections.Specialized.StringCollection cc = new System.Collections.Specialized.StringCollection();

                    // Parse the configs to remove all the empty lines.
                    for (int i = 0; i < configs.Length; i++)
                    {
                        if (configs[i].Length != 0)
                            cc.Add(configs[i]);
                    }

                    // Add new configs into configs table.
                    try
                    {
                        // The list and its version are saved together, so a failed download keeps
                        // both old values and is retried at the next start.
                        Properties.Settings.Default.Config = cc;
                        Properties.Settings.Default.ConfigVersion = version;
                        Properties.Settings.Default.Save();
                    }
                    catch (Exception)
                    {
                        // DO NOTHING == DISK ERROR SAVING CONFIGS.
                    }
                }
                catch (Exception)
                {
                    // DO NOTHING == NO INTERNET WORKING.
                }
            }
        }
    }
}
