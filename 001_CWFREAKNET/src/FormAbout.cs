using System;

namespace CW_FREAK_NET
{
    /// <summary>
    /// プログラム名とバージョンを表示する
    /// </summary>
    public class FormAbout : FormNotice
    {
        public Setting setting;

        public FormAbout() : base("About CW Freak.NET", "CW Freak.NET")
        {
            this.Load += new System.EventHandler(this.FormAbout_Load);
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            this.labelMessage.Text = "CW Freak.NET\r\nVersion " + setting.GetVersion();
        }
    }
}
