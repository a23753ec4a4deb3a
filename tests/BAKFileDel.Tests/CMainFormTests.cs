/*
 * Drives the main form through its controls the way a user would, on the test thread pumped with
 * Application.DoEvents, and checks search, deletion, settings and layout. Each test gets a fresh
 * temporary folder and points XDG_DATA_HOME into it, so the trash that recycling writes stays
 * inside that folder and is removed on dispose. Searches run in the background: ShowForm installs
 * a Windows Forms synchronization context so that their results come back as messages, and
 * WaitSearch pumps until the search button is enabled again. Settings persist in the per-user
 * registry key between tests.
 */
namespace BAKファイル削除.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// メイン画面をユーザーと同じように操作して確かめる
    /// </summary>
    public class CMainFormTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, since xUnit makes a new instance for every test;
        /// the Guid in N format is 32 hex digits without hyphens.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "BAKFileDelTests", Guid.NewGuid().ToString("N"));
        private CMainForm Form;

        public CMainFormTests()
        {
            // On Linux the local application data folder follows XDG_DATA_HOME, and both the
            // stub's trash and CFile.CheckRecycle build their trash path from that folder.
            Directory.CreateDirectory(Dir);
            //ゴミ箱はテスト用フォルダの中に
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Dir, "data"));
        }

        /// <summary>
        /// Closes the form if a test left it open (the exit-menu test has already disposed it),
        /// then deletes the folder recursively, trash included.
        /// </summary>
        public void Dispose()
        {
            if (Form != null && Form.IsDisposed == false) { Form.Close(); }
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Makes a new form on each call; DoEvents after Show lets the messages queued by showing
        /// the form run before the test reads any control.
        /// </summary>
        private void ShowForm()
        {
            //検索結果と検索終了はこのスレッドのメッセージで届く
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new CMainForm();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Searches all nested controls by name; Single throws unless exactly one control has that
        /// name, so a renamed or duplicated control fails the test here.
        /// </summary>
        private T Find<T>(string Name) where T : Control
        { return (T)Form.Controls.Find(Name, true).Single(); }

        /// <summary>
        /// Each file is 600000 bytes, so two of them total 1200000; a name with a folder part, such
        /// as sub/b.BAK, creates that folder first; the write time is set DaysOld days back, e.g.
        /// 730 gives a file two years old.
        /// </summary>
        private string MakeFile(string Name, int DaysOld)
        {
            string FullName = Path.Combine(Dir, Name);
            Directory.CreateDirectory(Path.GetDirectoryName(FullName));
            File.WriteAllBytes(FullName, new byte[600000]);
            File.SetLastWriteTime(FullName, DateTime.Now.AddDays(-DaysOld));
            return FullName;
        }

        /// <summary>
        /// Treats the search button being enabled again as the sign that the search has ended,
        /// pumping messages every 10 ms for at most 60 seconds; if it is still disabled then, the
        /// assertion fails the test.
        /// </summary>
        private void WaitSearch()
        {
            DateTime Limit = DateTime.Now.AddSeconds(60);
            while (Find<Button>("B_検索実行").Enabled == false && DateTime.Now < Limit)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(Find<Button>("B_検索実行").Enabled);
            //すぐ終わった検索では結果の表示が後から届く
            Application.DoEvents();
        }

        /// <summary>
        /// Period is the name of a period radio button; the scope, folder and strict box are always
        /// set explicitly, since the form may have kept other values from earlier tests. Returns
        /// the sorted file names shown in the grid.
        /// </summary>
        private List<string> Search(string Period, bool Strict = false)
        {
            Find<RadioButton>("RB_Dir").Checked = true;
            Find<TextBox>("TB_Dir").Text = Dir;
            Find<RadioButton>(Period).Checked = true;
            Find<CheckBox>("CB_厳密実行").Checked = Strict;
            Find<Button>("B_検索実行").PerformClick();
            WaitSearch();
            return Names();
        }

        /// <summary>
        /// Sorted so that assertions do not depend on the order in which the search finds the files
        /// or the grid shows them.
        /// </summary>
        private List<string> Names()
        { return Find<DataGridView>("DGV_ファイル").Rows.Cast<DataGridViewRow>().Select(Row => (string)Row.Cells["C_ファイル名"].Value).OrderBy(Name => Name).ToList(); }

        [Fact]
        public void 起動_タイトルとアイコンと保存済みの設定()
        {
            //保存済みの値は文字列、未保存の値は既定値のbool
            RegistryKey rk = DllShare.CApp.GetRegistryKey_Init();
            rk.SetValue("AllSelect", false);
            rk.SetValue("SelectFolder", Dir);
            rk.SetValue("1Year", false);
            rk.SetValue("1Week", true);
            rk.SetValue("UsedGarbageCan", false);
            // DeleteValue with false does not throw when the value is absent; with both values
            // gone, the test expects strict mode on and the C-drive exclusion off.
            rk.DeleteValue("StrictAction", false);
            rk.DeleteValue("NoCDrive", false);

            ShowForm();

            // Also expects a 32x32 icon whose centre pixel is fully transparent, and exactly two
            // top-level menus.
            Assert.Equal("BAKファイル削除", Form.Text);
            Assert.Equal(new Size(32, 32), Form.Icon.Size);
            Assert.Equal(0, Form.Icon.ToBitmap().GetPixel(16, 16).A);
            Assert.Equal(new[] { "ファイル(&F)", "ヘルプ(&H)" }, Form.Menu.MenuItems.Cast<MenuItem>().Select(Item => Item.Text));
            Assert.True(Find<RadioButton>("RB_Dir").Checked);
            Assert.Equal(Dir, Find<TextBox>("TB_Dir").Text);
            Assert.True(Find<RadioButton>("RB_1週間以上前").Checked);
            Assert.False(Find<CheckBox>("CB_ゴミ箱").Checked);
            Assert.True(Find<CheckBox>("CB_厳密実行").Checked);
            Assert.False(Find<CheckBox>("CB_NoCDrive").Checked);
        }

        [Fact]
        public void 検索範囲の選択で入力欄とドライブ条件が切り替わる()
        {
            ShowForm();
            // Choosing a folder enables the folder input and its select button and disables the
            // three drive filters; choosing the whole computer does the reverse.
            Find<RadioButton>("RB_Dir").Checked = true;
            Assert.True(Find<TextBox>("TB_Dir").Enabled && Find<Button>("B_Select").Enabled);
            Assert.False(Find<CheckBox>("CB_NoNetWork").Enabled || Find<CheckBox>("CB_NoRemovable").Enabled || Find<CheckBox>("CB_NoCDrive").Enabled);
            Find<RadioButton>("RB_All").Checked = true;
            Assert.False(Find<TextBox>("TB_Dir").Enabled || Find<Button>("B_Select").Enabled);
            Assert.True(Find<CheckBox>("CB_NoNetWork").Enabled && Find<CheckBox>("CB_NoRemovable").Enabled && Find<CheckBox>("CB_NoCDrive").Enabled);
        }

        [Fact]
        public void 検索_古いBAKだけをサブフォルダまで探しゴミ箱は除く()
        {
            // Only a.BAK and sub/b.BAK should be found: new.BAK is too recent, a.txt has another
            // extension, and $RECYCLE.BIN/c.BAK lies in a folder that CFile.CheckRecycle treats as
            // a recycle bin.
            MakeFile("a.BAK", 730);
            MakeFile(Path.Combine("sub", "b.BAK"), 730);
            MakeFile("new.BAK", 0);
            MakeFile("a.txt", 730);
            MakeFile(Path.Combine("$RECYCLE.BIN", "c.BAK"), 730);
            ShowForm();

            Assert.Equal(new[] { "a.BAK", "b.BAK" }, Search("RB_1年以上前"));
            // Two files of 600000 bytes make 1200000 bytes, which the total label shows as 1; the
            // save column stays hidden when the search is not strict.
            Assert.Equal("2", Find<Label>("L_FileNumber").Text);
            Assert.Equal("1", Find<Label>("L_TotalSize").Text);
            Assert.False(Find<DataGridView>("DGV_ファイル").Columns["C_Save"].Visible);
        }

        [Fact]
        public void 検索期間_1週間_1ヶ月_全て()
        {
            // Ages in days: 10 passes only the week limit, 40 also the month limit, 400 also the
            // year limit and 0 none, so each longer period drops one more file and All keeps all
            // four.
            MakeFile("week.BAK", 10);
            MakeFile("month.BAK", 40);
            MakeFile("year.BAK", 400);
            MakeFile("new.BAK", 0);
            ShowForm();

            Assert.Equal(new[] { "month.BAK", "week.BAK", "year.BAK" }, Search("RB_1週間以上前"));
            Assert.Equal(new[] { "month.BAK", "year.BAK" }, Search("RB_1ヶ月以上前"));
            Assert.Equal(new[] { "year.BAK" }, Search("RB_1年以上前"));
            Assert.Equal(new[] { "month.BAK", "new.BAK", "week.BAK", "year.BAK" }, Search("RB_全て"));
            // Four files total 2400000 bytes, which the label shows as 2.
            Assert.Equal("2", Find<Label>("L_TotalSize").Text);
        }

        [Fact]
        public void 厳密に検索_元ファイルがなければ不明()
        {
            // A lone backup with no original file in the folder; a strict search shows the save
            // column and marks such a row 不明.
            MakeFile("alone.BAK", 730);
            ShowForm();

            Assert.Equal(new[] { "alone.BAK" }, Search("RB_1年以上前", true));
            DataGridView DGV = Find<DataGridView>("DGV_ファイル");
            Assert.True(DGV.Columns["C_Save"].Visible);
            Assert.Equal("不明", DGV.Rows[0].Cells["C_Save"].Value);
        }

        [Fact]
        public void 検索中止_コンピュータ全体の検索を止める()
        {
            ShowForm();
            // A search of the whole computer is still running right after the click, so the stop
            // button is enabled; after stopping, the search button comes back and the stop button
            // is disabled.
            Find<RadioButton>("RB_All").Checked = true;
            Find<Button>("B_検索実行").PerformClick();
            Assert.True(Find<Button>("B_中止").Enabled);
            Find<Button>("B_中止").PerformClick();
            WaitSearch();
            Assert.False(Find<Button>("B_中止").Enabled);
        }

        [Fact]
        public void 全て削除_完全に削除()
        {
            string[] Files = { MakeFile("a.BAK", 730), MakeFile("b.BAK", 730), MakeFile("c.BAK", 730) };
            ShowForm();
            Search("RB_1年以上前");
            // With the recycle box cleared, files are removed permanently, so no trash folder may
            // appear in the test folder.
            Find<CheckBox>("CB_ゴミ箱").Checked = false;
            //検索の後で消えたファイルがあっても残りは削除する
            File.Delete(Files[1]);
            Find<Button>("B_全て削除").PerformClick();

            Assert.Empty(Names());
            // DoesNotContain with a predicate passes only when none of the three paths exists.
            Assert.DoesNotContain(Files, File.Exists);
            Assert.False(Directory.Exists(Path.Combine(Dir, "data", "Trash")));
        }

        [Fact]
        public void 選択ファイル削除_ゴミ箱へ()
        {
            MakeFile("a.BAK", 730);
            MakeFile("b.BAK", 730);
            MakeFile("c.BAK", 730);
            MakeFile("d.BAK", 730);
            string Vanished = MakeFile("e.BAK", 730);
            ShowForm();
            Search("RB_1年以上前");
            DataGridView DGV = Find<DataGridView>("DGV_ファイル");
            DGV.ClearSelection();
            // Selects a, c and e and leaves b and d, so e vanishing before the delete checks that
            // the other selected files still go.
            foreach (DataGridViewRow Row in DGV.Rows)
            { Row.Selected = (string)Row.Cells["C_ファイル名"].Value != "b.BAK" && (string)Row.Cells["C_ファイル名"].Value != "d.BAK"; }
            Find<CheckBox>("CB_ゴミ箱").Checked = true;
            //検索の後で消えたファイルがあっても残りは削除する
            File.Delete(Vanished);
            Find<Button>("B_選択ファイル削除").PerformClick();

            Assert.Equal(new[] { "b.BAK", "d.BAK" }, Names());
            Assert.Equal(new[] { "b.BAK", "d.BAK" }, Directory.GetFiles(Dir).Select(Path.GetFileName).OrderBy(Name => Name));
            string Trash = Path.Combine(Dir, "data", "Trash");
            // The stub moves recycled files into Trash/files and writes
            // Trash/info/<name>.trashinfo holding the old path.
            Assert.True(File.Exists(Path.Combine(Trash, "files", "a.BAK")) && File.Exists(Path.Combine(Trash, "files", "c.BAK")));
            Assert.Contains("Path=" + Path.Combine(Dir, "a.BAK"), File.ReadAllText(Path.Combine(Trash, "info", "a.BAK.trashinfo")));
            //ゴミ箱の中は検索しない
            Assert.Equal(new[] { "b.BAK", "d.BAK" }, Search("RB_1年以上前"));
        }

        [Fact]
        public void 設定_閉じると保存され次の起動で戻る()
        {
            ShowForm();
            // Each value is the opposite of what the form opened with, so the check after
            // reopening proves saving whatever earlier runs left in the registry; the period is 1
            // month unless that is already checked, and All otherwise.
            bool Dir指定 = !Find<RadioButton>("RB_Dir").Checked;
            bool ゴミ箱 = !Find<CheckBox>("CB_ゴミ箱").Checked;
            bool 厳密 = !Find<CheckBox>("CB_厳密実行").Checked;
            bool NoCDrive = !Find<CheckBox>("CB_NoCDrive").Checked;
            string 期間 = Find<RadioButton>("RB_1ヶ月以上前").Checked ? "RB_全て" : "RB_1ヶ月以上前";
            (Dir指定 ? Find<RadioButton>("RB_Dir") : Find<RadioButton>("RB_All")).Checked = true;
            Find<CheckBox>("CB_ゴミ箱").Checked = ゴミ箱;
            Find<CheckBox>("CB_厳密実行").Checked = 厳密;
            Find<CheckBox>("CB_NoCDrive").Checked = NoCDrive;
            Find<RadioButton>(期間).Checked = true;
            Find<TextBox>("TB_Dir").Text = Dir;
            // Closing saves the settings; the second ShowForm makes a new form that must read them
            // back.
            Form.Close();

            ShowForm();
            Assert.Equal(Dir指定, Find<RadioButton>("RB_Dir").Checked);
            Assert.Equal(ゴミ箱, Find<CheckBox>("CB_ゴミ箱").Checked);
            Assert.Equal(厳密, Find<CheckBox>("CB_厳密実行").Checked);
            Assert.Equal(NoCDrive, Find<CheckBox>("CB_NoCDrive").Checked);
            Assert.True(Find<RadioButton>(期間).Checked);
            Assert.Equal(Dir, Find<TextBox>("TB_Dir").Text);
        }

        [Fact]
        public void アプリケーションの終了で画面が閉じる()
        {
            ShowForm();
            // The first item of the first menu, the File menu, must close and dispose the form.
            Form.Menu.MenuItems[0].MenuItems[0].PerformClick();
            Assert.True(Form.IsDisposed);
        }

        [Fact]
        public void サイズ変更で一覧が広がり下のパネルは底に付く()
        {
            ShowForm();
            DataGridView DGV = Find<DataGridView>("DGV_ファイル");
            Panel P_Under = Find<Panel>("P_Under");
            Size OldGrid = DGV.Size;
            int OldBottom = Form.ClientSize.Height - P_Under.Top;
            // Grows the form by 100 by 80; the grid must grow by exactly the same amount, and the
            // bottom panel must keep its distance from the bottom of the client area.
            Form.Size += new Size(100, 80);
            Application.DoEvents();

            Assert.Equal(OldGrid + new Size(100, 80), DGV.Size);
            Assert.Equal(OldBottom, Form.ClientSize.Height - P_Under.Top);
        }
    }
}
