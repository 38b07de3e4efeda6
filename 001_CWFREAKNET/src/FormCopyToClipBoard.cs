namespace CW_FREAK_NET
{
    /// <summary>
    /// ウィンドウの画像をクリップボードへコピーしたことを知らせる
    /// </summary>
    public class FormCopyToClipBoard : FormNotice
    {
        public FormCopyToClipBoard() : base("Screen Shot", "The window image was copied to the clipboard.")
        {
        }
    }
}
