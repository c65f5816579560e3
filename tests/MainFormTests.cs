/*
 * Runs the form against a local HTTP feed process that is started for each test, posting colours
 * to it and checking the label, the tray tooltip and the tray icon. Fixture setup points the feed
 * URL setting at that process. Each test starts the process and waits until it answers, and
 * teardown closes the form and kills the process. Private fields are read by reflection, and timer
 * ticks and tray double-clicks are raised by invoking their protected On methods, so tests need
 * neither real timers nor clicks. Icons are compared by their saved bytes against the resource for
 * the expected set and colour.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Cheerlights_Tray.Tests
{
    [TestFixture]
    public class MainFormTests
    {
        /// <summary>
        /// Port 8422 must match the port argument given when the process is started.
        /// </summary>
        private const string Feed = "http://127.0.0.1:8422/";
        private static readonly ResourceManager Resources =
            new ResourceManager("Cheerlights_Tray.Properties.Resources", typeof(MainForm).Assembly);
        private Process stub;
        private MainForm form;

        [TestFixtureSetUp]
        public void PointSettingAtFeed()
        {
            // Mono's settings provider reads no config file when, as under a test runner,
            // there is no entry assembly, so the setting is pointed at the stand-in here.
            SettingsBase settings = (SettingsBase)typeof(MainForm).Assembly
                .GetType("Cheerlights_Tray.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["CheerlightsUrl"] = Feed + "channels/1417/field/1/last.txt";
        }

        [SetUp]
        public void StartFeed()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/ThingSpeak.exe");
            stub = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 8422") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // The root path is not one the process serves, so a 404 ProtocolError shows it
                    // is listening; failed connections retry every 100 ms, up to about 10 seconds
                    // in all.
                    new WebClient().DownloadString(Feed);
                }
                catch (WebException e)
                {
                    if (e.Status == WebExceptionStatus.ProtocolError)
                        return;
                }
                Thread.Sleep(100);
            }
            Assert.Fail("the feed's stand-in did not start");
        }

        [TearDown]
        public void StopAll()
        {
            if (form != null && !form.IsDisposed)
                form.Close();
            // A test may already have killed the process, so Kill runs only if it is still
            // running; WaitForExit frees the port before the next test starts a new one.
            if (!stub.HasExited)
                stub.Kill();
            stub.WaitForExit();
        }

        private static void Post(string colour)
        {
            // Escaping lets values such as " Blue\n" and the empty string reach the feed intact;
            // the entry count it answers is ignored.
            new WebClient().DownloadString(Feed + "update?field1=" + Uri.EscapeDataString(colour));
        }

        private void Open()
        {
            form = new MainForm();
            form.Show();
            // Show raises Load, which reads the feed once; DoEvents then handles pending window
            // messages before any assertion.
            Application.DoEvents();
        }

        private static void PumpUntil(Func<bool> done, int seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Returns on success or at the time limit without failing, so the caller's own
            // assertion reports a timeout.
            while (!done() && clock.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private object Field(string name)
        {
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Raise(object target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(target, new object[] { EventArgs.Empty });
        }

        private NotifyIcon Tray
        {
            get { return (NotifyIcon)Field("notifyIcon"); }
        }

        private void Tick()
        {
            // Invoking OnTick runs timer_Tick at once instead of waiting out the 15-second
            // interval.
            Raise(Field("timer"), "OnTick");
        }

        private void Choose(string radioButton)
        {
            ((RadioButton)form.Controls[radioButton]).PerformClick();
        }

        private static byte[] Bytes(Icon icon)
        {
            MemoryStream stream = new MemoryStream();
            icon.Save(stream);
            return stream.ToArray();
        }

        private void AssertShows(string set, string colour)
        {
            Assert.AreEqual(colour, form.Controls["colourLabel"].Text);
            Assert.AreEqual(colour, Tray.Text);
            // Icon has no value equality, so both icons are saved to bytes before comparing.
            Assert.AreEqual(Bytes((Icon)Resources.GetObject(set + "_" + colour)), Bytes(Tray.Icon));
        }

        [Test]
        public void StartShowsWindowAndTrayIconOffBeforeAnyColour()
        {
            Open();
            Assert.AreEqual("Cheerlights Tray", form.Text);
            Assert.IsNotNull(((PictureBox)form.Controls["pictureBox"]).Image);
            Assert.IsTrue(((RadioButton)form.Controls["christmasTreeRadioButton"]).Checked);
            Assert.IsTrue(Tray.Visible);
            AssertShows("christmas_tree", "off");
        }

        [Test]
        public void ShowsFeedColourAndChangesOnTimerTick()
        {
            Post("red");
            Open();
            AssertShows("christmas_tree", "red");
            Post(" Blue\n");
            // Sixteen seconds covers one full 15-second timer interval after the new post.
            PumpUntil(() => form.Controls["colourLabel"].Text != "red", 16);
            AssertShows("christmas_tree", "blue");
        }

        [Test]
        public void ChoosingSetShowsItsIconWithoutReadingFeed()
        {
            Post("green");
            Open();
            // This post is never read, because choosing a set only redraws with the stored colour,
            // so green remains.
            Post("red");
            Choose("pumpkinRadioButton");
            AssertShows("pumpkin", "green");
            Choose("lampRadioButton");
            AssertShows("lamp", "green");
        }

        [Test]
        public void ShowsOffWhenFeedIsNameWithNoIconEmptyOrStopped()
        {
            Open();
            // Each round first shows red and then applies one fault: a name with no icon, an empty
            // reply, or, marked by null, a stopped feed.
            foreach (string fault in new[] { "warmwhite", "", null })
            {
                Post("red");
                Tick();
                AssertShows("christmas_tree", "red");
                if (fault == null)
                {
                    // With the process gone, the download throws WebException, which the form
                    // turns into "off".
                    stub.Kill();
                    stub.WaitForExit();
                }
                else
                {
                    Post(fault);
                }
                Tick();
                AssertShows("christmas_tree", "off");
            }
        }

        [Test]
        public void MinimizeHidesTrayDoubleClickShowsAndCloseTakesTray()
        {
            Open();
            form.WindowState = FormWindowState.Minimized;
            PumpUntil(() => !form.Visible, 5);
            Assert.IsFalse(form.Visible);
            Raise(Tray, "OnDoubleClick");
            // Mono leaves Visible false on a window shown again from minimized, so the state is checked.
            PumpUntil(() => form.WindowState == FormWindowState.Normal, 5);
            Assert.AreEqual(FormWindowState.Normal, form.WindowState);
            bool trayGone = false;
            // Closing the form disposes the tray icon in its FormClosed handler, which this
            // subscription observes.
            Tray.Disposed += delegate { trayGone = true; };
            form.Close();
            Assert.IsTrue(trayGone);
        }
    }
}
