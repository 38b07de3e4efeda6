/*
 * Asks whether to install a newer version. Update downloads the updater executable from the update
 * server into the current working directory, starts it, and closes this dialog and form_main. If
 * the download fails, the status label shows the error and the button is enabled again so the user
 * can retry. Cancel only closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace CW_FREAK_NET
{
    /// <summary>
    /// 新しいバージョンがあることを知らせ、更新プログラムを取得して起動する
    /// </summary>
    public class FormSoftwareUpdate : System.Windows.Forms.Form
    {
        FormMain form_main;
        Setting setting;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelConnectionStatus;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonCancel;

        public FormSoftwareUpdate(FormMain in_form_main, Setting in_setting)
        {
            InitializeComponent();

            form_main = in_form_main;
            setting = in_setting;
            this.ActiveControl = buttonUpdate;
        }

        private void buttonUpdate_Click(object sender, System.EventArgs e)
        {
            // The button is disabled before the blocking download so that a second click cannot
            // start another one. It is enabled again only on failure.
            this.buttonUpdate.Enabled = false;
            this.labelConnectionStatus.BackColor = System.Drawing.SystemColors.Control;
            this.labelConnectionStatus.ForeColor = Color.Navy;
            this.labelConnectionStatus.Text = "Connecting...";
            // DoEvents lets the label repaint with "Connecting..." before GetResponse blocks the
            // UI thread.
            System.Windows.Forms.Application.DoEvents();

            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create("https://updates.example/cgi/cw_freak_net/Latest/CwFreakUpdate.exe");
                // FileMode.Create replaces any existing CwFreakUpdate.exe in the working
                // directory. The response and the file are both disposed before Process.Start
                // runs, so the file is complete by then.
                using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
                using (FileStream fs = new FileStream("CwFreakUpdate.exe", FileMode.Create))
                {
                    webResponse.GetResponseStream().CopyTo(fs);
                }
            }
            catch
            {
                // Every exception ends here, whether it comes from connecting, reading or writing.
                // The white-on-black style marks the failure, unlike the navy style used while
                // connecting.
                this.labelConnectionStatus.BackColor = System.Drawing.Color.Black;
                this.labelConnectionStatus.ForeColor = System.Drawing.Color.White;
                this.labelConnectionStatus.Text = "Connection Failed...";
                this.buttonUpdate.Enabled = true;
                return;
            }

            // 更新プログラムを起動し、本体を終了する
            Process.Start("CwFreakUpdate.exe");
            this.Close();
            // If form_main is the form passed to Application.Run, closing it ends the message
            // loop, while the started updater keeps running.
            form_main.Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelConnectionStatus = new System.Windows.Forms.Label();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelMessage
            //
            this.labelMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(12, 20);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(270, 40);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "A new version of CW Freak.NET is available.\r\nUpdate now?";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelConnectionStatus
            //
            this.labelConnectionStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnectionStatus.ForeColor = System.Drawing.Color.Navy;
            this.labelConnectionStatus.Location = new System.Drawing.Point(161, 2);
            this.labelConnectionStatus.Name = "labelConnectionStatus";
            this.labelConnectionStatus.Size = new System.Drawing.Size(130, 15);
            this.labelConnectionStatus.TabIndex = 3;
            this.labelConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // buttonUpdate
            //
            this.buttonUpdate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdate.Location = new System.Drawing.Point(66, 68);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(75, 25);
            this.buttonUpdate.TabIndex = 1;
            this.buttonUpdate.Text = "&Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(153, 68);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // FormSoftwareUpdate
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 103);
            this.Controls.Add(this.labelConnectionStatus);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSoftwareUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Software Update";
            this.ResumeLayout(false);
        }
    }
}
