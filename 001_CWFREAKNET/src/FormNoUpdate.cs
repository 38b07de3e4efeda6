namespace CW_FREAK_NET
{
    /// <summary>
    /// 最新バージョンであることを知らせる
    /// </summary>
    public class FormNoUpdate : FormNotice
    {
        /// <summary>
        /// Fixed title and message; the layout and OK handling come from FormNotice.
        /// </summary>
        public FormNoUpdate() : base("Software Update", "You are using the newest version of CW Freak.NET.")
        {
        }
    }
}
