/*
 * Edits the program's settings in a modal dialog. On Load, getSettings copies the current Setting
 * object into the temp_ fields and into the controls. From then on, each control's change handler
 * writes its new value into the matching temp_ field. Only the Save path copies the temp_ fields
 * back into Setting, writes that object as XML to CW_Freak_NET.ini, shows a confirmation dialog
 * and asks the owning FormMain to reinitialise; Cancel closes without touching Setting. Reset
 * refills the controls with default values, and the KeyPress handlers send Enter to the Save
 * button and Esc to the Cancel button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CW_FREAK_NET
{
	/// <summary>
	/// 設定フォームです。
	/// </summary>
	public class FormSettings : System.Windows.Forms.Form
	{
		/* 各定数の定義 */
		private const int MODE_PRACTICE_A  = 1;			// PracticeA モード
		private const int MODE_PRACTICE_B  = 2;			// PracticeB モード
		/// <summary>
		/// getSettings maps a stored mode of 1 or 2 to its radio button and shows any other value,
		/// including an unknown one, as Competition.
		/// </summary>
		private const int MODE_COMPETITION = 3;			// Competition モード

		private const int EVAL_GREAT   = 0;				// 評価値 => Great
		private const int EVAL_SOSO    = 1;				// 評価値 => SoSo
		private const int EVAL_BAD     = 2;				// 評価値 => Bad
		private const int EVAL_TERRIBLE= 3;				// 評価値 => Terrible

		/// <summary>
		/// The object getSettings reads when Load runs and saveSettings overwrites and serializes,
		/// so a caller that replaces it must do so before showing the form.
		/// </summary>
		public Setting setting = new Setting();			// Setting クラスをインスタンス化

		/* 一時的に保存する設定要素（Settingクラスの変数） */
		private string temp_my_callsign = "";
		/// <summary>
		/// These fields buffer the user's edits so Setting changes only when Save is pressed. Their
		/// starting values match the Reset defaults and the designer defaults of the controls.
		/// </summary>
		private int temp_mode = MODE_PRACTICE_A;
		private bool temp_flag_add_de = true;
		private bool temp_flag_save_logs = false;
		private bool temp_flag_remember_vol = true;
		private bool temp_flag_auto_software_updadte = true;
		private int temp_practiceA_speed = 25;
		private int temp_practiceB_speed = 25;
		private int temp_practiceB_max_QSOs = 5;
		private int temp_practiceB_speed_increment_Great = 2;
		private int temp_practiceB_speed_increment_SoSo = -1;
		private int temp_practiceB_speed_increment_Bad = -2;
		private int temp_practiceB_speed_increment_Terrible = -3;

		/// <summary>
		/// Designer container, released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;	// 必要なデザイナ変数です。

		/* 各コントロールの定義 */
		private System.Windows.Forms.GroupBox groupBoxDefaultMode;
		private System.Windows.Forms.RadioButton radioButtonCompetition;
		private System.Windows.Forms.RadioButton radioButtonPracticeB;
		private System.Windows.Forms.RadioButton radioButtonPracticeA;
		private System.Windows.Forms.GroupBox groupBoxPracticeA;
		private System.Windows.Forms.GroupBox groupBoxPracticeB;
		private System.Windows.Forms.GroupBox groupBoxDefaultCallsign;
		private System.Windows.Forms.Label labelDefaultSpeedA;
		private System.Windows.Forms.TextBox textBoxMyCall;
		private System.Windows.Forms.Label labelDefaultSpeedB;
		private System.Windows.Forms.NumericUpDown numericUpDownWpmA;
		private System.Windows.Forms.Label labelWpmA;
		private System.Windows.Forms.NumericUpDown numericUpDownWpmB;
		private System.Windows.Forms.Label labelWpmB;
		private System.Windows.Forms.NumericUpDown numericUpDownMaxQsos;
		private System.Windows.Forms.Label labelQsos;
		private System.Windows.Forms.Label labelMaxQsos;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxSpeedIncrement;
		private System.Windows.Forms.Label labelTerrible;
		private System.Windows.Forms.Label labelBad;
		private System.Windows.Forms.Label labelSoSo;
		private System.Windows.Forms.Label labelGreat;
		private System.Windows.Forms.NumericUpDown numericUpDownTerribleWpm;
		private System.Windows.Forms.NumericUpDown numericUpDownBadWpm;
		private System.Windows.Forms.NumericUpDown numericUpDownSoSoWpm;
		private System.Windows.Forms.NumericUpDown numericUpDownGreatWpm;
		private System.Windows.Forms.GroupBox groupBoxMisc;
		private System.Windows.Forms.CheckBox checkBoxSaveLogs;
		private System.Windows.Forms.CheckBox checkBoxAddDe;
		private System.Windows.Forms.Label labelWpmTerrible;
		private System.Windows.Forms.Label labelWpmBad;
		private System.Windows.Forms.Label labelWpmSoSo;
		private System.Windows.Forms.Label labelWpmGreat;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.CheckBox checkBoxRememberVol;
		private System.Windows.Forms.CheckBox checkBoxAutoSoftwareUpdate;
		
		/// <summary>
		/// FormSettings クラスのコンストラクタ
		/// </summary>
		public FormSettings()
		{
			// Builds the controls with their designer defaults and wires every event handler used
			// below; no stored setting is read until Load.
			InitializeComponent();
		}
		/// <summary>
		/// getSettings メソッド
		/// 現在の設定をコンポーネントに設定する
		/// </summary>
		private void getSettings()
		{
			// The temp_ fields are copied directly rather than left to the change events, because
			// a control only raises its change event when the new value differs from its current
			// one. An empty stored callsign, for example, leaves the empty text box unchanged, so
			// TextChanged never fires.
			temp_my_callsign				     = setting.my_callsign;
			temp_mode						     = setting.mode;
			temp_flag_add_de				     = setting.flag_add_de;
			temp_flag_save_logs				     = setting.flag_save_logs;
			temp_flag_remember_vol				 = setting.flag_remember_vol;	
			temp_flag_auto_software_updadte	     = setting.flag_auto_software_update;
			temp_practiceA_speed			     = setting.practiceA_speed;
			temp_practiceB_speed			     = setting.practiceB_speed;
			temp_practiceB_max_QSOs			     = setting.practiceB_max_QSOs;
			temp_practiceB_speed_increment_Great = setting.practiceB_speed_increment_Great;	
			temp_practiceB_speed_increment_SoSo  = setting.practiceB_speed_increment_SoSo;
			temp_practiceB_speed_increment_Bad   = setting.practiceB_speed_increment_Bad;	
			temp_practiceB_speed_increment_Terrible = setting.practiceB_speed_increment_Terrible;

			/* 以下、GUIコンポーネントへ各設定を代入 */
			/* Default callsign */
			textBoxMyCall.Text = setting.my_callsign;

			/* Default mode */
			if(setting.mode == MODE_PRACTICE_A)
			{
				// Exactly one radio button is set checked per branch, so the group always shows a
				// single mode.
				radioButtonPracticeA.Checked = true;
				radioButtonPracticeB.Checked = false;
				radioButtonCompetition.Checked = false;
			}
			else if(setting.mode == MODE_PRACTICE_B)
			{
				radioButtonPracticeA.Checked = false;
				radioButtonPracticeB.Checked = true;
				radioButtonCompetition.Checked = false;
			}
			else
			{
				radioButtonPracticeA.Checked = false;
				radioButtonPracticeB.Checked = false;
				radioButtonCompetition.Checked = true;
			}

			/* Misc. */
			checkBoxAddDe.Checked              = setting.flag_add_de;
			// Assigning Checked raises CheckedChanged only when the state flips, which is why the
			// temp_ flags were already copied above.
			checkBoxSaveLogs.Checked           = setting.flag_save_logs;
			checkBoxRememberVol.Checked		   = setting.flag_remember_vol;	
			checkBoxAutoSoftwareUpdate.Checked = setting.flag_auto_software_update;

			/* PracticeA */
			numericUpDownWpmA.Value = setting.practiceA_speed;

			/* PracticeB */
			numericUpDownWpmB.Value            = setting.practiceB_speed;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's Minimum
			// and Maximum from InitializeComponent. Examples are 5 to 120 for both speeds and 1 to
			// 999 for Max QSOs, so a stored value outside a range throws here, during Load.
			numericUpDownMaxQsos.Value         = setting.practiceB_max_QSOs;
			numericUpDownGreatWpm.Value        = setting.practiceB_speed_increment_Great;
			numericUpDownSoSoWpm.Value         = setting.practiceB_speed_increment_SoSo;
			numericUpDownBadWpm.Value          = setting.practiceB_speed_increment_Bad;
			numericUpDownTerribleWpm.Value     = setting.practiceB_speed_increment_Terrible;
			
		}

		/// <summary>
		/// saveSettings メソッド
		/// 入力された設定を Setting に代入し、XMLファイルに設定を書き込む
		/// </summary>
		private void saveSettings()
		{
			// A relative path, so the file lands in the process's current working directory;
			// despite the .ini extension the content is XML.
			string MyConfigPath = "./CW_Freak_NET.ini";

			/* Settingクラスに入力された値を代入する */
			setting.my_callsign							= temp_my_callsign;
			setting.mode								= temp_mode;
			setting.flag_add_de							= temp_flag_add_de;
			setting.flag_save_logs						= temp_flag_save_logs;
			setting.flag_remember_vol					= temp_flag_remember_vol;	
			setting.flag_auto_software_update			= temp_flag_auto_software_updadte;
			setting.practiceA_speed						= temp_practiceA_speed;
			setting.practiceB_speed						= temp_practiceB_speed;
			setting.practiceB_max_QSOs					= temp_practiceB_max_QSOs;
			setting.practiceB_speed_increment_Great		= temp_practiceB_speed_increment_Great;	
			setting.practiceB_speed_increment_SoSo		= temp_practiceB_speed_increment_SoSo;
			setting.practiceB_speed_increment_Bad		= temp_practiceB_speed_increment_Bad;	
			setting.practiceB_speed_increment_Terrible	= temp_practiceB_speed_increment_Terrible;	

			/* MyCallsign が未入力の場合、PSE INPUTを入れておく */
			if( setting.my_callsign == "" )
			{
				// Only Setting gets the placeholder; temp_my_callsign and the text box stay empty.
				// Example: clearing the box and pressing Save stores "PSE INPUT", and the next
				// getSettings shows that text in the box.
				setting.my_callsign = "PSE INPUT";
			}

			/* XMLファイルに書き込み */
			XmlSerializer	xmlSerializer	= new XmlSerializer(typeof(Setting));
			// FileMode.Create truncates an existing file or creates a new one, so each save
			// replaces the whole file.
			FileStream		myFileStream	= new FileStream(MyConfigPath, FileMode.Create);
			xmlSerializer.Serialize(myFileStream, setting);
			// Closing flushes the serialized XML to disk before the confirmation dialog is shown.
			myFileStream.Close();
		}

		/// <summary>
		/// Running in Activated rather than Load puts focus on Cancel each time the form is
		/// activated, not only when it first opens.
		/// </summary>
		private void FormOptions_Activated(object sender, System.EventArgs e)
		{
			// Activated fires every time the form regains focus, including after the
			// FormSettingSaved dialog closes. The controls are filled in Load, when the dialog is
			// shown, so an unsaved edit stays when the user comes back to the form.

			/* [Cancel] ボタンにフォーカス */
			this.ActiveControl = buttonCancel;		
		}

		/// <summary>
		/// Load runs once, before the form is first shown, so the controls reflect the stored
		/// settings at that moment.
		/// </summary>
		private void FormOptions_Load(object sender, System.EventArgs e)
		{
			getSettings();							// 設定をコンポーネントに代入
		}

		/// <summary>
		/// The order is save, confirm, reinitialise the main window, close. The Owner cast requires
		/// the form to have been shown with a FormMain owner; otherwise the cast throws after the
		/// file is already written.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			saveSettings();							// 入力された設定を保存

			#region << FormOptionsSaved >>

			/* FormOptionsSaved を表示 */
			FormSettingSaved formSettingSaved = new FormSettingSaved();
			// ShowDialog blocks until the confirmation dialog is closed. A form shown modally is
			// not disposed on close, hence the explicit Dispose that follows.
			formSettingSaved.ShowDialog();
			formSettingSaved.Dispose();
									
			/* メインウィンドウを初期化する */
			((FormMain)this.Owner).initCwFreak();

			#endregion << FormOptionsSaved >>

			/* ウィンドウを閉じる */
			this.Close();
		}

		/// <summary>
		/// Closing without saveSettings discards every temp_ value; Setting and the file keep what
		/// they held when the form opened.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Fires for typed keys and for text set by code, such as getSettings filling the box. The
		/// text box upper-cases input, so temp_my_callsign holds the upper-case form.
		/// </summary>
		private void textBoxMyCall_TextChanged(object sender, System.EventArgs e)
		{
			/* 入力されたコールサインを保存しておく */
			try
			{
				temp_my_callsign = textBoxMyCall.Text;
			}
			catch(Exception)
			{
				temp_my_callsign = "";
				textBoxMyCall.Text = "";
			}
		}

		/* TextBox "textBoxMyCall" でキーが押されている間一度だけ実行されるイベント */
		private void textBoxMyCall_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* 12文字まで入力を認める */
			if( (textBoxMyCall.Text.Length >= 12) && ( e.KeyChar != 0x08 ) )
			{
				// Backspace (0x08) stays allowed at the 12-character limit so text can shrink.
				// There is no return here, so Enter and Esc are still handled by the checks below.
				// Example: with "JA1ABCDEFGHI" (12 characters), typing 'X' is dropped, Backspace
				// removes a character, and Enter still moves focus to Save.
				e.Handled = true;
			}

			/* Saveボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x0D )
			{
				// Handled = true keeps the carriage return out of the text box before focus moves
				// to Save.
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Cancelボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
				return;
			}

			/* 半角スペースの入力を拒否 */
			if( e.KeyChar == 0x20 )
			{
				// Space is rejected outright, so a callsign cannot contain a blank.
				e.Handled = true;
				return;
			}

			/* 指定文字の入力を拒否 */
			if( ( e.KeyChar == ';' ) ||
				( e.KeyChar == ':' ) ||
				( e.KeyChar == ']' ) ||
			    ( e.KeyChar == ',' ) ||
			    ( e.KeyChar == '.' ) ||
			    ( e.KeyChar == '\\') ||
			    ( e.KeyChar == '@' ) ||
			    ( e.KeyChar == '[' ) ||
			    ( e.KeyChar == '-' ) ||
			    ( e.KeyChar == '^' ) ||
			    ( e.KeyChar == '+' ) ||
			    ( e.KeyChar == '*' ) ||
			    ( e.KeyChar == '}' ) ||
			    ( e.KeyChar == '<' ) ||
			    ( e.KeyChar == '>' ) ||
			    ( e.KeyChar == '?' ) ||
			    ( e.KeyChar == '_' ) ||
			    ( e.KeyChar == '=' ) ||
			    ( e.KeyChar == '~' ) ||
			    ( e.KeyChar == '|' ) ||
			    ( e.KeyChar == '`' ) ||
			    ( e.KeyChar == '{' ) ||
			    ( e.KeyChar == '!' ) ||
			    ( e.KeyChar == '"' ) ||
			    ( e.KeyChar == '#' ) ||
			    ( e.KeyChar == '$' ) ||
			    ( e.KeyChar == '%' ) ||
			    ( e.KeyChar == '&' ) ||
			    ( e.KeyChar == 0x27 ) ||
			    ( e.KeyChar == '(' ) ||
			    ( e.KeyChar == ')' ) )
			{
				// Every listed punctuation mark is swallowed. Letters, digits and '/' are not in
				// the list and pass through, so "JA1ABC/1" can be typed but "JA1-ABC" cannot.
				e.Handled = true;
				return;
			}
		}

		/* TextBox "textBoxMyCall" でマウスボタンが押されたときに実行されるイベント */
		private void textBoxMyCall_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/* RadioButton "radioButtonPracticeA" の選択状態が変化したら実行されるイベント */
		private void radioButtonPracticeA_CheckedChanged(object sender, System.EventArgs e)
		{
			// The selected mode reaches Setting.mode only when saveSettings runs.
			temp_mode = MODE_PRACTICE_A;
		}

		/* RadioButton "radioButtonPracticeB" の選択状態が変化したら実行されるイベント */
		private void radioButtonPracticeB_CheckedChanged(object sender, System.EventArgs e)
		{
			temp_mode = MODE_PRACTICE_B;
		}

		/* RadioButton "radioButtonCompetition" の選択状態が変化したら実行されるイベント */
		private void radioButtonCompetition_CheckedChanged(object sender, System.EventArgs e)
		{
			temp_mode = MODE_COMPETITION;
		}

		/* CheckBox "checkBoxAddDe" の状態が変化したら実行されるイベント */
		private void checkBoxAddDe_CheckedChanged(object sender, System.EventArgs e)
		{
			// The handler reads Checked itself, so temp_flag_add_de follows both ticking and
			// unticking.
			temp_flag_add_de = checkBoxAddDe.Checked;
		}

		/* CheckBox "checkBoxSaveLogs" の状態が変化したら実行されるイベント */
		private void checkBoxSaveLogs_CheckedChanged(object sender, System.EventArgs e)
		{
			temp_flag_save_logs = checkBoxSaveLogs.Checked;
		}

		/* NumericUpDown "numericUpDownWpmA" が変化したら実行されるイベント */
		private void numericUpDownWpmA_ValueChanged(object sender, System.EventArgs e)
		{
			// The decimal Value is cast to int. The designer sets no decimal places, so the values
			// are whole numbers and the cast loses nothing.
			temp_practiceA_speed = (int) numericUpDownWpmA.Value;
		}

		/* NumericUpDown "numericUpDownWpmB" が変化したら実行されるイベント */
		private void numericUpDownWpmB_ValueChanged(object sender, System.EventArgs e)
		{
			temp_practiceB_speed = (int) numericUpDownWpmB.Value;
		}

		/* NumericUpDown "numericUpDownMaxQsos" が変化したら実行されるイベント */
		private void numericUpDownMaxQsos_ValueChanged(object sender, System.EventArgs e)
		{
			// Maximum 999 and Minimum 1 keep this count positive, so a saved setting never holds
			// zero QSOs.
			temp_practiceB_max_QSOs = (int) numericUpDownMaxQsos.Value;
		}

		/* NumericUpDown "numericUpDownGreatWpm" が変化したら実行されるイベント */
		private void numericUpDownGreatWpm_ValueChanged(object sender, System.EventArgs e)
		{
			temp_practiceB_speed_increment_Great = (int) numericUpDownGreatWpm.Value;
		}

		/* NumericUpDown "numericUpDownSoSoWpm" が変化したら実行されるイベント */
		private void numericUpDownSoSoWpm_ValueChanged(object sender, System.EventArgs e)
		{
			temp_practiceB_speed_increment_SoSo = (int) numericUpDownSoSoWpm.Value;
		}

		/* NumericUpDown "numericUpDownBadWpm" が変化したら実行されるイベント */
		private void numericUpDownBadWpm_ValueChanged(object sender, System.EventArgs e)
		{
			// This and the other increment fields can be negative; the Reset defaults put -1, -2
			// and -3 here.
			temp_practiceB_speed_increment_Bad = (int) numericUpDownBadWpm.Value;
		}

		/* NumericUpDown "numericUpDownTerribleWpm" が変化したら実行されるイベント */
		private void numericUpDownTerribleWpm_ValueChanged(object sender, System.EventArgs e)
		{
			temp_practiceB_speed_increment_Terrible = (int) numericUpDownTerribleWpm.Value;
		}

		/* NumericUpDown "numericUpDownMaxQsos" でキーが押されたときに実行されるイベント */
		private void numericUpDownMaxQsos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x0D )
			{
				// Enter and Esc are consumed so they do not act on the number field itself. Focus
				// moves to Save or Cancel instead, giving the same navigation as the callsign box.
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Cancelボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
				return;
			}

			/* マイナスは入力しない */
			if( e.KeyChar == 0x2D )
			{
				// 0x2D is the minus sign. It is blocked because this field's Minimum is positive,
				// so typing "-10" enters only 10.
				e.Handled = true;
				return;
			}
		}
		
		/* NumericUpDown "numericUpDownWpmB" でキーが押されたときに実行されるイベント */
		private void numericUpDownWpmB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x0D )
			{
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Cancelボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
				return;
			}

			/* マイナスは入力しない */
			if( e.KeyChar == 0x2D )
			{
				// Same minus filter as the Max QSOs field, since the PracticeB speed starts at 5.
				e.Handled = true;
				return;
			}
		}

		/* NumericUpDown "numericUpDownWpmA" でキーが押されたときに実行されるイベント */
		private void numericUpDownWpmA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x0D )
			{
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Cancelボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
				return;
			}

			/* マイナスは入力しない */
			if( e.KeyChar == 0x2D )
			{
				// Same minus filter, since the PracticeA speed also has a Minimum of 5.
				e.Handled = true;
				return;
			}
		}

		/* NumericUpDown "numericUpDownWpmB" でマウスボタンが押されたときに実行されるイベント */
		private void numericUpDownWpmB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/* NumericUpDown "numericUpDownGreatWpm" でキーが押されたときに実行されるイベント */
		private void numericUpDownGreatWpm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x0D )
			{
				// Unlike the speed and count fields, the four increment fields do not block the
				// minus sign, because they must accept negative values.
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Cancelボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
				return;
			}
		}

		/* NumericUpDown "numericUpDownSoSoWpm" でキーが押されたときに実行されるイベント */
		private void numericUpDownSoSoWpm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x0D )
			{
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Cancelボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
				return;
			}
		}

		/* NumericUpDown "numericUpDownBadWpm" でキーが押されたときに実行されるイベント */
		private void numericUpDownBadWpm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x0D )
			{
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Cancelボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
				return;
			}
		}
		
		/* NumericUpDown "numericUpDownTerribleWpm" でキーが押されたときに実行されるイベント */
		private void numericUpDownTerribleWpm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x0D )
			{
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Cancelボタンにフォーカスを合わせる */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
				return;
			}
		}

		/* Button "buttonCancel" でキーが押されたら実行されるイベント */
		private void buttonCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* キャンセル（ESCキー）が押されたとき */
			if( e.KeyChar == 0x1B )
			{
				// Esc on a focused Cancel button closes the form without saving, the same as
				// clicking it.
				e.Handled = true;
				this.Close();
			}
		}

		/* Button "buttonSave" でキーが押されたら実行されるイベント */
		private void buttonSave_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Escキー */
			if( e.KeyChar == 0x1B )
			{
				// Esc on the Save button only moves focus to Cancel, so it takes a second Esc,
				// handled by buttonCancel_KeyPress, to close the form.
				e.Handled = true;
				buttonCancel.Focus();
			}
		}

		/* RadioButton "radioButtonPracticeA" でキーが押されたら実行されるイベント */
		private void radioButtonPracticeA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンへフォーカスを移す */
			if( e.KeyChar == 0x0D )
			{
				// Radio buttons follow the same Enter-to-Save, Esc-to-Cancel routing as the input
				// fields.
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Escキー */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
			}
		}

		/* RadioButton "radioButtonPracticeB" でキーが押されたら実行されるイベント */
		private void radioButtonPracticeB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンへフォーカスを移す */
			if( e.KeyChar == 0x0D )
			{
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Escキー */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
			}
		}

		/* RadioButton "radioButtonCompetition" でキーが押されたら実行されるイベント */
		private void radioButtonCompetition_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンへフォーカスを移す */
			if( e.KeyChar == 0x0D )
			{
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Escキー */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
			}
		}

		/* CheckBox "checkBoxAddDe" でキーが押されたら実行されるイベント */
		private void checkBoxAddDe_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンへフォーカスを移す */
			if( e.KeyChar == 0x0D )
			{
				// Same Enter and Esc routing as the radio buttons.
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Escキー */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
			}
		}

		/* CheckBox "checkBoxSaveLogs" でキーが押されたら実行されるイベント */
		private void checkBoxSaveLogs_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			/* Saveボタンへフォーカスを移す */
			if( e.KeyChar == 0x0D )
			{
				e.Handled = true;
				buttonSave.Focus();
				return;
			}

			/* Escキー */
			if( e.KeyChar == 0x1B )
			{
				e.Handled = true;
				buttonCancel.Focus();
			}
		}

		/* [Reset] ボタンがクリックされたときに実行されるイベント */
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			/* 各コンポーネントの値をリセット */
			radioButtonPracticeA.Checked	   = true;
			// Reset changes only the controls; their change handlers then copy the new values into
			// the temp_ fields. The callsign box is left as it is. Nothing reaches Setting or the
			// file until Save, so Reset followed by Cancel keeps the old settings.
			radioButtonPracticeB.Checked	   = false;
			radioButtonCompetition.Checked	   = false;

			checkBoxAddDe.Checked			   = true;
			checkBoxSaveLogs.Checked		   = false;
			checkBoxRememberVol.Checked		   = true;	
			checkBoxAutoSoftwareUpdate.Checked = true;

			// Both speeds return to 25 WPM and Max QSOs to 5, the same as the field initializers
			// above.
			numericUpDownWpmA.Value			   = 25;
			numericUpDownWpmB.Value			   = 25;
			numericUpDownMaxQsos.Value		   = 5;
			numericUpDownGreatWpm.Value		   = 2;
			// Negative values are accepted here because these fields' Minimum lies below zero;
			// Great gets +2 and the other three get -1, -2 and -3.
			numericUpDownSoSoWpm.Value		   = -1;
			numericUpDownBadWpm.Value		   = -2;
			numericUpDownTerribleWpm.Value	   = -3;
		}

		/* CheckBox "checkBoxRememberVol" の状態が変化したら実行されるイベント */
		private void checkBoxRememberVol_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same pattern as the other check boxes: the buffered flag follows the box's own
			// Checked state.
			temp_flag_remember_vol = checkBoxRememberVol.Checked;
		}

		/* CheckBox "checkBoxAutoSoftwareUpdate" の状態が変化したら実行されるイベント */
		private void checkBoxAutoSoftwareUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			// The buffered flag goes to Setting.flag_auto_software_update only when Save is
			// pressed.
			temp_flag_auto_software_updadte = checkBoxAutoSoftwareUpdate.Checked;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose call, not when a
			// finalizer runs; the base class then disposes the controls.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
			this.groupBoxDefaultMode = new System.Windows.Forms.GroupBox();
			this.radioButtonCompetition = new System.Windows.Forms.RadioButton();
			this.radioButtonPracticeB = new System.Windows.Forms.RadioButton();
			this.radioButtonPracticeA = new System.Windows.Forms.RadioButton();
			this.groupBoxPracticeA = new System.Windows.Forms.GroupBox();
			this.numericUpDownWpmA = new System.Windows.Forms.NumericUpDown();
			this.labelWpmA = new System.Windows.Forms.Label();
			this.labelDefaultSpeedA = new System.Windows.Forms.Label();
			this.groupBoxPracticeB = new System.Windows.Forms.GroupBox();
			this.groupBoxSpeedIncrement = new System.Windows.Forms.GroupBox();
			this.labelTerrible = new System.Windows.Forms.Label();
			this.labelBad = new System.Windows.Forms.Label();
			this.labelSoSo = new System.Windows.Forms.Label();
			this.labelGreat = new System.Windows.Forms.Label();
			this.numericUpDownTerribleWpm = new System.Windows.Forms.NumericUpDown();
			this.labelWpmTerrible = new System.Windows.Forms.Label();
			this.labelWpmBad = new System.Windows.Forms.Label();
			this.labelWpmSoSo = new System.Windows.Forms.Label();
			this.labelWpmGreat = new System.Windows.Forms.Label();
			this.numericUpDownBadWpm = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownSoSoWpm = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownGreatWpm = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMaxQsos = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownWpmB = new System.Windows.Forms.NumericUpDown();
			this.labelQsos = new System.Windows.Forms.Label();
			this.labelMaxQsos = new System.Windows.Forms.Label();
			this.labelWpmB = new System.Windows.Forms.Label();
			this.labelDefaultSpeedB = new System.Windows.Forms.Label();
			this.groupBoxDefaultCallsign = new System.Windows.Forms.GroupBox();
			this.textBoxMyCall = new System.Windows.Forms.TextBox();
			this.groupBoxMisc = new System.Windows.Forms.GroupBox();
			this.checkBoxRememberVol = new System.Windows.Forms.CheckBox();
			this.checkBoxSaveLogs = new System.Windows.Forms.CheckBox();
			this.checkBoxAddDe = new System.Windows.Forms.CheckBox();
			this.buttonReset = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.checkBoxAutoSoftwareUpdate = new System.Windows.Forms.CheckBox();
			this.groupBoxDefaultMode.SuspendLayout();
			this.groupBoxPracticeA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWpmA)).BeginInit();
			this.groupBoxPracticeB.SuspendLayout();
			this.groupBoxSpeedIncrement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTerribleWpm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBadWpm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSoSoWpm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGreatWpm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxQsos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWpmB)).BeginInit();
			this.groupBoxDefaultCallsign.SuspendLayout();
			this.groupBoxMisc.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDefaultMode
			// 
			this.groupBoxDefaultMode.Controls.Add(this.radioButtonCompetition);
			this.groupBoxDefaultMode.Controls.Add(this.radioButtonPracticeB);
			this.groupBoxDefaultMode.Controls.Add(this.radioButtonPracticeA);
			this.groupBoxDefaultMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDefaultMode.Location = new System.Drawing.Point(12, 80);
			this.groupBoxDefaultMode.Name = "groupBoxDefaultMode";
			this.groupBoxDefaultMode.Size = new System.Drawing.Size(155, 72);
			this.groupBoxDefaultMode.TabIndex = 13;
			this.groupBoxDefaultMode.TabStop = false;
			this.groupBoxDefaultMode.Text = "Default Mode";
			// 
			// radioButtonCompetition
			// 
			this.radioButtonCompetition.AutoSize = true;
			this.radioButtonCompetition.Location = new System.Drawing.Point(7, 49);
			this.radioButtonCompetition.Name = "radioButtonCompetition";
			this.radioButtonCompetition.Size = new System.Drawing.Size(92, 19);
			this.radioButtonCompetition.TabIndex = 2;
			this.radioButtonCompetition.Text = "Competition";
			this.radioButtonCompetition.UseVisualStyleBackColor = true;
			this.radioButtonCompetition.CheckedChanged += new System.EventHandler(this.radioButtonCompetition_CheckedChanged);
			this.radioButtonCompetition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radioButtonCompetition_KeyPress);
			// 
			// radioButtonPracticeB
			// 
			this.radioButtonPracticeB.AutoSize = true;
			this.radioButtonPracticeB.Location = new System.Drawing.Point(7, 32);
			this.radioButtonPracticeB.Name = "radioButtonPracticeB";
			this.radioButtonPracticeB.Size = new System.Drawing.Size(77, 19);
			this.radioButtonPracticeB.TabIndex = 1;
			this.radioButtonPracticeB.Text = "PracticeB";
			this.radioButtonPracticeB.UseVisualStyleBackColor = true;
			this.radioButtonPracticeB.CheckedChanged += new System.EventHandler(this.radioButtonPracticeB_CheckedChanged);
			this.radioButtonPracticeB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radioButtonPracticeB_KeyPress);
			// 
			// radioButtonPracticeA
			// 
			this.radioButtonPracticeA.AutoSize = true;
			this.radioButtonPracticeA.Checked = true;
			this.radioButtonPracticeA.Location = new System.Drawing.Point(7, 15);
			this.radioButtonPracticeA.Name = "radioButtonPracticeA";
			this.radioButtonPracticeA.Size = new System.Drawing.Size(76, 19);
			this.radioButtonPracticeA.TabIndex = 0;
			this.radioButtonPracticeA.TabStop = true;
			this.radioButtonPracticeA.Text = "PracticeA";
			this.radioButtonPracticeA.UseVisualStyleBackColor = true;
			this.radioButtonPracticeA.CheckedChanged += new System.EventHandler(this.radioButtonPracticeA_CheckedChanged);
			this.radioButtonPracticeA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radioButtonPracticeA_KeyPress);
			// 
			// groupBoxPracticeA
			// 
			this.groupBoxPracticeA.Controls.Add(this.numericUpDownWpmA);
			this.groupBoxPracticeA.Controls.Add(this.labelWpmA);
			this.groupBoxPracticeA.Controls.Add(this.labelDefaultSpeedA);
			this.groupBoxPracticeA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxPracticeA.Location = new System.Drawing.Point(173, 23);
			this.groupBoxPracticeA.Name = "groupBoxPracticeA";
			this.groupBoxPracticeA.Size = new System.Drawing.Size(216, 51);
			this.groupBoxPracticeA.TabIndex = 14;
			this.groupBoxPracticeA.TabStop = false;
			this.groupBoxPracticeA.Text = "PracticeA";
			// 
			// numericUpDownWpmA
			// 
			this.numericUpDownWpmA.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownWpmA.Location = new System.Drawing.Point(101, 18);
			this.numericUpDownWpmA.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
			this.numericUpDownWpmA.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownWpmA.Name = "numericUpDownWpmA";
			this.numericUpDownWpmA.Size = new System.Drawing.Size(54, 24);
			this.numericUpDownWpmA.TabIndex = 16;
			this.numericUpDownWpmA.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.numericUpDownWpmA.ValueChanged += new System.EventHandler(this.numericUpDownWpmA_ValueChanged);
			this.numericUpDownWpmA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownWpmA_KeyPress);
			// 
			// labelWpmA
			// 
			this.labelWpmA.AutoSize = true;
			this.labelWpmA.Location = new System.Drawing.Point(158, 24);
			this.labelWpmA.Name = "labelWpmA";
			this.labelWpmA.Size = new System.Drawing.Size(35, 15);
			this.labelWpmA.TabIndex = 0;
			this.labelWpmA.Text = "WPM";
			// 
			// labelDefaultSpeedA
			// 
			this.labelDefaultSpeedA.AutoSize = true;
			this.labelDefaultSpeedA.Location = new System.Drawing.Point(9, 24);
			this.labelDefaultSpeedA.Name = "labelDefaultSpeedA";
			this.labelDefaultSpeedA.Size = new System.Drawing.Size(85, 15);
			this.labelDefaultSpeedA.TabIndex = 0;
			this.labelDefaultSpeedA.Text = "Default Speed";
			// 
			// groupBoxPracticeB
			// 
			this.groupBoxPracticeB.Controls.Add(this.groupBoxSpeedIncrement);
			this.groupBoxPracticeB.Controls.Add(this.numericUpDownMaxQsos);
			this.groupBoxPracticeB.Controls.Add(this.numericUpDownWpmB);
			this.groupBoxPracticeB.Controls.Add(this.labelQsos);
			this.groupBoxPracticeB.Controls.Add(this.labelMaxQsos);
			this.groupBoxPracticeB.Controls.Add(this.labelWpmB);
			this.groupBoxPracticeB.Controls.Add(this.labelDefaultSpeedB);
			this.groupBoxPracticeB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxPracticeB.Location = new System.Drawing.Point(173, 80);
			this.groupBoxPracticeB.Name = "groupBoxPracticeB";
			this.groupBoxPracticeB.Size = new System.Drawing.Size(216, 179);
			this.groupBoxPracticeB.TabIndex = 14;
			this.groupBoxPracticeB.TabStop = false;
			this.groupBoxPracticeB.Text = "PracticeB";
			// 
			// groupBoxSpeedIncrement
			// 
			this.groupBoxSpeedIncrement.Controls.Add(this.labelTerrible);
			this.groupBoxSpeedIncrement.Controls.Add(this.labelBad);
			this.groupBoxSpeedIncrement.Controls.Add(this.labelSoSo);
			this.groupBoxSpeedIncrement.Controls.Add(this.labelGreat);
			this.groupBoxSpeedIncrement.Controls.Add(this.numericUpDownTerribleWpm);
			this.groupBoxSpeedIncrement.Controls.Add(this.labelWpmTerrible);
			this.groupBoxSpeedIncrement.Controls.Add(this.labelWpmBad);
			this.groupBoxSpeedIncrement.Controls.Add(this.labelWpmSoSo);
			this.groupBoxSpeedIncrement.Controls.Add(this.labelWpmGreat);
			this.groupBoxSpeedIncrement.Controls.Add(this.numericUpDownBadWpm);
			this.groupBoxSpeedIncrement.Controls.Add(this.numericUpDownSoSoWpm);
			this.groupBoxSpeedIncrement.Controls.Add(this.numericUpDownGreatWpm);
			this.groupBoxSpeedIncrement.Location = new System.Drawing.Point(6, 83);
			this.groupBoxSpeedIncrement.Name = "groupBoxSpeedIncrement";
			this.groupBoxSpeedIncrement.Size = new System.Drawing.Size(203, 89);
			this.groupBoxSpeedIncrement.TabIndex = 17;
			this.groupBoxSpeedIncrement.TabStop = false;
			this.groupBoxSpeedIncrement.Text = "PracticeB Speed Increment";
			// 
			// labelTerrible
			// 
			this.labelTerrible.AutoSize = true;
			this.labelTerrible.Location = new System.Drawing.Point(150, 17);
			this.labelTerrible.Name = "labelTerrible";
			this.labelTerrible.Size = new System.Drawing.Size(48, 15);
			this.labelTerrible.TabIndex = 17;
			this.labelTerrible.Text = "Terrible";
			// 
			// labelBad
			// 
			this.labelBad.AutoSize = true;
			this.labelBad.Location = new System.Drawing.Point(101, 17);
			this.labelBad.Name = "labelBad";
			this.labelBad.Size = new System.Drawing.Size(29, 15);
			this.labelBad.TabIndex = 17;
			this.labelBad.Text = "Bad";
			// 
			// labelSoSo
			// 
			this.labelSoSo.AutoSize = true;
			this.labelSoSo.Location = new System.Drawing.Point(52, 17);
			this.labelSoSo.Name = "labelSoSo";
			this.labelSoSo.Size = new System.Drawing.Size(41, 15);
			this.labelSoSo.TabIndex = 17;
			this.labelSoSo.Text = "So-So";
			// 
			// labelGreat
			// 
			this.labelGreat.AutoSize = true;
			this.labelGreat.Location = new System.Drawing.Point(6, 17);
			this.labelGreat.Name = "labelGreat";
			this.labelGreat.Size = new System.Drawing.Size(37, 15);
			this.labelGreat.TabIndex = 17;
			this.labelGreat.Text = "Great";
			// 
			// numericUpDownTerribleWpm
			// 
			this.numericUpDownTerribleWpm.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownTerribleWpm.Location = new System.Drawing.Point(153, 35);
			this.numericUpDownTerribleWpm.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownTerribleWpm.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            -2147483648});
			this.numericUpDownTerribleWpm.Name = "numericUpDownTerribleWpm";
			this.numericUpDownTerribleWpm.Size = new System.Drawing.Size(43, 24);
			this.numericUpDownTerribleWpm.TabIndex = 16;
			this.numericUpDownTerribleWpm.Value = new decimal(new int[] {
            3,
            0,
            0,
            -2147483648});
			this.numericUpDownTerribleWpm.ValueChanged += new System.EventHandler(this.numericUpDownTerribleWpm_ValueChanged);
			this.numericUpDownTerribleWpm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownTerribleWpm_KeyPress);
			// 
			// labelWpmTerrible
			// 
			this.labelWpmTerrible.AutoSize = true;
			this.labelWpmTerrible.Location = new System.Drawing.Point(162, 62);
			this.labelWpmTerrible.Name = "labelWpmTerrible";
			this.labelWpmTerrible.Size = new System.Drawing.Size(35, 15);
			this.labelWpmTerrible.TabIndex = 0;
			this.labelWpmTerrible.Text = "WPM";
			// 
			// labelWpmBad
			// 
			this.labelWpmBad.AutoSize = true;
			this.labelWpmBad.Location = new System.Drawing.Point(112, 62);
			this.labelWpmBad.Name = "labelWpmBad";
			this.labelWpmBad.Size = new System.Drawing.Size(35, 15);
			this.labelWpmBad.TabIndex = 0;
			this.labelWpmBad.Text = "WPM";
			// 
			// labelWpmSoSo
			// 
			this.labelWpmSoSo.AutoSize = true;
			this.labelWpmSoSo.Location = new System.Drawing.Point(63, 62);
			this.labelWpmSoSo.Name = "labelWpmSoSo";
			this.labelWpmSoSo.Size = new System.Drawing.Size(35, 15);
			this.labelWpmSoSo.TabIndex = 0;
			this.labelWpmSoSo.Text = "WPM";
			// 
			// labelWpmGreat
			// 
			this.labelWpmGreat.AutoSize = true;
			this.labelWpmGreat.Location = new System.Drawing.Point(14, 62);
			this.labelWpmGreat.Name = "labelWpmGreat";
			this.labelWpmGreat.Size = new System.Drawing.Size(35, 15);
			this.labelWpmGreat.TabIndex = 0;
			this.labelWpmGreat.Text = "WPM";
			// 
			// numericUpDownBadWpm
			// 
			this.numericUpDownBadWpm.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownBadWpm.Location = new System.Drawing.Point(104, 35);
			this.numericUpDownBadWpm.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownBadWpm.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            -2147483648});
			this.numericUpDownBadWpm.Name = "numericUpDownBadWpm";
			this.numericUpDownBadWpm.Size = new System.Drawing.Size(43, 24);
			this.numericUpDownBadWpm.TabIndex = 16;
			this.numericUpDownBadWpm.Value = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
			this.numericUpDownBadWpm.ValueChanged += new System.EventHandler(this.numericUpDownBadWpm_ValueChanged);
			this.numericUpDownBadWpm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownBadWpm_KeyPress);
			// 
			// numericUpDownSoSoWpm
			// 
			this.numericUpDownSoSoWpm.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownSoSoWpm.Location = new System.Drawing.Point(55, 35);
			this.numericUpDownSoSoWpm.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownSoSoWpm.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            -2147483648});
			this.numericUpDownSoSoWpm.Name = "numericUpDownSoSoWpm";
			this.numericUpDownSoSoWpm.Size = new System.Drawing.Size(43, 24);
			this.numericUpDownSoSoWpm.TabIndex = 16;
			this.numericUpDownSoSoWpm.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.numericUpDownSoSoWpm.ValueChanged += new System.EventHandler(this.numericUpDownSoSoWpm_ValueChanged);
			this.numericUpDownSoSoWpm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownSoSoWpm_KeyPress);
			// 
			// numericUpDownGreatWpm
			// 
			this.numericUpDownGreatWpm.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownGreatWpm.Location = new System.Drawing.Point(6, 35);
			this.numericUpDownGreatWpm.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownGreatWpm.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            -2147483648});
			this.numericUpDownGreatWpm.Name = "numericUpDownGreatWpm";
			this.numericUpDownGreatWpm.Size = new System.Drawing.Size(43, 24);
			this.numericUpDownGreatWpm.TabIndex = 16;
			this.numericUpDownGreatWpm.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownGreatWpm.ValueChanged += new System.EventHandler(this.numericUpDownGreatWpm_ValueChanged);
			this.numericUpDownGreatWpm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownGreatWpm_KeyPress);
			// 
			// numericUpDownMaxQsos
			// 
			this.numericUpDownMaxQsos.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownMaxQsos.Location = new System.Drawing.Point(100, 47);
			this.numericUpDownMaxQsos.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.numericUpDownMaxQsos.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownMaxQsos.Name = "numericUpDownMaxQsos";
			this.numericUpDownMaxQsos.Size = new System.Drawing.Size(54, 24);
			this.numericUpDownMaxQsos.TabIndex = 16;
			this.numericUpDownMaxQsos.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownMaxQsos.ValueChanged += new System.EventHandler(this.numericUpDownMaxQsos_ValueChanged);
			this.numericUpDownMaxQsos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownMaxQsos_KeyPress);
			// 
			// numericUpDownWpmB
			// 
			this.numericUpDownWpmB.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownWpmB.Location = new System.Drawing.Point(100, 16);
			this.numericUpDownWpmB.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
			this.numericUpDownWpmB.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownWpmB.Name = "numericUpDownWpmB";
			this.numericUpDownWpmB.Size = new System.Drawing.Size(54, 24);
			this.numericUpDownWpmB.TabIndex = 16;
			this.numericUpDownWpmB.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.numericUpDownWpmB.ValueChanged += new System.EventHandler(this.numericUpDownWpmB_ValueChanged);
			this.numericUpDownWpmB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownWpmB_KeyPress);
			// 
			// labelQsos
			// 
			this.labelQsos.AutoSize = true;
			this.labelQsos.Location = new System.Drawing.Point(157, 53);
			this.labelQsos.Name = "labelQsos";
			this.labelQsos.Size = new System.Drawing.Size(40, 15);
			this.labelQsos.TabIndex = 0;
			this.labelQsos.Text = "QSOs";
			// 
			// labelMaxQsos
			// 
			this.labelMaxQsos.AutoSize = true;
			this.labelMaxQsos.Location = new System.Drawing.Point(9, 53);
			this.labelMaxQsos.Name = "labelMaxQsos";
			this.labelMaxQsos.Size = new System.Drawing.Size(64, 15);
			this.labelMaxQsos.TabIndex = 0;
			this.labelMaxQsos.Text = "Max QSOs";
			// 
			// labelWpmB
			// 
			this.labelWpmB.AutoSize = true;
			this.labelWpmB.Location = new System.Drawing.Point(157, 22);
			this.labelWpmB.Name = "labelWpmB";
			this.labelWpmB.Size = new System.Drawing.Size(35, 15);
			this.labelWpmB.TabIndex = 0;
			this.labelWpmB.Text = "WPM";
			// 
			// labelDefaultSpeedB
			// 
			this.labelDefaultSpeedB.AutoSize = true;
			this.labelDefaultSpeedB.Location = new System.Drawing.Point(9, 22);
			this.labelDefaultSpeedB.Name = "labelDefaultSpeedB";
			this.labelDefaultSpeedB.Size = new System.Drawing.Size(85, 15);
			this.labelDefaultSpeedB.TabIndex = 0;
			this.labelDefaultSpeedB.Text = "Default Speed";
			// 
			// groupBoxDefaultCallsign
			// 
			this.groupBoxDefaultCallsign.Controls.Add(this.textBoxMyCall);
			this.groupBoxDefaultCallsign.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDefaultCallsign.Location = new System.Drawing.Point(12, 23);
			this.groupBoxDefaultCallsign.Name = "groupBoxDefaultCallsign";
			this.groupBoxDefaultCallsign.Size = new System.Drawing.Size(155, 51);
			this.groupBoxDefaultCallsign.TabIndex = 15;
			this.groupBoxDefaultCallsign.TabStop = false;
			this.groupBoxDefaultCallsign.Text = "Default Callsign";
			// 
			// textBoxMyCall
			// 
			this.textBoxMyCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxMyCall.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMyCall.Location = new System.Drawing.Point(6, 18);
			this.textBoxMyCall.Name = "textBoxMyCall";
			this.textBoxMyCall.Size = new System.Drawing.Size(143, 24);
			this.textBoxMyCall.TabIndex = 16;
			this.textBoxMyCall.TextChanged += new System.EventHandler(this.textBoxMyCall_TextChanged);
			this.textBoxMyCall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMyCall_KeyPress);
			this.textBoxMyCall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxMyCall_MouseDown);
			// 
			// groupBoxMisc
			// 
			this.groupBoxMisc.Controls.Add(this.checkBoxAutoSoftwareUpdate);
			this.groupBoxMisc.Controls.Add(this.checkBoxRememberVol);
			this.groupBoxMisc.Controls.Add(this.checkBoxSaveLogs);
			this.groupBoxMisc.Controls.Add(this.checkBoxAddDe);
			this.groupBoxMisc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxMisc.Location = new System.Drawing.Point(12, 156);
			this.groupBoxMisc.Name = "groupBoxMisc";
			this.groupBoxMisc.Size = new System.Drawing.Size(155, 103);
			this.groupBoxMisc.TabIndex = 17;
			this.groupBoxMisc.TabStop = false;
			this.groupBoxMisc.Text = "Misc";
			// 
			// checkBoxRememberVol
			// 
			this.checkBoxRememberVol.AutoSize = true;
			this.checkBoxRememberVol.Checked = true;
			this.checkBoxRememberVol.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxRememberVol.Location = new System.Drawing.Point(7, 58);
			this.checkBoxRememberVol.Name = "checkBoxRememberVol";
			this.checkBoxRememberVol.Size = new System.Drawing.Size(111, 19);
			this.checkBoxRememberVol.TabIndex = 1;
			this.checkBoxRememberVol.Text = "Remember Vol.";
			this.checkBoxRememberVol.UseVisualStyleBackColor = true;
			this.checkBoxRememberVol.CheckedChanged += new System.EventHandler(this.checkBoxRememberVol_CheckedChanged);
			// 
			// checkBoxSaveLogs
			// 
			this.checkBoxSaveLogs.AutoSize = true;
			this.checkBoxSaveLogs.Location = new System.Drawing.Point(7, 39);
			this.checkBoxSaveLogs.Name = "checkBoxSaveLogs";
			this.checkBoxSaveLogs.Size = new System.Drawing.Size(84, 19);
			this.checkBoxSaveLogs.TabIndex = 0;
			this.checkBoxSaveLogs.Text = "Save Logs";
			this.checkBoxSaveLogs.UseVisualStyleBackColor = true;
			this.checkBoxSaveLogs.CheckedChanged += new System.EventHandler(this.checkBoxSaveLogs_CheckedChanged);
			this.checkBoxSaveLogs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkBoxSaveLogs_KeyPress);
			// 
			// checkBoxAddDe
			// 
			this.checkBoxAddDe.AutoSize = true;
			this.checkBoxAddDe.Checked = true;
			this.checkBoxAddDe.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAddDe.Location = new System.Drawing.Point(7, 20);
			this.checkBoxAddDe.Name = "checkBoxAddDe";
			this.checkBoxAddDe.Size = new System.Drawing.Size(73, 19);
			this.checkBoxAddDe.TabIndex = 0;
			this.checkBoxAddDe.Text = "Add [DE]";
			this.checkBoxAddDe.UseVisualStyleBackColor = true;
			this.checkBoxAddDe.CheckedChanged += new System.EventHandler(this.checkBoxAddDe_CheckedChanged);
			this.checkBoxAddDe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkBoxAddDe_KeyPress);
			// 
			// buttonReset
			// 
			this.buttonReset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonReset.Location = new System.Drawing.Point(344, 4);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(45, 22);
			this.buttonReset.TabIndex = 16;
			this.buttonReset.Text = "&Reset";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Image = global::CW_FREAK_NET.Properties.Resources.NG_t;
			this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCancel.Location = new System.Drawing.Point(314, 265);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.TabIndex = 16;
			this.buttonCancel.Text = "      &Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.buttonCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonCancel_KeyPress);
			// 
			// buttonSave
			// 
			this.buttonSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSave.Image = global::CW_FREAK_NET.Properties.Resources.OK_t;
			this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSave.Location = new System.Drawing.Point(233, 265);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 25);
			this.buttonSave.TabIndex = 16;
			this.buttonSave.Text = "     &Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			this.buttonSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonSave_KeyPress);
			// 
			// checkBoxAutoSoftwareUpdate
			// 
			this.checkBoxAutoSoftwareUpdate.AutoSize = true;
			this.checkBoxAutoSoftwareUpdate.Checked = true;
			this.checkBoxAutoSoftwareUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutoSoftwareUpdate.Location = new System.Drawing.Point(7, 77);
			this.checkBoxAutoSoftwareUpdate.Name = "checkBoxAutoSoftwareUpdate";
			this.checkBoxAutoSoftwareUpdate.Size = new System.Drawing.Size(144, 19);
			this.checkBoxAutoSoftwareUpdate.TabIndex = 2;
			this.checkBoxAutoSoftwareUpdate.Text = "Auto Software Update";
			this.checkBoxAutoSoftwareUpdate.UseVisualStyleBackColor = true;
			this.checkBoxAutoSoftwareUpdate.CheckedChanged += new System.EventHandler(this.checkBoxAutoSoftwareUpdate_CheckedChanged);
			// 
			// FormSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 296);
			this.Controls.Add(this.groupBoxMisc);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.groupBoxDefaultCallsign);
			this.Controls.Add(this.groupBoxPracticeB);
			this.Controls.Add(this.groupBoxPracticeA);
			this.Controls.Add(this.groupBoxDefaultMode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.Activated += new System.EventHandler(this.FormOptions_Activated);
			this.Load += new System.EventHandler(this.FormOptions_Load);
			this.groupBoxDefaultMode.ResumeLayout(false);
			this.groupBoxDefaultMode.PerformLayout();
			this.groupBoxPracticeA.ResumeLayout(false);
			this.groupBoxPracticeA.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWpmA)).EndInit();
			this.groupBoxPracticeB.ResumeLayout(false);
			this.groupBoxPracticeB.PerformLayout();
			this.groupBoxSpeedIncrement.ResumeLayout(false);
			this.groupBoxSpeedIncrement.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTerribleWpm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBadWpm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSoSoWpm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGreatWpm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxQsos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWpmB)).EndInit();
			this.groupBoxDefaultCallsign.ResumeLayout(false);
			this.groupBoxDefaultCallsign.PerformLayout();
			this.groupBoxMisc.ResumeLayout(false);
			this.groupBoxMisc.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
