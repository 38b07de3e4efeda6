/*
 * Checks the windows that read the csv files games write: the score graph, the data list of one
 * callsign and the local ranking, plus the About window and the screenshot confirmation. The csv
 * files are written by hand rather than by playing, so each test controls exactly which rows
 * exist. The constructor writes a settings file with the callsign and creates the csv folder in
 * the test's own empty folder. Windows opened from FormMain's menus are reached through its
 * fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CW_FREAK_NET;
using Xunit;

namespace CwFreak.Tests
{
    public class LocalWindowTests : InFolder
    {
        const string CALL = "JA1TEST";

        public LocalWindowTests()
        {
            WriteIni(s => { s.my_callsign = CALL; });
            Directory.CreateDirectory("csv");
        }

        /// <summary>
        /// Writes the header line as ASCII, then appends each row as its own line, matching a csv
        /// whose first line is a header and whose other lines are data.
        /// </summary>
        static void WriteCsv(string file, params string[] rows)
        {
            File.WriteAllLines(file, new[] { "Datetime,Score,Wpm,Call" }, System.Text.Encoding.ASCII);
            File.AppendAllLines(file, rows);
        }

        /// <summary>
        /// Draws the control into a bitmap and scans every pixel for an exact ARGB match, which
        /// tells whether anything in that colour was drawn; the pixel-by-pixel scan is slow on
        /// large controls.
        /// </summary>
        static bool HasColor(Control control, Color color)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
            }
            return false;
        }

        [Fact]
        public void GraphDrawsScoreAndWpmOverTheStoredDates()
        {
            FormMain form = StartMain();
            UI.Menu(form, "GraphToolStripMenuItem");
            FormGraph graph = UI.Get<FormGraph>(form, "form_graph");
            // With no csv for the callsign the graph shows its no-data label.
            Assert.True(UI.Get<Label>(graph, "labelNoData").Visible);
            // Closing and opening again makes the graph read the csv written next.
            graph.Close();

            WriteCsv("csv/" + CALL + ".csv", "2026/10/01 10:00:00,40000,35," + CALL, "2026/11/15 10:00:00,90000,55," + CALL, "2026/12/01 10:00:00,60000,47," + CALL);
            UI.Menu(form, "GraphToolStripMenuItem");
            graph = UI.Get<FormGraph>(form, "form_graph");
            Control plot = UI.Get<Control>(graph, "plotSurface2D1");
            Assert.False(UI.Get<Label>(graph, "labelNoData").Visible);
            // Both plotted series are drawn, one in each of these colours.
            Assert.True(HasColor(plot, Color.OrangeRed));
            Assert.True(HasColor(plot, Color.RoyalBlue));
            NPlot.Axis x_axis = ((NPlot.Windows.PlotSurface2D)plot).XAxis1;
            // With auto scale the x axis starts exactly at the first stored time.
            Assert.Equal(new DateTime(2026, 10, 1, 10, 0, 0).Ticks, x_axis.WorldMin);
            // The y axis ends at 99000, a tenth above the highest score of 90000.
            Assert.Equal(99000.0, ((NPlot.Windows.PlotSurface2D)plot).YAxis1.WorldMax, 3);

            // Without auto scale the pickers set the span, from the start of the first day picked.
            UI.Get<CheckBox>(graph, "checkBoxXaxisAutoScale").Checked = false;
            DateTimePicker start = UI.Get<DateTimePicker>(graph, "dateTimePickerStart");
            Assert.True(start.Enabled);
            start.Value = new DateTime(2026, 11, 1, 12, 0, 0);
            x_axis = ((NPlot.Windows.PlotSurface2D)plot).XAxis1;
            // A start picked at noon on November 1 gives an axis starting at midnight that day.
            Assert.Equal(new DateTime(2026, 11, 1).Ticks, x_axis.WorldMin);
        }

        [Fact]
        public void DataListShowsTheRowsOfTheCallsignsCsv()
        {
            FormMain form = StartMain();
            UI.Menu(form, "dataListToolStripMenuItem");
            FormlDataList list = UI.Get<FormlDataList>(form, "form_data_list");
            Assert.True(UI.Get<Label>(list, "labelNoData").Visible);

            WriteCsv("csv/" + CALL + ".csv", "2026/12/01 10:00:00,60000,47," + CALL, "2026/12/02 10:00:00,70000,51," + CALL);
            // Reloads the list from the callsign's csv without reopening the window.
            list.loadCsv(CALL);
            ListBox rows = UI.Get<ListBox>(list, "listBoxData");
            Assert.False(UI.Get<Label>(list, "labelNoData").Visible);
            Assert.Equal(2, rows.Items.Count);
            // Rows keep the file's order; each is date, score, speed and callsign in padded
            // columns.
            Assert.Equal("2026/12/02 10:00:00  70000     51    " + CALL, rows.Items[1]);

            UI.Click(list, "buttonClose");
            Assert.True(list.IsDisposed);
        }

        [Fact]
        public void LocalRankingNumbersTheStoredOrderAndSelectsTheGivenRow()
        {
            WriteCsv("csv/local_ranking.csv", "2026/12/01 10:00:00,90000,55,JA1AAA", "2026/12/02 10:00:00,70000,51," + CALL, "2026/12/03 10:00:00,10000,30,JA1CCC");
            FormMain form = StartMain();
            UI.Menu(form, "localRankingToolStripMenuItem");
            FormLocalRanking ranking = UI.Get<FormLocalRanking>(form, "form_local_ranking");
            ListBox rows = UI.Get<ListBox>(ranking, "listBoxRanking");

            Assert.Equal(3, rows.Items.Count);
            // Each row starts with its rank padded to 7 columns, then the callsign padded to 14,
            // speed and date.
            Assert.Equal("2      " + CALL.PadRight(14) + "70000     51    2026/12/02 10:00:00", rows.Items[1]);
            Assert.Equal(-1, rows.SelectedIndex);
            // Selects the row at index 2, the third in the list.
            ranking.loadCsv(2);
            Assert.Equal(2, rows.SelectedIndex);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            FormMain form = StartMain();
            string text = null;
            // Reads the message, then closes the window with OK.
            UI.OnDialog("FormAbout", about => { text = UI.Get<Label>(about, "labelMessage").Text; UI.Click(about, "buttonOK"); });
            UI.Menu(form, "aboutToolStripMenuItem");
            Assert.Contains("CW Freak.NET", text);
            Assert.Contains(typeof(FormMain).Assembly.GetName().Version.ToString(), text);
        }

        [Fact]
        public void ScreenShotSaysTheImageWasCopied()
        {
            // The score sheet is built directly, without playing a game.
            FormScoreSheet sheet = new FormScoreSheet(false, false, false, CALL, "A", 75000, 40, 10, 20, 3, 1, 1);
            sheet.Show();
            string text = null;
            UI.OnDialog("FormCopyToClipBoard", copied => { text = UI.Get<Label>(copied, "labelMessage").Text; UI.Click(copied, "buttonOK"); });
            UI.Click(sheet, "buttonScreanShot");
            Assert.Contains("clipboard", text);

            FormMain form = StartMain();
            UI.Menu(form, "GraphToolStripMenuItem");
            text = null;
            UI.OnDialog("FormCopyToClipBoard", copied => { text = UI.Get<Label>(copied, "labelMessage").Text; UI.Click(copied, "buttonOK"); });
            UI.Click(UI.Get<FormGraph>(form, "form_graph"), "buttonScreanShot");
            Assert.Contains("clipboard", text);
        }
    }
}
