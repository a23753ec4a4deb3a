/*
 * Gives the shared version dialog this program's data: GetShareData reads the product name and
 * version from this assembly, and the constructor passes them on to the base dialog.
 */
namespace BAKファイル削除
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class Cバージョン情報 : DllShare.CVersionDlg
    {
        public Cバージョン情報(DllShare.CShareData ShareData) : base(ShareData)
        { }

        /// <summary>
        /// このプログラムの共有データ(config内容引継ぎ)
        /// </summary>
        public static DllShare.CShareData GetShareData()
        { return new DllShare.CShareData(typeof(Cバージョン情報).Assembly); }
    }
}
