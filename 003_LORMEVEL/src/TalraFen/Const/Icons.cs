/*
 * Supplies placeholder images for the calculation screen: every property read builds a new blank
 * 16×16 bitmap, and Normal turns one into an Icon through its GDI handle.
 */
using System.Drawing;

namespace TalraFen.Const
{
    /// <summary>
    /// 演算・集計画面のアイコンと画像 (空の仮画像)
    /// </summary>
    public static class Icons
    {
        public static Icon Normal { get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); } }
        public static Image Add { get { return new Bitmap(16, 16); } }
        public static Image Delete { get { return new Bitmap(16, 16); } }
        public static Image Down { get { return new Bitmap(16, 16); } }
        public static Image Up { get { return new Bitmap(16, 16); } }
    }
}
