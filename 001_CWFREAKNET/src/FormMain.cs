/*
 * Runs a Morse-code callsign copying game: startCw has CwGen play a random callsign from
 * arrayListCallData and starts timerPlaying, whose tick lets the typed answer be taken, and
 * answerCw grades it, scores it, adjusts the speed and either calls startCw again or ends the
 * game. The mode radio buttons pick Practice A, Practice B or Competition, which differ in speed
 * changes, game length and scoring. Per-game state lives in fields that initScore and initDisp
 * reset, and flag_game_end makes the next startCw reset them. An official Competition game ends by
 * writing best-score files, CSV files and optionally a log under the working directory.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Text;

namespace CW_FREAK_NET
{
	public class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Milliseconds that startCw sleeps before each call is generated, because Thread.Sleep
		/// takes milliseconds.
		/// </summary>
		private const int CW_START_DELAY   = 250;
		/// <summary>
		/// Number of calls in a regular Competition round; once qso_count passes it, play goes on
		/// only in sudden death.
		/// </summary>
		private const int QSO_COUNT_COMPETITION = 25;
		/// <summary>
		/// Upper bound on calls in any game, and the Maximum of the Practice B QSO count control.
		/// </summary>
		private const int QSO_LIMIT   = 999;
		/// <summary>
		/// MIN_FREQ and MAX_FREQ go to Random.Next, whose upper bound is exclusive, so a tone is
		/// 450 to 1149 Hz.
		/// </summary>
		private const int MAX_FREQ   = 1150;
		private const int MIN_FREQ   = 450;
		/// <summary>
		/// Highest sequence number writeLog tries when it looks for a free log file name.
		/// </summary>
		private const int MAX_LOG   = 99999;
		
		/// <summary>
		/// Mode codes returned by getModeSelect and stored in setting.mode; getModeSelect returns 0
		/// when no mode button is checked.
		/// </summary>
		private const int MODE_PRACTICE_A = 1;
		private const int MODE_PRACTICE_B = 2;
		private const int MODE_COMPETITION = 3;

		/// <summary>
		/// Grades set by answerCw and read by changeWPM to pick the speed step for the next call.
		/// </summary>
		private const int EVAL_GREAT  = 0;
		private const int EVAL_SOSO   = 1;
		private const int EVAL_BAD   = 2;
		private const int EVAL_TERRIBLE  = 3;
		
		private int evaluation;
		/// <summary>
		/// Highest speed at which a Great was scored in this game; it goes to logs, the CSV files
		/// and the best-score files.
		/// </summary>
		private int max_wpm = 0;
		/// <summary>
		/// Number of Greats in a row; any other grade sets it back to 0, and calcScore reads it as
		/// a bonus.
		/// </summary>
		private int combo = 0;
		private int max_combo = 0;
		private int total_score = 0;
		private int great_count = 0;
		private int soso_count = 0;
		private int bad_count = 0;
		private int terrible_count = 0;
		/// <summary>
		/// Stays true until the first non-Great answer of a game and is set back to true only when
		/// a game ends or is stopped, so it means every answer so far was Great.
		/// </summary>
		private bool flag_sudden_deth = true;
		/// <summary>
		/// Callsign being played; answerCw strips a leading "DE " from it in place before grading.
		/// </summary>
		private string true_callsign = "";
		/// <summary>
		/// Cleared by enableControls(false) when a call starts and set by timerPlaying_Tick, so
		/// Enter in the answer box grades an answer only after the call has finished playing.
		/// </summary>
		private bool flag_enable_controls = true;
		/// <summary>
		/// True between games; the next startCw sees it and resets score and display before the
		/// first call.
		/// </summary>
		private bool flag_game_end = true;
		/// <summary>
		/// Copy of the callsign box text taken by checkMyCall; ExtractMyCall derives file names
		/// from it.
		/// </summary>
		private string callsign = "";
		/// <summary>
		/// Set by a Shift shortcut in textBoxInputCall_KeyDown so textBoxInputCall_KeyPress
		/// swallows the letter that the same keystroke types.
		/// </summary>
		private bool pressed_shift_key = false;

		private Setting setting = new Setting();
		private FormSettings form_options = new FormSettings();
		private FormAbout form_about = new FormAbout();
		private FormCommnicationRoom form_commnication_room_ja;
        private FormCommnicationRoom form_commnication_room;
        private FormSoftwareUpdate form_software_update;
		private FormNoUpdate form_no_update = new FormNoUpdate();
		private CwGen cw_gen = new CwGen();
		/// <summary>
		/// Number of the answer about to be given, starting at 1; answerCw raises it after each
		/// answer and compares it with the game length.
		/// </summary>
		private int qso_count = 1;
		private int wpm = 25;
		private string rank = "---";
        /// <summary>
        /// True while the built-in callsign list is in use; an external list clears it, which hides
        /// the score and skips all score saving.
        /// </summary>
        private bool flag_official = true;
		/// <summary>
		/// Objects filled and written to the all-time, monthly and yearly best-score files.
		/// </summary>
		private ScoreSave score_save_alltime;
		private ScoreSave score_save_month;
		private ScoreSave score_save_year;
		/// <summary>
		/// Objects read back from those files to compare a finished game with the stored bests.
		/// </summary>
		private ScoreSave load_score_alltime;
		private ScoreSave load_score_month;
		private ScoreSave load_score_year;
		private FormGraph form_graph;
		private FormlDataList form_data_list;
        private FormLocalRanking form_local_ranking;
        /// <summary>
        /// Callsigns that startCw picks from, one per entry.
        /// </summary>
        private ArrayList arrayListCallData = new ArrayList();
        /// <summary>
        /// Two lines per answer, the result line and its mark line, kept for writeLog; initScore
        /// clears it.
        /// </summary>
        private ArrayList arrayListGameData = new ArrayList();
        //
		// RANK
        const int RANK_FREAK_SCORE = 180000;
        /// <summary>
        /// Thresholds for get_rank, tested from the highest down, so a score gets the first rank
        /// whose threshold it reaches.
        /// </summary>
        const int RANK_SSS_SCORE   = 150000;
        const int RANK_SS_SCORE    = 130000;
        const int RANK_Sp_SCORE    = 120000;
        const int RANK_S_SCORE     = 110000;
        const int RANK_Sm_SCORE    = 100000;
        const int RANK_AAA_SCORE   = 90000;
        const int RANK_AA_SCORE    = 85000;
        const int RANK_Ap_SCORE    = 80000;
        const int RANK_A_SCORE     = 75000;
        const int RANK_Am_SCORE    = 70000;
        const int RANK_Bp_SCORE    = 65000;
        const int RANK_B_SCORE     = 60000;
        const int RANK_Bm_SCORE    = 55000;
        const int RANK_Cp_SCORE    = 50000;
        const int RANK_C_SCORE     = 45000;
        const int RANK_Cm_SCORE    = 40000;
        const int RANK_Dp_SCORE    = 35000;
        const int RANK_D_SCORE     = 30000;
        const int RANK_Dm_SCORE    = 25000;
        const int RANK_Ep_SCORE    = 20000;
        const int RANK_E_SCORE     = 18000;
        const int RANK_Em_SCORE    = 16000;
        const int RANK_Fp_SCORE    = 14000;
        const int RANK_F_SCORE     = 12000;
        const int RANK_Fm_SCORE    = 10000;
		//
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.Button buttonGo;
		private System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.TextBox textBoxInputCall;
		private System.Windows.Forms.TextBox textBoxMyCall;
		private System.Windows.Forms.Timer timerPlaying;
		private System.Windows.Forms.ListBox listBoxMain;
		private System.Windows.Forms.Label labelEvaluation;
		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem networkToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem localToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.Label labelNo_;
		private System.Windows.Forms.Label labelTrueCall;
		private System.Windows.Forms.Label labelYourAnswer;
		private System.Windows.Forms.Label labelWpm;
		private System.Windows.Forms.Label labelPts_;
		private System.Windows.Forms.Label labelEval_;
		private System.Windows.Forms.TrackBar trackBarVol;
		private System.Windows.Forms.Label labelVol_;
		private System.Windows.Forms.GroupBox groupBoxScoreBoard;
		private System.Windows.Forms.Label labelScore;
		private System.Windows.Forms.Label labelScoreCall;
		private System.Windows.Forms.Label labelScoreCombo;
		private System.Windows.Forms.Label labelYourCallsign;
		private System.Windows.Forms.GroupBox groupBoxModeSelect;
		private System.Windows.Forms.Label labelSpcFileName;
		private System.Windows.Forms.RadioButton radioButtonCompetition;
		private System.Windows.Forms.RadioButton radioButtonPracticeB;
		private System.Windows.Forms.RadioButton radioButtonPracticeA;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Label labelWpmUpDown;
		private System.Windows.Forms.ToolStripMenuItem sendScoreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem networkRankingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem GraphToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem communicationRoomJAToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem communicationRoomToolStripMenuItem;
		private System.Windows.Forms.Label labelScorePst_;
		private System.Windows.Forms.GroupBox groupBoxPracticeA;
		private System.Windows.Forms.GroupBox groupBoxPracticeB;
		private System.Windows.Forms.TrackBar trackBarWpmA;
		private System.Windows.Forms.NumericUpDown numericUpDownWpmA;
		private System.Windows.Forms.Label labelWpmA;
		private System.Windows.Forms.NumericUpDown numericUpDownMaxQsos;
		private System.Windows.Forms.NumericUpDown numericUpDownWpmB;
		private System.Windows.Forms.Label labelQsos;
		private System.Windows.Forms.Label labelWpmB;
		private System.Windows.Forms.Label labelSuddenDeath;
        private System.Windows.Forms.ToolStripMenuItem dataListToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem localRankingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem officialToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem externalSpcToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem softwareUpdateToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The constructor builds the controls, runs initCwFreak to load settings and the callsign
		/// list, and then creates the update window with the same setting object.
		/// </summary>
		public FormMain()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
			
			initCwFreak();
            // Created after initCwFreak, so setting has already been loaded from the settings file
            // when the update window receives it.
            form_software_update = new FormSoftwareUpdate(this,setting);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.textBoxInputCall = new System.Windows.Forms.TextBox();
			this.textBoxMyCall = new System.Windows.Forms.TextBox();
			this.timerPlaying = new System.Windows.Forms.Timer(this.components);
			this.listBoxMain = new System.Windows.Forms.ListBox();
			this.labelEvaluation = new System.Windows.Forms.Label();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.officialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.externalSpcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.networkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sendScoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.networkRankingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.communicationRoomJAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.communicationRoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.localToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.localRankingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.softwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.labelNo_ = new System.Windows.Forms.Label();
			this.labelTrueCall = new System.Windows.Forms.Label();
			this.labelYourAnswer = new System.Windows.Forms.Label();
			this.labelWpm = new System.Windows.Forms.Label();
			this.labelPts_ = new System.Windows.Forms.Label();
			this.labelEval_ = new System.Windows.Forms.Label();
			this.trackBarVol = new System.Windows.Forms.TrackBar();
			this.labelVol_ = new System.Windows.Forms.Label();
			this.groupBoxScoreBoard = new System.Windows.Forms.GroupBox();
			this.labelScorePst_ = new System.Windows.Forms.Label();
			this.labelScore = new System.Windows.Forms.Label();
			this.labelScoreCombo = new System.Windows.Forms.Label();
			this.labelScoreCall = new System.Windows.Forms.Label();
			this.groupBoxPracticeB = new System.Windows.Forms.GroupBox();
			this.numericUpDownMaxQsos = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWpmB = new System.Windows.Forms.NumericUpDown();
			this.labelQsos = new System.Windows.Forms.Label();
			this.labelWpmB = new System.Windows.Forms.Label();
			this.groupBoxPracticeA = new System.Windows.Forms.GroupBox();
			this.numericUpDownWpmA = new System.Windows.Forms.NumericUpDown();
			this.labelWpmA = new System.Windows.Forms.Label();
			this.trackBarWpmA = new System.Windows.Forms.TrackBar();
			this.labelYourCallsign = new System.Windows.Forms.Label();
			this.groupBoxModeSelect = new System.Windows.Forms.GroupBox();
			this.radioButtonCompetition = new System.Windows.Forms.RadioButton();
			this.radioButtonPracticeB = new System.Windows.Forms.RadioButton();
			this.radioButtonPracticeA = new System.Windows.Forms.RadioButton();
			this.labelSpcFileName = new System.Windows.Forms.Label();
			this.labelWpmUpDown = new System.Windows.Forms.Label();
			this.labelSuddenDeath = new System.Windows.Forms.Label();
			this.buttonExit = new System.Windows.Forms.Button();
			this.buttonStop = new System.Windows.Forms.Button();
			this.buttonGo = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.menuStripMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVol)).BeginInit();
			this.groupBoxScoreBoard.SuspendLayout();
			this.groupBoxPracticeB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxQsos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWpmB)).BeginInit();
			this.groupBoxPracticeA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWpmA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWpmA)).BeginInit();
			this.groupBoxModeSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxInputCall
			// 
			this.textBoxInputCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxInputCall.Enabled = false;
			this.textBoxInputCall.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxInputCall.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxInputCall.Location = new System.Drawing.Point(151, 289);
			this.textBoxInputCall.Name = "textBoxInputCall";
			this.textBoxInputCall.Size = new System.Drawing.Size(106, 24);
			this.textBoxInputCall.TabIndex = 3;
            this.textBoxInputCall.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.textBoxInputCall_KeyDown);
            this.textBoxInputCall.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.textBoxInputCall_KeyPress);
			// 
			// textBoxMyCall
			// 
			this.textBoxMyCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxMyCall.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMyCall.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxMyCall.Location = new System.Drawing.Point(459, 288);
			this.textBoxMyCall.Name = "textBoxMyCall";
			this.textBoxMyCall.Size = new System.Drawing.Size(106, 24);
			this.textBoxMyCall.TabIndex = 0;
			this.textBoxMyCall.Text = "PSE INPUT";
			this.textBoxMyCall.TextChanged += new System.EventHandler(this.textBoxMyCall_TextChanged);
            this.textBoxMyCall.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.textBoxMyCall_KeyDown);
            this.textBoxMyCall.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.textBoxMyCall_KeyPress);
			// 
			// timerPlaying
			// 
			this.timerPlaying.Interval = 10000;
			this.timerPlaying.Tick += new System.EventHandler(this.timerPlaying_Tick);
			// 
			// listBoxMain
			// 
			this.listBoxMain.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBoxMain.FormattingEnabled = true;
			this.listBoxMain.ItemHeight = 17;
			this.listBoxMain.Items.AddRange(new object[] {
													    	"1   XX1XX       XX1XX       25  2577  Terrible",
															"2",
															"311 CALVOTOR/QRPP CALVOTOR/QRPP 25  12345 Great!!",
															"4",
															"5",
															"6",
															"7",
															"8",
															"9",
															"10",
															"11",
															"12",
															"13",
															"14",
															"15",
															"16"});
			this.listBoxMain.Location = new System.Drawing.Point(12, 48);
			this.listBoxMain.Name = "listBoxMain";
			this.listBoxMain.Size = new System.Drawing.Size(442, 208);
			this.listBoxMain.TabIndex = 5;
			this.listBoxMain.TabStop = false;
            this.listBoxMain.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.listBoxMain_KeyDown);
			// 
			// labelEvaluation
			// 
			this.labelEvaluation.AutoSize = true;
			this.labelEvaluation.BackColor = System.Drawing.Color.Transparent;
			this.labelEvaluation.CausesValidation = false;
			this.labelEvaluation.Font = new System.Drawing.Font("Arial", 26.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEvaluation.ForeColor = System.Drawing.Color.Blue;
			this.labelEvaluation.Location = new System.Drawing.Point(144, 253);
			this.labelEvaluation.Name = "labelEvaluation";
			this.labelEvaluation.Size = new System.Drawing.Size(132, 40);
			this.labelEvaluation.TabIndex = 6;
			this.labelEvaluation.Text = "Great!!";
			// 
			// menuStripMain
			// 
			this.menuStripMain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						   this.fileToolStripMenuItem,
																						   this.networkToolStripMenuItem,
																						   this.localToolStripMenuItem,
																						   this.helpToolStripMenuItem});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(589, 24);
			this.menuStripMain.TabIndex = 7;
			this.menuStripMain.Text = "menuStripMain";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
																											this.officialToolStripMenuItem,
																											this.externalSpcToolStripMenuItem,
																											this.settingsToolStripMenuItem,
																											this.toolStripMenuItem1,
																											this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// officialToolStripMenuItem
			// 
			this.officialToolStripMenuItem.Enabled = false;
			this.officialToolStripMenuItem.Name = "officialToolStripMenuItem";
			this.officialToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.officialToolStripMenuItem.Text = "&Official spc.";
			this.officialToolStripMenuItem.Click += new System.EventHandler(this.officialToolStripMenuItem_Click);
			// 
			// externalSpcToolStripMenuItem
			// 
			this.externalSpcToolStripMenuItem.Name = "externalSpcToolStripMenuItem";
			this.externalSpcToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.externalSpcToolStripMenuItem.Text = "&External spc.";
			this.externalSpcToolStripMenuItem.Click += new System.EventHandler(this.externalSpcToolStripMenuItem_Click);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.settingsToolStripMenuItem.Text = "&Settings";
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(141, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.exitToolStripMenuItem.Text = "&Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// networkToolStripMenuItem
			// 
			this.networkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
																											this.sendScoreToolStripMenuItem,
																											this.networkRankingToolStripMenuItem,
																											this.toolStripMenuItem4,
																											this.communicationRoomJAToolStripMenuItem,
																											this.communicationRoomToolStripMenuItem});
			this.networkToolStripMenuItem.Name = "networkToolStripMenuItem";
			this.networkToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
			this.networkToolStripMenuItem.Text = "&Network";
			// 
			// sendScoreToolStripMenuItem
			// 
			this.sendScoreToolStripMenuItem.Name = "sendScoreToolStripMenuItem";
			this.sendScoreToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.sendScoreToolStripMenuItem.Text = "&Send Scores";
			this.sendScoreToolStripMenuItem.Click += new System.EventHandler(this.sendScoreToolStripMenuItem_Click);
			// 
			// networkRankingToolStripMenuItem
			// 
			this.networkRankingToolStripMenuItem.Name = "networkRankingToolStripMenuItem";
			this.networkRankingToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.networkRankingToolStripMenuItem.Text = "&Network Ranking";
			this.networkRankingToolStripMenuItem.Click += new System.EventHandler(this.networkRankingToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(217, 6);
			// 
			// communicationRoomJAToolStripMenuItem
			// 
			this.communicationRoomJAToolStripMenuItem.Name = "communicationRoomJAToolStripMenuItem";
			this.communicationRoomJAToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.communicationRoomJAToolStripMenuItem.Text = "Communication Room(&JA)";
			this.communicationRoomJAToolStripMenuItem.Click += new System.EventHandler(this.communicationRoomJAToolStripMenuItem_Click);
			// 
			// communicationRoomToolStripMenuItem
			// 
			this.communicationRoomToolStripMenuItem.Name = "communicationRoomToolStripMenuItem";
			this.communicationRoomToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.communicationRoomToolStripMenuItem.Text = "&Communication Room";
			this.communicationRoomToolStripMenuItem.Click += new System.EventHandler(this.communicationRoomToolStripMenuItem_Click);
			// 
			// localToolStripMenuItem
			// 
			this.localToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
																										this.GraphToolStripMenuItem,
																										this.dataListToolStripMenuItem,
																										this.toolStripMenuItem3,
																										this.localRankingToolStripMenuItem});
			this.localToolStripMenuItem.Name = "localToolStripMenuItem";
			this.localToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
			this.localToolStripMenuItem.Text = "&Local";
			// 
			// GraphToolStripMenuItem
			// 
			this.GraphToolStripMenuItem.Name = "GraphToolStripMenuItem";
			this.GraphToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.GraphToolStripMenuItem.Text = "&Graph";
			this.GraphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
			// 
			// dataListToolStripMenuItem
			// 
			this.dataListToolStripMenuItem.Name = "dataListToolStripMenuItem";
			this.dataListToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.dataListToolStripMenuItem.Text = "&Data List";
			this.dataListToolStripMenuItem.Click += new System.EventHandler(this.dataToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(150, 6);
			// 
			// localRankingToolStripMenuItem
			// 
			this.localRankingToolStripMenuItem.Name = "localRankingToolStripMenuItem";
			this.localRankingToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.localRankingToolStripMenuItem.Text = "&Local Ranking";
			this.localRankingToolStripMenuItem.Click += new System.EventHandler(this.localRankingToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
																										this.aboutToolStripMenuItem,
																										this.toolStripMenuItem2,
																										this.softwareUpdateToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.aboutToolStripMenuItem.Text = "&About CW Freak.NET";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(186, 6);
			// 
			// softwareUpdateToolStripMenuItem
			// 
			this.softwareUpdateToolStripMenuItem.Name = "softwareUpdateToolStripMenuItem";
			this.softwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.softwareUpdateToolStripMenuItem.Text = "&Software Update";
			this.softwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.softwareUpdateToolStripMenuItem_Click);
			// 
			// labelNo_
			// 
			this.labelNo_.AutoSize = true;
			this.labelNo_.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNo_.Location = new System.Drawing.Point(12, 30);
			this.labelNo_.Name = "labelNo_";
			this.labelNo_.Size = new System.Drawing.Size(26, 15);
			this.labelNo_.TabIndex = 8;
			this.labelNo_.Text = "No.";
			// 
			// labelTrueCall
			// 
			this.labelTrueCall.AutoSize = true;
			this.labelTrueCall.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTrueCall.Location = new System.Drawing.Point(48, 31);
			this.labelTrueCall.Name = "labelTrueCall";
			this.labelTrueCall.Size = new System.Drawing.Size(57, 15);
			this.labelTrueCall.TabIndex = 9;
			this.labelTrueCall.Text = "True Call";
			// 
			// labelYourAnswer
			// 
			this.labelYourAnswer.AutoSize = true;
			this.labelYourAnswer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelYourAnswer.Location = new System.Drawing.Point(156, 31);
			this.labelYourAnswer.Name = "labelYourAnswer";
			this.labelYourAnswer.Size = new System.Drawing.Size(74, 15);
			this.labelYourAnswer.TabIndex = 9;
			this.labelYourAnswer.Text = "Your Answer";
			// 
			// labelWpm
			// 
			this.labelWpm.AutoSize = true;
			this.labelWpm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWpm.Location = new System.Drawing.Point(261, 31);
			this.labelWpm.Name = "labelWpm";
			this.labelWpm.Size = new System.Drawing.Size(35, 15);
			this.labelWpm.TabIndex = 9;
			this.labelWpm.Text = "WPM";
			// 
			// labelPts_
			// 
			this.labelPts_.AutoSize = true;
			this.labelPts_.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPts_.Location = new System.Drawing.Point(315, 31);
			this.labelPts_.Name = "labelPts_";
			this.labelPts_.Size = new System.Drawing.Size(27, 15);
			this.labelPts_.TabIndex = 9;
			this.labelPts_.Text = "pts.";
			// 
			// labelEval_
			// 
			this.labelEval_.AutoSize = true;
			this.labelEval_.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEval_.Location = new System.Drawing.Point(356, 31);
			this.labelEval_.Name = "labelEval_";
			this.labelEval_.Size = new System.Drawing.Size(64, 15);
			this.labelEval_.TabIndex = 9;
			this.labelEval_.Text = "Evaluation";
			this.labelEval_.Click += new System.EventHandler(this.labelEval__Click);
			// 
			// trackBarVol
			// 
			this.trackBarVol.AutoSize = false;
			this.trackBarVol.BackColor = System.Drawing.SystemColors.Control;
			this.trackBarVol.Location = new System.Drawing.Point(21, 262);
			this.trackBarVol.Maximum = 100;
			this.trackBarVol.Name = "trackBarVol";
			this.trackBarVol.Size = new System.Drawing.Size(81, 23);
			this.trackBarVol.TabIndex = 10;
			this.trackBarVol.TabStop = false;
			this.trackBarVol.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarVol.Value = 50;
			this.trackBarVol.Scroll += new System.EventHandler(this.trackBarVol_Scroll);
            this.trackBarVol.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.trackBarVol_KeyDown);
			// 
			// labelVol_
			// 
			this.labelVol_.AutoSize = true;
			this.labelVol_.BackColor = System.Drawing.Color.Transparent;
			this.labelVol_.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVol_.Location = new System.Drawing.Point(2, 267);
			this.labelVol_.Name = "labelVol_";
			this.labelVol_.Size = new System.Drawing.Size(26, 15);
			this.labelVol_.TabIndex = 9;
			this.labelVol_.Text = "Vol.";
			// 
			// groupBoxScoreBoard
			// 
			this.groupBoxScoreBoard.Controls.Add(this.labelScorePst_);
			this.groupBoxScoreBoard.Controls.Add(this.labelScore);
			this.groupBoxScoreBoard.Controls.Add(this.labelScoreCombo);
			this.groupBoxScoreBoard.Controls.Add(this.labelScoreCall);
			this.groupBoxScoreBoard.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxScoreBoard.Location = new System.Drawing.Point(463, 178);
			this.groupBoxScoreBoard.Name = "groupBoxScoreBoard";
			this.groupBoxScoreBoard.Size = new System.Drawing.Size(120, 77);
			this.groupBoxScoreBoard.TabIndex = 11;
			this.groupBoxScoreBoard.TabStop = false;
			this.groupBoxScoreBoard.Text = "CW Freak.NET";
			// 
			// labelScorePst_
			// 
			this.labelScorePst_.AutoSize = true;
			this.labelScorePst_.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelScorePst_.Location = new System.Drawing.Point(89, 57);
			this.labelScorePst_.Name = "labelScorePst_";
			this.labelScorePst_.Size = new System.Drawing.Size(29, 15);
			this.labelScorePst_.TabIndex = 0;
			this.labelScorePst_.Text = "Pts.";
			// 
			// labelScore
			// 
			this.labelScore.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelScore.Location = new System.Drawing.Point(6, 49);
			this.labelScore.Name = "labelScore";
			this.labelScore.Size = new System.Drawing.Size(87, 23);
			this.labelScore.TabIndex = 0;
			this.labelScore.Text = "1234567";
			this.labelScore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelScoreCombo
			// 
			this.labelScoreCombo.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelScoreCombo.ForeColor = System.Drawing.Color.Green;
			this.labelScoreCombo.Location = new System.Drawing.Point(3, 32);
			this.labelScoreCombo.Name = "labelScoreCombo";
			this.labelScoreCombo.Size = new System.Drawing.Size(112, 18);
			this.labelScoreCombo.TabIndex = 0;
			this.labelScoreCombo.Text = "123 COMBO!!";
			this.labelScoreCombo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// labelScoreCall
			// 
			this.labelScoreCall.AutoSize = true;
			this.labelScoreCall.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelScoreCall.ForeColor = System.Drawing.Color.Navy;
			this.labelScoreCall.Location = new System.Drawing.Point(4, 14);
			this.labelScoreCall.Name = "labelScoreCall";
			this.labelScoreCall.Size = new System.Drawing.Size(90, 18);
			this.labelScoreCall.TabIndex = 0;
			this.labelScoreCall.Text = "by CALVOTOR";
			// 
			// groupBoxPracticeB
			// 
			this.groupBoxPracticeB.Controls.Add(this.numericUpDownMaxQsos);
			this.groupBoxPracticeB.Controls.Add(this.numericUpDownWpmB);
			this.groupBoxPracticeB.Controls.Add(this.labelQsos);
			this.groupBoxPracticeB.Controls.Add(this.labelWpmB);
			this.groupBoxPracticeB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxPracticeB.Location = new System.Drawing.Point(463, 178);
			this.groupBoxPracticeB.Name = "groupBoxPracticeB";
			this.groupBoxPracticeB.Size = new System.Drawing.Size(120, 77);
			this.groupBoxPracticeB.TabIndex = 12;
			this.groupBoxPracticeB.TabStop = false;
			this.groupBoxPracticeB.Text = "PracticeB";
			this.groupBoxPracticeB.Visible = false;
			// 
			// numericUpDownMaxQsos
			// 
			this.numericUpDownMaxQsos.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownMaxQsos.Location = new System.Drawing.Point(12, 47);
			this.numericUpDownMaxQsos.Maximum = new System.Decimal(new int[] {
																				 QSO_LIMIT,
																				 0,
																				 0,
																				 0});
			this.numericUpDownMaxQsos.Minimum = new System.Decimal(new int[] {
																				 1,
																				 0,
																				 0,
																				 0});
			this.numericUpDownMaxQsos.Name = "numericUpDownMaxQsos";
			this.numericUpDownMaxQsos.Size = new System.Drawing.Size(54, 24);
			this.numericUpDownMaxQsos.TabIndex = 19;
			this.numericUpDownMaxQsos.TabStop = false;
			this.numericUpDownMaxQsos.Value = new System.Decimal(new int[] {
																			   5,
																			   0,
																			   0,
																			   0});
			this.numericUpDownMaxQsos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownMaxQsos_KeyPress);
			// 
			// numericUpDownWpmB
			// 
			this.numericUpDownWpmB.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownWpmB.Location = new System.Drawing.Point(12, 18);
			this.numericUpDownWpmB.Maximum = new System.Decimal(new int[] {
																			  120,
																			  0,
																			  0,
																			  0});
			this.numericUpDownWpmB.Minimum = new System.Decimal(new int[] {
																			  5,
																			  0,
																			  0,
																			  0});
			this.numericUpDownWpmB.Name = "numericUpDownWpmB";
			this.numericUpDownWpmB.Size = new System.Drawing.Size(54, 24);
			this.numericUpDownWpmB.TabIndex = 20;
			this.numericUpDownWpmB.TabStop = false;
			this.numericUpDownWpmB.Value = new System.Decimal(new int[] {
																			25,
																		     0,
																			 0,
																			 0});
			this.numericUpDownWpmB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownWpmB_KeyPress);
			// 
			// labelQsos
			// 
			this.labelQsos.AutoSize = true;
			this.labelQsos.Location = new System.Drawing.Point(69, 53);
			this.labelQsos.Name = "labelQsos";
			this.labelQsos.Size = new System.Drawing.Size(40, 15);
			this.labelQsos.TabIndex = 17;
			this.labelQsos.Text = "QSOs";
			// 
			// labelWpmB
			// 
			this.labelWpmB.AutoSize = true;
			this.labelWpmB.Location = new System.Drawing.Point(69, 24);
			this.labelWpmB.Name = "labelWpmB";
			this.labelWpmB.Size = new System.Drawing.Size(35, 15);
			this.labelWpmB.TabIndex = 18;
			this.labelWpmB.Text = "WPM";
			// 
			// groupBoxPracticeA
			// 
			this.groupBoxPracticeA.Controls.Add(this.numericUpDownWpmA);
			this.groupBoxPracticeA.Controls.Add(this.labelWpmA);
			this.groupBoxPracticeA.Controls.Add(this.trackBarWpmA);
			this.groupBoxPracticeA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxPracticeA.Location = new System.Drawing.Point(463, 178);
			this.groupBoxPracticeA.Name = "groupBoxPracticeA";
			this.groupBoxPracticeA.Size = new System.Drawing.Size(120, 77);
			this.groupBoxPracticeA.TabIndex = 11;
			this.groupBoxPracticeA.TabStop = false;
			this.groupBoxPracticeA.Text = "PracticeA";
			this.groupBoxPracticeA.Visible = false;
			// 
			// numericUpDownWpmA
			// 
			this.numericUpDownWpmA.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownWpmA.Location = new System.Drawing.Point(12, 18);
			this.numericUpDownWpmA.Maximum = new System.Decimal(new int[] {
																			  120,
																			  0,
																			  0,
																			  0});
			this.numericUpDownWpmA.Minimum = new System.Decimal(new int[] {
																			  5,
																			  0,
																			  0,
																			  0});
			this.numericUpDownWpmA.Name = "numericUpDownWpmA";
			this.numericUpDownWpmA.Size = new System.Drawing.Size(54, 24);
			this.numericUpDownWpmA.TabIndex = 22;
			this.numericUpDownWpmA.TabStop = false;
			this.numericUpDownWpmA.Value = new System.Decimal(new int[] {
																			25,
																			0,
																			0,
																			0});
			this.numericUpDownWpmA.ValueChanged += new System.EventHandler(this.numericUpDownWpmA_ValueChanged);
            this.numericUpDownWpmA.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.numericUpDownWpmA_KeyDown);
            this.numericUpDownWpmA.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownWpmA_KeyPress);
			// 
			// labelWpmA
			// 
			this.labelWpmA.AutoSize = true;
			this.labelWpmA.Location = new System.Drawing.Point(69, 24);
			this.labelWpmA.Name = "labelWpmA";
			this.labelWpmA.Size = new System.Drawing.Size(35, 15);
			this.labelWpmA.TabIndex = 21;
			this.labelWpmA.Text = "WPM";
			// 
			// trackBarWpmA
			// 
			this.trackBarWpmA.AutoSize = false;
			this.trackBarWpmA.Location = new System.Drawing.Point(4, 44);
			this.trackBarWpmA.Maximum = 120;
			this.trackBarWpmA.Minimum = 5;
			this.trackBarWpmA.Name = "trackBarWpmA";
			this.trackBarWpmA.Size = new System.Drawing.Size(113, 28);
			this.trackBarWpmA.TabIndex = 20;
			this.trackBarWpmA.TabStop = false;
			this.trackBarWpmA.TickFrequency = 5;
			this.trackBarWpmA.Value = 25;
			this.trackBarWpmA.Scroll += new System.EventHandler(this.trackBarWpmA_Scroll);
            this.trackBarWpmA.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.trackBarWpmA_KeyDown);

			// 
			// labelYourCallsign
			// 
			this.labelYourCallsign.AutoSize = true;
			this.labelYourCallsign.BackColor = System.Drawing.Color.Transparent;
			this.labelYourCallsign.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelYourCallsign.Location = new System.Drawing.Point(459, 271);
			this.labelYourCallsign.Name = "labelYourCallsign";
			this.labelYourCallsign.Size = new System.Drawing.Size(80, 15);
			this.labelYourCallsign.TabIndex = 9;
			this.labelYourCallsign.Text = "Your Callsign";
			// 
			// groupBoxModeSelect
			// 
			this.groupBoxModeSelect.Controls.Add(this.radioButtonCompetition);
			this.groupBoxModeSelect.Controls.Add(this.radioButtonPracticeB);
			this.groupBoxModeSelect.Controls.Add(this.radioButtonPracticeA);
			this.groupBoxModeSelect.Enabled = false;
			this.groupBoxModeSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxModeSelect.Location = new System.Drawing.Point(463, 58);
			this.groupBoxModeSelect.Name = "groupBoxModeSelect";
			this.groupBoxModeSelect.Size = new System.Drawing.Size(120, 102);
			this.groupBoxModeSelect.TabIndex = 5;
			this.groupBoxModeSelect.TabStop = false;
			this.groupBoxModeSelect.Text = "Mode Select";
			// 
			// radioButtonCompetition
			// 
			this.radioButtonCompetition.AutoSize = true;
			this.radioButtonCompetition.Location = new System.Drawing.Point(6, 72);
			this.radioButtonCompetition.Name = "radioButtonCompetition";
			this.radioButtonCompetition.Size = new System.Drawing.Size(92, 19);
			this.radioButtonCompetition.TabIndex = 2;
			this.radioButtonCompetition.Text = "Competition";
			this.radioButtonCompetition.UseVisualStyleBackColor = true;
			this.radioButtonCompetition.CheckedChanged += new System.EventHandler(this.radioButtonCompetition_CheckedChanged);
            this.radioButtonCompetition.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.radioButtonCompetition_KeyDown);
			// 
			// radioButtonPracticeB
			// 
			this.radioButtonPracticeB.AutoSize = true;
			this.radioButtonPracticeB.Location = new System.Drawing.Point(7, 47);
			this.radioButtonPracticeB.Name = "radioButtonPracticeB";
			this.radioButtonPracticeB.Size = new System.Drawing.Size(77, 19);
			this.radioButtonPracticeB.TabIndex = 1;
			this.radioButtonPracticeB.Text = "PracticeB";
			this.radioButtonPracticeB.UseVisualStyleBackColor = true;
			this.radioButtonPracticeB.CheckedChanged += new System.EventHandler(this.radioPracticeB_CheckedChanged);
            this.radioButtonPracticeB.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.radioPracticeB_KeyDown);
			// 
			// radioButtonPracticeA
			// 
			this.radioButtonPracticeA.AutoSize = true;
			this.radioButtonPracticeA.Checked = true;
			this.radioButtonPracticeA.Location = new System.Drawing.Point(7, 21);
			this.radioButtonPracticeA.Name = "radioButtonPracticeA";
			this.radioButtonPracticeA.Size = new System.Drawing.Size(76, 19);
			this.radioButtonPracticeA.TabIndex = 0;
			this.radioButtonPracticeA.TabStop = true;
			this.radioButtonPracticeA.Text = "PracticeA";
			this.radioButtonPracticeA.UseVisualStyleBackColor = true;
			this.radioButtonPracticeA.CheckedChanged += new System.EventHandler(this.radioButtonPracticeA_CheckedChanged);
            this.radioButtonPracticeA.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.radioButtonPracticeA_KeyDown);
			// 
			// labelSpcFileName
			// 
			this.labelSpcFileName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSpcFileName.ForeColor = System.Drawing.Color.Red;
			this.labelSpcFileName.Location = new System.Drawing.Point(479, 36);
			this.labelSpcFileName.Name = "labelSpcFileName";
			this.labelSpcFileName.Size = new System.Drawing.Size(100, 23);
			this.labelSpcFileName.TabIndex = 13;
			this.labelSpcFileName.Text = "Official";
			this.labelSpcFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelSpcFileName.DoubleClick += new System.EventHandler(this.labelSpcFileName_DoubleClick);
			// 
			// labelWpmUpDown
			// 
			this.labelWpmUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWpmUpDown.ForeColor = System.Drawing.Color.DarkMagenta;
			this.labelWpmUpDown.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelWpmUpDown.Location = new System.Drawing.Point(93, 298);
			this.labelWpmUpDown.Name = "labelWpmUpDown";
			this.labelWpmUpDown.Size = new System.Drawing.Size(61, 18);
			this.labelWpmUpDown.TabIndex = 14;
			this.labelWpmUpDown.Text = "-4 WPM...";
			// 
			// labelSuddenDeath
			// 
			this.labelSuddenDeath.BackColor = System.Drawing.Color.Black;
			this.labelSuddenDeath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSuddenDeath.ForeColor = System.Drawing.Color.White;
			this.labelSuddenDeath.Location = new System.Drawing.Point(492, 163);
			this.labelSuddenDeath.Name = "labelSuddenDeath";
			this.labelSuddenDeath.Size = new System.Drawing.Size(88, 15);
			this.labelSuddenDeath.TabIndex = 15;
			this.labelSuddenDeath.Text = "Sudden Death";
			this.labelSuddenDeath.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelSuddenDeath.Visible = false;
			// 
			// buttonExit
			// 
			this.buttonExit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonExit.Image = CW_FREAK_NET.Properties.Resources.Exit_t;
			this.buttonExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonExit.Location = new System.Drawing.Point(33, 289);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(57, 25);
			this.buttonExit.TabIndex = 4;
			this.buttonExit.Text = "     &Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// buttonStop
			// 
			this.buttonStop.Enabled = false;
			this.buttonStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonStop.Image = CW_FREAK_NET.Properties.Resources.NG_t;
			this.buttonStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonStop.Location = new System.Drawing.Point(327, 289);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(57, 25);
			this.buttonStop.TabIndex = 1;
			this.buttonStop.Text = "     &Stop";
			this.buttonStop.UseVisualStyleBackColor = true;
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// buttonGo
			// 
			this.buttonGo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonGo.Image = CW_FREAK_NET.Properties.Resources.OK_t;
			this.buttonGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonGo.Location = new System.Drawing.Point(263, 289);
			this.buttonGo.Name = "buttonGo";
			this.buttonGo.Size = new System.Drawing.Size(57, 25);
			this.buttonGo.TabIndex = 2;
			this.buttonGo.Text = "      &GO";
			this.buttonGo.UseVisualStyleBackColor = true;
			this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog1";
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(589, 318);
			this.Controls.Add(this.labelSuddenDeath);
			this.Controls.Add(this.groupBoxPracticeA);
			this.Controls.Add(this.groupBoxPracticeB);
			this.Controls.Add(this.textBoxInputCall);
			this.Controls.Add(this.labelWpmUpDown);
			this.Controls.Add(this.labelSpcFileName);
			this.Controls.Add(this.groupBoxModeSelect);
			this.Controls.Add(this.labelYourCallsign);
			this.Controls.Add(this.labelVol_);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.trackBarVol);
			this.Controls.Add(this.listBoxMain);
			this.Controls.Add(this.textBoxMyCall);
			this.Controls.Add(this.buttonStop);
			this.Controls.Add(this.buttonGo);
			this.Controls.Add(this.labelEval_);
			this.Controls.Add(this.labelPts_);
			this.Controls.Add(this.labelWpm);
			this.Controls.Add(this.labelYourAnswer);
			this.Controls.Add(this.labelTrueCall);
			this.Controls.Add(this.labelNo_);
			this.Controls.Add(this.labelEvaluation);
			this.Controls.Add(this.menuStripMain);
			this.Controls.Add(this.groupBoxScoreBoard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStripMain;
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Text = "CW Freak.NET";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVol)).EndInit();
			this.groupBoxScoreBoard.ResumeLayout(false);
			this.groupBoxScoreBoard.PerformLayout();
			this.groupBoxPracticeB.ResumeLayout(false);
			this.groupBoxPracticeB.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxQsos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWpmB)).EndInit();
			this.groupBoxPracticeA.ResumeLayout(false);
			this.groupBoxPracticeA.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWpmA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWpmA)).EndInit();
			this.groupBoxModeSelect.ResumeLayout(false);
			this.groupBoxModeSelect.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

        /// <summary>
        /// FormMain_Loadイベントです。
        /// 月別、年別ベストスコアの更新確認と、
        /// 設定に応じてソフトウェアの更新確認を行う
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
			// Runs first so a monthly or yearly best from an earlier period is reset to -1 before
			// any window reads it.
			MonthlyYearlyCheck();
			// The update check, which can open a modal update window, runs only when the settings
			// allow it.
			if (setting.flag_auto_software_update)
			{
				checkLatestVersion();
			}
		}

        /// <summary>
        /// CW Freak .NETの初期化を行う
        /// debugの時のみ開発用掲示板と接続する
        /// </summary>
        public void initCwFreak()
        {
			// The debug flag selects the other pair of board addresses for the two communication
			// room windows.
			if (setting.flag_debug)
			{
				form_commnication_room_ja = new FormCommnicationRoom("https://www.calvotor.example/cgi/cw_freak_net/dev/oneline_j.cgi", setting);
				form_commnication_room = new FormCommnicationRoom("https://www.calvotor.example/cgi/cw_freak_net/dev/oneline.cgi", setting);
			}
			else
			{
				form_commnication_room_ja = new FormCommnicationRoom("https://www.calvotor.example/cgi/cw_freak_net/oneline_j.cgi", setting);
				form_commnication_room = new FormCommnicationRoom("https://www.calvotor.example/cgi/cw_freak_net/oneline.cgi", setting);
			}

			// These objects are written to the score files later by saveScore, MonthlyYearlyCheck
			// and the send-score menu.
			score_save_alltime = new ScoreSave(setting);
			score_save_month = new ScoreSave(setting);
			score_save_year = new ScoreSave(setting);

			// Makes sure a settings file exists before loadSettings reads it below; initScore and
			// initDisp run before settings are loaded, so they see the designer defaults.
			checkExistIniFile();

			makeFolders();
			initScore();
			initDisp();
			
			// From here on the stored settings drive the controls; setting the callsign text and a
			// radio button raises TextChanged and CheckedChanged, which reset score and display
			// again.
			setting.loadSettings();
			// The track bar range is 0 to 100, so a stored volume outside it makes the Value
			// setter throw.
			trackBarVol.Value = setting.vol;
			textBoxMyCall.Text = "PSE INPUT";
			if (setting.my_callsign != "")
			{
				textBoxMyCall.Text = setting.my_callsign;
			}

			// Any stored mode other than 1 or 2 selects Competition.
			if (setting.mode == MODE_PRACTICE_A)
			{
				radioButtonPracticeA.Checked = true;
			}
			else if (setting.mode == MODE_PRACTICE_B)
			{
				radioButtonPracticeB.Checked = true;
			}
			else
			{
				radioButtonCompetition.Checked = true;
			}

			// Runs after the mode is set so the score board matching the mode is shown when the
			// callsign is valid.
			checkMyCall();

			// NumericUpDown.Value throws when given a value outside Minimum and Maximum, so stored
			// speeds must lie in 5 to 120 and the QSO count in 1 to 999.
			numericUpDownWpmA.Value = setting.practiceA_speed;
			numericUpDownWpmB.Value = setting.practiceB_speed;
			numericUpDownMaxQsos.Value = setting.practiceB_max_QSOs;

			// Read default callsign data
			readOfficialCallsignDataList();

			// Focus goes to the callsign box while no callsign has been entered, and otherwise to
			// the answer box.
			if (textBoxMyCall.Text == "" || textBoxMyCall.Text == "PSE INPUT")
			{
				this.ActiveControl = this.textBoxMyCall;
			}
			else
			{
				this.ActiveControl = this.textBoxInputCall;
			}
		}

		/// <summary>
		/// 残っている更新用ファイルを削除し、
		/// 新しいバージョンがあれば更新画面を表示する
		/// </summary>
		private bool checkLatestVersion()
		{
			// Returns true only when the update window was shown, which the Software Update menu
			// uses to decide whether to show the no-update window.
			bool rc = false;

			// Files left from an earlier update are deleted; a failed delete is ignored so the
			// check still runs.
			if (File.Exists("CwFreakUpdate.exe"))
			{
				try
				{
					File.Delete("CwFreakUpdate.exe");
				}
				catch
				{
				}
			}
			if (File.Exists("CW_Freak_NET.tmp"))
			{
				try
				{
					File.Delete("CW_Freak_NET.tmp");
				}
				catch
				{
				}
			}

			OperatingSystem os = System.Environment.OSVersion;
			// Major and minor versions are tested separately, so 6.1 passes and 6.0 does not;
			// because && short-circuits, the version query through setting runs only when the OS
			// test passes.
			if ( os.Platform == PlatformID.Win32NT && os.Version.Major >= 6 && os.Version.Minor >= 1 && setting.IsExistLatestVersion())
			{
				form_software_update.ShowDialog();
				rc = true;
			}

			return rc;
		}

		/// <summary>
		/// 設定ファイルがない場合は作成する
		/// </summary>
		private void checkExistIniFile()
		{
			// A relative path, so the settings file sits in the working directory, as do the log,
			// score and csv folders.
			string ini_file_name = "./CW_Freak_NET.ini";
			if(!File.Exists(ini_file_name))
			{
				// The settings object still holds its defaults at this point, and the callsign is
				// emptied before it is written, so a first run starts without a callsign.
				setting.my_callsign = "";
				XmlSerializer serializer = new XmlSerializer(typeof(Setting));
				FileStream fs = new FileStream(ini_file_name, FileMode.Create);
				serializer.Serialize(fs, setting);
				fs.Close();
			}
		}

		/// <summary>
		/// ログフォルダ、スコアフォルダ、CSVフォルダがない場合は作成する
		/// </summary>
		private void makeFolders()
		{
			// Creates the log folder with one subfolder per mode, plus the score and csv folders;
			// writeLog calls this again so a folder deleted while running is recreated.
			if (!Directory.Exists(".\\log\\"))
			{
				Directory.CreateDirectory(".\\log\\");
			}
			if (!Directory.Exists(".\\log\\Practice_A"))
			{
				Directory.CreateDirectory(".\\log\\Practice_A\\");
			}
			if (!Directory.Exists(".\\log\\Practice_B"))
			{
				Directory.CreateDirectory(".\\log\\Practice_B\\");
			}
			if(!Directory.Exists(".\\log\\Competition\\"))
			{
				Directory.CreateDirectory(".\\log\\Competition\\");
			}
			if(!Directory.Exists(".\\score\\"))
			{
				Directory.CreateDirectory(".\\score\\");
			}
            if (!Directory.Exists(".\\csv\\"))
            {
                Directory.CreateDirectory(@".\csv\");
            }
		}
		
		/// <summary>
		/// スコア変数とゲームデータを初期化
		/// </summary>
		private void initScore()
		{
			qso_count = 1;
			total_score = 0;
  			// The speed comes from the control of the selected mode, and Competition always gets
  			// 25.
  			wpm = this.getWpm();
			max_wpm = 0;
			combo = 0;
			max_combo = 0;
			arrayListGameData.Clear();
			rank = "---";
			great_count = 0;
			soso_count = 0;
			bad_count = 0;
			terrible_count = 0;
		}
		
		/// <summary>
		/// 表示を初期化する
		/// </summary>
		private void initDisp()
		{
			// Clears the visible game: the result list, the answer box, the grade and speed
			// labels, and the combo text.
			this.labelSuddenDeath.Visible = false;
			listBoxMain.Items.Clear();
			textBoxInputCall.Text = "";
			labelEvaluation.Text = "";
			labelWpmUpDown.Text = "";
			labelScoreCombo.Text = "";
			// Only the built-in list shows a running score; with an external list the score reads
			// "---".
			if(flag_official)
			{
				this.labelScore.Text = "0";
			}
			else
			{
				this.labelScore.Text = "---";
			}
		}
		
		/// <summary>
		/// ラジオボタンのモード選択による数値を得る
		/// </summary>
		private int getModeSelect()
		{
			// Returns 0 when no mode button is checked; answerCw then takes its last branch, as
			// for Practice A, and writeLog uses the Competition folder.
			int rc = 0;

			if(radioButtonPracticeA.Checked)
			{
				rc = MODE_PRACTICE_A;
			}
			else if(radioButtonPracticeB.Checked)
			{
				rc = MODE_PRACTICE_B;
			}
			else if(radioButtonCompetition.Checked)
			{
				rc = MODE_COMPETITION;
			}
			else
			{
				rc = 0;
			}
			return rc;
		}

		/// <summary>
		/// スコアボード表示切替
		/// 1:PracticeA表示
		/// 2:PracticeB表示
		/// 3:Competition表示
		/// </summary>
		private void changeScoreBoard(int mode)
		{
			// The three group boxes sit at the same place on the form, so exactly one of them is
			// made visible for a known mode.
			if(mode == MODE_PRACTICE_A)
			{
				this.groupBoxPracticeA.Visible = true;
				this.groupBoxPracticeB.Visible = false;
				this.groupBoxScoreBoard.Visible = false;
			}
			else if(mode == MODE_PRACTICE_B)
			{
				this.groupBoxPracticeA.Visible = false;
				this.groupBoxPracticeB.Visible = true;
				this.groupBoxScoreBoard.Visible = false;
			}
			else if(mode == MODE_COMPETITION)
			{
				this.groupBoxPracticeA.Visible = false;
				this.groupBoxPracticeB.Visible = false;
				this.groupBoxScoreBoard.Visible = true;
			}
			else
			{
				// For mode 0 only the score board is hidden and the practice boxes keep their
				// visibility.
				this.groupBoxScoreBoard.Visible = false;
			}
		}

		/// <summary>
		///  次のコールサインを送信する
		/// </summary>
		private void startCw()
		{
			// Starts one call: on the first call of a game it resets the state, then locks the
			// controls, picks callsign, tone and volume, has CwGen play it and arms the timer that
			// unlocks answering.
			int qso_delay = 0;
			int qso_frqency = 0;
			double qso_volume = 0.0;
			// flag_game_end is true only before the first call of a game, so later calls keep the
			// running score.
			if(flag_game_end)
			{
				initScore();
				initDisp();
				flag_game_end = false;
			}
			
			this.textBoxMyCall.Enabled = false;
			this.groupBoxModeSelect.Enabled = false;
			// Disables the speed boxes and the volume bar and clears flag_enable_controls, so
			// Enter in the answer box cannot grade until timerPlaying fires.
			enableControls(false);
			this.buttonGo.Enabled = false;
			this.buttonStop.Enabled = true;
			
			textBoxInputCall.Text = "";
			true_callsign = getRandomCallsignFromCallData();
			qso_frqency   = getRandomFrequency();
			qso_volume    = getVolume();
			// Practice A rereads its speed box before each call, so a change made between calls
			// applies; Practice B and Competition keep the wpm that changeWPM set.
			if(getModeSelect() == MODE_PRACTICE_A)
			{
				wpm = this.getWpm();
			}

			// Wait for the next. we need to give pc some time to finalize processes.
			System.Threading.Thread.Sleep(CW_START_DELAY);
			// The value GenerateCW returns is used as the timer interval in milliseconds, so the
			// tick comes once the call has had that long to play; Timer.Interval rejects values
			// below 1.
			qso_delay = cw_gen.GenerateCW(true_callsign, qso_frqency, wpm, qso_volume);

			// Activate timer for next qso.
			this.timerPlaying.Interval = qso_delay;
			// The timer fires once, because timerPlaying_Tick disables it again.
			this.timerPlaying.Enabled = true;
			this.ActiveControl = this.textBoxInputCall;
		}
        
		/// <summary>
		/// 送信中止の設定と、モードA時のログ出力
		/// </summary>
		private void stopCW()
		{
			// Stopping the timer first keeps timerPlaying_Tick from running after the stop.
			this.timerPlaying.Enabled = false;
			
			this.buttonGo.Enabled = true;
			this.buttonStop.Enabled = false;
			// Playback is stopped before the log is written and the state is reset.
			cw_gen.StopCW();

			//If mode is Practice A then save log.
			if((getModeSelect() == MODE_PRACTICE_A) && setting.flag_save_logs && (qso_count > 1))
			{
				// Only Practice A keeps a log when stopped, and only when at least one answer was
				// recorded, which is qso_count > 1.
				writeLog(arrayListGameData, this.getDatetimeUtc());
				System.Windows.Forms.Application.DoEvents();
			}
			
			// The game state is cleared after the log is written, because writeLog reads
			// arrayListGameData and max_wpm.
			initScore();
			initDisp();
			this.ActiveControl = this.textBoxInputCall;
			this.groupBoxModeSelect.Enabled = true;
			enableControls(true);
			this.textBoxMyCall.Enabled = true;
			// Marks the game as over so the next startCw starts fresh, and sudden death is allowed
			// again.
			flag_game_end = true;
			set_suddenDeath(true);
		}

		/// <summary>
		/// 回答を評価して結果を表示する
		/// モードに応じて次のQSOへ進むか、
		/// 終了時はスコア表示、保存、ログ出力を行う
		/// </summary>
		private void answerCw()
		{
			// Grades the text in the answer box against true_callsign, updates counters, combo and
			// score, adds two lines to the result list, and then either plays the next call or
			// ends the game in the way of the current mode.
			string input_call = "";
			string qso_info1 = "";
			string qso_info2 = "";
			string qso_eval = "";
			DateTime datetime_now_utc;
			int qso_score = 0;
			int wrong_count = -1;
			int qso_delay = 0;
			int rank_no = 0;
			bool flag_monthly  = false;
			bool flag_annualy  = false;
			bool flag_alltime = false;
			
			// remove "DE " from true_callsign
			if(true_callsign.StartsWith("DE "))
			{
				// The prefix is removed from the field itself, so grading, the result line and the
				// mark line all use the bare callsign.
				true_callsign = true_callsign.Remove(0,3);
			}

            // qso_evaluation. this is very important!!
			input_call = textBoxInputCall.Text;
			// calcWrongCount returns -1 for an exact match, 100 for an empty answer, and otherwise
			// how many characters are left unmatched.
			wrong_count = calcWrongCount(input_call, true_callsign);
			// Only an exact match is Great, raises the combo and can raise max_wpm.
			if(wrong_count == -1)
			{
				evaluation = EVAL_GREAT;
				qso_eval = "Great!!";
				labelEvaluation.ForeColor = System.Drawing.Color.Blue;
				labelEvaluation.Text = "Great!!";
				great_count++;
				combo++;
				if(wpm > max_wpm)
				{
					max_wpm = wpm;
				}
			}
			else if((wrong_count <= 1) && (wrong_count < true_callsign.Length))
			{
				// So-so is at most one unmatched character while the count stays below the
				// callsign length; it and every worse grade clear sudden death and the combo.
				evaluation = EVAL_SOSO;
				qso_eval = "so-so";
				labelEvaluation.ForeColor = System.Drawing.Color.Magenta;
				labelEvaluation.Text = "so-so";
				set_suddenDeath(false);
				soso_count++;
				combo = 0;
			}
			else if(wrong_count < true_callsign.Length)
			{
				// Bad: two or more unmatched characters but fewer than the callsign length; with
				// "XX1XX" and answer "XX1YY" the count is 2 of 5.
				evaluation = EVAL_BAD;
				qso_eval = "Bad...";
				labelEvaluation.ForeColor = System.Drawing.Color.Red;
				labelEvaluation.Text = "Bad...";
				set_suddenDeath(false);
				bad_count ++;
				combo = 0;
			}
			else
			{
				// Terrible: the count is at least the callsign length, which includes 100 for an
				// empty answer.
				evaluation = EVAL_TERRIBLE;
				qso_eval = "Terrible";
				labelEvaluation.ForeColor = System.Drawing.Color.Brown;
				labelEvaluation.Text = "Terrible!";
				set_suddenDeath(false);
				terrible_count ++;
				combo = 0;
			}
			
			// set combo, max_combo
			if(combo > max_combo)
			{
				// max_combo is kept as the longest streak for the score sheet and is not reset
				// until initScore.
				max_combo = combo;
			}
			if(combo > 0)
			{
				if(getModeSelect() == MODE_COMPETITION)
				{
					labelScoreCombo.Text = combo.ToString() + " COMBO!!";
				}
				else
				{
					labelSuddenDeath.Text = combo.ToString() + " COMBO!!";
					labelSuddenDeath.ForeColor = System.Drawing.Color.Green;
					labelSuddenDeath.BackColor = System.Drawing.SystemColors.Control;
					labelSuddenDeath.Visible = true;
				}
			}
			else
			{
				if(getModeSelect() == MODE_COMPETITION)
				{
					labelScoreCombo.Text = "";
				}
				else
				{
					labelSuddenDeath.Visible = false;
				}
			}

			//make oxoxox column
			qso_info2 = get_oxoxox(input_call, true_callsign);
			//calculate score
			qso_score = calcScore(wpm, wrong_count, true_callsign.Length);
			// calcScore read combo after this answer updated it, so a Great's bonus counts the
			// Great itself and any other grade gets no bonus.
			total_score += qso_score;
			
			// make qso_info1
			qso_info1 = qso_count.ToString();
			// Builds fixed columns: number padded to 4, callsign to 16, answer to 28, then wpm;
			// PadRight never cuts, so an entry longer than its column shifts the rest of the line.
			qso_info1 = qso_info1.PadRight(4);
			qso_info1 += this.true_callsign;
			qso_info1 = qso_info1.PadRight(16);
			qso_info1 += input_call;
			qso_info1 = qso_info1.PadRight(28);
			qso_info1 += wpm.ToString();
			
			//Only Competition mode shows score.
			if((getModeSelect() == MODE_COMPETITION)&& flag_official)
			{
				// Only an official Competition game adds the points column at 32 and updates the
				// running total.
				qso_info1 = qso_info1.PadRight(32);
				qso_info1 += qso_score.ToString();
				labelScore.Text = total_score.ToString("d");
			}
            else if(!flag_official)
            {
                labelScore.Text = "---";
            }
			
			// The grade text starts at column 39 in every mode.
			qso_info1 = qso_info1.PadRight(39);
			qso_info1 += qso_eval;
			
			// Add score to score list.
			this.arrayListGameData.Add(qso_info1);
			// Each answer adds the result line and its mark line to both the list box and the log
			// data, so both always hold pairs.
			this.listBoxMain.Items.Add(qso_info1);
			this.arrayListGameData.Add(qso_info2);
			this.listBoxMain.Items.Add(qso_info2);
			// Selecting the last row scrolls the list so both new rows show, and selecting the one
			// before leaves the result line highlighted.
			this.listBoxMain.SelectedIndex = this.listBoxMain.Items.Count - 1;
			this.listBoxMain.SelectedIndex = this.listBoxMain.Items.Count - 2;
			qso_count++;
			
			//Checking sudden death
			if(getModeSelect() == MODE_COMPETITION)
			{
				// qso_count has already been raised, so the round continues while it is at most
				// 25; after the 25th answer it is 26 and play goes to the sudden-death test.
				if(qso_count <= QSO_COUNT_COMPETITION)
				{
					// The speed changes before startCw so the next call plays at the new speed.
					changeWPM(evaluation);
					startCw();
				}
				else if(is_suddenDeath() && qso_count <= QSO_LIMIT)
				{
					// Play goes past 25 only if no answer in the whole game was below Great, and
					// at most until qso_count passes 999.
					this.labelSuddenDeath.Text = "Sudden Death";
					this.labelSuddenDeath.ForeColor = System.Drawing.Color.White;
					this.labelSuddenDeath.BackColor = System.Drawing.Color.Black;
					this.labelSuddenDeath.Visible = true;
					changeWPM(evaluation);
					startCw();
				}
				else
				{
					// Game end: sudden death is reset and a single dot at 1000 Hz is played as the
					// end signal; its length is not used here.
					this.labelSuddenDeath.Visible = false;
					flag_game_end = true;
					set_suddenDeath(true);
					cw_gen.GenerateCW(".", 1000.0, wpm, getVolume());
					// One timestamp is shared by the score files, both CSV files and the log so
					// they agree.
					datetime_now_utc = getDatetimeUtc();
					System.Windows.Forms.Application.DoEvents();
					
					if(flag_official){
						// Fresh copies of the three stored bests decide which new-record marks the
						// score sheet shows; only a strictly higher score counts, so a tie is not
						// a record.
						load_score_alltime = new ScoreSave(setting);
						load_score_month   = new ScoreSave(setting);
						load_score_year    = new ScoreSave(setting);
						load_score_alltime.LoadFromBinaryFile(".\\score\\" + ExtractMyCall() + "_A.bin");
						load_score_month.LoadFromBinaryFile(".\\score\\" + ExtractMyCall() + "_M.bin");
						load_score_year.LoadFromBinaryFile(".\\score\\" + ExtractMyCall() + "_Y.bin");
						if(total_score > load_score_month.Score)
						{
							flag_monthly = true;
						}
						if(total_score > load_score_year.Score)
						{
							flag_annualy = true;
						}
						if(total_score > load_score_alltime.Score)
						{
							flag_alltime = true;
						}
						// The rank is worked out from the final total, for example 87000 gives
						// "AA".
						rank = get_rank(total_score);
						FormScoreSheet form_score_sheet = new FormScoreSheet(flag_monthly, flag_annualy, flag_alltime,
							this.callsign, rank, total_score, max_wpm, max_combo, great_count, soso_count, bad_count, terrible_count);
						form_score_sheet.ShowDialog();
						form_score_sheet.Dispose();
						
						// Saving runs after the modal score sheet is closed; saveScore compares
						// with the stored bests again before writing.
						saveScore(datetime_now_utc);
						write_csv(datetime_now_utc);
						System.Windows.Forms.Application.DoEvents();
						
						// write_local_ranking returns the row the new result took in the ranking
						// file, which is handed to an open ranking window.
						rank_no = write_local_ranking(datetime_now_utc);
						System.Windows.Forms.Application.DoEvents();
						
						// Graph, data list and ranking windows that are open are told to reload
						// the files just written.
						if(form_graph != null && !form_graph.IsDisposed)
						{
							form_graph.loadCsv(ExtractMyCall());
						}
						if(form_data_list != null && !form_data_list.IsDisposed)
						{
							form_data_list.loadCsv(ExtractMyCall());
						}
						if(form_local_ranking != null && !form_local_ranking.IsDisposed)
						{
							form_local_ranking.loadCsv(rank_no);
						}
					}
					else
					{
						// With an external list nothing is saved, and the score sheet gets rank
						// "---", score -1 and no record marks.
						rank = "---";
						total_score = -1;
						FormScoreSheet form_score_sheet = new FormScoreSheet(false, false, false,
							this.callsign, rank, total_score, max_wpm, max_combo, great_count, soso_count, bad_count, terrible_count);
						form_score_sheet.ShowDialog();
						form_score_sheet.Dispose();
					}
					
					
					// The log is written whether or not the list is official, when the settings
					// ask for it.
					if(setting.flag_save_logs)
					{
						writeLog(arrayListGameData, datetime_now_utc);
						System.Windows.Forms.Application.DoEvents();
					}
					// Controls are enabled again and focus moves to the callsign box so a new game
					// can be chosen.
					this.buttonGo.Enabled = true;
					this.buttonStop.Enabled = false;
					this.groupBoxModeSelect.Enabled = true;
					enableControls(true);
					textBoxInputCall.Text = "";
					this.textBoxMyCall.Enabled = true;
					this.labelYourCallsign.Enabled = true;
					this.ActiveControl = this.textBoxMyCall;
				}	
			}
			else if(getModeSelect() == MODE_PRACTICE_B)
			{
				// Practice B runs the number of calls in its QSO box and changes speed after each
				// answer.
				if(qso_count <= this.getMaxQsoB())
				{
					changeWPM(evaluation);
					startCw();
				}
				else
				{
					this.labelSuddenDeath.Visible = false;
					flag_game_end = true;
					set_suddenDeath(true);
					cw_gen.GenerateCW(".", 1000.0, wpm, getVolume());
					// Practice B has no score, so -1 goes to the score sheet and nothing is saved
					// apart from the optional log.
					total_score = -1;
					FormScoreSheet form_score_sheet = new FormScoreSheet(false, false, false,
						this.callsign, rank, total_score, max_wpm, max_combo, great_count, soso_count, bad_count, terrible_count);
					form_score_sheet.ShowDialog();
					form_score_sheet.Dispose();
					this.buttonGo.Enabled = true;
					this.buttonStop.Enabled = false;
					this.groupBoxModeSelect.Enabled = true;
					enableControls(true);
					textBoxInputCall.Text = "";
					this.textBoxMyCall.Enabled = true;
					this.labelYourCallsign.Enabled = true;
					this.ActiveControl = this.textBoxMyCall;
					if(setting.flag_save_logs)
					{
						datetime_now_utc = getDatetimeUtc();
						writeLog(arrayListGameData, datetime_now_utc);
					}
				}
			}
			else
			{
				// Practice A, and mode 0, keep the same speed and play on until 999 answers.
				if(qso_count <= QSO_LIMIT)
				{
					startCw();
				}
				else
				{
					this.labelSuddenDeath.Visible = false;
					flag_game_end = true;
					// Here the end-signal length arms the timer, so timerPlaying_Tick runs once
					// more after the dot has played.
					qso_delay = cw_gen.GenerateCW(".", 1000.0, wpm, getVolume());
					this.buttonGo.Enabled = true;
					this.buttonStop.Enabled = false;
					this.groupBoxModeSelect.Enabled = true;
					enableControls(true);
					textBoxInputCall.Text = "";
					this.timerPlaying.Interval = qso_delay;
					this.timerPlaying.Enabled = true;
					this.textBoxMyCall.Enabled = true;
					this.labelYourCallsign.Enabled = true;
					this.ActiveControl = this.textBoxMyCall;
					if(setting.flag_save_logs)
					{
						writeLog(arrayListGameData, this.getDatetimeUtc());
						System.Windows.Forms.Application.DoEvents();
					}
				}
			}
		}
		
		/// <summary>
		/// 間違えた文字数を数える。
		/// 完全一致なら-1、未入力なら100を返す。
		/// </summary>
		private int calcWrongCount(String input_call, String true_call)
		{
			// Counts unmatched characters: -1 for an exact match, 100 for an empty answer,
			// otherwise a greedy scan.
			int wrong_count = 0;
			
			// The exact-match test comes before the empty test, so an empty answer to an empty
			// callsign counts as exact.
			if(input_call == true_call)
			{
				wrong_count = -1;
			}
			else if(input_call == "")
			{
				wrong_count = 100;
			}
			else
			{
				// Each answer character is looked for anywhere in what remains of the true
				// callsign; on a hit the first remaining true character is removed, not the one
				// that matched, and the answer character is always removed.
				while(((true_call.Length > 0)) && (input_call.Length > 0))

				{
					for(int i = 0; i < true_call.Length; i++)
					{
						if(input_call[0] == true_call[i])
						{
							true_call = true_call.Remove(0,1);
							break;
						}        
					}
					input_call = input_call.Remove(0,1);
				}
				// The larger leftover is the count; for "XX1XX" and "XX1YY" three hits leave "XX"
				// of the callsign and nothing of the answer, so the result is 2.
				wrong_count = System.Math.Max(input_call.Length, true_call.Length);
			}
			return wrong_count;
		}
        
		/// <summary>
		/// oooxxx列作成
		/// </summary>
		private String get_oxoxox(String input_call, String true_call)
		{
			// Builds the mark line: 16 leading spaces put each mark under the matching answer
			// character, because the answer column starts at 16 in the result line.
			String qso_info = "";
			qso_info = qso_info.PadRight(16);
			if(input_call == true_call)
			{
				// An exact match gives an empty mark line, which is still added to the list as a
				// blank row.
				qso_info = "";
			}
			else
			{
				// Unlike calcWrongCount this removes the character that matched; "XX1YY" against
				// "XX1XX" gives "oooxx".
				for(int i = 0; i < input_call.Length; i++)
				{
					for(int j = 0; j < true_call.Length; j++)
					{
						if(input_call[i] == true_call[j])
						{
							true_call = true_call.Remove(j,1);
							qso_info += "o";
							break;
						}
						else if(j == (true_call.Length - 1))
						{
							qso_info += "x";
						}
					}
				}
			}
			return qso_info;
		}
		
		/// <summary>
		/// スコアを分析してランクを返す
		/// </summary>
		private string get_rank(int score)
		{
			string rc = "---";
            // The top rank needs strictly more than 180000, so 180000 itself is "SSS", while every
            // lower rank starts at its threshold.
            if(score > RANK_FREAK_SCORE)
			{
			 	rc = "Freak!";
			}
			else if(score >= RANK_SSS_SCORE)
			{
			 	rc = "SSS";
			}
			else if(score >= RANK_SS_SCORE)
			{
			 	rc = "SS";
			}
			else if(score >= RANK_Sp_SCORE)
			{
			 	rc = "S+";
			}
			else if(score >= RANK_S_SCORE)
			{
			 	rc = "S";
			}
			else if(score >= RANK_Sm_SCORE)
			{
			 	rc = "S-";
			}
			else if(score >= RANK_AAA_SCORE)
			{
			 	rc = "AAA";
			}
			else if(score >= RANK_AA_SCORE)
			{
			 	rc = "AA";
			}
			else if(score >= RANK_Ap_SCORE)
			{
			 	rc = "A+";
			}
			else if(score >= RANK_A_SCORE)
			{
			 	rc = "A";
			}
			else if(score >= RANK_Am_SCORE)
			{
			 	rc = "A-";
			}
			else if(score >= RANK_Bp_SCORE)
			{
			 	rc = "B+";
			}
			else if(score >= RANK_B_SCORE)
			{
			 	rc = "B";
			}
			else if(score >= RANK_Bm_SCORE)
			{
			 	rc = "B-";
			}
			else if(score >= RANK_Cp_SCORE)
			{
			 	rc = "C+";
			}
			else if(score >= RANK_C_SCORE)
			{
			 	rc = "C";
			}
			else if(score >= RANK_Cm_SCORE)
			{
			 	rc = "C-";
			}
			else if(score >= RANK_Dp_SCORE)
			{
			 	rc = "D+";
			}
			else if(score >= RANK_D_SCORE)
			{
			 	rc = "D";
			}
			else if(score >= RANK_Dm_SCORE)
			{
			 	rc = "D-";
			}
			else if(score >= RANK_Ep_SCORE)
			{
			 	rc = "E+";
			}
			else if(score >= RANK_E_SCORE)
			{
			 	rc = "E";
			}
			else if(score >= RANK_Em_SCORE)
			{
			 	rc = "E-";
			}
			else if(score >= RANK_Fp_SCORE)
			{
			 	rc = "F+";
			}
			else if(score >= RANK_F_SCORE)
			{
			 	rc = "F";
			}
			else if(score >= RANK_Fm_SCORE)
			{
			 	rc = "F-";
			}
			// A score below 10000, including -1, keeps "---".
			return rc;
		}

		/// <summary>
		/// WPM増減を各QSOごとに行う
		/// </summary>
		private void changeWPM(int eval)
		{
			// Practice B adds per-grade steps from the settings; Competition uses fixed steps of
			// +2, -1, -2 and -3 with a floor of 5.
			if(getModeSelect() == MODE_PRACTICE_B)
			{
				if(eval == EVAL_GREAT)
				{
					// The label shows a negative step by negating it with a minus sign written in
					// front, so -2 reads "-2WPM!" and 0 reads "+0WPM!".
					this.wpm += setting.practiceB_speed_increment_Great;
					this.labelWpmUpDown.ForeColor = System.Drawing.Color.DarkMagenta;
					if(setting.practiceB_speed_increment_Great < 0)
					{
						this.labelWpmUpDown.Text = "-" + (-setting.practiceB_speed_increment_Great).ToString() + "WPM!";
					}
					else
					{
						this.labelWpmUpDown.Text = "+" + setting.practiceB_speed_increment_Great.ToString() + "WPM!";
					}
				}
				else if(eval == EVAL_SOSO)
				{
					this.labelWpmUpDown.ForeColor = System.Drawing.Color.Teal;
					// wpm >= 5 - step is the same as wpm + step >= 5, so the step is applied when
					// it keeps the speed at 5 or more, or when it is not negative; otherwise the
					// speed is set to 5. With step -3, wpm 9 becomes 6 and wpm 7 becomes 5.
					if(wpm >= 5 - setting.practiceB_speed_increment_SoSo || setting.practiceB_speed_increment_SoSo >= 0)
					{
						this.wpm += setting.practiceB_speed_increment_SoSo;
						if(setting.practiceB_speed_increment_SoSo < 0)
						{
							this.labelWpmUpDown.Text = "-" + (-setting.practiceB_speed_increment_SoSo).ToString() + "WPM...";
						}
						else
						{
							this.labelWpmUpDown.Text = "+" + setting.practiceB_speed_increment_SoSo.ToString() + "WPM...";
						}
					}
					else
					{
						this.wpm = 5;
						this.labelWpmUpDown.Text = "5WPM";
					}
				}
				else if(eval == EVAL_BAD)
				{
					this.labelWpmUpDown.ForeColor = System.Drawing.Color.Teal;
					// Same rule with the Bad step.
					if(wpm >= 5 - setting.practiceB_speed_increment_Bad || setting.practiceB_speed_increment_Bad >= 0)
					{
						this.wpm += setting.practiceB_speed_increment_Bad;
						if(setting.practiceB_speed_increment_Bad < 0)
						{
							this.labelWpmUpDown.Text = "-" + (-setting.practiceB_speed_increment_Bad).ToString() + "WPM...";
						}
						else
						{
							this.labelWpmUpDown.Text = "+" + setting.practiceB_speed_increment_Bad.ToString() + "WPM...";
						}
					}
					else
					{
						this.wpm = 5;
						this.labelWpmUpDown.Text = "5WPM";
					}
				}
				else
				{
					this.labelWpmUpDown.ForeColor = System.Drawing.Color.Teal;
					// Same rule with the Terrible step.
					if(wpm >= 5 - setting.practiceB_speed_increment_Terrible || setting.practiceB_speed_increment_Terrible >= 0)
					{
						this.wpm += setting.practiceB_speed_increment_Terrible;
						if(setting.practiceB_speed_increment_Terrible < 0)
						{
							this.labelWpmUpDown.Text = "-" + (-setting.practiceB_speed_increment_Terrible).ToString() + "WPM...";
						}
						else
						{
							this.labelWpmUpDown.Text = "+" + setting.practiceB_speed_increment_Terrible.ToString() + "WPM...";
						}
					}
					else
					{
						this.wpm = 5;
						this.labelWpmUpDown.Text = "5WPM";
					}
				}
			}
			else
			{
				// Competition: a Great adds 2; so-so, bad and terrible subtract 1, 2 and 3, each
				// test allowing the drop only if it leaves at least 5, so Bad at 6 gives 5.
				if(eval == EVAL_GREAT)
				{
					this.wpm += 2;
					this.labelWpmUpDown.ForeColor = System.Drawing.Color.DarkMagenta;
					this.labelWpmUpDown.Text = "+2WPM!";
				}
				else if(eval == EVAL_SOSO)
				{
					this.labelWpmUpDown.ForeColor = System.Drawing.Color.Teal;
					if(wpm >= 6)
					{
						this.wpm--;
						this.labelWpmUpDown.Text = "-1WPM...";
					}
					else
					{
						this.wpm = 5;
						this.labelWpmUpDown.Text = "5WPM";
					}
				}
				else if(eval == EVAL_BAD)
				{
					this.labelWpmUpDown.ForeColor = System.Drawing.Color.Teal;
					if(wpm >= 7)
					{
						this.wpm -= 2;
						this.labelWpmUpDown.Text = "-2WPM...";
					}
					else
					{
						this.wpm = 5;
						this.labelWpmUpDown.Text = "5WPM";
					}
				}
				else
				{
					this.labelWpmUpDown.ForeColor = System.Drawing.Color.Teal;
					if(wpm >= 8)
					{
						this.wpm -= 3;
						this.labelWpmUpDown.Text = "-3WPM...";
					}
					else
					{
						this.wpm = 5;
						this.labelWpmUpDown.Text = "5WPM";
					}
				}
			}
		}
		
		/// <summary>
		/// スコア計算
		/// </summary>
		private int calcScore(int wpm, int wrong_count, int true_call_length)
		{
			// Points grow with speed and streak and shrink with errors: ((combo*5 + 30)*wpm +
			// wpm*wpm) times (length - wrong_count)/length, plus a random 0 to 8, truncated to
			// int.
			int rc = 0;
			int offset = 0;

			Random rand = new Random(System.Environment.TickCount);
			offset = rand.Next(0, 9);
			
			// An empty answer (100) or a count of at least the callsign length scores 0.
			if(wrong_count != 100)
			{
				if(wrong_count < true_call_length){
					// Because an exact match passes -1, the factor exceeds 1: combo 3, 30 wpm, 5
					// characters gives 2250 * 6/5 = 2700, plus the offset. So-so with one miss,
					// combo 0, 25 wpm, 5 characters gives 1375 * 4/5 = 1100, plus the offset.
					rc += (int)((float)((combo * 5 + 30) * wpm + wpm * wpm) * (float)(true_call_length - wrong_count) / true_call_length + offset);
				}
				else
				{
					rc = 0;
				}
			}
			else
			{
				rc = 0;
			}
			
			return rc;
		}
		
		/// <summary>
		/// 埋め込みリソースからデフォルトのcalldata.txtを読み込み
		/// </summary>
		private void readOfficialCallsignDataList()
		{
			// Loads the callsign list built into the assembly, one whole line per entry, read as
			// Shift-JIS.
			arrayListCallData.Clear();
			
			Assembly assem = Assembly.GetExecutingAssembly();
			Stream st = assem.GetManifestResourceStream("CW_FREAK_NET.calldata.txt");
			
			StreamReader sr = new StreamReader(st, Encoding.GetEncoding("shift-jis"));
			String data;
			while ((data = sr.ReadLine()) != null)
			{
				arrayListCallData.Add(data);
			}
			sr.Close();
			
			// While the built-in list is loaded, only the menu item for an external list is
			// enabled, and the label shows "Official" in red.
			this.officialToolStripMenuItem.Enabled = false;
			this.externalSpcToolStripMenuItem.Enabled = true;
			this.labelSpcFileName.Text = "Official";
			this.labelSpcFileName.ForeColor = System.Drawing.Color.Red;
		}
		
		/// <summary>
		/// 外部Super CheckをarrayListCallDataへ読み込む
		/// </summary>
		private void readExternalCallsignDataList(string file_name)
		{
			String data;
			int space;
			
			// A path that does not exist leaves the current list and flags unchanged.
			if(File.Exists(file_name))
			{
				try
				{
					// The old list is cleared before reading; any exception while reading falls
					// back to the built-in list.
					arrayListCallData.Clear();
					StreamReader sr = new StreamReader(file_name, Encoding.GetEncoding("Shift_JIS"));
					space = 0;
					data = "";
					
					while ((data = sr.ReadLine()) != null)
					{
						// Only the text before the first space is kept, so a line starting with a
						// space gives an empty entry and an empty line is added as an empty
						// string.
						space = data.IndexOf(' ');
						if(space > -1)
						{
							arrayListCallData.Add(data.Substring(0, space));
						}
						else
						{
							arrayListCallData.Add(data);
						}
					}
					sr.Close();
					// A file with no line leaves nothing to play, so the built-in list is read
					// as after a failed read.
					if(arrayListCallData.Count == 0)
					{
						this.readOfficialSpc();
						return;
					}
				
					this.officialToolStripMenuItem.Enabled = true;
					this.externalSpcToolStripMenuItem.Enabled = false;
					this.labelSpcFileName.Text = Path.GetFileName(file_name);
					this.labelSpcFileName.ForeColor = System.Drawing.Color.Navy;
					// Marks the game as unofficial, which hides the score and skips all score
					// saving.
					flag_official = false;
				}
				catch
				{
					this.readOfficialSpc();
				}
			}
		}
		
		/// <summary>
		/// arrayListCallDataからcallsignをランダムで返す
		/// 設定に応じて先頭に"DE "を付ける。
		/// </summary>
		private string getRandomCallsignFromCallData()
		{
			int num = 0;
			string rc = "";
			// Random.Next excludes its upper bound, so any index from 0 to Count - 1 can be drawn.
			num = new Random(System.Environment.TickCount).Next(0, arrayListCallData.Count);
			rc = (string)arrayListCallData[num];
			// The prefix is played as part of the call, and answerCw strips it before grading.
			if(setting.flag_add_de)
			{
				rc = "DE " + rc;
			}
			return rc;
		}
		
		/// <summary>
		/// 450～1150Hzの間でランダムに周波数を返す。
		/// </summary>
		private int getRandomFrequency()
		{
			Random rand = new Random(System.Environment.TickCount);
			// Returns 450 to 1149 because the upper bound is exclusive.
			return rand.Next(MIN_FREQ, MAX_FREQ);
		}
		
		/// <summary>
		/// trackBarVolの値を返す
		/// </summary>
		private double getVolume()
		{
			// Maps the bar's 0 to 100 to 0.0 to 1.0, so the default 50 gives 0.5.
			return (this.trackBarVol.Value / 100.0);
		}
		
		/// <summary>
		/// 選択モードのWPM値を返す
		/// </summary>
		private int getWpm()
		{
			// Competition always starts at 25 WPM.
			int rc = 25;
			if(getModeSelect() == MODE_PRACTICE_A)
			{
				rc = Convert.ToInt32(this.numericUpDownWpmA.Value);
			}
			else if(getModeSelect() == MODE_PRACTICE_B)
			{
				rc = Convert.ToInt32(this.numericUpDownWpmB.Value);
			}
			else
			{
				rc = 25;
			}
			return rc;
		}
		
		/// <summary>
		/// 練習B用上限QSO回数を返す
		/// </summary>
		private int getMaxQsoB()
		{
			// Read by answerCw after every Practice B answer to decide whether another call
			// follows.
			return Convert.ToInt32(this.numericUpDownMaxQsos.Value);
		}
		
		/// <summary>
		/// モードごとのlogフォルダへログファイルを書き出す
		/// ファイル名は[callsign][連番].log
		/// </summary>
		private void writeLog(ArrayList al, DateTime datetime)
		{
			String file_name = "";
			String output_dir = "";
			String log_header = "";
			String line = "";
			String star_line = "";
			String competition_score = "";	
			String mode_string = "";
			int i;
			int j;
			
			// Writes the game lines to the next free numbered file in the mode's log folder;
			// folders are recreated first in case one was removed.
			makeFolders();
	
			// Practice modes log no score; any other mode value, including 0, writes to the
			// Competition folder with total_score.
			if(getModeSelect() == MODE_PRACTICE_A)
			{
			            output_dir = ".\\log\\Practice_A\\";
				competition_score = "---";
				mode_string = "PracticeA";
			}
			else if(getModeSelect() == MODE_PRACTICE_B)
			{
			            output_dir = ".\\log\\Practice_B\\";
				competition_score = "---";
				mode_string = "PracticeB";
			}
			else
			{
			            output_dir = ".\\log\\Competition\\";
				competition_score = total_score.ToString();
			}
			
			// Tries numbers from 1 upward and takes the first that does not exist, so callsign
			// "XX1XX" gives XX1XX1.log, then XX1XX2.log.
			for(i = 1;i <= MAX_LOG; i++)
			{
				if(!(File.Exists(output_dir + ExtractMyCall() + i.ToString() + ".log")))
				{
					file_name = output_dir + ExtractMyCall() + i.ToString() + ".log";
					break;
				}
			}
			
			// マックスログ数を超えた場合はスキップ

			if(file_name != "")
			{
				// A new file is created and not appended to, in Shift-JIS like the other text
				// files.
				StreamWriter sw = new StreamWriter(file_name, false, Encoding.GetEncoding("Shift_JIS"));
				
				if(getModeSelect() == MODE_COMPETITION)
				{
					// The header holds the UTC time, callsign, score or mode name, max_wpm and the
					// program version.
					log_header = " " + datetime.ToString("yyyy/MM/dd HH:mm:ss") + "(UTC) " + this.callsign + " SCORE:" + competition_score + " WPM:" + max_wpm.ToString() + " " + "Ver" + setting.GetVersion();
				}
				else
				{
					log_header = " " + datetime.ToString("yyyy/MM/dd HH:mm:ss") + "(UTC) " + this.callsign + " MODE:" + mode_string + " WPM:" + max_wpm.ToString() + " " + "Ver" + setting.GetVersion();
				}
				
				// The border lines are one character longer than the header.
				for(j = 0; j < (log_header.Length + 1); j++)
				{
					star_line += "*";
					line += "-";
				}
				
				
				
				
				sw.WriteLine(star_line);
				sw.WriteLine(log_header);
				sw.WriteLine(star_line);
				sw.WriteLine();
				sw.WriteLine("No. True Call   YourAnswer  WPM pts.   Evalation");
				sw.WriteLine(line);
				
				for(int i2 = 0; i2 < al.Count; i2++)
				{
					sw.WriteLine((string)al[i2]);
				}
				sw.Close();
			}
			else
			{
				// Reached only when all 99999 numbered files exist; the game lines are then not
				// written.
				System.Windows.Forms.MessageBox.Show("Exceeded the log capacity.\r\nPlease delete unnecessary files.");
			}
		}
		
		/// <summary>
		/// /csv/[callsign].csv作成
		/// </summary>
		private void write_csv(DateTime datetime)
		{
			bool flag_header = false;
			String file_name;
			String header;
			
			String line;
			
			if(!Directory.Exists(".\\csv\\"))
			{
				Directory.CreateDirectory(".\\csv\\");
			}
			
			// Appends one row per official game to a CSV named after the extracted callsign.
			file_name = ".\\csv\\" + this.ExtractMyCall() + ".csv";
			// The header row is written only when the file is new.
			if(!File.Exists(file_name))
			{
				flag_header = true;
			}
			
			StreamWriter sw = new StreamWriter(file_name, true, Encoding.GetEncoding("Shift_JIS"));
			if(flag_header)
			{
				header = "Datetime,Score,Wpm,Call";
				sw.WriteLine(header);
			}
			// Columns are time, total score, max_wpm and the full callsign, the same as the
			// ranking file.
			line = datetime.ToString("yyyy/MM/dd HH:mm:ss") + "," + this.total_score.ToString() + "," + this.max_wpm.ToString() + "," + this.callsign;
			sw.WriteLine(line);
			
			sw.Close();
		}
		
		/// <summary>
		/// /csv/local_ranking.csv作成
		/// </summary>
		private int write_local_ranking(DateTime datetime)
		{
			// Keeps local_ranking.csv ordered by score from high to low, inserts this game's row
			// and returns its 0-based position among the data rows.
			ArrayList file_data_list = new ArrayList();
			ArrayList file_score_list = new ArrayList();
			String[] line_items; 
			
			bool flag_exists_file = false;
			String file_name = "";
			
			String header;
			String line = "";
			
			int list_index = 0;
			
			// The same row layout as write_csv, so both files share one header.
			line = datetime.ToString("yyyy/MM/dd HH:mm:ss") + "," + this.total_score.ToString() + "," + this.max_wpm.ToString() + "," + this.callsign;
			
			if(!Directory.Exists(".\\csv\\"))
			{
				Directory.CreateDirectory(".\\csv\\");
			}
			
			file_name = ".\\csv\\local_ranking.csv";
			
			if(File.Exists(file_name))
			{
				flag_exists_file = true;
			}

			
			// With no file yet, the new row is written as the only entry and its position is 0.
			if(!flag_exists_file)
			{
				StreamWriter sw_ = new StreamWriter(file_name, false, Encoding.GetEncoding("Shift_JIS"));
				header = "Datetime,Score,Wpm,Call";
				sw_.WriteLine(header);
				sw_.WriteLine(line);
				sw_.Close();
				return 0;
			}
			
			StreamReader sr = new StreamReader(file_name, Encoding.GetEncoding("Shift_JIS"));
			
			
			String data;
			while ((data = sr.ReadLine()) != null)
			{
				file_data_list.Add(data);
			}
			
			sr.Close();
			
			//remove header
			file_data_list.RemoveAt(0);
			
			// The header was dropped before parsing; the second field of each row is the score.
			for(int j = 0; j < file_data_list.Count; j++)
			{
				line_items = file_data_list[j].ToString().Split(',');
				try
				{
					// A row whose score does not parse shows "Error" and adds no score.
					file_score_list.Add(int.Parse(line_items[1]));
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Error");
				}
			}
			
			// The new row goes before the first strictly lower score, so a tie lands after the
			// existing rows: with 50000, 40000, 30000 a new 40000 takes position 2.
			for(int i = 0; i < file_score_list.Count; i++)
			{
				if(this.total_score > (int)file_score_list[i])
				{
					file_data_list.Insert(i, line);
					list_index = i;
					break;
				}
				else if(i == (file_score_list.Count - 1))
				{
					// Lower than every row, so it is appended and its position is the old row
					// count.
					file_data_list.Add(line);
					list_index = ++i;
					break;
				}
			}
			
			// The whole file is rewritten with the header and the merged rows.
			StreamWriter sw = new StreamWriter(file_name, false, Encoding.GetEncoding("Shift_JIS"));
			
			header = "Datetime,Score,Wpm,Call";
			sw.WriteLine(header);
			for(int i = 0; i < file_data_list.Count; i++)
			{
				sw.WriteLine(file_data_list[i]);
			}
			
			sw.Close();
			
			return list_index;
		}
		
		/// <summary>
		/// sudden deathの状態を設定
		/// </summary>
		private void set_suddenDeath(bool stat)
		{
			flag_sudden_deth = stat;
		}
		
		/// <summary>
		/// sudden deathの状態を返す
		/// </summary>
		private bool is_suddenDeath()
		{
			return flag_sudden_deth;
		}

		/// <summary>
		/// コントロールの動作許可
		/// </summary>
		private void enableControls(bool stat)
		{
			// Does not touch the mode box; callers enable and disable it separately.
			this.flag_enable_controls = stat;
			this.groupBoxPracticeA.Enabled = stat;
			this.groupBoxPracticeB.Enabled = stat;
			this.labelVol_.Enabled = stat;
			this.trackBarVol.Enabled = stat;
		}
		
		/// <summary>
		/// コントロールの動作許可状態を返す
		/// </summary>
		private bool isEnableControls()
		{
			return this.flag_enable_controls;
		}
		
		/// <summary>
		/// MyCallステータスチェック
		/// </summary>
		private void checkMyCall()
		{
			// No usable callsign when the box is empty, has a space after its first character (as
			// "PSE INPUT" does), or ExtractMyCall gives an empty string; then play, the mode box
			// and the network and local menus are disabled.
			if(this.textBoxMyCall.Text == "" || this.textBoxMyCall.Text.IndexOf(" ") > 0 || ExtractMyCall() == "")
			{
				this.labelScoreCall.ForeColor = System.Drawing.Color.Navy;
				this.groupBoxScoreBoard.Text = "CW Freak .NET";
				this.labelScoreCall.Text = "by CALVOTOR";
				this.buttonGo.Enabled = false;
				this.textBoxInputCall.Enabled = false;
				this.groupBoxModeSelect.Enabled = false;
				this.groupBoxPracticeA.Visible = false;
				this.groupBoxPracticeB.Visible = false;
				this.groupBoxScoreBoard.Visible = true;
				this.networkToolStripMenuItem.Enabled = false;
				this.localToolStripMenuItem.Enabled = false;
			}
			else
			{
				this.labelScoreCall.ForeColor = System.Drawing.SystemColors.ControlText;
				this.groupBoxScoreBoard.Text = "Score Board";
				this.labelScoreCall.Text = this.textBoxMyCall.Text;
				this.buttonGo.Enabled = true;
				this.textBoxInputCall.Enabled = true;
				this.groupBoxModeSelect.Enabled = true;
				// A valid callsign shows the group box of the selected mode instead of the score
				// board.
				changeScoreBoard(getModeSelect());
				this.networkToolStripMenuItem.Enabled = true;
				this.localToolStripMenuItem.Enabled = true;
			}
			// The callsign field is set only here, so the ExtractMyCall test above sees the
			// previous text; textBoxMyCall_TextChanged calls this method twice so the second pass
			// tests the new text.
			this.callsign = this.textBoxMyCall.Text;
		}
		
		/// <summary>
		/// binファイルへ保存
		/// </summary>
		private void saveScore(DateTime datetime_now_utc)
		{
			
			if(!Directory.Exists(".\\score\\"))
			{
				Directory.CreateDirectory(".\\score\\");
			}
			
			// Missing best-score files are first created with score -1, so any score of 0 or more
			// beats them, and then all three are read back.
			load_score_alltime = new ScoreSave(setting);
			load_score_month   = new ScoreSave(setting);
			load_score_year    = new ScoreSave(setting);
			
			if(!File.Exists(".\\score\\" + ExtractMyCall() + "_A.bin"))
			{
				score_save_alltime.Datetime = datetime_now_utc;
				score_save_alltime.Callsign = this.callsign;
				score_save_alltime.Score    = -1;
				score_save_alltime.Wpm      = -1;
				score_save_alltime.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_A.bin");
			}
			if(!File.Exists(".\\score\\" + ExtractMyCall() + "_M.bin"))
			{
				score_save_month.Datetime = datetime_now_utc;
				score_save_month.Callsign = this.callsign;
				score_save_month.Score    = -1;
				score_save_month.Wpm      = -1;
				score_save_month.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_M.bin");
			}
			if(!File.Exists(".\\score\\" + ExtractMyCall() + "_Y.bin"))
			{
				score_save_year.Datetime = datetime_now_utc;
				score_save_year.Callsign = this.callsign;
				score_save_year.Score    = -1;
				score_save_year.Wpm      = -1;
				score_save_year.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_Y.bin");
			}
			
			load_score_alltime.LoadFromBinaryFile(".\\score\\" + ExtractMyCall() + "_A.bin");
			load_score_month.LoadFromBinaryFile(".\\score\\" + ExtractMyCall() + "_M.bin");
			load_score_year.LoadFromBinaryFile(".\\score\\" + ExtractMyCall() + "_Y.bin");
			// The all-time best is replaced only by a strictly higher score.
			if(total_score > load_score_alltime.Score)
			{
				score_save_alltime.Datetime = datetime_now_utc;
				score_save_alltime.Year     = datetime_now_utc.Year;
				score_save_alltime.Month    = datetime_now_utc.Month;
				score_save_alltime.Callsign = this.callsign;
				score_save_alltime.Score    = total_score;
				score_save_alltime.Wpm      = max_wpm;
				score_save_alltime.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_A.bin");
			}
			// Year*100 + month orders months across years: a December entry of the year before
			// gives (Y-1)*100 + 12, lower than Y*100 + 1 for January, so the first game of a new
			// month replaces the monthly best whatever its score.
			if((datetime_now_utc.Year * 100 + datetime_now_utc.Month) > ((load_score_month.Datetime.Year * 100 + load_score_month.Datetime.Month)))
			{
				score_save_month.Datetime = datetime_now_utc;
				score_save_month.Year     = datetime_now_utc.Year;
				score_save_month.Month    = datetime_now_utc.Month;
				score_save_month.Callsign = this.callsign;
				score_save_month.Score    = total_score;
				score_save_month.Wpm      = max_wpm;
				score_save_month.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_M.bin");
			}
			else if(total_score > load_score_month.Score)
			{
				// Within the same month only a strictly higher score replaces it.
				score_save_month.Datetime = datetime_now_utc;
				score_save_month.Year     = datetime_now_utc.Year;
				score_save_month.Month    = datetime_now_utc.Month;
				score_save_month.Callsign = this.callsign;
				score_save_month.Score    = total_score;
				score_save_month.Wpm      = max_wpm;
				score_save_month.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_M.bin");
			}
			// The yearly best follows the same rule with the year alone.
			if(datetime_now_utc.Year > load_score_year.Datetime.Year)
			{
				score_save_year.Datetime = datetime_now_utc;
				score_save_year.Year     = datetime_now_utc.Year;
				score_save_year.Month    = datetime_now_utc.Month;
				score_save_year.Callsign = this.callsign;
				score_save_year.Score    = total_score;
				score_save_year.Wpm      = max_wpm;
				score_save_year.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_Y.bin");
			}
			else if(total_score > load_score_year.Score)
			{
				score_save_year.Datetime = datetime_now_utc;
				score_save_year.Year     = datetime_now_utc.Year;
				score_save_year.Month    = datetime_now_utc.Month;
				score_save_year.Callsign = this.callsign;
				score_save_year.Score    = total_score;
				score_save_year.Wpm      = max_wpm;
				score_save_year.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_Y.bin");
			}
		}
		
		/// <summary>
		/// 月別、年別ベストスコアのチェック
		/// </summary>
		public bool MonthlyYearlyCheck()
		{
			// Resets the monthly or yearly best to -1 when its file is from an earlier month or
			// year, and returns true if either file was reset.
			bool rc = false;
			DateTime datetime;

			datetime = this.getDatetimeUtc();
			
			// The constructor runs initCwFreak first, so callsign is already set by checkMyCall. An
			// empty callsign skips all checks.
			if(callsign != "")
			{
				// Only existing files are checked; missing ones are created later by saveScore or
				// the send-score menu.
				if(!Directory.Exists(".\\score\\"))
				{
					Directory.CreateDirectory(".\\score\\");
				}
				
				load_score_month = new ScoreSave(setting);
				load_score_year  = new ScoreSave(setting);
				
				if(File.Exists(".\\score\\" + ExtractMyCall() + "_M.bin"))
				{
					load_score_month.LoadFromBinaryFile(".\\score\\" + ExtractMyCall() + "_M.bin");
					// The file's time is compared with the current UTC time, so the first check in
					// a new month sets the stored best to -1.
					if((datetime.Year * 100 + datetime.Month) > ((load_score_month.Datetime.Year * 100 + load_score_month.Datetime.Month)))
					{
						score_save_month.Datetime = datetime;
						score_save_month.Year     = datetime.Year;
						score_save_month.Month    = datetime.Month;
						score_save_month.Callsign = this.callsign;
						score_save_month.Score    = -1;
						score_save_month.Wpm      = -1;
						score_save_month.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_M.bin");
						rc = true;
					}
				}
				
				if(File.Exists(".\\score\\" + ExtractMyCall() + "_Y.bin"))
				{
					load_score_year.LoadFromBinaryFile(".\\score\\" + ExtractMyCall() + "_Y.bin");
					// A new year likewise sets the yearly best to -1.
					if(datetime.Year > load_score_year.Datetime.Year)
					{
						score_save_year.Datetime = datetime;
						score_save_year.Year     = datetime.Year;
						score_save_year.Month    = datetime.Month;
						score_save_year.Callsign = this.callsign;
						score_save_year.Score    = -1;
						score_save_year.Wpm      = -1;
						score_save_year.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_Y.bin");
						rc = true;
					}
				}
			}

			return rc;
		}
		
		/// <summary>
		/// スラッシュ入のコールサインから「コールサイン記号が長い方の部分」or「本来コールサインの部分」をファイル名に想定
		/// </summary>
		public string ExtractMyCall()
		{
			// Chooses the part of a callsign used in file names: without a slash the whole
			// callsign is used.
			String rc = "";
			// IndexOf returns -1 when there is no slash, which takes the whole callsign.
			if(callsign.IndexOf("/") < 0)
			{
				rc = callsign;
			}
			else if((callsign.IndexOf("/")) >= callsign.Length / 2 - 0.5)
			{
				// A slash at or after the middle keeps the part before the first slash: "XX1XX/1"
				// has its slash at 5, and 7 / 2 in integer division is 3, so 5 >= 2.5 gives
				// "XX1XX".
				rc = callsign.Substring(0, callsign.IndexOf("/"));
				while(rc.IndexOf("/") > 0)
				{
					if((rc.IndexOf("/")) >= rc.Length / 2.0)
					{
						rc = rc.Substring(0, rc.IndexOf("/"));
					}
					else if((rc.IndexOf("/")) < rc.Length / 2.0)
					{
						rc = rc.Substring(rc.LastIndexOf("/") + 1);
					}
					else
					{
						rc = callsign;
					}
				}
			}
			else if((callsign.IndexOf("/")) < callsign.Length / 2)
			{
				// A slash before the middle keeps the part after the last slash: "1/XX1XX" gives
				// "XX1XX".
				rc = callsign.Substring(callsign.LastIndexOf("/") + 1);
				while(rc.IndexOf("/") > 0)
				{
					if((rc.IndexOf("/")) >= rc.Length / 2.0)
					{
						rc = rc.Substring(0, rc.IndexOf("/"));
					}
					else if((rc.IndexOf("/")) < rc.Length / 2.0)
					{
						rc = rc.Substring(rc.LastIndexOf("/") + 1);
					}
					else
					{
						rc = callsign;
					}
				}

			}
			else
			{
				rc = callsign;
			}
			return rc; 
		}
		
		/// <summary>
		///  callsign取得
		/// </summary>
		public string GetMyCall()
		{
			return callsign;
		}
		
		/// <summary>
		/// 外部Super Check読み込み
		/// </summary>
		private void readExternalSpc()
		{
			// Lets the user pick a .spc file from the working directory; on OK the list is loaded
			// and the game state is reset, and on cancel nothing changes.
			this.openFileDialog.FileName = "";
			this.openFileDialog.InitialDirectory = Environment.CurrentDirectory;
			this.openFileDialog.Filter = "Super Check for zLog (*.spc)|*.spc";
			
			this.openFileDialog.CheckFileExists = true;
			this.openFileDialog.CheckPathExists = true;
			if( this.openFileDialog.ShowDialog() ==  DialogResult.OK )
			{
				// Reset happens after loading so initDisp sees the new flag_official and shows
				// "---" for an external list.
				this.readExternalCallsignDataList(this.openFileDialog.FileName);
				this.initScore();
				this.initDisp();
			}
		}

		/// <summary>
		/// 内蔵Super Check読み込み
		/// </summary>
		private void readOfficialSpc()
		{
			// The flag is set before initDisp so the score label shows "0" again.
			flag_official = true;
			this.readOfficialCallsignDataList();
			this.initScore();
			this.initDisp();
		}

		/// <summary>
		/// 種別(M:月別 Y:年別 A:全期間)のネットワークランキングを表示する
		/// </summary>
		public void ShowNetworkRanking(string type)
		{
			// Opens a modal ranking window for "M", "Y" or "A"; any other string opens nothing.
			if (type == "M")
			{
				var form = new FormNetworkRanking ("M", setting);
				form.form_main = this;
				form.ShowDialog ();
				form.Dispose ();
			}
		    if (type == "Y")
		    {
				var form = new FormNetworkRanking ("Y", setting);
				form.form_main = this;
				form.ShowDialog ();
				form.Dispose ();
			} 
			if (type == "A")
			{
				var form = new FormNetworkRanking ("A", setting);
				form.form_main = this;
				form.ShowDialog ();
				form.Dispose ();
			} 
		}

		/// <summary>
		/// UTC時間の取得
		/// </summary>
		public System.DateTime getDatetimeUtc()
		{
			DateTime datetime = DateTime.UtcNow;

			return datetime;
		}

		/// <summary>
		/// 送信終了後にコントロールを操作可能にする
		/// </summary>
		private void timerPlaying_Tick(object sender, System.EventArgs e)
		{
			// One-shot end of playback: stops the timer, allows answers again and re-enables the
			// Practice A speed box and the volume bar.
			this.timerPlaying.Enabled = false;
			this.flag_enable_controls = true;
			this.groupBoxPracticeA.Enabled = true;
			this.labelVol_.Enabled = true;
			this.trackBarVol.Enabled = true;
		}

		private void buttonExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonGo_Click(object sender, System.EventArgs e)
		{
			startCw();
		}

		private void textBoxInputCall_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter starts a call while GO is enabled, which is between calls of a game too, and
			// otherwise grades the answer once playback has ended.
			if(e.KeyCode == Keys.Enter)
			{
				if(buttonGo.Enabled)
				{
					startCw();
				}
				else if(isEnableControls())
				{
					answerCw();
				}
			}
			else if(e.KeyCode == Keys.Escape)
			{
				// Escape stops a running game.
				if(buttonStop.Enabled)
				{
					stopCW();
				}
			}
			else if((e.KeyCode == Keys.U) && (e.Shift))
			{
				// Shift+U lowers and Shift+Y raises the speed of the selected practice mode by 1,
				// within the box's limits, only while that group box is enabled.
				if((getModeSelect() == MODE_PRACTICE_A) && groupBoxPracticeA.Enabled == true)
				{
					if(this.numericUpDownWpmA.Minimum < this.numericUpDownWpmA.Value)
					{
						this.numericUpDownWpmA.Value--;
					}
					// Tells textBoxInputCall_KeyPress to swallow the letter this keystroke types.
					pressed_shift_key = true;
				}
				else if((getModeSelect() == MODE_PRACTICE_B) && groupBoxPracticeB.Enabled == true)
				{
					if(this.numericUpDownWpmB.Minimum < this.numericUpDownWpmB.Value)
					{
						this.numericUpDownWpmB.Value--;
					}
					pressed_shift_key = true;
				}
			}
			else if ((e.KeyCode == Keys.Y) && (e.Shift))
			{
				if((getModeSelect() == MODE_PRACTICE_A) && groupBoxPracticeA.Enabled == true)
				{
					if(this.numericUpDownWpmA.Maximum > this.numericUpDownWpmA.Value)
					{
						this.numericUpDownWpmA.Value++;
					}
					pressed_shift_key = true;
				}
				else if((getModeSelect() == MODE_PRACTICE_B) && groupBoxPracticeB.Enabled == true)
				{
					if(this.numericUpDownWpmB.Maximum > this.numericUpDownWpmB.Value)
					{
						this.numericUpDownWpmB.Value++;
					}
					pressed_shift_key = true;
				}
			}
			else if ((e.KeyCode == Keys.M) && (e.Shift))
			{
				// Shift+M cycles Practice A, Practice B, Competition, and back to Practice A, only
				// while the mode box is enabled.
				if(groupBoxModeSelect.Enabled == true)
				{
					if(getModeSelect() == MODE_PRACTICE_A)
					{
						this.radioButtonPracticeB.Checked = true;
					}
					else if(getModeSelect() == MODE_PRACTICE_B)
					{
						this.radioButtonCompetition.Checked = true;
					}
					else
					{
						this.radioButtonPracticeA.Checked = true;
					}
					pressed_shift_key = true;
				}
			}
		}

		private void buttonStop_Click(object sender, System.EventArgs e)
		{
			stopCW();
		}

		private void textBoxMyCall_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter and Escape move focus to the answer box; Escape also stops a running game.
			if(e.KeyCode == Keys.Enter)
			{
				this.ActiveControl = textBoxInputCall;
			}
			else if(e.KeyCode == Keys.Escape)
			{
			 	this.ActiveControl = textBoxInputCall;
				if(buttonStop.Enabled)
				{
					stopCW();
				}
			}
		}

		private void textBoxMyCall_TextChanged(object sender, EventArgs e)
		{
			// Graph and data list windows show the old callsign's files, so they are closed when
			// the callsign changes.
			if(form_graph != null && !form_graph.IsDisposed)
			{
				form_graph.Close();
			}
			if(form_data_list != null && !form_data_list.IsDisposed)
			{
				form_data_list.Close();
			}
			
			// Runs again after the reset because the first pass tested the previous callsign, as
			// described in checkMyCall.
			checkMyCall();
			initScore();
			initDisp();
			checkMyCall();
		}

		private void textBoxMyCall_KeyPress(object sender, KeyPressEventArgs e)
		{
			//制限文字数
			if(textBoxMyCall.Text.Length >= 12)
			{
				// Once the text reaches 12 characters every key but Backspace is swallowed.
				int iPushKeyCode = (int)e.KeyChar;
				if(iPushKeyCode != (int)Keys.Back)
				{
					e.Handled = true;
				}
 			}
			
			//記号入力無効設定
			if(e.KeyChar == '\r')
			{
				// Enter and Escape characters are swallowed here; their actions run in
				// textBoxMyCall_KeyDown.
				e.Handled = true;
			}
			else if(e.KeyChar == '\x1b')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ' ')
			{
				// Space moves focus to the answer box; the symbol list that follows blocks
				// punctuation but not '/' or '-'.
				e.Handled = true;
				this.ActiveControl = textBoxInputCall;
			}
			else if(e.KeyChar == ';')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ':')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ']')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ',')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '.')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '\\')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '@')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '[')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '^')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '+')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '*')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '}')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '<')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '>')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '?')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '_')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '=')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '~')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '|')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '`')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '{')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '!')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '"')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '#')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '$')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '%')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '&')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '\'')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '(')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ')')
			{
				e.Handled = true;
			}
		}

		private void textBoxInputCall_KeyPress(object sender, KeyPressEventArgs e)
		{
			//制限文字数
			if(textBoxInputCall.Text.Length >= 12)
			{
				// The answer box has the same 12-character limit as the callsign box.
				int iPushKeyCode = (int)e.KeyChar;
				if(iPushKeyCode != (int)Keys.Back)
				{
					e.Handled = true;
				}
 			}
			
			//記号入力無効設定
			if(e.KeyChar == '\r')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '\x1b')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ' ')
			{
				// Space jumps to the callsign box and selects its text for retyping.
				e.Handled = true;
				this.ActiveControl = textBoxMyCall;
				textBoxMyCall.SelectAll();
			}
			else if(e.KeyChar == ';')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ':')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ']')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ',')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '.')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '\\')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '@')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '[')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '-')
			{
				// Unlike the callsign box, the answer box also blocks '-'; '/' is allowed in both.
				e.Handled = true;
			}
			else if(e.KeyChar == '^')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '+')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '*')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '}')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '<')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '>')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '?')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '_')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '=')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '~')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '|')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '`')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '{')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '!')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '"')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '#')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '$')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '%')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '&')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '\'')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == '(')
			{
				e.Handled = true;
			}
			else if(e.KeyChar == ')')
			{
				e.Handled = true;
			}
			else if(pressed_shift_key)
			{
				// The letter typed with a Shift shortcut is swallowed once, so it does not land in
				// the answer.
				pressed_shift_key = false;
				e.Handled = true;
			}
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The about and settings windows are created once and reused, receiving the current
			// setting object before each show.
			form_about.setting = this.setting;
			form_about.ShowDialog();
		}

		private void communicationRoomJAToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Both communication room windows are created once in initCwFreak and shown modally
			// again each time.
			form_commnication_room_ja.form_main = this;
			form_commnication_room_ja.ShowDialog();
		}

		private void communicationRoomToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			form_commnication_room.form_main = this;
			form_commnication_room.ShowDialog();
		}

		private void settingsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		 	// Owner is set so the settings window belongs to the main window.
		 	form_options.setting = this.setting;
		 	form_options.Owner = this;
		 	form_options.ShowDialog();
		}

		private void sendScoreToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Before the send window opens, stale monthly and yearly bests are reset and missing
			// score files are created with -1, so the window always finds three files for the
			// callsign.
			FormSendScores form_send_score = new FormSendScores(setting);

            DateTime datetime_now_utc = this.getDatetimeUtc();
            
            // Runs before the placeholder files are written, so only files that already existed
            // are checked for a new period.
            MonthlyYearlyCheck();
			if(!Directory.Exists(".\\score\\"))
			{
				Directory.CreateDirectory(".\\score\\");
			}
			if(!File.Exists(".\\score\\" + ExtractMyCall() + "_A.bin"))
			{
				score_save_alltime.Datetime = datetime_now_utc;
				score_save_alltime.Year     = datetime_now_utc.Year;
				score_save_alltime.Month    = datetime_now_utc.Month;
				score_save_alltime.Callsign = this.callsign;
				score_save_alltime.Score    = -1;
				score_save_alltime.Wpm      = -1;
				score_save_alltime.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_A.bin");
			}
			if(!File.Exists(".\\score\\" + ExtractMyCall() + "_M.bin"))
			{
				score_save_month.Datetime = datetime_now_utc;
				score_save_month.Year     = datetime_now_utc.Year;
				score_save_month.Month    = datetime_now_utc.Month;
				score_save_month.Callsign = this.callsign;
				score_save_month.Score    = -1;
				score_save_month.Wpm      = -1;
				score_save_month.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_M.bin");
			}
			if(!File.Exists(".\\score\\" + ExtractMyCall() + "_Y.bin"))
			{
				score_save_year.Datetime = datetime_now_utc;
				score_save_year.Year     = datetime_now_utc.Year;
				score_save_year.Month    = datetime_now_utc.Month;
				score_save_year.Callsign = this.callsign;
				score_save_year.Score    = -1;
				score_save_year.Wpm      = -1;
				score_save_year.SaveToBinaryFile(".\\score\\" + ExtractMyCall() + "_Y.bin");
			}
			// The send window gets this form so it can read the callsign and other public members.
			form_send_score.form_main = this;
			form_send_score.ShowDialog();
			form_send_score.Dispose();
		}

		private void networkRankingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The ranking menu opens the monthly ranking.
			FormNetworkRanking form = new FormNetworkRanking("M", this.setting);
			form.form_main = this;
			form.ShowDialog();
			form.Dispose();
		}

		private void radioButtonPracticeA_CheckedChanged(object sender, System.EventArgs e)
		{
			// Any mode change shows the matching group box and resets the game; CheckedChanged
			// fires for the button that was unchecked as well, so this can run twice per change.
			changeScoreBoard(getModeSelect());
			initScore();
			initDisp();
		}

		private void radioPracticeB_CheckedChanged(object sender, System.EventArgs e)
		{
			changeScoreBoard(getModeSelect());
			initScore();
			initDisp();
		}

		private void radioButtonCompetition_CheckedChanged(object sender, System.EventArgs e)
		{
			changeScoreBoard(getModeSelect());
			initScore();
			initDisp();
		}

		private void trackBarVol_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on the volume bar starts a call and Escape returns focus to the answer box,
			// only while GO is enabled.
			if(buttonGo.Enabled)
			{
				if(e.KeyCode == Keys.Enter)
				{
					startCw();
				}
				else if(e.KeyCode == Keys.Escape)
				{
				 	this.ActiveControl = textBoxInputCall;
				}
			}
		}

		private void radioButtonPracticeA_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on a mode button starts a call, and Escape returns focus to the answer box.
			if(e.KeyCode == Keys.Enter)
			{
				startCw();
			}
			else if(e.KeyCode == Keys.Escape)
			{
				this.ActiveControl = textBoxInputCall;
			}
		}

		private void radioPracticeB_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				startCw();
			}
			else if(e.KeyCode == Keys.Escape)
			{
				this.ActiveControl = textBoxInputCall;
			}
		}

		private void radioButtonCompetition_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				startCw();
			}
			else if(e.KeyCode == Keys.Escape)
			{
				this.ActiveControl = textBoxInputCall;
			}
		}

		private void trackBarWpmA_Scroll(object sender, System.EventArgs e)
		{
			// The bar and the box both span 5 to 120, so each always accepts the other's value;
			// their two handlers keep them equal.
			this.numericUpDownWpmA.Value = this.trackBarWpmA.Value;
		}

		private void numericUpDownWpmA_ValueChanged(object sender, System.EventArgs e)
		{
			this.trackBarWpmA.Value = Convert.ToInt32(this.numericUpDownWpmA.Value);
		}

		private void trackBarVol_Scroll(object sender, System.EventArgs e)
		{
			// The volume is stored in setting at once but written to the settings file only on
			// close, when the remember option is on.
			this.setting.vol = trackBarVol.Value;
		}

		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			string ini_file_name = "./CW_Freak_NET.ini";

			// Saving the volume rewrites the whole settings object as XML.
			if(this.setting.flag_remember_vol)
			{
				this.setting.vol = this.trackBarVol.Value;
				XmlSerializer serializer = new XmlSerializer(typeof(Setting));
				FileStream fs = new FileStream(ini_file_name, FileMode.Create);
				serializer.Serialize(fs, this.setting);
				fs.Close();
			}
			// When no callsign was stored, the current text of the callsign box is stored,
			// whatever it holds.
			if(this.setting.my_callsign == "")
			{
				this.setting.my_callsign = this.textBoxMyCall.Text;
				XmlSerializer serializer = new XmlSerializer(typeof(Setting));
				FileStream fs = new FileStream(ini_file_name, FileMode.Create);
				serializer.Serialize(fs, this.setting);
				fs.Close();
			}
		}

		private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Only one graph window exists at a time; an open one is activated instead of creating
			// another.
			if(form_graph == null || form_graph.IsDisposed)
			{
				form_graph = new FormGraph(ExtractMyCall());
				form_graph.form_main = this;
				// An open data list is linked to the new graph window.
				if(form_data_list != null && !form_data_list.IsDisposed)
				{
					form_data_list.form_graph = this.form_graph;
				}
				form_graph.Show();
			}
			else
			{
				form_graph.Activate();
			}
		}

		private void dataToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// One data list window at a time, linked to an open graph window if there is one.
			if(form_data_list == null || form_data_list.IsDisposed)
			{
				form_data_list = new FormlDataList(ExtractMyCall());
				form_data_list.form_main = this;
				if(form_graph != null && !form_graph.IsDisposed)
				{
					form_data_list.form_graph = this.form_graph;
				}
				form_data_list.Show();
			}
			else
			{
				form_data_list.Activate();
			}
		}

		private void FormMain_Shown(object sender, EventArgs e)
		{
			// A callsign without spaces gets the answer box focused; the placeholder text, which
			// has a space, is focused and selected for retyping.
			if(textBoxMyCall.Text.IndexOf(" ") < 0)
			{
				this.textBoxInputCall.Focus();
			}
			else
			{
				this.textBoxMyCall.Focus();
				this.textBoxMyCall.SelectAll();
			}
		}

		private void textBoxMyCall_MouseDown(object sender, MouseEventArgs e)
		{
		
		}

		private void numericUpDownWpmB_KeyPress(object sender, KeyPressEventArgs e)
		{
			
		}

		private void numericUpDownMaxQsos_KeyPress(object sender, KeyPressEventArgs e)
		{
			
		}

		private void listBoxMain_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the result list starts a call and Escape returns focus to the answer box,
			// only while GO is enabled.
			if(buttonGo.Enabled)
			{
				if(e.KeyCode == Keys.Enter)
				{
					startCw();
				}
				else if(e.KeyCode == Keys.Escape)
				{
				 	this.ActiveControl = textBoxInputCall;
				}
			}
		}

		private void numericUpDownWpmA_KeyPress(object sender, KeyPressEventArgs e)
		{
			
		}

		private void numericUpDownWpmA_KeyDown(object sender, KeyEventArgs e)
		{
			
		}

		[System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Enter and Escape on the number boxes are handled here and not in their KeyDown
			// events; returning true marks the key as handled.
			if(this.numericUpDownWpmA.Focused &&
				((keyData & Keys.KeyCode) == Keys.Enter))
			{
				if(buttonGo.Enabled)
				{
					startCw();
				}
				else
				{
				 	// Enter in the Practice A speed box grades the answer when GO is disabled,
				 	// then focus returns to the answer box.
				 	this.answerCw();
				 	this.ActiveControl = textBoxInputCall;
				}
				return true;
			}
			else if(this.numericUpDownWpmA.Focused &&
				((keyData & Keys.KeyCode) == Keys.Escape))
			{
				this.ActiveControl = textBoxInputCall;
				return true;
			}
			else if(this.numericUpDownWpmB.Focused &&
				((keyData & Keys.KeyCode) == Keys.Enter))
			{
				// In the Practice B boxes, Enter only starts a call and never grades.
				if(buttonGo.Enabled)
				{
					startCw();
				}
				return true;
			}
			else if(this.numericUpDownWpmB.Focused &&
				((keyData & Keys.KeyCode) == Keys.Escape))
			{
				this.ActiveControl = textBoxInputCall;
				return true;
			}
			else if(this.numericUpDownMaxQsos.Focused &&
				((keyData & Keys.KeyCode) == Keys.Enter))
			{
				if(buttonGo.Enabled)
				{
					startCw();
				}
				return true;
			}
			else if(this.numericUpDownMaxQsos.Focused &&
				((keyData & Keys.KeyCode) == Keys.Escape))
			{
			 	this.ActiveControl = textBoxInputCall;
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void trackBarWpmA_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on the Practice A speed bar starts a call between games or grades an answer
			// during one; Escape returns focus to the answer box.
			if(buttonGo.Enabled)
			{
				if(e.KeyCode == Keys.Enter)
				{
					startCw();
				}
				else if(e.KeyCode == Keys.Escape)
				{
				 	this.ActiveControl = textBoxInputCall;
				}
			}
			else
			{
				// During a game Enter grades at once, without waiting for flag_enable_controls.
				if(e.KeyCode == Keys.Enter)
				{
				 	answerCw();
					this.ActiveControl = textBoxInputCall;
				}
				else if(e.KeyCode == Keys.Escape)
				{
				 	this.ActiveControl = textBoxInputCall;
				}
			}
		}

		private void localRankingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// One local ranking window at a time; an open one is activated.
			if(form_local_ranking == null || form_local_ranking.IsDisposed)
			{
				form_local_ranking = new FormLocalRanking();
				form_local_ranking.form_main = this;
				form_local_ranking.Show();
			}
			else
			{
				form_local_ranking.Activate();
			}
		}

		private void externalSpcToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.readExternalSpc();
		}

		private void officialToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.readOfficialSpc();
		}

		private void labelSpcFileName_DoubleClick(object sender, System.EventArgs e)
		{
			this.readExternalSpc();
		}

        private void labelEval__Click(object sender, EventArgs e)
        {

        }

        private void softwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// checkLatestVersion returns false both when no update exists and when the OS test
			// fails, and then the no-update window is shown.
			if(!checkLatestVersion())
			{
				form_no_update.ShowDialog();
			}
		}
	}
}
