/*
 * Shows one result in a fixed-size dialog: callsign, rank, score, max WPM, max combo and four
 * hit-quality counts. The twelve-argument constructor builds the controls, copies its arguments
 * into fields, then calls drawScoreSheet to write them into the labels. The parameterless
 * constructor leaves the texts set in InitializeComponent, such as "N0CALL/QRP" and "12345678".
 * Close and Esc shut the form. The screenshot button sends Alt+PrintScreen, opens
 * FormCopyToClipBoard modally, then puts focus back on Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace CW_FREAK_NET
{
    public class FormScoreSheet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Any one of these flags being true makes the best-score banner appear, and each true flag
        /// adds its period name to it.
        /// </summary>
        bool   flag_best_score_M = false;
        bool   flag_best_score_Y = false;
        bool   flag_best_score_A = false;
        string callsign          = "";

        /// <summary>
        /// A negative score or max_combo is shown as "---". The other numbers are printed as they
        /// are.
        /// </summary>
        string rank         = "";
        int    score        = 0;
        int    max_wpm      = 0;
        int    max_combo    = 0;
        int    great_count  = 0;
        int    soso_count   = 0;
        int    bad_count    = 0;
        int    terrible_count = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxScoreSheet;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelGreat_;
        private System.Windows.Forms.Label labelMaxCombo_;
        private System.Windows.Forms.Label labelMaxWpm_;
        private System.Windows.Forms.Label labelScore_;
        private System.Windows.Forms.Label labelRank_;
        private System.Windows.Forms.Button buttonScreanShot;
        private System.Windows.Forms.Label labelTerrible_;
        private System.Windows.Forms.Label labelBad_;
        private System.Windows.Forms.Label labelSoSo_;
        private System.Windows.Forms.Label labelMaxCombo;
        private System.Windows.Forms.Label labelMaxWpm;
        private System.Windows.Forms.Label labelScore;
        private System.Windows.Forms.Label labelRank;
        private System.Windows.Forms.Label labelTerrible;
        private System.Windows.Forms.Label labelBad;
        private System.Windows.Forms.Label labelSoSo;
        private System.Windows.Forms.Label labelGreat;
        private System.Windows.Forms.Label labelYourBestScore;

        public FormScoreSheet()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Focus starts on Close, so its key handlers get Esc without a click first.
            this.ActiveControl = buttonClose;
        }

        public FormScoreSheet(bool flag_best_socre_M_,
                              bool flag_best_socre_Y_,
                              bool flag_best_socre_A_,
                              string callsingn_,
                              string rank_,
                              int score_,
                              int max_wpm_,
                              int max_combo_,
                              int great_count_,
                              int soso_count_,
                              int bad_count_,
                              int terrible_count_)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            flag_best_score_M = flag_best_socre_M_;
            flag_best_score_Y = flag_best_socre_Y_;
            flag_best_score_A = flag_best_socre_A_;

            callsign = callsingn_;
            rank     = rank_;
            score    = score_;
            max_wpm  = max_wpm_;
            max_combo = max_combo_;
            great_count   = great_count_;
            soso_count    = soso_count_;
            bad_count     = bad_count_;
            terrible_count = terrible_count_;

            // This must come after every field is assigned. If it ran earlier, the labels would
            // show the default empty strings and zeros.
            drawScoreSheet();

            this.ActiveControl = buttonClose;
        }

        private void drawScoreSheet()
        {
            showYourBestScore();

            this.groupBoxScoreSheet.Text   = callsign;
            this.labelRank.Text            = rank;
            // For example, -1 shows "---", while 0 shows "0".
            if (score >= 0) labelScore.Text = score.ToString();
            else            labelScore.Text = "---";
            this.labelMaxWpm.Text          = max_wpm.ToString();
            if (max_combo >= 0) this.labelMaxCombo.Text    = max_combo.ToString();
            else                this.labelMaxCombo.Text    = "---";
            this.labelGreat.Text           = great_count.ToString();
            this.labelSoSo.Text            = soso_count.ToString();
            this.labelBad.Text             = bad_count.ToString();
            this.labelTerrible.Text        = terrible_count.ToString();
        }

        private void showYourBestScore()
        {
            String s = "";

            // The label is cleared first so that, with all three flags false, the banner is empty
            // instead of keeping its designer text.
            labelYourBestScore.Text = "";

            if (flag_best_score_M || flag_best_score_Y || flag_best_score_A) {
                s = "Your Best Score! (";

                // Each name brings its own leading space. With M and A true the result is "Your
                // Best Score! ( Monthly All-time )".
                if (flag_best_score_M) s += " Monthly";
                if (flag_best_score_Y) s += " Yearly";
                if (flag_best_score_A) s += " All-time";

                s += " )";

                labelYourBestScore.Text = s;
            }
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only Esc closes the form here, so other keys, such as Alt+S for the screenshot, work
        /// while Close has the focus.
        /// </summary>
        private void buttonClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void buttonScreanShot_Click(object sender, EventArgs e)
        {
            // In SendKeys syntax "%" is Alt, so this sends Alt+PrintScreen, which on Windows
            // copies the active window to the clipboard. SendWait blocks until the keys are
            // processed, so the capture comes before the dialog opens.
            System.Windows.Forms.SendKeys.SendWait("%{PRTSC}");

            FormCopyToClipBoard f = new FormCopyToClipBoard();

            f.ShowDialog();

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            f.Dispose();
            // Focus goes back to Close so that Esc closes the sheet.
            this.buttonClose.Focus();
        }
        private void buttonClose_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both this handler and KeyDown react to Esc. Setting Handled marks the key press as
            // consumed.
            if (e.KeyChar == 0x1B)  // 0x1B = Esc
            {
                e.Handled = true;
                this.Close();
            }
        }

        private void buttonScreanShot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On the screenshot button, Esc only moves focus to Close, so a second Esc is needed
            // to close the form.
            if (e.KeyChar == 0x1B)  // 0x1B = Esc
            {
                e.Handled = true;
                this.buttonClose.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each row puts a caption label at x=12 and its value label at x=143, with rows 30 pixels
        /// apart from Rank (y≈50) down to Terrible (y≈260). Keep new rows on that spacing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScoreSheet));
            this.groupBoxScoreSheet = new System.Windows.Forms.GroupBox();
            this.labelYourBestScore = new System.Windows.Forms.Label();
            this.labelTerrible_ = new System.Windows.Forms.Label();
            this.labelBad_ = new System.Windows.Forms.Label();
            this.labelSoSo_ = new System.Windows.Forms.Label();
            this.labelGreat_ = new System.Windows.Forms.Label();
            this.labelMaxCombo_ = new System.Windows.Forms.Label();
            this.labelTerrible = new System.Windows.Forms.Label();
            this.labelMaxCombo = new System.Windows.Forms.Label();
            this.labelBad = new System.Windows.Forms.Label();
            this.labelMaxWpm = new System.Windows.Forms.Label();
            this.labelMaxWpm_ = new System.Windows.Forms.Label();
            this.labelSoSo = new System.Windows.Forms.Label();
            this.labelScore = new System.Windows.Forms.Label();
            this.labelScore_ = new System.Windows.Forms.Label();
            this.labelGreat = new System.Windows.Forms.Label();
            this.labelRank = new System.Windows.Forms.Label();
            this.labelRank_ = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonScreanShot = new System.Windows.Forms.Button();
            this.groupBoxScoreSheet.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxScoreSheet
            //
            this.groupBoxScoreSheet.Controls.Add(this.labelYourBestScore);
            this.groupBoxScoreSheet.Controls.Add(this.labelTerrible_);
            this.groupBoxScoreSheet.Controls.Add(this.labelBad_);
            this.groupBoxScoreSheet.Controls.Add(this.labelSoSo_);
            this.groupBoxScoreSheet.Controls.Add(this.labelGreat_);
            this.groupBoxScoreSheet.Controls.Add(this.labelMaxCombo_);
            this.groupBoxScoreSheet.Controls.Add(this.labelTerrible);
            this.groupBoxScoreSheet.Controls.Add(this.labelMaxCombo);
            this.groupBoxScoreSheet.Controls.Add(this.labelBad);
            this.groupBoxScoreSheet.Controls.Add(this.labelMaxWpm);
            this.groupBoxScoreSheet.Controls.Add(this.labelMaxWpm_);
            this.groupBoxScoreSheet.Controls.Add(this.labelSoSo);
            this.groupBoxScoreSheet.Controls.Add(this.labelScore);
            this.groupBoxScoreSheet.Controls.Add(this.labelScore_);
            this.groupBoxScoreSheet.Controls.Add(this.labelGreat);
            this.groupBoxScoreSheet.Controls.Add(this.labelRank);
            this.groupBoxScoreSheet.Controls.Add(this.labelRank_);
            this.groupBoxScoreSheet.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxScoreSheet.Location = new System.Drawing.Point(14, 6);
            this.groupBoxScoreSheet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxScoreSheet.Name = "groupBoxScoreSheet";
            this.groupBoxScoreSheet.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxScoreSheet.Size = new System.Drawing.Size(251, 297);
            this.groupBoxScoreSheet.TabIndex = 0;
            this.groupBoxScoreSheet.TabStop = false;
            this.groupBoxScoreSheet.Text = "N0CALL/QRP";
            //
            // labelYourBestScore
            //
            this.labelYourBestScore.AutoSize = true;
            this.labelYourBestScore.BackColor = System.Drawing.Color.Red;
            this.labelYourBestScore.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelYourBestScore.ForeColor = System.Drawing.Color.White;
            this.labelYourBestScore.Location = new System.Drawing.Point(11, 32);
            this.labelYourBestScore.Name = "labelYourBestScore";
            this.labelYourBestScore.Size = new System.Drawing.Size(188, 12);
            this.labelYourBestScore.TabIndex = 1;
            this.labelYourBestScore.Text = "Your Best Score! ( Monthly Yearly All-time )";
            //
            // labelTerrible_
            //
            this.labelTerrible_.AutoSize = true;
            this.labelTerrible_.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTerrible_.Location = new System.Drawing.Point(12, 261);
            this.labelTerrible_.Name = "labelTerrible_";
            this.labelTerrible_.Size = new System.Drawing.Size(55, 17);
            this.labelTerrible_.TabIndex = 0;
            this.labelTerrible_.Text = "Terrible";
            //
            // labelBad_
            //
            this.labelBad_.AutoSize = true;
            this.labelBad_.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBad_.Location = new System.Drawing.Point(12, 231);
            this.labelBad_.Name = "labelBad_";
            this.labelBad_.Size = new System.Drawing.Size(34, 17);
            this.labelBad_.TabIndex = 0;
            this.labelBad_.Text = "Bad";
            //
            // labelSoSo_
            //
            this.labelSoSo_.AutoSize = true;
            this.labelSoSo_.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSoSo_.Location = new System.Drawing.Point(12, 201);
            this.labelSoSo_.Name = "labelSoSo_";
            this.labelSoSo_.Size = new System.Drawing.Size(45, 17);
            this.labelSoSo_.TabIndex = 0;
            this.labelSoSo_.Text = "so-so";
            //
            // labelGreat_
            //
            this.labelGreat_.AutoSize = true;
            this.labelGreat_.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGreat_.Location = new System.Drawing.Point(12, 171);
            this.labelGreat_.Name = "labelGreat_";
            this.labelGreat_.Size = new System.Drawing.Size(44, 17);
            this.labelGreat_.TabIndex = 0;
            this.labelGreat_.Text = "Great";
            //
            // labelMaxCombo_
            //
            this.labelMaxCombo_.AutoSize = true;
            this.labelMaxCombo_.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaxCombo_.Location = new System.Drawing.Point(12, 141);
            this.labelMaxCombo_.Name = "labelMaxCombo_";
            this.labelMaxCombo_.Size = new System.Drawing.Size(94, 17);
            this.labelMaxCombo_.TabIndex = 0;
            this.labelMaxCombo_.Text = "Max COMBO";
            //
            // labelTerrible
            //
            this.labelTerrible.AutoSize = true;
            this.labelTerrible.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTerrible.Location = new System.Drawing.Point(143, 259);
            this.labelTerrible.Name = "labelTerrible";
            this.labelTerrible.Size = new System.Drawing.Size(21, 22);
            this.labelTerrible.TabIndex = 0;
            this.labelTerrible.Text = "0";
            //
            // labelMaxCombo
            //
            this.labelMaxCombo.AutoSize = true;
            this.labelMaxCombo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaxCombo.Location = new System.Drawing.Point(143, 139);
            this.labelMaxCombo.Name = "labelMaxCombo";
            this.labelMaxCombo.Size = new System.Drawing.Size(32, 22);
            this.labelMaxCombo.TabIndex = 0;
            this.labelMaxCombo.Text = "25";
            //
            // labelBad
            //
            this.labelBad.AutoSize = true;
            this.labelBad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBad.Location = new System.Drawing.Point(143, 229);
            this.labelBad.Name = "labelBad";
            this.labelBad.Size = new System.Drawing.Size(21, 22);
            this.labelBad.TabIndex = 0;
            this.labelBad.Text = "0";
            //
            // labelMaxWpm
            //
            this.labelMaxWpm.AutoSize = true;
            this.labelMaxWpm.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaxWpm.Location = new System.Drawing.Point(143, 109);
            this.labelMaxWpm.Name = "labelMaxWpm";
            this.labelMaxWpm.Size = new System.Drawing.Size(43, 22);
            this.labelMaxWpm.TabIndex = 0;
            this.labelMaxWpm.Text = "123";
            //
            // labelMaxWpm_
            //
            this.labelMaxWpm_.AutoSize = true;
            this.labelMaxWpm_.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaxWpm_.Location = new System.Drawing.Point(12, 111);
            this.labelMaxWpm_.Name = "labelMaxWpm_";
            this.labelMaxWpm_.Size = new System.Drawing.Size(74, 17);
            this.labelMaxWpm_.TabIndex = 0;
            this.labelMaxWpm_.Text = "Max WPM";
            //
            // labelSoSo
            //
            this.labelSoSo.AutoSize = true;
            this.labelSoSo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSoSo.Location = new System.Drawing.Point(143, 199);
            this.labelSoSo.Name = "labelSoSo";
            this.labelSoSo.Size = new System.Drawing.Size(21, 22);
            this.labelSoSo.TabIndex = 0;
            this.labelSoSo.Text = "0";
            //
            // labelScore
            //
            this.labelScore.AutoSize = true;
            this.labelScore.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScore.Location = new System.Drawing.Point(143, 79);
            this.labelScore.Name = "labelScore";
            this.labelScore.Size = new System.Drawing.Size(98, 22);
            this.labelScore.TabIndex = 0;
            this.labelScore.Text = "12345678";
            //
            // labelScore_
            //
            this.labelScore_.AutoSize = true;
            this.labelScore_.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScore_.Location = new System.Drawing.Point(12, 81);
            this.labelScore_.Name = "labelScore_";
            this.labelScore_.Size = new System.Drawing.Size(47, 17);
            this.labelScore_.TabIndex = 0;
            this.labelScore_.Text = "Score";
            //
            // labelGreat
            //
            this.labelGreat.AutoSize = true;
            this.labelGreat.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGreat.Location = new System.Drawing.Point(143, 169);
            this.labelGreat.Name = "labelGreat";
            this.labelGreat.Size = new System.Drawing.Size(32, 22);
            this.labelGreat.TabIndex = 0;
            this.labelGreat.Text = "25";
            //
            // labelRank
            //
            this.labelRank.AutoSize = true;
            this.labelRank.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRank.Location = new System.Drawing.Point(143, 49);
            this.labelRank.Name = "labelRank";
            this.labelRank.Size = new System.Drawing.Size(49, 22);
            this.labelRank.TabIndex = 0;
            this.labelRank.Text = "AAA";
            //
            // labelRank_
            //
            this.labelRank_.AutoSize = true;
            this.labelRank_.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRank_.Location = new System.Drawing.Point(12, 51);
            this.labelRank_.Name = "labelRank_";
            this.labelRank_.Size = new System.Drawing.Size(42, 17);
            this.labelRank_.TabIndex = 0;
            this.labelRank_.Text = "Rank";
            //
            // buttonClose
            //
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new System.Drawing.Point(169, 310);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClose_KeyDown);
            this.buttonClose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonClose_KeyPress);
            //
            // buttonScreanShot
            //
            this.buttonScreanShot.AutoSize = true;
            this.buttonScreanShot.Image = global::CW_FREAK_NET.Properties.Resources.camera1;
            this.buttonScreanShot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonScreanShot.Location = new System.Drawing.Point(38, 310);
            this.buttonScreanShot.Name = "buttonScreanShot";
            this.buttonScreanShot.Size = new System.Drawing.Size(115, 26);
            this.buttonScreanShot.TabIndex = 2;
            this.buttonScreanShot.Text = "        &Screen Shot";
            this.buttonScreanShot.UseVisualStyleBackColor = true;
            this.buttonScreanShot.Click += new System.EventHandler(this.buttonScreanShot_Click);
            this.buttonScreanShot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonScreanShot_KeyPress);
            //
            // FormScoreSheet
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 342);
            this.Controls.Add(this.buttonScreanShot);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxScoreSheet);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScoreSheet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Score Sheet";
            this.groupBoxScoreSheet.ResumeLayout(false);
            this.groupBoxScoreSheet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
