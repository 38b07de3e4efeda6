/*
 * Drives the program's network features through its windows: sending scores, the network ranking,
 * the communication rooms, the update check and the separate updater. The constructor writes a
 * random call sign into the setting and copies the program's libraries into the current folder.
 * Each test then opens a window from a menu item or by building the form, with UI.OnDialog
 * handlers registered before the action that opens them. Server failure comes from pointing the
 * process-wide default web proxy at a dead or silent port, which Dispose resets. Programs the
 * update code starts are found through /proc and killed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;
using System.Windows.Forms;
using CW_FREAK_NET;
using Xunit;

namespace CwFreak.Tests
{
    /// <summary>
    /// Needs the server stand-in that tests/run starts: http_proxy points at it and CWFREAK_LATEST_DIR
    /// names the update folder it serves.
    /// </summary>
    public class NetworkTests : InFolder
    {
        /// <summary>
        /// "JA", one digit from 1 to 9, then up to three letters taken from a new GUID's hex digits
        /// and upper-cased, e.g. "JA7BEF", so each run's rows and messages differ from earlier
        /// ones.
        /// </summary>
        readonly string call = "JA" + new Random().Next(1, 10) + string.Concat(Guid.NewGuid().ToString("N").Where(char.IsLetter).Take(3)).ToUpper();
        /// <summary>
        /// Null when the variable is unset, and Path.Combine on it then throws.
        /// </summary>
        readonly string latest = Environment.GetEnvironmentVariable("CWFREAK_LATEST_DIR");
        /// <summary>
        /// One UTC time shared by the saved score and the posted entries, so the expected row text
        /// can be built from it.
        /// </summary>
        readonly DateTime now = DateTime.UtcNow;

        public NetworkTests()
        {
            // Scores and room posts carry this call sign, which the assertions look for.
            WriteIni(s => { s.my_callsign = call; });
            // The libraries beside the programs, as in an installed folder, so that the programs started here run.
            foreach (string dll in Directory.GetFiles(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), "*.dll"))
            {
                File.Copy(dll, Path.GetFileName(dll));
            }
        }

        public override void Dispose()
        {
            // DefaultWebProxy is shared by the whole process, so without this a test that broke it
            // would make later tests fail to reach the server.
            WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
            base.Dispose();
        }

        // The ranking and room windows read the server while they load; Reload is enabled again once done.
        static bool Loaded(Form form)
        {
            return UI.Get<Button>(form, "buttonReload").Enabled;
        }

        static void StandInDown()
        {
            // Requests through a loopback proxy port with no listener fail to connect, which the
            // windows report as a network error.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        }

        void SaveBest(string kind, int score, DateTime when)
        {
            Directory.CreateDirectory("score");
            ScoreSave best = new ScoreSave(new Setting());
            best.Datetime = when;
            best.Year = when.Year;
            best.Month = when.Month;
            best.Callsign = call;
            best.Score = score;
            best.Wpm = 50;
            // The file name joins call sign and kind, e.g. "JA7BEF_M.bin" for the monthly best.
            best.SaveToBinaryFile("score/" + call + "_" + kind + ".bin");
        }

        /// <summary>Kills the programs that this test process started whose command line names exe.</summary>
        static bool KillStarted(string exe)
        {
            bool found = false;
            int me = Process.GetCurrentProcess().Id;
            // Only the numeric directories under /proc are processes.
            foreach (string dir in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
            {
                // A process that exits between listing and reading throws an IOException here, and
                // it is skipped.
                try
                {
                    string stat = File.ReadAllText(dir + "/stat");
                    // The command name in stat sits in parentheses and may hold spaces, so fields
                    // are read after the last ')': "123 (mono) S 456 ..." yields "S" then 456, the
                    // parent id.
                    int parent = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                    // Only direct children of this process are killed; cmdline is matched as a
                    // substring.
                    if (parent == me && File.ReadAllText(dir + "/cmdline").Contains(exe))
                    {
                        Process.GetProcessById(int.Parse(Path.GetFileName(dir))).Kill();
                        found = true;
                    }
                }
                catch (IOException)
                {
                }
            }
            // True once anything was killed, so UI.Pump keeps waiting until the started program
            // has appeared.
            return found;
        }

        [Fact]
        public void SendScoresPutsTheBestIntoThatPeriodsRankingAtOnce()
        {
            // Only a monthly best exists, so the year and all-time slots stay empty.
            SaveBest("M", 81234, now);
            FormMain form = StartMain();
            string[] scores = null;
            bool[] can_send = null;
            ListBox month = null;
            UI.OnDialog("FormSendScores", send =>
            {
                scores = UI.Get<Label[]>(send, "labelScores").Select(l => l.Text).ToArray();
                can_send = UI.Get<Button[]>(send, "buttonSends").Select(b => b.Enabled).ToArray();
                // Registered inside the send dialog because clicking its first send button opens
                // the ranking window.
                UI.OnDialog("FormNetworkRanking", ranking => { month = UI.Get<ListBox>(ranking, "listBoxMonth"); ranking.Close(); }, Loaded);
                UI.Get<Button[]>(send, "buttonSends")[0].PerformClick();
                send.Close();
            });
            UI.Menu(form, "sendScoreToolStripMenuItem");

            Assert.Contains("81234", scores[0]);
            // The two empty slots show "---" and, below, their send buttons are disabled.
            Assert.Equal(new[] { "---", "---" }, scores.Skip(1));
            Assert.Equal(new[] { true, false, false }, can_send);
            string mine = (string)month.SelectedItem;
            // Rank fills the first seven characters, so the call sign starts at index 7, and a row
            // posted in this period ends with "NEW".
            Assert.StartsWith(call, mine.Substring(7));
            Assert.Contains("81234", mine);
            Assert.EndsWith("NEW", mine);
        }

        [Fact]
        public void NetworkRankingFillsItsTabsAndSaysWhenTheServerIsDown()
        {
            using (WebClient client = new WebClient())
            {
                foreach (string kind in new[] { "M", "Y", "A" })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    // The same entry goes to the month, year and all-time lists; the shown
                    // callsign carries "/P" while extracted_callsign is the bare call, and the
                    // time is URL-encoded for its slashes, space and colons.
                    client.UploadString("https://www.ranking-host.example/cgi/cw_freak_net/CW_Freak_NET.cgi",
                        "type=" + kind + "&entrytime=" + HttpUtility.UrlEncode(now.ToString("yyyy/MM/dd HH:mm:ss")) + "&year=" + now.Year + "&month=" + now.Month +
                        "&points=999999&wpm=99&callsign=" + call + "/P&extracted_callsign=" + call);
                }
            }
            FormMain form = StartMain();
            ListBox[] tabs = null;
            string status = null, failed = null;
            UI.OnDialog("FormNetworkRanking", ranking =>
            {
                tabs = new[] { "listBoxMonth", "listBoxYear", "listBoxAlltime" }.Select(name => UI.Get<ListBox>(ranking, name)).ToArray();
                status = UI.Get<Label>(ranking, "labelConnectionStatus").Text;
                // Switched while the window is open, so only the Reload below meets the dead
                // proxy.
                StandInDown();
                UI.Click(ranking, "buttonReload");
                failed = UI.Get<Label>(ranking, "labelConnectionStatus").Text;
                ranking.Close();
            }, Loaded);
            UI.Menu(form, "networkRankingToolStripMenuItem");

            Assert.Equal("", status);
            foreach (ListBox tab in tabs)
            {
                // Rank padded to 7, callsign to 14, fixed points and wpm columns, entry time, then
                // "NEW"; the selected row at index 2 starts "3" plus six spaces.
                Assert.Equal((tab.SelectedIndex + 1).ToString().PadRight(7) + (call + "/P").PadRight(14) + "999999    99    " + now.ToString("yyyy/MM/dd HH:mm:ss") + "NEW", tab.SelectedItem);
            }
            Assert.Equal("Connection Failed...", failed);
        }

        [Fact]
        public void CommunicationRoomsReadAndPostMessages()
        {
            FormMain form = StartMain();
            // The Japanese text checks that non-ASCII text survives the post and read back.
            string message = "こんにちは、" + call;
            object[] ja_room = null, room = null;
            UI.OnDialog("FormCommnicationRoom", dialog =>
            {
                UI.Get<TextBox>(dialog, "textBoxMessage").Text = message;
                UI.Click(dialog, "buttonSend");
                ja_room = UI.Get<ListBox>(dialog, "listBoxMessages").Items.Cast<object>().ToArray();
                dialog.Close();
            }, Loaded);
            UI.Menu(form, "communicationRoomJAToolStripMenuItem");
            UI.OnDialog("FormCommnicationRoom", dialog =>
            {
                room = UI.Get<ListBox>(dialog, "listBoxMessages").Items.Cast<object>().ToArray();
                dialog.Close();
            }, Loaded);
            UI.Menu(form, "communicationRoomToolStripMenuItem");

            // The newest post comes first, ending with the call sign padded to 14 then the
            // message.
            Assert.EndsWith(call.PadRight(14) + message, (string)ja_room[0]);
            // A post to the JA room must not appear in the other room.
            Assert.DoesNotContain(room, line => ((string)line).Contains(message));
        }

        [Fact]
        public void SoftwareUpdateChecksVersionTxtAndStartsTheUpdater()
        {
            FormMain form = StartMain();
            bool no_update = false;
            // The served version.txt is expected to name no newer version at first.
            UI.OnDialog("FormNoUpdate", dialog => { no_update = true; dialog.Close(); });
            UI.Menu(form, "softwareUpdateToolStripMenuItem");
            Assert.True(no_update);

            Setting setting = UI.Get<Setting>(form, "setting");
            string version_txt = Path.Combine(latest, "version.txt");
            try
            {
                // A higher served version means an update exists; the lower one below means none.
                File.WriteAllText(version_txt, "99.0.0.0\r\n");
                Assert.True(setting.IsExistLatestVersion());
                File.WriteAllText(version_txt, "0.9.0.0\r\n");
                Assert.False(setting.IsExistLatestVersion());
            }
            finally
            {
                // Put back to the program's own version so the first check of a later run again
                // finds no update.
                File.WriteAllText(version_txt, setting.GetVersion() + "\n");
            }

            FormSoftwareUpdate update = new FormSoftwareUpdate(form, setting);
            update.Show();
            UI.Click(update, "buttonUpdate");
            // The updater is downloaded into the current folder byte for byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine(latest, "CwFreakUpdate.exe")), File.ReadAllBytes("CwFreakUpdate.exe"));
            // The started updater is killed once found; the main form has closed itself by then.
            UI.Pump(() => KillStarted("CwFreakUpdate.exe"));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void UpdaterReplacesTheProgramKeepsOldCopiesAndStartsIt()
        {
            File.WriteAllText("CW_Freak_NET.exe", "old program");
            File.WriteAllText("readme.txt", "old readme");
            // Returns the text of the message box shown later.
            Func<string> message = UI.OnMessageBox();

            CwFreakUpdate.FormMain updater = new CwFreakUpdate.FormMain();
            updater.Show();
            UI.Pump(() => updater.IsDisposed);

            Assert.Equal("Update Complete!", message());
            Assert.Equal("old program", File.ReadAllText("CW_Freak_NET.exe.old"));
            // The server keeps the new program as CW_Freak_NET.tmp, saved under the program's
            // name, with the old copy renamed to ".old".
            Assert.Equal(File.ReadAllBytes(Path.Combine(latest, "CW_Freak_NET.tmp")), File.ReadAllBytes("CW_Freak_NET.exe"));
            Assert.Equal("old readme", File.ReadAllText("readme.txt.old"));
            // The readme is saved with CRLF line endings while the served copy has LF.
            Assert.Equal(File.ReadAllText(Path.Combine(latest, "readme.txt")).Replace("\n", "\r\n"), File.ReadAllText("readme.txt"));
            UI.Pump(() => KillStarted("CW_Freak_NET.exe"));
        }

        [Fact]
        public void UpdaterStopsAndKeepsTheProgramWhenTheReadmeCannotBeFetched()
        {
            File.WriteAllText("CW_Freak_NET.exe", "old program");
            string readme = Path.Combine(latest, "readme.txt");
            // Without the readme the download fails part way; the finally block moves it back.
            File.Move(readme, readme + ".away");
            List<string> messages = new List<string>();
            using (Timer boxes = new Timer())
            {
                // Every box is collected, not only the first, so the assertion below proves
                // exactly one error was shown.
                boxes.Interval = 50;
                boxes.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().FullName.EndsWith("MessageBoxForm")).ToArray())
                    {
                        messages.Add(UI.Get<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                boxes.Start();
                try
                {
                    CwFreakUpdate.FormMain updater = new CwFreakUpdate.FormMain();
                    updater.Show();
                    UI.Pump(() => updater.IsDisposed);
                }
                finally
                {
                    File.Move(readme + ".away", readme);
                    // Kills the program if the updater started it anyway.
                    KillStarted("CW_Freak_NET.exe");
                }
            }

            Assert.Equal(new[] { "Network Connection Error" }, messages);
            // The program was neither replaced nor renamed.
            Assert.Equal("old program", File.ReadAllText("CW_Freak_NET.exe"));
        }

        [Fact]
        public void UpdaterSaysNetworkErrorWhenTheServerIsDownAndCancelStops()
        {
            StandInDown();
            Func<string> message = UI.OnMessageBox();
            CwFreakUpdate.FormMain updater = new CwFreakUpdate.FormMain();
            updater.Show();
            UI.Pump(() => updater.IsDisposed);
            Assert.Equal("Network Connection Error", message());

            // A proxy that takes the connection and never answers keeps the download going until Cancel.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
            File.WriteAllText("readme.txt", "old readme");
            updater = new CwFreakUpdate.FormMain();
            updater.Show();
            // Cancel during the hanging download closes the updater at once.
            UI.Click(updater, "buttonCancel");
            Assert.True(updater.IsDisposed);
            DateTime until = DateTime.Now.AddSeconds(1);
            // One second for any late write to happen before checking the files.
            UI.Pump(() => DateTime.Now > until);
            silent.Stop();
            Assert.Equal("old readme", File.ReadAllText("readme.txt"));
            // Cancel left the readme untouched and created no program file.
            Assert.False(File.Exists("CW_Freak_NET.exe"));
        }
    }
}
