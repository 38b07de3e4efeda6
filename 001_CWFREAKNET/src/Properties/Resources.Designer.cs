namespace CW_FREAK_NET.Properties
{
    /// <summary>
    /// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CW_FREAK_NET.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap camera1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("camera1"); }
        }

        internal static global::System.Drawing.Bitmap Exit_t
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Exit_t"); }
        }

        internal static global::System.Drawing.Bitmap NG_t
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NG_t"); }
        }

        internal static global::System.Drawing.Bitmap OK_t
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("OK_t"); }
        }

        internal static global::System.Drawing.Bitmap reload_t
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("reload_t"); }
        }
    }
}
