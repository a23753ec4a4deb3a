/*
 * Reads the published version number as plain text from the share data's address and turns its
 * comparison with the running version into a message. Check does both on the calling thread and
 * blocks it during the download, while CAutoVersionCheck runs only the download off the UI thread.
 */
namespace DllShare
{
    using System;
    using System.Net;
    using System.Windows.Forms;

    public class CVersionCheckDlg
    {
        /// <summary>
        /// バージョンアップチェック(結果をメッセージで表示)
        /// </summary>
        public static void Check(CShareData ShareData)
        { MessageBox.Show(GetMessage(ShareData, GetNewestVersion(ShareData)), ShareData.ProductName); }

        /// <summary>
        /// 公開されている最新バージョン(読めなければnull)
        /// </summary>
        public static Version GetNewestVersion(CShareData ShareData)
        {
            // Any failure is caught and gives null, whether it is a null or bad address, a failed
            // download or text that is not a version.
            try
            {
                using (WebClient Client = new WebClient())
                { return new Version(Client.DownloadString(ShareData.VersionWebAddress).Trim()); }
            }
            catch
            { return null; }
        }

        /// <summary>
        /// 最新バージョンと実行中のバージョンを比べた結果
        /// </summary>
        public static string GetMessage(CShareData ShareData, Version Newest)
        {
            if (Newest == null)
            { return "最新バージョンを確認できません。"; }
            if (Newest > ShareData.Version)
            { return "新しいバージョン " + Newest + " が公開されています。(現在 " + ShareData.Version + ")"; }
            return "最新バージョンです。(" + ShareData.Version + ")";
        }
    }
}
