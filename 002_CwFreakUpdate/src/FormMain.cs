/*
 * Runs a self-update for CW_Freak_NET.exe in four stages. When the form is created it downloads
 * the new executable asynchronously into a temp file. When that finishes it backs up readme.txt
 * and downloads the new readme as Shift-JIS text. It then swaps the temp file in as
 * CW_Freak_NET.exe and launches it. One WinForms timer serves as a connection timeout, and the
 * cancel button does the same cleanup: both cancel any client that exists and close the form, as
 * does every error path after its message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

using System.Diagnostics;

namespace CwFreakUpdate {
    public partial class FormMain : Form {
        // 接続タイムアウト時間の ms設定 (初期値 5000ms)
        // (通信終了(成功/失敗)時にタイマー停止の為、動作中の設定時間は意味なし)
        private const int TIMEOUT_TIME_ms = 5000;

        /********************************************************************************/
        // 実行ファイル(exe)のダウンロード
        /********************************************************************************/
        WebClient downloadClientExe = null;

        /********************************************************************************/
        // readmeファイルのダウンロード
        /********************************************************************************/
        WebClient downloadClientReadme = null;

        /// <summary>
        /// The whole update starts from the constructor, before the form is shown. The designer has
        /// already enabled the timer, so this only replaces its interval with the constant.
        /// </summary>
        public FormMain() {
            InitializeComponent();

            /********************************************************************************/
            //     ウェブサイト接続タイマー開始
            /********************************************************************************/
            // タイムアウトの設定
            this.timerTimeout.Interval = TIMEOUT_TIME_ms ;

            // 実行ファイルの最新Verダウンロード開始
            downloadLatestVersionExe("CW_Freak_NET.tmp", "https://updates.example/cgi/cw_freak_net/Latest/CW_Freak_NET.tmp");

        }

        /**
         * ダウンロードサーバより最新Versionの実行プログラムをバイナリ形式でダウンロード
         */
        private void downloadLatestVersionExe(String fileName, String url){
            // Before writing to fileName, the temp file under its fixed name is deleted. The
            // constructor passes that same name, so this removes any leftover temp file before the
            // new download is written.
            Uri downloadUri;

            // インターネットURLの変換
            downloadUri = new Uri(url);

            // テンポラリファイルの削除
            if(File.Exists("CW_Freak_NET.tmp")){
                File.Delete("CW_Freak_NET.tmp");
            }

            // ダウンロードユーティリティの設定
            if (downloadClientExe == null) {
                // The client is created and its two handlers attached only on the first call. A
                // second call reuses the client, so it cannot subscribe the handlers twice and
                // fire each event twice.
                downloadClientExe = new WebClient();
                downloadClientExe.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downloadClient_DownloadProgressChanged);
                downloadClientExe.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(downloadClient_DownloadFileCompleted);
            }
            
            // 非同期ダウンロード開始
            downloadClientExe.DownloadFileAsync(downloadUri, fileName);

            // 接続タイマー開始
            this.timerTimeout.Enabled = true;
        }


        /// <summary>
        /// The download here is synchronous and runs on the UI thread. DownloadString blocks until
        /// the whole readme arrives as a string or throws.
        /// </summary>
        private void downloadLatestVersionReadme(String fileName, String url){
            String stringReadMe = "";
            Uri downloadUri;

            // インターネットURLの変換
            downloadUri = new Uri(url);

            // ダウンロードユーティリティの設定
            if(downloadClientReadme == null){
                downloadClientReadme = new WebClient();
            }

            // 接続タイマー開始
            this.timerTimeout.Enabled = true;

            // AscII文字関連は EncodingをShiftJIS(日本語シフトJIS)に変更して対応
            downloadClientReadme.Encoding = System.Text.Encoding.GetEncoding("shift-jis");
            
            // 文字列として、readme.txt をダウンロード
            try {
                // If this fails, the form closes without calling updateCwFreakNet. The downloaded
                // .tmp file and any readme.txt.old backup are left as they are.
                stringReadMe = downloadClientReadme.DownloadString(downloadUri);
            }catch{
                // 接続タイマー停止
                this.timerTimeout.Enabled = false;

                // ダウンロード失敗ポップアップウィンドウ
                this.labelProgress.Text = "readme.txt Download Error..";
                MessageBox.Show("Network Connection Error",
                    "Error");

                Close();
                return;
            }

            // CrLf を、Lfから CrLfに変換
            stringReadMe = stringReadMe.Replace("\n", "\r\n");
            
            // ファルイの保存
            try {
                // 文字列からファイル保存
                File.WriteAllText(fileName, stringReadMe, System.Text.Encoding.GetEncoding("shift_jis"));
            } catch {
                // 接続タイマー停止
                this.timerTimeout.Enabled = false;

                // ファイルアクセスエラー
                MessageBox.Show("File Accsess Error..",
                    "Error");

                Close();
                return;
            }

            /////////////////////// ダウンロード 終了処理

            // 接続タイマー停止
            this.timerTimeout.Enabled = false;
            
            // ダウンロード中止ボタンを無効
            this.buttonCancel.Enabled = false;
            // The controls are disabled before the file swap, which shows message boxes and may
            // launch the new program while this form is still open.
            this.labelProgress.Enabled = false;
            this.progressBarUpdate.Enabled = false;

            // ダウンロードメッセージ更新
            this.labelProgress.Text = "Download Complete!";
            
            // 旧ファイル名退避および、CW_Freak_NET.exeファイル名を変える
            updateCwFreakNet();

            Close();

        }

        /// <summary>
        /// CancelAsync on the executable client makes DownloadFileCompleted fire with Cancelled
        /// set. That handler returns at once, so the caller's own message and Close are the only
        /// ones shown.
        /// </summary>
        private void downloadCancel() {
            // WebClientのキャンセル
            if (downloadClientExe != null) {
                downloadClientExe.CancelAsync();
            }
            
            if(downloadClientReadme != null){
                downloadClientReadme.CancelAsync();
            }

        }

        /// <summary>
        /// The steps run in a fixed order: delete the stale .old, rename the exe to .old, then
        /// rename .tmp to the exe. With both CW_Freak_NET.exe and CW_Freak_NET.tmp present, the old
        /// build ends up as CW_Freak_NET.exe.old and the new one is started. If no exe exists
        /// afterwards, the backups are renamed back.
        /// </summary>
        private void updateCwFreakNet() {
            try {
                // CW_Freak_NET.exe をCW_Freak_NET.exe.oldに変更
                if (File.Exists("CW_Freak_NET.exe")) {
                    // CW_Freak_NET.exe.old の削除
                    if (File.Exists("CW_Freak_NET.exe.old")) {
                        // The stale backup is deleted first because File.Move throws when the
                        // destination already exists.
                        File.Delete("CW_Freak_NET.exe.old");
                    }
                    // CW_Freak_NET.exe ファイルを、CW_Freak_NET.exe.oldファイルにリネーム
                    File.Move("CW_Freak_NET.exe", "CW_Freak_NET.exe.old");
                }

                // CW_Freak_NET.tmp をCW_Freak_NET.exeに変更
                if (File.Exists("CW_Freak_NET.tmp")) {
                    // CW_Freak_NET.tmp ファイルを、CW_Freak_NET.exeファイルにリネーム
                    File.Move("CW_Freak_NET.tmp", "CW_Freak_NET.exe");

                }

                // 最終チェック
                if (File.Exists("CW_Freak_NET.exe")) {
                    // Noticeの表示
                    MessageBox.Show( "Update Complete!", 
                        "Confirm" );

                    // 最新Version の CW_Freak_NET.exe の起動
                    Process.Start("CW_Freak_NET.exe");
                } else {
                    // CW_Freak_NET.exe.old をCW_Freak_NET.exeに変更
                    if (File.Exists("CW_Freak_NET.exe.old")) {
                        // This rollback runs only when the final check finds no executable. The
                        // readme backup is restored in the same case.
                        File.Move("CW_Freak_NET.exe.old", "CW_Freak_NET.exe");
                    }

                    // readme.txt.oldをreadme.txtに変更
                    if (File.Exists("readme.txt.old")) {
                        File.Move("readme.txt.old", "readme.txt");
                    }
                    // 更新失敗のNotice表示
                    MessageBox.Show( "Update Error.." , "Error" );
                }
            } catch {
                // 新しい CW_Freak_NET.exe を置けなかった場合は CW_Freak_NET.exe.old を戻す
                if (!File.Exists("CW_Freak_NET.exe") && File.Exists("CW_Freak_NET.exe.old")) {
                    // After an exception, the old file is restored only when no exe exists. A
                    // half-finished rename therefore never overwrites a file that is present.
                    File.Move("CW_Freak_NET.exe.old", "CW_Freak_NET.exe");
                }

                // エラーポップアップウィンドウ
                MessageBox.Show("File Accsess Error..", 
                    "Error");
            }
        }




        /// <summary>
        /// ProgressPercentage runs 0–100, which matches the progress bar's default Minimum and
        /// Maximum.
        /// </summary>
        private void downloadClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            // ダウンロード進行度の表示
            this.progressBarUpdate.Value = e.ProgressPercentage;

            // ダウンロードが開始したら接続タイマー停止
            if (e.BytesReceived > 0) {
                // タイマー停止
                this.timerTimeout.Enabled = false;
            }
                        
        }

        /// <summary>
        /// A cancelled download returns without doing anything, because the timeout handler or the
        /// cancel button has already shown its message and closed the form.
        /// </summary>
        private void downloadClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            if (e.Cancelled){
                return;
            }
            
            // ネットワークエラー
            if (e.Error != null) {
                // 接続タイマー停止
                this.timerTimeout.Enabled = false;

                // エラーポップアップウィンドウ
                this.labelProgress.Text = "Download Error..";
                MessageBox.Show("Network Connection Error",
                    "Error");

                Close();
                return;
            }

            // 現状のファイルを、退避ファイル名に変更
            try {
                // The current readme is moved aside before the new one is saved. Any earlier
                // readme.txt.old is deleted first so that File.Move does not throw.
                if (File.Exists("readme.txt")) {
                    if (File.Exists("readme.txt.old")) {
                        File.Delete("readme.txt.old");
                    }
                    File.Move("readme.txt", "readme.txt.old");
                }
            } catch{
                // エラーポップアップウィンドウ
                MessageBox.Show("File Access Error", 
                    "Error");

                Close();
                return;
            }

            // readmeファイルのダウンロード
            downloadLatestVersionReadme("readme.txt", "https://updates.example/cgi/cw_freak_net/Latest/readme.txt");

        }


        /// <summary>
        /// The timer is disabled first because MessageBox.Show keeps pumping messages. An enabled
        /// timer could tick again behind the modal box and stack a second error.
        /// </summary>
        private void timerTimeout_Tick(object sender, EventArgs e) {
            // 接続タイマー停止
            this.timerTimeout.Enabled = false;

            // ダウンロード中止
            downloadCancel();

            // 接続失敗ポップアップウィンドウ
            this.labelProgress.Text = "Connection Failed..";
            MessageBox.Show("Network Connection Error", 
                "Error");

            Close();
        }

        /// <summary>
        /// Cancelling also closes the form right away. The completion handler ignores the cancelled
        /// result, so no error box follows.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e) {
            // ダウンロード中止
            downloadCancel();

            Close();
        }
    }
}
