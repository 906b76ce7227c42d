using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PelteVio
{
    // A small window shown while blocking work runs: the title as caption and a message.
    public class Splash : Form
    {
        private int milliseconds;
        private DateTime shown;

        public Splash(String title, String message, int milliseconds)
        {
            this.milliseconds = milliseconds;

            Label label = new Label();
            label.Text = message;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);

            Text = title;
            ClientSize = new Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
        }

        // Shows and paints the window at once, since the caller blocks right after.
        public void show()
        {
            shown = DateTime.Now;
            Show();
            Refresh();
            Application.DoEvents();
        }

        // Closes the window once it has been up at least the given milliseconds.
        public void close()
        {
            int left = milliseconds - (int)(DateTime.Now - shown).TotalMilliseconds;
            if (left > 0)
            {
                Thread.Sleep(left);
            }
            Close();
        }
    }
}
