using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CW_FREAK_NET
{
    /// <summary>
    /// 一行のお知らせとOKボタンだけの小さなダイアログ
    /// (FormSettingSaved, FormCopyToClipBoard, FormNoUpdate, FormAbout の共通部分)
    /// </summary>
    public class FormNotice : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// Title and message are set after InitializeComponent, which is what creates labelMessage.
        /// </summary>
        public FormNotice(string title, string message)
        {
            InitializeComponent();

            this.Text = title;
            this.labelMessage.Text = message;
            // OK takes first focus. It is both AcceptButton and CancelButton, so Enter and Esc
            // close the dialog too.
            this.ActiveControl = buttonOK;
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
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
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelMessage
            //
            this.labelMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(270, 48);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // buttonOK
            //
            this.buttonOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(110, 68);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // FormNotice
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(294, 103);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNotice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
