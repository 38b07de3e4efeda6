using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace CW_FREAK_NET
{
    /// <summary>
    /// 月別、年別、全期間のベストスコアをネットワークランキングへ送信する
    /// </summary>
    public class FormSendScores : System.Windows.Forms.Form
    {
        public FormMain form_main;
        Setting setting;

        // 0:M(月別) 1:Y(年別) 2:A(全期間)
        readonly string[] score_types = { "M", "Y", "A" };
        readonly string[] score_titles = { "This Month", "This Year", "All-time" };
        /// <summary>
        /// Indexes 0..2 line up across score_types, score_titles, best_scores, labelScores and
        /// buttonSends. buttonSend_Click depends on this shared order.
        /// </summary>
        ScoreSave[] best_scores = new ScoreSave[3];

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelCallsign;
        private System.Windows.Forms.Label labelConnectionStatus;
        private System.Windows.Forms.Label[] labelTitles = new System.Windows.Forms.Label[3];
        private System.Windows.Forms.Label[] labelScores = new System.Windows.Forms.Label[3];
        private System.Windows.Forms.Button[] buttonSends = new System.Windows.Forms.Button[3];
        private System.Windows.Forms.Button buttonClose;

        public FormSendScores(Setting in_setting)
        {
            InitializeComponent();

            setting = in_setting;
        }

        private void FormSendScores_Load(object sender, EventArgs e)
        {
            // form_main is read here but never set in the constructor, so the caller must assign
            // it before showing the form.
            this.labelCallsign.Text = form_main.ExtractMyCall();
            for (int i = 0; i < score_types.Length; i++)
            {
                best_scores[i] = new ScoreSave(setting);
                // The path is built from the callsign and the type letter. For example, callsign
                // CALL with type M reads .\score\CALL_M.bin.
                best_scores[i].LoadFromBinaryFile(".\\score\\" + form_main.ExtractMyCall() + "_" + score_types[i] + ".bin");
                // -1 は記録なし。送信できない
                if (best_scores[i].Score < 0)
                {
                    this.labelScores[i].Text = "---";
                    this.buttonSends[i].Enabled = false;
                }
                else
                {
                    // Padding keeps the monospaced columns aligned. For example, 1234 points at 25
                    // WPM shows as "   1234 pts.  25 WPM  " followed by the date.
                    this.labelScores[i].Text = best_scores[i].Score.ToString().PadLeft(7) + " pts. " + best_scores[i].Wpm.ToString().PadLeft(3) + " WPM  " + best_scores[i].Datetime.ToString("yyyy/MM/dd HH:mm:ss");
                    this.buttonSends[i].Enabled = true;
                }
            }
            this.ActiveControl = buttonClose;
        }

        private string getRankingUrl()
        {
            if (setting.flag_debug)
            {
                return "https://www.ranking-host.example/cgi/cw_freak_net/dev/CW_Freak_NET.cgi";
            }
            return "https://www.ranking-host.example/cgi/cw_freak_net/CW_Freak_NET.cgi";
        }

        /// <summary>
        /// ベストスコアを送信する。失敗時はfalse
        /// </summary>
        private bool sendScore(int index)
        {
            ScoreSave score = best_scores[index];
            // Text fields are percent-encoded from EUC-JP bytes. This lets the whole body go out
            // as ASCII, since numbers and the keys are ASCII already.
            Encoding enc = Encoding.GetEncoding("euc-jp");

            this.labelConnectionStatus.BackColor = System.Drawing.SystemColors.Control;
            this.labelConnectionStatus.ForeColor = Color.Navy;
            this.labelConnectionStatus.Text = "Connecting...";
            // DoEvents lets the status label repaint before the request blocks the UI thread.
            System.Windows.Forms.Application.DoEvents();

            try
            {
                byte[] post_data = Encoding.ASCII.GetBytes(
                    "type=" + score_types[index] +
                    "&entrytime=" + HttpUtility.UrlEncode(score.Datetime.ToString("yyyy/MM/dd HH:mm:ss"), enc) +
                    "&year=" + score.Year.ToString() +
                    "&month=" + score.Month.ToString() +
                    "&points=" + score.Score.ToString() +
                    "&wpm=" + score.Wpm.ToString() +
                    "&callsign=" + HttpUtility.UrlEncode(score.Callsign, enc) +
                    "&extracted_callsign=" + HttpUtility.UrlEncode(form_main.ExtractMyCall(), enc));

                // This sets TLS 1.2 for the whole process, before the request is created.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(getRankingUrl());
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.ContentLength = post_data.Length;
                Stream request_stream = webRequest.GetRequestStream();
                request_stream.Write(post_data, 0, post_data.Length);
                request_stream.Close();
                // The response body is not read. A failed connection or an error status throws,
                // lands in catch and returns false.
                webRequest.GetResponse().Close();
            }
            catch
            {
                this.labelConnectionStatus.BackColor = System.Drawing.Color.Black;
                this.labelConnectionStatus.ForeColor = System.Drawing.Color.White;
                this.labelConnectionStatus.Text = "Connection Failed...";
                return false;
            }

            // On success the text is cleared, but the label keeps the colours set above.
            this.labelConnectionStatus.Text = "";
            return true;
        }

        private void buttonSend_Click(object sender, System.EventArgs e)
        {
            // All three buttons share this handler. The sender's position in buttonSends gives the
            // score index.
            int index = Array.IndexOf(buttonSends, sender);
            if (sendScore(index))
            {
                // The ranking opens only after a send succeeds.
                form_main.ShowNetworkRanking(score_types[index]);
            }
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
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
            this.labelCallsign = new System.Windows.Forms.Label();
            this.labelConnectionStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelCallsign
            //
            this.labelCallsign.AutoSize = true;
            this.labelCallsign.Font = new System.Drawing.Font("Arial", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCallsign.Location = new System.Drawing.Point(8, 8);
            this.labelCallsign.Name = "labelCallsign";
            this.labelCallsign.TabIndex = 0;
            //
            // labelConnectionStatus
            //
            this.labelConnectionStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnectionStatus.ForeColor = System.Drawing.Color.Navy;
            this.labelConnectionStatus.Location = new System.Drawing.Point(360, 3);
            this.labelConnectionStatus.Name = "labelConnectionStatus";
            this.labelConnectionStatus.Size = new System.Drawing.Size(121, 15);
            this.labelConnectionStatus.TabIndex = 1;
            this.labelConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelTitles, labelScores, buttonSends (M, Y, A の順に一行ずつ)
            //
            for (int i = 0; i < 3; i++)
            {
                this.labelTitles[i] = new System.Windows.Forms.Label();
                this.labelTitles[i].Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelTitles[i].Location = new System.Drawing.Point(8, 42 + i * 34);
                this.labelTitles[i].Size = new System.Drawing.Size(80, 20);
                this.labelTitles[i].Text = score_titles[i];
                this.labelScores[i] = new System.Windows.Forms.Label();
                this.labelScores[i].Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelScores[i].Location = new System.Drawing.Point(90, 42 + i * 34);
                this.labelScores[i].Size = new System.Drawing.Size(310, 20);
                this.buttonSends[i] = new System.Windows.Forms.Button();
                this.buttonSends[i].Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.buttonSends[i].Location = new System.Drawing.Point(406, 38 + i * 34);
                this.buttonSends[i].Size = new System.Drawing.Size(75, 25);
                this.buttonSends[i].TabIndex = 2 + i;
                this.buttonSends[i].Text = "Send";
                this.buttonSends[i].UseVisualStyleBackColor = true;
                this.buttonSends[i].Click += new System.EventHandler(this.buttonSend_Click);
                this.Controls.Add(this.labelTitles[i]);
                this.Controls.Add(this.labelScores[i]);
                this.Controls.Add(this.buttonSends[i]);
            }
            //
            // buttonClose
            //
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(205, 146);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // FormSendScores
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(489, 180);
            this.Controls.Add(this.labelConnectionStatus);
            this.Controls.Add(this.labelCallsign);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendScores";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send Scores";
            this.Load += new System.EventHandler(this.FormSendScores_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
