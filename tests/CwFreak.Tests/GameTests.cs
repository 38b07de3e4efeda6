/*
 * Plays whole games in each mode through the main window, as a user would, and checks the window,
 * the log, score and csv files, and the score sheet that follow. Each test runs in its own empty
 * folder, usually writes a settings file with WriteIni, then starts FormMain and reaches its
 * private controls and handlers through the UI reflection helpers. Answer waits on the form's own
 * isEnableControls before typing, so every step follows the program's playback timing. Handlers
 * for dialogs such as the score sheet are registered with UI.OnDialog before the action that opens
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CW_FREAK_NET;
using Xunit;

namespace CwFreak.Tests
{
    public class GameTests : InFolder
    {
        const string CALL = "JA1TEST";

        /// <summary>
        /// Reads the call being played from the form's private true_callsign and strips a leading
        /// "DE " prefix, so "DE JA1ABC" is answered as "JA1ABC"; without the prefix the call is
        /// returned as it is.
        /// </summary>
        static string TrueCall(FormMain form)
        {
            string call = UI.Get<string>(form, "true_callsign");
            return call.StartsWith("DE ") ? call.Substring(3) : call;
        }

        /// <summary>
        /// Waits until the playback timer lets an answer in (fast: fires that timer at once), then types
        /// the answer and presses Enter.
        /// </summary>
        static void Answer(FormMain form, string answer, bool fast = false)
        {
            Timer timer = UI.Get<Timer>(form, "timerPlaying");
            // Only a running timer is shortened; an Interval of 1 makes its next tick come almost
            // at once, which lets long Competition games finish quickly.
            if (fast && timer.Enabled)
            {
                timer.Interval = 1;
            }
            // Keeps the message loop running so the playback timer can tick, until the form says
            // input is allowed; UI.Pump throws after 30 seconds.
            UI.Pump(() => (bool)UI.Call(form, "isEnableControls"));
            UI.Get<TextBox>(form, "textBoxInputCall").Text = answer;
            // Calls the KeyDown handler with Enter directly, the same path a real key press takes,
            // which evaluates the answer.
            UI.Call(form, "textBoxInputCall_KeyDown", form, new KeyEventArgs(Keys.Enter));
        }

        static string Evaluation(FormMain form)
        {
            return UI.Get<Label>(form, "labelEvaluation").Text;
        }

        [Fact]
        public void FirstStartWritesSettingsAndFoldersAndWaitsForACallsign()
        {
            // No settings file exists yet, so the form starts from defaults.
            FormMain form = StartMain();

            // A first start creates the settings file and every folder that logs, best scores and
            // csv files are later written to.
            Assert.True(File.Exists("CW_Freak_NET.ini"));
            foreach (string dir in new[] { "log/Practice_A", "log/Practice_B", "log/Competition", "score", "csv" })
            {
                Assert.True(Directory.Exists(dir), dir);
            }
            TextBox my_call = UI.Get<TextBox>(form, "textBoxMyCall");
            Button go = UI.Get<Button>(form, "buttonGo");
            // The placeholder text is not accepted as a callsign, so Go stays disabled.
            Assert.Equal("PSE INPUT", my_call.Text);
            Assert.False(go.Enabled);

            // A call containing a space is rejected as well; a plain one such as JA1TEST enables
            // Go.
            my_call.Text = "JA1 X";
            Assert.False(go.Enabled);
            my_call.Text = CALL;
            Assert.True(go.Enabled);
        }

        [Fact]
        public void PracticeAEvaluatesEachAnswerAndStopWritesTheLog()
        {
            // Logging must be on for the log file read after Stop; the speed of 120 is checked to
            // be the one the game starts at.
            WriteIni(s => { s.my_callsign = CALL; s.flag_save_logs = true; s.practiceA_speed = 120; });
            FormMain form = StartMain();
            ListBox list = UI.Get<ListBox>(form, "listBoxMain");

            UI.Click(form, "buttonGo");
            Assert.Equal(120, UI.Get<int>(form, "wpm"));
            Answer(form, TrueCall(form));
            Assert.Equal("Great!!", Evaluation(form));
            // Each answered QSO adds two rows to the list, the first ending with the evaluation,
            // so four answers leave 8 rows.
            Assert.Equal(2, list.Items.Count);
            Assert.EndsWith("Great!!", (string)list.Items[0]);

            // One character missing is so-so; a single matching character is Bad; nothing at all is Terrible.
            string call = TrueCall(form);
            // Dropping only the last character of the call gives so-so.
            Answer(form, call.Substring(0, call.Length - 1));
            Assert.Equal("so-so", Evaluation(form));
            Answer(form, TrueCall(form).Substring(0, 1));
            Assert.Equal("Bad...", Evaluation(form));
            Answer(form, "");
            Assert.Equal("Terrible!", Evaluation(form));
            Assert.Equal(8, list.Items.Count);

            // Stop writes the log, named after the callsign plus 1 for the first log, and enables
            // Go again.
            UI.Click(form, "buttonStop");
            string log = File.ReadAllText("log/Practice_A/" + CALL + "1.log");
            Assert.Contains("MODE:PracticeA", log);
            Assert.Contains("Great!!", log);
            Assert.Contains("Terrible", log);
            Assert.True(UI.Get<Button>(form, "buttonGo").Enabled);
        }

        [Fact]
        public void PracticeBChangesSpeedBySettingsThenShowsTheSheetAndLog()
        {
            // Practice B here starts at 60 WPM, ends after 3 QSOs, and moves the speed by +5 on
            // Great and by -7 on Terrible.
            WriteIni(s =>
            {
                s.my_callsign = CALL; s.mode = 2; s.flag_save_logs = true; s.flag_add_de = false;
                s.practiceB_speed = 60; s.practiceB_max_QSOs = 3; s.practiceB_speed_increment_Great = 5; s.practiceB_speed_increment_Terrible = -7;
            });
            FormMain form = StartMain();
            Func<string> score = null;
            // Closes the score sheet shown when the game ends and keeps a way to read its score
            // label afterwards.
            UI.OnDialog("FormScoreSheet", sheet => { score = () => UI.Get<Label>(sheet, "labelScore").Text; sheet.Close(); });

            UI.Click(form, "buttonGo");
            Answer(form, TrueCall(form));
            // A Great answer: 60 + 5 = 65 WPM.
            Assert.Equal(65, UI.Get<int>(form, "wpm"));
            Assert.Equal("+5WPM!", UI.Get<Label>(form, "labelWpmUpDown").Text);
            Answer(form, "");
            // A Terrible answer: 65 - 7 = 58 WPM.
            Assert.Equal(58, UI.Get<int>(form, "wpm"));
            // The third answer reaches the QSO limit, so the game ends and the score sheet is
            // shown.
            Answer(form, TrueCall(form));

            // Practice B shows no score, only "---".
            Assert.Equal("---", score());
            Assert.Contains("MODE:PracticeB", File.ReadAllText("log/Practice_B/" + CALL + "1.log"));
        }

        [Fact]
        public void CompetitionScoresSavesAndReloadsTheOpenLocalWindows()
        {
            WriteIni(s => { s.my_callsign = CALL; s.mode = 3; s.flag_save_logs = true; s.flag_add_de = false; });
            FormMain form = StartMain();
            // The graph, data list and ranking windows are opened before the game, so the checks
            // at the end show that they reload the new result.
            UI.Menu(form, "GraphToolStripMenuItem");
            UI.Menu(form, "dataListToolStripMenuItem");
            UI.Menu(form, "localRankingToolStripMenuItem");
            string rank = null;
            UI.OnDialog("FormScoreSheet", sheet => { rank = UI.Get<Label>(sheet, "labelRank").Text; sheet.Close(); });

            UI.Click(form, "buttonGo");
            // A Terrible answer ends sudden death, so the game stops after 25 QSOs.
            Answer(form, "", true);
            // Competition starts at 25 WPM, so a Terrible answer takes it 3 down, to 22.
            Assert.Equal(22, UI.Get<int>(form, "wpm"));
            Assert.Equal("-3WPM...", UI.Get<Label>(form, "labelWpmUpDown").Text);
            // A Great answer adds 2: 22 + 2 = 24.
            Answer(form, TrueCall(form), true);
            Assert.Equal(24, UI.Get<int>(form, "wpm"));
            // Answers 3 to 25 complete the 25 QSOs; after the earlier Terrible the game ends and
            // the score sheet is shown.
            for (int i = 3; i <= 25; i++)
            {
                Answer(form, TrueCall(form), true);
            }
            // The sheet is caught by a timer, so the message loop must run until its handler has
            // read the rank.
            UI.Pump(() => rank != null);

            int total = int.Parse(UI.Get<Label>(form, "labelScore").Text);
            Assert.True(total > 0);
            // The rank on the sheet is the one the form's get_rank gives for the final score.
            Assert.Equal(UI.Call(form, "get_rank", total), rank);
            // A new best score is written to all three best files; the one ending in _M is read
            // back and must hold this game's score.
            ScoreSave best = new ScoreSave(new Setting());
            best.LoadFromBinaryFile("score/" + CALL + "_M.bin");
            Assert.Equal(total, best.Score);
            Assert.True(File.Exists("score/" + CALL + "_A.bin") && File.Exists("score/" + CALL + "_Y.bin"));
            Assert.EndsWith("," + total + "," + best.Wpm + "," + CALL, File.ReadAllLines("csv/" + CALL + ".csv")[1]);
            // The ranking csv holds its header and one row for this game.
            Assert.Equal(2, File.ReadAllLines("csv/local_ranking.csv").Length);
            Assert.Contains("SCORE:" + total, File.ReadAllText("log/Competition/" + CALL + "1.log"));

            // The windows opened before the game now show its result: the graph has data, the list
            // has one row, and the ranking selects its first row.
            Assert.False(UI.Get<Label>(UI.Get<FormGraph>(form, "form_graph"), "labelNoData").Visible);
            Assert.Single(UI.Get<ListBox>(UI.Get<FormlDataList>(form, "form_data_list"), "listBoxData").Items);
            Assert.Equal(0, UI.Get<ListBox>(UI.Get<FormLocalRanking>(form, "form_local_ranking"), "listBoxRanking").SelectedIndex);
        }

        [Fact]
        public void CompetitionGoesOnInSuddenDeathWhileEveryAnswerIsGreat()
        {
            // A Practice B game that ends with a Terrible answer comes first.
            WriteIni(s => { s.my_callsign = CALL; s.mode = 2; s.practiceB_max_QSOs = 1; s.flag_add_de = false; });
            FormMain form = StartMain();
            // This handler closes the Practice B score sheet once; the next handler is registered
            // only after that game has ended.
            UI.OnDialog("FormScoreSheet", sheet => sheet.Close());
            UI.Click(form, "buttonGo");
            Answer(form, "", true);
            // The Terrible from the Practice B game must not count here: the checks below show
            // sudden death still begins.
            UI.Get<RadioButton>(form, "radioButtonCompetition").Checked = true;
            bool sheet_shown = false;
            UI.OnDialog("FormScoreSheet", sheet => { sheet_shown = true; sheet.Close(); });

            UI.Click(form, "buttonGo");
            // 25 Great answers in a row, each adding 2 WPM to the starting 25, which gives 75.
            for (int i = 1; i <= 25; i++)
            {
                Answer(form, TrueCall(form), true);
            }
            Label sudden_death = UI.Get<Label>(form, "labelSuddenDeath");
            Assert.True(sudden_death.Visible);
            Assert.Equal("Sudden Death", sudden_death.Text);
            Assert.Equal(25 + 2 * 25, UI.Get<int>(form, "wpm"));
            // With no Terrible answer, QSO 25 does not end the game; it goes on in sudden death.
            Assert.False(sheet_shown);

            // The first Terrible answer ends sudden death, after 26 QSOs of two list rows each.
            Answer(form, "", true);
            UI.Pump(() => sheet_shown);
            Assert.Equal(26 * 2, UI.Get<ListBox>(form, "listBoxMain").Items.Count);
        }

        [Fact]
        public void ExternalSpcIsPlayedWithoutScoresUntilOfficialIsChosenAgain()
        {
            // The first entry carries text after a space, which is dropped when the file is read.
            File.WriteAllLines("test.spc", new[] { "ZZ9ZZ some comment", "ZZ8ZZ" });
            WriteIni(s => { s.my_callsign = CALL; s.mode = 3; s.flag_add_de = false; });
            FormMain form = StartMain();
            OpenFileDialog dialog = UI.Get<OpenFileDialog>(form, "openFileDialog");
            // Types the file's full path into the open file dialog and clicks Open, as a user
            // would.
            UI.OnDialog("DialogForm", d =>
            {
                UI.Get<ComboBox>(dialog, "fileNameComboBox").Text = Path.Combine(folder, "test.spc");
                UI.Get<Button>(dialog, "openSaveButton").PerformClick();
            });

            UI.Menu(form, "externalSpcToolStripMenuItem");
            Assert.Equal("test.spc", UI.Get<Label>(form, "labelSpcFileName").Text);
            // An external list plays without a score, shown as "---", while the official list
            // shows "0".
            Assert.Equal("---", UI.Get<Label>(form, "labelScore").Text);
            Assert.Equal(new object[] { "ZZ9ZZ", "ZZ8ZZ" }, UI.Get<System.Collections.ArrayList>(form, "arrayListCallData").ToArray());
            UI.Click(form, "buttonGo");
            // The call played comes from the file, and both of its calls start with ZZ.
            Assert.StartsWith("ZZ", TrueCall(form));
            UI.Click(form, "buttonStop");

            UI.Menu(form, "officialToolStripMenuItem");
            Assert.Equal("Official", UI.Get<Label>(form, "labelSpcFileName").Text);
            Assert.Equal("0", UI.Get<Label>(form, "labelScore").Text);

            // A blank line is answered like any other entry; an empty list leaves the built-in one in use.
            File.WriteAllLines("blank.spc", new[] { "" });
            // Reads the list directly, without the open file dialog.
            UI.Call(form, "readExternalCallsignDataList", Path.Combine(folder, "blank.spc"));
            UI.Click(form, "buttonGo");
            // The blank entry is played, so an empty answer matches it exactly.
            Answer(form, "");
            Assert.Equal("Great!!", Evaluation(form));
            UI.Click(form, "buttonStop");
            File.WriteAllText("empty.spc", "");
            // An empty file leaves the official list in use, so a call is still played.
            UI.Call(form, "readExternalCallsignDataList", Path.Combine(folder, "empty.spc"));
            Assert.Equal("Official", UI.Get<Label>(form, "labelSpcFileName").Text);
            UI.Click(form, "buttonGo");
            Assert.NotEqual("", TrueCall(form));
            UI.Click(form, "buttonStop");
        }

        [Fact]
        public void SettingsSaveResetAndCancel()
        {
            WriteIni(s => { s.my_callsign = CALL; });
            FormMain form = StartMain();
            bool saved_shown = false;
            string shown_call = null;
            // Runs inside the settings window when the menu opens it: reads the shown callsign,
            // then changes the Practice A speed and the mode.
            UI.OnDialog("FormSettings", settings =>
            {
                shown_call = UI.Get<TextBox>(settings, "textBoxMyCall").Text;
                UI.Get<NumericUpDown>(settings, "numericUpDownWpmA").Value = 40;
                UI.Get<RadioButton>(settings, "radioButtonPracticeB").Checked = true;
                // Edits are kept when the window is left and activated again before Save.
                UI.Call(settings, "OnActivated", EventArgs.Empty);
                // Registered before Save, so the confirmation window that Save opens is caught and
                // closed.
                UI.OnDialog("FormSettingSaved", saved => { saved_shown = true; saved.Close(); });
                UI.Click(settings, "buttonSave");
            });
            UI.Menu(form, "settingsToolStripMenuItem");

            Assert.True(saved_shown);
            Assert.Equal(CALL, shown_call);
            Assert.Equal(CALL, ReadIni().my_callsign);
            // The saved values are in the settings file and are applied to the main window at
            // once.
            Assert.Equal(40, ReadIni().practiceA_speed);
            Assert.Equal(2, ReadIni().mode);
            Assert.Equal(40, UI.Get<NumericUpDown>(form, "numericUpDownWpmA").Value);
            Assert.True(UI.Get<RadioButton>(form, "radioButtonPracticeB").Checked);

            // Reset puts the defaults into the window; Cancel leaves the file as it was.
            decimal reset_speed = 0;
            shown_call = null;
            UI.OnDialog("FormSettings", settings =>
            {
                shown_call = UI.Get<TextBox>(settings, "textBoxMyCall").Text;
                UI.Click(settings, "buttonReset");
                reset_speed = UI.Get<NumericUpDown>(settings, "numericUpDownWpmA").Value;
                UI.Click(settings, "buttonCancel");
            });
            UI.Menu(form, "settingsToolStripMenuItem");
            Assert.Equal(CALL, shown_call);
            // Reset puts 25, the default Practice A speed, into the window.
            Assert.Equal(25, reset_speed);
            Assert.Equal(40, ReadIni().practiceA_speed);
        }

        [Fact]
        public void VolumeAndFirstCallsignAreKeptForTheNextStart()
        {
            // No settings file exists, so the callsign and volume come only from the controls.
            FormMain form = StartMain();
            UI.Get<TextBox>(form, "textBoxMyCall").Text = CALL;
            UI.Get<TrackBar>(form, "trackBarVol").Value = 70;
            // Closing the form keeps the callsign and volume for the next start.
            form.Close();

            form = StartMain();
            Assert.Equal(CALL, UI.Get<TextBox>(form, "textBoxMyCall").Text);
            Assert.Equal(70, UI.Get<TrackBar>(form, "trackBarVol").Value);
            // The restored callsign is valid, so Go is enabled without typing.
            Assert.True(UI.Get<Button>(form, "buttonGo").Enabled);
        }

        [Fact]
        public void StartResetsMonthlyAndYearlyBestsOfAnEarlierPeriod()
        {
            WriteIni(s => { s.my_callsign = CALL; });
            Directory.CreateDirectory("score");
            // A date one year back lies in an earlier month and year than now.
            DateTime last_year = DateTime.UtcNow.AddYears(-1);
            foreach (string kind in new[] { "M", "Y", "A" })
            {
                ScoreSave old = new ScoreSave(new Setting());
                old.Datetime = last_year;
                old.Score = 5000;
                old.SaveToBinaryFile("score/" + CALL + "_" + kind + ".bin");
            }

            StartMain();

            foreach (string kind in new[] { "M", "Y", "A" })
            {
                ScoreSave best = new ScoreSave(new Setting());
                best.LoadFromBinaryFile("score/" + CALL + "_" + kind + ".bin");
                // The monthly and yearly bests from that earlier date are reset to -1, while the
                // best ending in _A keeps its 5000.
                Assert.Equal(kind == "A" ? 5000 : -1, best.Score);
            }
        }
    }
}
