/*
 * Subclasses FormNotice only to supply the title and message of the notice that settings were
 * saved.
 */
namespace CW_FREAK_NET
{
    /// <summary>
    /// 設定を保存したことを知らせる
    /// </summary>
    public class FormSettingSaved : FormNotice
    {
        public FormSettingSaved() : base("Settings", "The settings were saved.")
        {
        }
    }
}
