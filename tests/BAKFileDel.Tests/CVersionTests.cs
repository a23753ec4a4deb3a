/*
 * Checks the version dialog's texts and the version check's three results, reading the published
 * version from a local temporary file instead of a web address. The assembly-wide attribute runs
 * all test classes one after another, since the main form tests share the registry key,
 * XDG_DATA_HOME and the thread's synchronization context.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BAKファイル削除.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class CVersionTests
    {
        [Fact]
        public void バージョン情報に製品名とバージョン()
        {
            DllShare.CShareData ShareData = Cバージョン情報.GetShareData();
            using (Cバージョン情報 D = new Cバージョン情報(ShareData))
            {
                D.Show();
                string[] Texts = D.Controls.Cast<Control>().Select(C => C.Text).ToArray();
                Assert.Contains("BAKファイル削除", Texts);
                // The expected text carries the program assembly's version, 1.0.0.0.
                Assert.Contains("バージョン 1.0.0.0", Texts);
            }
        }

        [Fact]
        public void バージョンアップチェック_新しい_同じ_読めない()
        {
            string VersionFile = Path.GetTempFileName();
            DllShare.CShareData ShareData = Cバージョン情報.GetShareData();
            // A file URI lets WebClient read the local file, so the check runs without a network.
            ShareData.VersionWebAddress = new Uri(VersionFile).AbsoluteUri;
            try
            {
                File.WriteAllText(VersionFile, "1.0.1.0\n");
                Assert.Equal("新しいバージョン 1.0.1.0 が公開されています。(現在 1.0.0.0)", DllShare.CVersionCheckDlg.GetMessage(ShareData, DllShare.CVersionCheckDlg.GetNewestVersion(ShareData)));
                File.WriteAllText(VersionFile, "1.0.0.0");
                Assert.Equal("最新バージョンです。(1.0.0.0)", DllShare.CVersionCheckDlg.GetMessage(ShareData, DllShare.CVersionCheckDlg.GetNewestVersion(ShareData)));
            }
            finally
            { File.Delete(VersionFile); }
            // The file has been deleted by now, so the download fails, GetNewestVersion returns
            // null, and the message says that the version cannot be confirmed.
            Assert.Equal("最新バージョンを確認できません。", DllShare.CVersionCheckDlg.GetMessage(ShareData, DllShare.CVersionCheckDlg.GetNewestVersion(ShareData)));
        }
    }
}
