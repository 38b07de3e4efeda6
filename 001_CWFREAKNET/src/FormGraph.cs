using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using NPlot;

namespace CW_FREAK_NET
{
    /// <summary>
    /// グラフウィンドウ
    /// </summary>
    public partial class FormGraph : Form
    {
        LinePlot linePlot1 = new LinePlot();//score
        LinePlot linePlot2 = new LinePlot();//wpm

        List<string> csv_list = new List<string>();//csvファイルデータ
        List<DateTime> datetime_list = new List<DateTime>();//日時データ
        List<int> score_list = new List<int>();//スコアデータ
        List<int> wpm_list = new List<int>();//wpmデータ

        string callsign = "";//localコールサイン

        public FormMain form_main;//帰還用

        DateTime datetime_start;
        DateTime datetime_end;
        string[] str_array;
        DateTime default_start_datetime;
        DateTime default_end_datetime;



        // デフォルトコンストラクタ
        public FormGraph()
        {
            InitializeComponent();
        }
        // 自コンストラクタ
        public FormGraph(string call)
        {
            InitializeComponent();

            callsign = call;

            initNPlot(callsign);
            loadCsv(callsign);
        }

        //NPlotを動的に作成
        private void initNPlot(string callsign)
        {
            //NPlot設定
            plotSurface2D1.PlotBackColor = Color.Ivory;//バックグラウンドカラー
            plotSurface2D1.Title = "Transition of " + callsign + "'s score";//タイトル
            plotSurface2D1.TitleFont = new Font("Arial", 12.0f, FontStyle.Italic, GraphicsUnit.Point);
            plotSurface2D1.TitleColor = Color.Black;
            plotSurface2D1.ShowCoordinates = false;

            //グリッド
            Grid xg = new Grid();
            xg.VerticalGridType = Grid.GridType.Fine;
            xg.HorizontalGridType = Grid.GridType.Coarse;
            Pen a_pen = new Pen(Color.LightGray);
            xg.MajorGridPen = a_pen;
            plotSurface2D1.Add(xg);

            // -------wpm
            this.linePlot2.Label = "WPM";
            this.linePlot2.DataSource = wpm_list;
            this.linePlot2.AbscissaData = datetime_list;
            linePlot2.Pen.Color = Color.RoyalBlue;
            this.plotSurface2D1.Add(linePlot2, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Right);
            linePlot2.Pen.Width = 3.0f;
            linePlot2.Pen.EndCap = System.Drawing.Drawing2D.LineCap.RoundAnchor;
            //左右軸
            plotSurface2D1.YAxis2.WorldMin = 0.0d;
            plotSurface2D1.YAxis2.WorldMax = 100.0d;
            plotSurface2D1.YAxis2.Label = "WPM";
            plotSurface2D1.YAxis2.LabelColor = Color.RoyalBlue;
            // --------score
            this.linePlot1.Label = "SCORE";
            this.linePlot1.DataSource = score_list;
            this.linePlot1.AbscissaData = datetime_list;
            linePlot1.Pen.Color = Color.OrangeRed;
            this.plotSurface2D1.Add(linePlot1, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);
            linePlot1.Pen.Width = 3.0f;
            linePlot1.Pen.EndCap = System.Drawing.Drawing2D.LineCap.RoundAnchor;
            //左右軸
            plotSurface2D1.YAxis1.WorldMin = 0.0d;
            plotSurface2D1.YAxis1.WorldMax = 200000.0d;
            plotSurface2D1.YAxis1.Label = "SCORE";
            plotSurface2D1.YAxis1.LabelColor = Color.OrangeRed;
            plotSurface2D1.YAxis1.NumberFormat = "{0:####0}";
        }

        //CSVから、データを読み取る
        public void loadCsv(string callsign)
        {
            string filename;//ファイル名
            int max_score = 0;//表示用
            int max_wpm = 0;

            //nullとはしない。今までのグラフを残すため。
            csv_list.Clear();
            datetime_list.Clear();
            score_list.Clear();
            wpm_list.Clear();

            //ファイル名決め
            filename = @".\csv\" + callsign + ".csv";

            //データ無し表示
            if (!File.Exists(filename))
            {
                labelNoData.Visible = true;
                checkBoxXaxisAutoScale.Enabled = false;
                return;
            }
            else
            {
                labelNoData.Visible = false;
                checkBoxXaxisAutoScale.Enabled = true;
            }

            //ファイルを開く
            StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS"));

            //ファイルを一行ずつ読み込む
            string line = "";//一行読み込む用
            int count = 0;//１行目拒否用
            while ((line = sr.ReadLine()) != null)
            {
                if (count != 0)//一行目を無視
                {
                    csv_list.Add(line);
                }
                count++;
            }
            sr.Close();

            //データ行が無い場合はデータ無し表示
            if (csv_list.Count == 0)
            {
                labelNoData.Visible = true;
                checkBoxXaxisAutoScale.Enabled = false;
                return;
            }

            //csv_listからデータ取り出し
            for (int i = 0; i < csv_list.Count; i++)
            {
                //デリミタで分ける
                str_array = csv_list[i].Split(',');
                //date
                datetime_list.Add(DateTime.Parse(str_array[0]));
                //score
                score_list.Add(int.Parse(str_array[1]));
                //wpm
                wpm_list.Add(int.Parse(str_array[2]));

                //MAXスコア、WPM探索　表示用
                if (score_list[i] > max_score)
                    max_score = score_list[i];
                if (wpm_list[i] > max_wpm)
                    max_wpm = wpm_list[i];
            }

            //左右軸ワールド最大値を入力
            plotSurface2D1.YAxis2.WorldMin = 0.0d;
            plotSurface2D1.YAxis2.WorldMax = max_wpm * 1.5d;
            plotSurface2D1.YAxis1.WorldMin = 0.0d;
            plotSurface2D1.YAxis1.WorldMax = max_score * 1.1d;

            default_start_datetime = datetime_list[0];
            default_end_datetime = datetime_list[datetime_list.Count - 1];

            //dateTimePickerセット
            dateTimePickerStart.MaxDate = default_end_datetime;
            dateTimePickerStart.MinDate = default_start_datetime;
            dateTimePickerEnd.MaxDate = default_end_datetime;
            dateTimePickerEnd.MinDate = default_start_datetime;

            //x軸オートスケールにチェックがあれば表示時間自動
            if (checkBoxXaxisAutoScale.Checked)
            {
                //表示時間を一番最初と最後にセット
                dateTimePickerStart.Value = default_start_datetime;
                dateTimePickerEnd.Value = default_end_datetime;
                //変更
                changeNPlotXaxisSpan();
            }
        }

        //表示時間軸を変える
        private void changeNPlotXaxisSpan()
        {
            if (checkBoxXaxisAutoScale.Checked)
            {
                //X軸日付として表示
                NPlot.DateTimeAxis datetimeAxis1
                    = new NPlot.DateTimeAxis(default_start_datetime, default_end_datetime);
                datetimeAxis1.NumberFormat = "yyyy/MM/dd";
                datetimeAxis1.TicksLabelAngle = 30.0f;//文字の角度
                datetimeAxis1.TicksAngle = Convert.ToSingle(-Math.PI / 2.0d);//目盛りの角度
                this.plotSurface2D1.XAxis1 = datetimeAxis1;
                //表示更新
                plotSurface2D1.Refresh();
            }
            else
            {
                //X軸日付として表示
                NPlot.DateTimeAxis datetimeAxis1
                    = new NPlot.DateTimeAxis(datetime_start, datetime_end);
                datetimeAxis1.NumberFormat = "yyyy/MM/dd";
                datetimeAxis1.TicksLabelAngle = 30.0f;//文字の角度
                datetimeAxis1.TicksAngle = Convert.ToSingle(-Math.PI / 2.0d);//目盛りの角度
                this.plotSurface2D1.XAxis1 = datetimeAxis1;
                //表示更新
                plotSurface2D1.Refresh();
            }

        }

        //グラフをクリア 読み込み先コールサインが見つからない時用
        public void clearGraph()
        {
            csv_list.Clear();
            datetime_list.Clear();
            score_list.Clear();
            wpm_list.Clear();
            dateTimePickerStart.MaxDate = DateTime.Parse("2100/12/31");
            dateTimePickerStart.MinDate = DateTime.Parse("1900/1/1");
            dateTimePickerEnd.MaxDate = DateTime.Parse("2100/12/31");
            dateTimePickerEnd.MinDate = DateTime.Parse("1900/1/1");
            plotSurface2D1.Refresh();
            labelNoData.Visible = true;
            checkBoxXaxisAutoScale.Enabled = false;
        }


        //Closeボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        //NPlotラベルクリック
        private void labelNPlot_Click(object sender, EventArgs e)
        {
            MessageBox.Show("" +
                "This product includes software developed as part of the NPlot library project " +
                "available from: http://www.nplot.com/");
        }
        //screen shot クリップボードにコピー
        private void buttonScreanShot_Click(object sender, EventArgs e)
        {
            //フォームのスクリーンショットを取る
            SendKeys.SendWait("%{PRTSC}");

            //確認画面表示
            FormCopyToClipBoard form_copy = new FormCopyToClipBoard();
            form_copy.ShowDialog();
            form_copy.Dispose();

            //Closeボタンにフォーカス
            buttonClose.Focus();
        }
        //Xaxisオートスケール
        private void checkBoxXaxisAutoScale_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxXaxisAutoScale.Checked)
            {
                //dateTimePicker無効
                dateTimePickerStart.Enabled = false;
                dateTimePickerEnd.Enabled = false;
            }
            else
            {
                //dateTimePicker有効
                dateTimePickerStart.Enabled = true;
                dateTimePickerEnd.Enabled = true;
            }

            //表示時間軸を変える
            changeNPlotXaxisSpan();
        }
        //開始日時の変更
        private void dateTimePickerStart_ValueChanged(object sender, EventArgs e)
        {
            //終了側のdateTimePickerの最小時間を、開始側の値にセット
            dateTimePickerEnd.MinDate = dateTimePickerStart.Value;
            datetime_start = dateTimePickerStart.Value;

            //時分秒ミリ秒を0にして表示
            datetime_start = datetime_start.AddHours(datetime_start.Hour * -1);
            datetime_start = datetime_start.AddMinutes(datetime_start.Minute * -1);
            datetime_start = datetime_start.AddSeconds(datetime_start.Second * -1);
            datetime_start = datetime_start.AddMilliseconds(datetime_start.Millisecond * -1);

            //表示時間軸を変える
            changeNPlotXaxisSpan();
        }
        //終了日時の変更
        private void dateTimePickerEnd_ValueChanged(object sender, EventArgs e)
        {
            //開始側のdateTimePickerの最大時間を、終了側の値にセット
            dateTimePickerStart.MaxDate = dateTimePickerEnd.Value;
            datetime_end = dateTimePickerEnd.Value;

            //時分秒ミリ秒をその日の最後にして表示
            datetime_end = datetime_end.AddHours(23 - datetime_end.Hour);
            datetime_end = datetime_end.AddMinutes(59 - datetime_end.Minute);
            datetime_end = datetime_end.AddSeconds(59 - datetime_end.Second);
            datetime_end = datetime_end.AddMilliseconds(999 - datetime_end.Millisecond);

            //表示時間軸を変える
            changeNPlotXaxisSpan();
        }


        private void FormGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void FormGraph_Load(object sender, EventArgs e)
        {
            this.Location = new Point(
                form_main.Location.X + (form_main.Width - this.Width) / 2, form_main.Location.Y + (form_main.Height - this.Height) / 2);
        }

        private void FormGraph_Activated(object sender, EventArgs e)
        {
            this.ActiveControl = buttonClose;
        }

        private void plotSurface2D1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ESCキーが押されたことを知らせる
            if (e.KeyChar == (char)27)
            {
                //これないとプログラム落ちる
                e.Handled = true;

                buttonClose.Focus();
            }
        }

        private void FormGraph_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ESCキーが押されたことを知らせる
            if (e.KeyChar == (char)27)
            {
                //これないとプログラム落ちる
                e.Handled = true;

                buttonClose.Focus();
            }
        }

        private void checkBoxXaxisAutoScale_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ESCキーが押されたことを知らせる
            if (e.KeyChar == (char)27)
            {
                //これないとプログラム落ちる
                e.Handled = true;

                buttonClose.Focus();
            }
        }

        private void dateTimePickerEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ESCキーが押されたことを知らせる
            if (e.KeyChar == (char)27)
            {
                //これないとプログラム落ちる
                e.Handled = true;

                buttonClose.Focus();
            }
        }

        private void dateTimePickerStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ESCキーが押されたことを知らせる
            if (e.KeyChar == (char)27)
            {
                //これないとプログラム落ちる
                e.Handled = true;

                buttonClose.Focus();
            }
        }

        private void buttonClose_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ESCキーが押されたことを知らせる
            if (e.KeyChar == (char)27)
            {
                //これないとプログラム落ちる
                e.Handled = true;

                //Closeボタンを実行
                Close();
            }
        }
    }
}
