/*
 * Polls a colour feed and shows the colour it reads as a tray icon, a tooltip and a label.
 * ReadColour runs on load and on each timer tick. It downloads the text at the settings URL and
 * falls back to "off" when the request fails. ShowColour then loads the icon resource named by the
 * set and the colour. The fields iconSet and colour are shared, so a radio-button change redraws
 * with the last colour without reading the feed again. Minimising hides the window, and
 * double-clicking the tray icon brings it back.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Cheerlights_Tray.Properties;

namespace Cheerlights_Tray
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Matches the Tag of the radio button checked at start, so the first lookup uses that
        /// set's icons.
        /// </summary>
        private string iconSet = "christmas_tree";
        private string colour = "off";

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            ReadColour();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            ReadColour();
        }

        private void ReadColour()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Trimming and lower-casing turn a reply such as " Blue\n" into "blue", the
                    // form the resource names take.
                    colour = client.DownloadString(Settings.Default.CheerlightsUrl).Trim().ToLowerInvariant();
                }
            }
            catch (WebException)
            {
                colour = "off";
            }
            ShowColour();
        }

        private void ShowColour()
        {
            // The key joins set and colour with an underscore, so "pumpkin" and "green" give
            // "pumpkin_green"; an unknown colour or an empty reply gives no resource, hence null.
            Icon icon = (Icon)Resources.ResourceManager.GetObject(iconSet + "_" + colour);
            if (icon == null)
            {
                // Resetting colour makes the label and tooltip read "off" instead of the unknown
                // name.
                colour = "off";
                icon = (Icon)Resources.ResourceManager.GetObject(iconSet + "_off");
            }
            notifyIcon.Icon = icon;
            notifyIcon.Text = colour;
            colourLabel.Text = colour;
        }

        private void iconSetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            // CheckedChanged fires for the button losing its check as well as the one gaining it,
            // so acting only on the checked one redraws once per change.
            if (radioButton.Checked)
            {
                iconSet = (string)radioButton.Tag;
                ShowColour();
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mono's component container leaves the tray icon alive, and then the program hangs on exit.
            notifyIcon.Dispose();
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }
    }
}
