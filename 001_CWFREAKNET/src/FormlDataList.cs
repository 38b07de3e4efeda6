/*
 * Lists the saved results of one callsign, read from .\csv\<callsign>.csv, as fixed-width rows in
 * a monospaced list box. The constructor loads the file at once, and loadCsv can be called again
 * later to reload it. On Load the window centres itself over form_main, so that public field must
 * be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CW_FREAK_NET
{
    /// <summary>
    /// データリストウィンドウ /csv/[callsign].csv の一覧
    /// </summary>
    public class FormlDataList : System.Windows.Forms.Form
    {
        string callsign = "";//localコールサイン

        public FormMain form_main;//帰還用
        public FormGraph form_graph;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBoxData;
        private System.Windows.Forms.Label labelDatetime;
        private System.Windows.Forms.Label labelScore;
        private System.Windows.Forms.Label labelWpm;
        private System.Windows.Forms.Label labelCall;
        private System.Windows.Forms.Label labelNoData;
        private System.Windows.Forms.Button buttonClose;

        public FormlDataList(string call)
        {
            InitializeComponent();

            callsign = call;
            loadCsv(callsign);
        }

        //CSVから、データを読み取って一覧にする
        public void loadCsv(string callsign)
        {
            // The path is relative to the current working directory, not to the executable's
            // folder.
            string filename = @".\csv\" + callsign + ".csv";

            listBoxData.Items.Clear();
            this.Text = "Data List (" + callsign + ")";

            //データ無し表示
            if (!File.Exists(filename))
            {
                // A missing file leaves the list empty under the new title. labelNoData is drawn
                // over the list box.
                labelNoData.Visible = true;
                return;
            }

            // The file is read as Shift_JIS. The first ReadLine skips the header row.
            StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS"));
            string line = sr.ReadLine();//１行目(ヘッダ)を無視
            while ((line = sr.ReadLine()) != null)
            {
                string[] str_array = line.Split(',');
                // Lines with fewer than four fields are skipped, and any field after the fourth is
                // ignored. For example, "A,B,C,D" becomes A padded to 21 characters, B to 10 and C
                // to 6, then D. Under Courier New this lines the columns up with the header
                // labels.
                if (str_array.Length > 3)
                {
                    listBoxData.Items.Add(str_array[0].PadRight(21) + str_array[1].PadRight(10) + str_array[2].PadRight(6) + str_array[3]);
                }
            }
            sr.Close();

            // This also shows "NO DATA" when the file exists but holds only the header or no
            // usable rows.
            labelNoData.Visible = (listBoxData.Items.Count == 0);
            if (listBoxData.Items.Count > 0)
            {
                // Scrolls so that the last rows of the file are visible.
                listBoxData.TopIndex = listBoxData.Items.Count - 1;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormlDataList_Load(object sender, EventArgs e)
        {
            // Throws NullReferenceException if form_main was not set before the form loads.
            this.Location = new Point(
                form_main.Location.X + (form_main.Width - this.Width) / 2, form_main.Location.Y + (form_main.Height - this.Height) / 2);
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
            this.listBoxData = new System.Windows.Forms.ListBox();
            this.labelDatetime = new System.Windows.Forms.Label();
            this.labelScore = new System.Windows.Forms.Label();
            this.labelWpm = new System.Windows.Forms.Label();
            this.labelCall = new System.Windows.Forms.Label();
            this.labelNoData = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelDatetime
            //
            this.labelDatetime.AutoSize = true;
            this.labelDatetime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatetime.Location = new System.Drawing.Point(2, 6);
            this.labelDatetime.Name = "labelDatetime";
            this.labelDatetime.TabIndex = 2;
            this.labelDatetime.Text = "Datetime(UTC)";
            //
            // labelScore
            //
            this.labelScore.AutoSize = true;
            this.labelScore.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScore.Location = new System.Drawing.Point(190, 6);
            this.labelScore.Name = "labelScore";
            this.labelScore.TabIndex = 3;
            this.labelScore.Text = "Score";
            //
            // labelWpm
            //
            this.labelWpm.AutoSize = true;
            this.labelWpm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWpm.Location = new System.Drawing.Point(280, 6);
            this.labelWpm.Name = "labelWpm";
            this.labelWpm.TabIndex = 4;
            this.labelWpm.Text = "WPM";
            //
            // labelCall
            //
            this.labelCall.AutoSize = true;
            this.labelCall.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCall.Location = new System.Drawing.Point(334, 6);
            this.labelCall.Name = "labelCall";
            this.labelCall.TabIndex = 5;
            this.labelCall.Text = "Call";
            //
            // listBoxData
            //
            this.listBoxData.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxData.FormattingEnabled = true;
            this.listBoxData.ItemHeight = 17;
            this.listBoxData.Location = new System.Drawing.Point(0, 24);
            this.listBoxData.Name = "listBoxData";
            this.listBoxData.Size = new System.Drawing.Size(470, 242);
            this.listBoxData.TabIndex = 1;
            //
            // labelNoData
            //
            this.labelNoData.AutoSize = true;
            this.labelNoData.BackColor = System.Drawing.Color.White;
            this.labelNoData.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoData.Location = new System.Drawing.Point(180, 130);
            this.labelNoData.Name = "labelNoData";
            this.labelNoData.TabIndex = 6;
            this.labelNoData.Text = "NO DATA";
            this.labelNoData.Visible = false;
            //
            // buttonClose
            //
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(197, 274);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 26);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // FormlDataList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(470, 308);
            this.Controls.Add(this.labelNoData);
            this.Controls.Add(this.listBoxData);
            this.Controls.Add(this.labelCall);
            this.Controls.Add(this.labelWpm);
            this.Controls.Add(this.labelScore);
            this.Controls.Add(this.labelDatetime);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormlDataList";
            this.ShowInTaskbar = false;
            this.Text = "Data List";
            this.Load += new System.EventHandler(this.FormlDataList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
