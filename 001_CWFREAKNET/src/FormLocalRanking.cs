using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CW_FREAK_NET
{
    /// <summary>
    /// ローカルランキングウィンドウ /csv/local_ranking.csv の一覧
    /// </summary>
    public class FormLocalRanking : System.Windows.Forms.Form
    {
        public FormMain form_main;//帰還用

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBoxRanking;
        private System.Windows.Forms.Label labelNo_;
        private System.Windows.Forms.Label labelCall;
        private System.Windows.Forms.Label labelPoints;
        private System.Windows.Forms.Label labelWpm;
        private System.Windows.Forms.Label labelDatetime;
        private System.Windows.Forms.Label labelNoData;
        private System.Windows.Forms.Button buttonClose;

        public FormLocalRanking()
        {
            InitializeComponent();
        }

        //ランキングを読み込み、rank_no番目(0から)の行を選択する。-1は選択なし
        public void loadCsv(int rank_no)
        {
            string filename = @".\csv\local_ranking.csv";
            int rank = 1;

            listBoxRanking.Items.Clear();

            //データ無し表示
            if (!File.Exists(filename))
            {
                labelNoData.Visible = true;
                return;
            }

            StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS"));
            string line = sr.ReadLine();//１行目(ヘッダ)を無視
            while ((line = sr.ReadLine()) != null)
            {
                //Datetime,Score,Wpm,Call
                string[] str_array = line.Split(',');
                if (str_array.Length > 3)
                {
                    listBoxRanking.Items.Add(rank.ToString().PadRight(7) + str_array[3].PadRight(14) + str_array[1].PadRight(10) + str_array[2].PadRight(6) + str_array[0]);
                    rank++;
                }
            }
            sr.Close();

            labelNoData.Visible = (listBoxRanking.Items.Count == 0);
            if (rank_no >= 0 && rank_no < listBoxRanking.Items.Count)
            {
                listBoxRanking.SelectedIndex = rank_no;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormLocalRanking_Load(object sender, EventArgs e)
        {
            this.Location = new Point(
                form_main.Location.X + (form_main.Width - this.Width) / 2, form_main.Location.Y + (form_main.Height - this.Height) / 2);
            loadCsv(-1);
            this.ActiveControl = buttonClose;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxRanking = new System.Windows.Forms.ListBox();
            this.labelNo_ = new System.Windows.Forms.Label();
            this.labelCall = new System.Windows.Forms.Label();
            this.labelPoints = new System.Windows.Forms.Label();
            this.labelWpm = new System.Windows.Forms.Label();
            this.labelDatetime = new System.Windows.Forms.Label();
            this.labelNoData = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelNo_
            //
            this.labelNo_.AutoSize = true;
            this.labelNo_.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNo_.Location = new System.Drawing.Point(2, 6);
            this.labelNo_.Name = "labelNo_";
            this.labelNo_.TabIndex = 2;
            this.labelNo_.Text = "No.";
            //
            // labelCall
            //
            this.labelCall.AutoSize = true;
            this.labelCall.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCall.Location = new System.Drawing.Point(63, 6);
            this.labelCall.Name = "labelCall";
            this.labelCall.TabIndex = 3;
            this.labelCall.Text = "Call";
            //
            // labelPoints
            //
            this.labelPoints.AutoSize = true;
            this.labelPoints.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPoints.Location = new System.Drawing.Point(190, 6);
            this.labelPoints.Name = "labelPoints";
            this.labelPoints.TabIndex = 4;
            this.labelPoints.Text = "Points";
            //
            // labelWpm
            //
            this.labelWpm.AutoSize = true;
            this.labelWpm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWpm.Location = new System.Drawing.Point(280, 6);
            this.labelWpm.Name = "labelWpm";
            this.labelWpm.TabIndex = 5;
            this.labelWpm.Text = "WPM";
            //
            // labelDatetime
            //
            this.labelDatetime.AutoSize = true;
            this.labelDatetime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatetime.Location = new System.Drawing.Point(333, 6);
            this.labelDatetime.Name = "labelDatetime";
            this.labelDatetime.TabIndex = 6;
            this.labelDatetime.Text = "Datetime(UTC)";
            //
            // listBoxRanking
            //
            this.listBoxRanking.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxRanking.FormattingEnabled = true;
            this.listBoxRanking.ItemHeight = 17;
            this.listBoxRanking.Location = new System.Drawing.Point(0, 24);
            this.listBoxRanking.Name = "listBoxRanking";
            this.listBoxRanking.Size = new System.Drawing.Size(540, 242);
            this.listBoxRanking.TabIndex = 1;
            //
            // labelNoData
            //
            this.labelNoData.AutoSize = true;
            this.labelNoData.BackColor = System.Drawing.Color.White;
            this.labelNoData.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoData.Location = new System.Drawing.Point(214, 130);
            this.labelNoData.Name = "labelNoData";
            this.labelNoData.TabIndex = 7;
            this.labelNoData.Text = "NO DATA";
            this.labelNoData.Visible = false;
            //
            // buttonClose
            //
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(232, 274);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 26);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // FormLocalRanking
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(540, 308);
            this.Controls.Add(this.labelNoData);
            this.Controls.Add(this.listBoxRanking);
            this.Controls.Add(this.labelDatetime);
            this.Controls.Add(this.labelWpm);
            this.Controls.Add(this.labelPoints);
            this.Controls.Add(this.labelCall);
            this.Controls.Add(this.labelNo_);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLocalRanking";
            this.ShowInTaskbar = false;
            this.Text = "Local Ranking";
            this.Load += new System.EventHandler(this.FormLocalRanking_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
