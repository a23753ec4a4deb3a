/*
 * Looks up the published version on a pool thread so the window keeps responding, then, back on
 * the calling thread, shows a message only when that version is readable and strictly newer than
 * the running one.
 */
namespace DllShare
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class CAutoVersionCheck
    {
        /// <summary>
        /// 起動時のバージョンアップチェック(画面を止めず、新しいバージョンがあるときだけ知らせる)
        /// </summary>
        public static async void Check(CShareData ShareData)
        {
            Version Newest = await Task.Run(() => CVersionCheckDlg.GetNewestVersion(ShareData));
            if (Newest != null && Newest > ShareData.Version)
            { MessageBox.Show(CVersionCheckDlg.GetMessage(ShareData, Newest), ShareData.ProductName); }
        }
    }
}
