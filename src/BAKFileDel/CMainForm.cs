/*
 * Searches either every qualifying drive or one chosen folder for .BAK files older than a chosen
 * cutoff, lists them in a grid, and deletes all or only the selected ones, either permanently or
 * into the recycle bin. Settings are read from a registry key when the form is shown and written
 * back when it closes. The search click handler fills DirList, CheckTime and Strict on the UI
 * thread, then runs DoWork on the thread pool. DoWork walks the directories breadth-first and
 * passes one batch per directory through Progress to ShowProgress, which runs on the UI thread.
 * The stop button only sets StopReq, which DoWork polls.
 */
namespace BAKファイル削除
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using System.Threading.Tasks;
    using Microsoft.Win32;
    using System.Drawing;
    using System;

    public class CMainForm : Form
    {
        /// <summary>
        /// Directories still waiting to be scanned. DoWork takes entries from the front and appends
        /// subdirectories at the end, so the walk is breadth-first.
        /// </summary>
        private List<string> DirList;
        /// <summary>
        /// Set on the UI thread by the stop button and reset before each search. DoWork checks it
        /// before each directory and before each file.
        /// </summary>
        private bool StopReq;
        /// <summary>
        /// Cutoff time: only .BAK files last written before this moment are candidates.
        /// </summary>
        private System.DateTime CheckTime;
        /// <summary>
        /// Copy of the strict-search checkbox taken at search start, so the worker reads a value
        /// that cannot change mid-search.
        /// </summary>
        private bool Strict;
        /// <summary>
        /// Running total of the per-file sizes already divided by 1000. It is reset at each search
        /// start and only grows in ShowProgress.
        /// </summary>
        private long TotalSize;
        /// <summary>
        /// Stays false until MainForm_Shown has stored OldClientSize, so Resize events raised
        /// during construction are ignored.
        /// </summary>
        private bool Init = false;
        internal DllShare.CShareData ShareData;

        private System.ComponentModel.IContainer components = null;
        private TextBox TB_Dir;
        private Button B_Select;
        private Button B_検索実行;
        private RadioButton RB_1週間以上前;
        private RadioButton RB_1ヶ月以上前;
        private RadioButton RB_1年以上前;
        private DataGridView DGV_ファイル;
        private Button B_全て削除;
        private Button B_選択ファイル削除;
        private MainMenu MM_Menu;
        private MenuItem menuItem3;
        private MenuItem MI_アプリケーションの終了;
        private MenuItem MI_ヘルプ;
        private MenuItem MI_サポートページ;
        private MenuItem MI_バージョン情報;
        private MenuItem MI_取扱説明書;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton RB_Dir;
        private RadioButton RB_All;
        private CheckBox CB_NoRemovable;
        private CheckBox CB_NoNetWork;
        private Button B_中止;
        private Label L_FileNumber;
        private Label L_TotalSize;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label L_Action;
        private GroupBox groupBox3;
        private CheckBox CB_ゴミ箱;
        private RadioButton RB_全て;
        private Panel P_Under;
        private DataGridViewTextBoxColumn C_FullName;
        private DataGridViewTextBoxColumn C_ファイル名;
        private DataGridViewTextBoxColumn C_Dir;
        private DataGridViewTextBoxColumn C_Date;
        private DataGridViewTextBoxColumn C_Save;
        private DataGridViewTextBoxColumn C_Size;
        private CheckBox CB_厳密実行;
        private MenuItem menuItem1;
        private MenuItem MI_バージョンアップチェック;
        private CheckBox CB_NoCDrive;

        public CMainForm()
        { InitializeComponent(); }

        private void MI_アプリケーションの終了_Click(object sender, System.EventArgs e)
        { Close(); }

        //フォームを開いた
        private void MainForm_Shown(object sender, EventArgs e)
        {
            //config内容引継ぎ
            ShareData = Cバージョン情報.GetShareData();

            //いつものレジストリ
            RegistryKey rk = DllShare.CApp.GetRegistryKey_Init();

            //一応レジストリ取得
            bool AllSelect = DllShare.CFunction.ObjectToBool(rk.GetValue("AllSelect", true));
            // The two buttons share a group box, so checking one clears the other.
            if (AllSelect == true) RB_All.Checked = true; else RB_Dir.Checked = true;
            // Called directly because RB_All is already checked by the designer, so setting it to
            // true raises no CheckedChanged event.
            SelectView();
            // The second GetValue argument is the value used when the registry has no entry yet,
            // for example on first run.
            CB_NoNetWork.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("NoNetWork", true));
            CB_NoRemovable.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("NoRemovable", true));
            CB_NoCDrive.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("NoCDrive", false));
            TB_Dir.Text = DllShare.CFunction.ObjectToString(rk.GetValue("SelectFolder", ""));
            // These four buttons are mutually exclusive and are set in this order, so the last
            // stored true wins. If all four stored values are false, none stays checked and the
            // search falls through to the 365-day branch.
            RB_1年以上前.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("1Year", true));
            RB_1ヶ月以上前.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("1Month", false));
            RB_1週間以上前.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("1Week", false));
            RB_全て.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("All", false));
            CB_ゴミ箱.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("UsedGarbageCan", true));
            CB_厳密実行.Checked = DllShare.CFunction.ObjectToBool(rk.GetValue("StrictAction", true));

            // Baseline for CMainForm_Resize deltas; it must be stored before Init is set.
            OldClientSize = ClientSize;
            DllShare.CAutoVersionCheck.Check(ShareData);

            Init = true;
        }

        private void RB_All_CheckedChanged(object sender, EventArgs e)
        { SelectView(); }

        private void RB_Dir_CheckedChanged(object sender, EventArgs e)
        { SelectView(); }

        private void SelectView()
        {
            // The drive filters apply only to a whole-computer search, and the folder box and
            // picker only to a folder search.
            CB_NoNetWork.Enabled = CB_NoRemovable.Enabled = CB_NoCDrive.Enabled = RB_All.Checked;
            TB_Dir.Enabled = B_Select.Enabled = !RB_All.Checked;
        }

        private void B_選択_Click(object sender, EventArgs e)
        {
            //フォルダ選択
            FolderBrowserDialog dir = new FolderBrowserDialog()
            { Description = "ドライブまたはフォルダを指定してください。" };
            // The picked path is copied only when the dialog returns OK; cancelling leaves the old
            // text.
            if (dir.ShowDialog() == DialogResult.OK == true)
            { TB_Dir.Text = dir.SelectedPath; }
        }

        /// <summary>
        /// 検索実行
        /// </summary>
        private async void B_検索実行_Click(object sender, EventArgs e)
        {
            //厳密判断
            C_Save.Visible = Strict = CB_厳密実行.Checked;

            //初期化
            DirList = new List<string>();

            // Whole-computer mode queues drive root names such as "C:\" rather than folders.
            if (RB_All.Checked == true)
            {
                //ドライブ探索
                foreach (DriveInfo Drive in DriveInfo.GetDrives())
                {
                    //この時点で拡張子判断はしない
                    bool NotTarget = (Drive.DriveType != DriveType.Fixed ||
                        (CB_NoCDrive.Checked == true && Drive.Name.Contains(@"C:\") == true)) &&
                        !(CB_NoNetWork.Checked == false && Drive.DriveType == DriveType.Network) &&
                        !(CB_NoRemovable.Checked == false && Drive.DriveType == DriveType.Removable);
                    // A drive is skipped when it is not Fixed, or is C: with CB_NoCDrive checked,
                    // unless it is a Network drive with CB_NoNetWork unchecked or a Removable
                    // drive with CB_NoRemovable unchecked. For example, a network drive with
                    // CB_NoNetWork unchecked gives NotTarget false and is queued, while a CD drive
                    // is never queued.
                    if (NotTarget == false) DirList.Add(Drive.Name);
                }
            }
            else
            { DirList.Add(TB_Dir.Text); }

            CheckTime = System.DateTime.Now;
            // With 全て selected the cutoff stays at "now", so every .BAK file written before the
            // search started qualifies. The month option is a fixed 30 days, not a calendar month.
            if (RB_全て.Checked != true)
            {
                if (RB_1週間以上前.Checked == true)
                { CheckTime = CheckTime - new TimeSpan(7, 0, 0, 0); }
                else if (RB_1ヶ月以上前.Checked == true)
                { CheckTime = CheckTime - new TimeSpan(30, 0, 0, 0); }
                else
                { CheckTime = CheckTime - new TimeSpan(365, 0, 0, 0); }// 1年以上前
            }

            //初期化
            DGV_ファイル.Rows.Clear();
            TotalSize = 0;
            L_FileNumber.Text = "";
            L_TotalSize.Text = "";
            L_Action.Visible = true;
            // The period choices, delete buttons, search button and strict checkbox stay disabled
            // until the worker finishes.
            RB_1年以上前.Enabled = RB_1ヶ月以上前.Enabled = RB_1週間以上前.Enabled = RB_全て.Enabled = B_全て削除.Enabled = B_選択ファイル削除.Enabled = B_検索実行.Enabled = CB_厳密実行.Enabled = false;
            B_中止.Enabled = true;

            StopReq = false;
            // Created on the UI thread so that each Report call runs ShowProgress on the UI
            // thread, where grid access is allowed.
            Progress<List<CFileData>> progress = new Progress<List<CFileData>>(ShowProgress);

            // IProgress<T>インタフェースはProgress<T>で用意されている
            await Task.Run(() => DoWork(progress));

            //初期化
            RB_1年以上前.Enabled = RB_1ヶ月以上前.Enabled = RB_1週間以上前.Enabled = RB_全て.Enabled = B_全て削除.Enabled = B_選択ファイル削除.Enabled = B_検索実行.Enabled = CB_厳密実行.Enabled = true;
            // Runs after DoWork returns, whether it finished the queue or stopped early on
            // StopReq.
            B_中止.Enabled = false;
            L_Action.Visible = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread and reads DirList, CheckTime and Strict without locking. It
        /// depends on the click handler having finished setting them before Task.Run starts it.
        /// </summary>
        void DoWork(IProgress<List<CFileData>> progress)
        {
            while (DirList.Count > 0)
            {
                // Stopping leaves any unvisited directories in DirList; the next search replaces
                // the list.
                if (StopReq == true)
                { return; }
                string NowDir = DirList[0];
                DirList.RemoveAt(0);
                // A directory for which CheckRecycle returns true is skipped entirely: its files
                // are not scanned and its subdirectories are not queued.
                if (DllShare.CFile.CheckRecycle(NowDir) == false)
                {
                    // Any enumeration error is swallowed. The subdirectories are then not queued,
                    // but the directory's own files are still tried below.
                    try
                    { DirList.AddRange(Directory.EnumerateDirectories(NowDir)); }
                    catch { }

                    // One batch per directory. An exception partway through the file loop still
                    // keeps the files found before it.
                    List<CFileData> SelectFiles = new List<CFileData>();
                    try
                    {
                        foreach (var s in Directory.EnumerateFiles(NowDir, "*.BAK"))
                        {
                            // Breaking here still reports the partial batch below.
                            if (StopReq == true)
                                break;

                            // Sizes are stored as Length / 1000 using integer division, so 1,999
                            // bytes becomes 1 and any file under 1,000 bytes becomes 0.
                            FileInfo fi = new FileInfo(s);
                            //更新日が指定日より前だったら
                            if (fi.LastWriteTime < CheckTime)
                            {
                                // Strict mode also requires the companion file to be old. The
                                // companion is a file in the same folder with the same base name
                                // and the same creation time as the .BAK.
                                if (Strict == true)
                                {
                                    //保存日を調べる
                                    bool found = false;
                                    // For "plan.BAK", the pattern "plan.*" also matches "plan.BAK"
                                    // itself, which the extension test below skips.
                                    foreach (var s1 in Directory.EnumerateFiles(NowDir, Path.GetFileNameWithoutExtension(fi.Name) + ".*"))
                                    {
                                        //完成しているファイルかどうか判定
                                        FileInfo basefi = new FileInfo(s1);
                                        if (basefi.Extension.ToUpper() != ".BAK")
                                        {
                                            //保存日が同じだとしたら
                                            if (fi.CreationTime == basefi.CreationTime)
                                            {
                                                // Only the first non-BAK file with an exactly equal
                                                // CreationTime counts. If that companion is newer
                                                // than the cutoff, found stays true, so the .BAK is
                                                // left off the list.
                                                found = true;
                                                //オリジナルファイルが指定日より前だったら
                                                if (basefi.LastWriteTime < CheckTime)
                                                {
                                                    //こんだけ古かったら
                                                    SelectFiles.Add(new CFileData(fi.FullName, fi.Name, fi.DirectoryName,
                                                        fi.LastWriteTime.ToShortDateString(), basefi.LastWriteTime.ToShortDateString(), fi.Length / 1000));
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    // If no companion matched, the file is still listed, with "不明"
                                    // as its companion date.
                                    if (found == false)
                                    {
                                        //こんだけ古かったら
                                        SelectFiles.Add(new CFileData(fi.FullName, fi.Name, fi.DirectoryName, fi.LastWriteTime.ToShortDateString(), "不明", fi.Length / 1000));
                                    }
                                }
                                else
                                {
                                    //こんだけ古かったら
                                    SelectFiles.Add(new CFileData(fi.FullName, fi.Name, fi.DirectoryName, fi.LastWriteTime.ToShortDateString(), "", fi.Length / 1000));
                                }
                            }
                        }
                    }
                    catch { }
                    // Empty batches are not posted, which avoids UI-thread work for directories
                    // with no candidates.
                    if (SelectFiles.Count > 0)
                        progress.Report(SelectFiles);
                }
            }
        }

        //情報表示
        private void ShowProgress(List<CFileData> SelectFiles)
        {
            //縦スクロールバーが最下部だったら
            bool Scroll = true;
            // CurrentCellAddress.Y is -1 when no cell is current, so in that case the grid does
            // not follow new rows.
            if (DGV_ファイル.Rows.Count >= 1)
                Scroll = DGV_ファイル.CurrentCellAddress.Y == DGV_ファイル.Rows.Count - 1;
            foreach (var data in SelectFiles)
            {
                // The values added are already truncated per file, so the total can be lower than
                // the true sum.
                TotalSize += data.Length;
                // The values follow the designer's column order: hidden full path, name, folder,
                // last-write date, companion date, size.
                DGV_ファイル.Rows.Add(data.FullName, data.Name, data.DirectoryName, data.LastWriteTime, data.BackupTime, data.Length);
            }
            // Column 1 is used because column 0 is hidden and cannot be made current. Setting
            // CurrentCell also scrolls the new last row into view.
            if (Scroll == true && DGV_ファイル.Rows.Count >= 1)// 下端にあったら
                DGV_ファイル.CurrentCell = DGV_ファイル.Rows[DGV_ファイル.Rows.Count - 1].Cells[1];
            L_FileNumber.Text = DllShare.CFunction.ObjectToString(DGV_ファイル.Rows.Count);
            // A second division by 1000 turns the KB total into the MB label. For example, 2,500
            // KB is shown as 2.
            L_TotalSize.Text = DllShare.CFunction.ObjectToString(TotalSize / 1000);
        }

        /// <summary>
        /// 全て削除
        /// </summary>
        private void B_全て削除_Click(object sender, EventArgs e)
        {
            // Rows are removed after the loop because removing them inside the foreach would
            // change the collection being enumerated.
            List<DataGridViewRow> DeleteList = new List<DataGridViewRow>();
            Microsoft.VisualBasic.FileIO.RecycleOption Recycle = Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently;
            if (CB_ゴミ箱.Checked == true)
                Recycle = Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin;
            foreach (DataGridViewRow Row in DGV_ファイル.Rows)
            {
                string DelFileFullName = Row.Cells["C_FullName"].Value.ToString();
                // With OnlyErrorDialogs, choosing Cancel in an error dialog raises
                // OperationCanceledException and stops the remaining deletions. Other exceptions
                // are ignored because the File.Exists check decides whether the row goes.
                try
                { Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(DelFileFullName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Recycle); }
                catch (OperationCanceledException)
                { break; }
                catch { }
                //消えたファイルだけ一覧から外す
                if (File.Exists(DelFileFullName) == false)
                { DeleteList.Add(Row); }
            }
            // Only rows whose file is really gone are removed, so files that failed to delete stay
            // listed.
            foreach (DataGridViewRow Row in DeleteList)
            { DGV_ファイル.Rows.Remove(Row); }
        }

        /// <summary>
        /// 選択ファイル削除
        /// </summary>
        private void B_選択ファイル削除_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> DeleteList = new List<DataGridViewRow>();
            Microsoft.VisualBasic.FileIO.RecycleOption Recycle = Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently;
            if (CB_ゴミ箱.Checked == true)
                Recycle = Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin;
            // Same steps as deleting everything, but limited to the highlighted rows;
            // FullRowSelect makes any cell click select the whole row.
            foreach (DataGridViewRow Row in DGV_ファイル.SelectedRows)
            {
                string DelFileFullName = Row.Cells["C_FullName"].Value.ToString();
                try
                { Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(DelFileFullName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Recycle); }
                catch (OperationCanceledException)
                { break; }
                catch { }
                //消えたファイルだけ一覧から外す
                if (File.Exists(DelFileFullName) == false)
                { DeleteList.Add(Row); }
            }
            foreach (DataGridViewRow Row in DeleteList)
            { DGV_ファイル.Rows.Remove(Row); }
        }

        /// <summary>
        /// 終了時の実行
        /// </summary>
        private void ExitAction()
        {
            // Writes the same keys that MainForm_Shown reads, so the next start restores these
            // choices.
            RegistryKey rk = DllShare.CApp.GetRegistryKey_Init();
            rk.SetValue("AllSelect", RB_All.Checked);
            rk.SetValue("NoNetWork", CB_NoNetWork.Checked);
            rk.SetValue("NoRemovable", CB_NoRemovable.Checked);
            rk.SetValue("NoCDrive", CB_NoCDrive.Checked);
            rk.SetValue("SelectFolder", TB_Dir.Text);
            rk.SetValue("1Year", RB_1年以上前.Checked);
            rk.SetValue("1Month", RB_1ヶ月以上前.Checked);
            rk.SetValue("1Week", RB_1週間以上前.Checked);
            rk.SetValue("All", RB_全て.Checked);
            rk.SetValue("UsedGarbageCan", CB_ゴミ箱.Checked);
            rk.SetValue("StrictAction", CB_厳密実行.Checked);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the menu item's Close call.
            ExitAction();
        }

        /// <summary>
        /// 取扱説明書の表示
        /// </summary>
        private void B_取扱説明書_Click(object sender, EventArgs e)
        {
            // Opens the manual stored next to the executable with whatever application Windows
            // associates with it. Any failure only shows a message.
            try
            { System.Diagnostics.Process.Start(Application.StartupPath + "\\取説.xps"); }
            catch
            { System.Windows.Forms.MessageBox.Show("XPSドキュメントを表示できません。"); }
        }

        /// <summary>
        /// 中止要請
        /// </summary>
        private void B_中止_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the worker notices at its next check, and the click handler
            // re-enables the controls once its await completes.
            StopReq = true;
        }

        private void MI_バージョン情報_Click(object sender, EventArgs e)
        {
            Cバージョン情報 D = new Cバージョン情報(ShareData);
            D.ShowDialog();
        }

        private void MI_取扱説明書_Click(object sender, EventArgs e)
        {
            DllShare.CVersionDlg.ViewManual();
        }

        private void MI_サポートページ_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(DllShare.CShareData.SupportWebAddress);
        }

        private void MI_バージョンアップチェック_Click(object sender, EventArgs e)
        {
            DllShare.CVersionCheckDlg.Check(ShareData);
        }

        //レイアウト(フォーム変更に合わせて行う)
        private Size OldClientSize;

        private void CMainForm_Resize(object sender, EventArgs e)
        {
            // Events before Shown would use an unset OldClientSize.
            if (Init == true) //初期化直後はデザインはできない。
            {
                //画面を一度も開いていなかったら無視
                //クライアントエリアの縦横の寸法を得て
                System.Drawing.Size add_size = ClientSize - OldClientSize;
                //下に配置したコントロールを底に付けるを含め移動し、Topを動的に直したのがコレ
                P_Under.Location = new System.Drawing.Point(P_Under.Location.X, P_Under.Location.Y + add_size.Height);
                // The grid absorbs both width and height changes, while the panel moves down by
                // the height change only, which keeps it at the bottom. For example, growing the
                // client height from 587 to 687 moves P_Under from Y 547 to 647 and the grid
                // height from 358 to 458.
                DGV_ファイル.Size += add_size;

                //今回の寸法を古い寸法に入れておく。
                OldClientSize = ClientSize;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires Shown, FormClosing, Resize and the click handlers. The
        /// checked states set here are defaults that MainForm_Shown overwrites from the registry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle sizeCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMainForm));
            this.TB_Dir = new TextBox();
            this.B_Select = new Button();
            this.B_検索実行 = new Button();
            this.RB_1週間以上前 = new RadioButton();
            this.RB_1ヶ月以上前 = new RadioButton();
            this.RB_1年以上前 = new RadioButton();
            this.DGV_ファイル = new DataGridView();
            this.C_FullName = new DataGridViewTextBoxColumn();
            this.C_ファイル名 = new DataGridViewTextBoxColumn();
            this.C_Dir = new DataGridViewTextBoxColumn();
            this.C_Date = new DataGridViewTextBoxColumn();
            this.C_Save = new DataGridViewTextBoxColumn();
            this.C_Size = new DataGridViewTextBoxColumn();
            this.B_全て削除 = new Button();
            this.B_選択ファイル削除 = new Button();
            this.MM_Menu = new MainMenu(this.components);
            this.menuItem3 = new MenuItem();
            this.MI_アプリケーションの終了 = new MenuItem();
            this.MI_ヘルプ = new MenuItem();
            this.MI_バージョン情報 = new MenuItem();
            this.MI_取扱説明書 = new MenuItem();
            this.menuItem1 = new MenuItem();
            this.MI_サポートページ = new MenuItem();
            this.MI_バージョンアップチェック = new MenuItem();
            this.groupBox1 = new GroupBox();
            this.RB_全て = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.CB_NoCDrive = new CheckBox();
            this.RB_Dir = new RadioButton();
            this.RB_All = new RadioButton();
            this.CB_NoRemovable = new CheckBox();
            this.CB_NoNetWork = new CheckBox();
            this.B_中止 = new Button();
            this.L_FileNumber = new Label();
            this.L_TotalSize = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.L_Action = new Label();
            this.groupBox3 = new GroupBox();
            this.CB_ゴミ箱 = new CheckBox();
            this.P_Under = new Panel();
            this.CB_厳密実行 = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ファイル)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.P_Under.SuspendLayout();
            this.SuspendLayout();
            //
            // TB_Dir
            //
            this.TB_Dir.Location = new Point(136, 47);
            this.TB_Dir.Name = "TB_Dir";
            this.TB_Dir.Size = new Size(419, 19);
            this.TB_Dir.TabIndex = 1;
            //
            // B_Select
            //
            this.B_Select.Location = new Point(562, 43);
            this.B_Select.Name = "B_Select";
            this.B_Select.Size = new Size(42, 26);
            this.B_Select.TabIndex = 28;
            this.B_Select.Text = "選択";
            this.B_Select.UseVisualStyleBackColor = true;
            this.B_Select.Click += new EventHandler(this.B_選択_Click);
            //
            // B_検索実行
            //
            this.B_検索実行.Location = new Point(251, 144);
            this.B_検索実行.Name = "B_検索実行";
            this.B_検索実行.Size = new Size(129, 33);
            this.B_検索実行.TabIndex = 0;
            this.B_検索実行.Text = "検索実行";
            this.B_検索実行.UseVisualStyleBackColor = true;
            this.B_検索実行.Click += new EventHandler(this.B_検索実行_Click);
            //
            // RB_1週間以上前
            //
            this.RB_1週間以上前.AutoSize = true;
            this.RB_1週間以上前.Location = new Point(203, 18);
            this.RB_1週間以上前.Name = "RB_1週間以上前";
            this.RB_1週間以上前.Size = new Size(89, 16);
            this.RB_1週間以上前.TabIndex = 33;
            this.RB_1週間以上前.Text = "1週間以上前";
            this.RB_1週間以上前.UseVisualStyleBackColor = true;
            //
            // RB_1ヶ月以上前
            //
            this.RB_1ヶ月以上前.AutoSize = true;
            this.RB_1ヶ月以上前.Location = new Point(100, 18);
            this.RB_1ヶ月以上前.Name = "RB_1ヶ月以上前";
            this.RB_1ヶ月以上前.Size = new Size(85, 16);
            this.RB_1ヶ月以上前.TabIndex = 34;
            this.RB_1ヶ月以上前.Text = "1ヶ月以上前";
            this.RB_1ヶ月以上前.UseVisualStyleBackColor = true;
            //
            // RB_1年以上前
            //
            this.RB_1年以上前.AutoSize = true;
            this.RB_1年以上前.Checked = true;
            this.RB_1年以上前.Location = new Point(6, 18);
            this.RB_1年以上前.Name = "RB_1年以上前";
            this.RB_1年以上前.Size = new Size(77, 16);
            this.RB_1年以上前.TabIndex = 35;
            this.RB_1年以上前.TabStop = true;
            this.RB_1年以上前.Text = "1年以上前";
            this.RB_1年以上前.UseVisualStyleBackColor = true;
            //
            // DGV_ファイル
            //
            this.DGV_ファイル.AllowUserToAddRows = false;
            this.DGV_ファイル.AllowUserToDeleteRows = false;
            this.DGV_ファイル.BackgroundColor = SystemColors.Control;
            this.DGV_ファイル.Columns.AddRange(new DataGridViewColumn[] {
                this.C_FullName,
                this.C_ファイル名,
                this.C_Dir,
                this.C_Date,
                this.C_Save,
                this.C_Size});
            this.DGV_ファイル.Location = new Point(12, 183);
            this.DGV_ファイル.Name = "DGV_ファイル";
            this.DGV_ファイル.ReadOnly = true;
            this.DGV_ファイル.RowHeadersVisible = false;
            this.DGV_ファイル.RowTemplate.Height = 21;
            this.DGV_ファイル.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DGV_ファイル.Size = new Size(609, 358);
            this.DGV_ファイル.TabIndex = 36;
            //
            // C_FullName
            //
            this.C_FullName.HeaderText = "";
            this.C_FullName.Name = "C_FullName";
            this.C_FullName.ReadOnly = true;
            this.C_FullName.Visible = false;
            //
            // C_ファイル名
            //
            this.C_ファイル名.HeaderText = "名前";
            this.C_ファイル名.Name = "C_ファイル名";
            this.C_ファイル名.ReadOnly = true;
            this.C_ファイル名.Width = 200;
            //
            // C_Dir
            //
            this.C_Dir.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.C_Dir.HeaderText = "フォルダ名";
            this.C_Dir.Name = "C_Dir";
            this.C_Dir.ReadOnly = true;
            //
            // C_Date
            //
            this.C_Date.HeaderText = "最終編集日";
            this.C_Date.Name = "C_Date";
            this.C_Date.ReadOnly = true;
            this.C_Date.Width = 72;
            //
            // C_Save
            //
            this.C_Save.HeaderText = "BAK作成日";
            this.C_Save.Name = "C_Save";
            this.C_Save.ReadOnly = true;
            this.C_Save.Visible = false;
            this.C_Save.Width = 72;
            //
            // C_Size
            //
            sizeCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.C_Size.DefaultCellStyle = sizeCellStyle;
            this.C_Size.HeaderText = "容量(KB)";
            this.C_Size.Name = "C_Size";
            this.C_Size.ReadOnly = true;
            this.C_Size.Width = 58;
            //
            // B_全て削除
            //
            this.B_全て削除.Location = new Point(240, 1);
            this.B_全て削除.Name = "B_全て削除";
            this.B_全て削除.Size = new Size(129, 33);
            this.B_全て削除.TabIndex = 37;
            this.B_全て削除.Text = "全て削除";
            this.B_全て削除.UseVisualStyleBackColor = true;
            this.B_全て削除.Click += new EventHandler(this.B_全て削除_Click);
            //
            // B_選択ファイル削除
            //
            this.B_選択ファイル削除.Location = new Point(390, 7);
            this.B_選択ファイル削除.Name = "B_選択ファイル削除";
            this.B_選択ファイル削除.Size = new Size(109, 27);
            this.B_選択ファイル削除.TabIndex = 37;
            this.B_選択ファイル削除.Text = "選択ファイル削除";
            this.B_選択ファイル削除.UseVisualStyleBackColor = true;
            this.B_選択ファイル削除.Click += new EventHandler(this.B_選択ファイル削除_Click);
            //
            // MM_Menu
            //
            this.MM_Menu.MenuItems.AddRange(new MenuItem[] {
                this.menuItem3,
                this.MI_ヘルプ});
            //
            // menuItem3
            //
            this.menuItem3.Index = 0;
            this.menuItem3.MenuItems.AddRange(new MenuItem[] {
                this.MI_アプリケーションの終了});
            this.menuItem3.Text = "ファイル(&F)";
            //
            // MI_アプリケーションの終了
            //
            this.MI_アプリケーションの終了.Index = 0;
            this.MI_アプリケーションの終了.Text = "アプリケーションの終了";
            this.MI_アプリケーションの終了.Click += new EventHandler(this.MI_アプリケーションの終了_Click);
            //
            // MI_ヘルプ
            //
            this.MI_ヘルプ.Index = 1;
            this.MI_ヘルプ.MenuItems.AddRange(new MenuItem[] {
                this.MI_バージョン情報,
                this.MI_取扱説明書,
                this.menuItem1,
                this.MI_サポートページ,
                this.MI_バージョンアップチェック});
            this.MI_ヘルプ.Text = "ヘルプ(&H)";
            //
            // MI_バージョン情報
            //
            this.MI_バージョン情報.Index = 0;
            this.MI_バージョン情報.Text = "バージョン情報";
            this.MI_バージョン情報.Click += new EventHandler(this.MI_バージョン情報_Click);
            //
            // MI_取扱説明書
            //
            this.MI_取扱説明書.Index = 1;
            this.MI_取扱説明書.Text = "取扱説明書";
            this.MI_取扱説明書.Click += new EventHandler(this.MI_取扱説明書_Click);
            //
            // menuItem1
            //
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            //
            // MI_サポートページ
            //
            this.MI_サポートページ.Index = 3;
            this.MI_サポートページ.Text = "サポートページ";
            this.MI_サポートページ.Click += new EventHandler(this.MI_サポートページ_Click);
            //
            // MI_バージョンアップチェック
            //
            this.MI_バージョンアップチェック.Index = 4;
            this.MI_バージョンアップチェック.Text = "バージョンアップチェック";
            this.MI_バージョンアップチェック.Click += new EventHandler(this.MI_バージョンアップチェック_Click);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.RB_1年以上前);
            this.groupBox1.Controls.Add(this.RB_1ヶ月以上前);
            this.groupBox1.Controls.Add(this.RB_全て);
            this.groupBox1.Controls.Add(this.RB_1週間以上前);
            this.groupBox1.Location = new Point(11, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(367, 43);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "検索期間";
            //
            // RB_全て
            //
            this.RB_全て.AutoSize = true;
            this.RB_全て.Location = new Point(307, 18);
            this.RB_全て.Name = "RB_全て";
            this.RB_全て.Size = new Size(44, 16);
            this.RB_全て.TabIndex = 33;
            this.RB_全て.Text = "全て";
            this.RB_全て.UseVisualStyleBackColor = true;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.CB_NoCDrive);
            this.groupBox2.Controls.Add(this.RB_Dir);
            this.groupBox2.Controls.Add(this.RB_All);
            this.groupBox2.Controls.Add(this.CB_NoRemovable);
            this.groupBox2.Controls.Add(this.CB_NoNetWork);
            this.groupBox2.Controls.Add(this.TB_Dir);
            this.groupBox2.Controls.Add(this.B_Select);
            this.groupBox2.Location = new Point(11, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(610, 77);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "検索範囲";
            //
            // CB_NoCDrive
            //
            this.CB_NoCDrive.AutoSize = true;
            this.CB_NoCDrive.Location = new Point(427, 17);
            this.CB_NoCDrive.Name = "CB_NoCDrive";
            this.CB_NoCDrive.Size = new Size(94, 16);
            this.CB_NoCDrive.TabIndex = 30;
            this.CB_NoCDrive.Text = "Cドライブを除く";
            this.CB_NoCDrive.UseVisualStyleBackColor = true;
            //
            // RB_Dir
            //
            this.RB_Dir.AutoSize = true;
            this.RB_Dir.Location = new Point(6, 48);
            this.RB_Dir.Name = "RB_Dir";
            this.RB_Dir.Size = new Size(123, 16);
            this.RB_Dir.TabIndex = 29;
            this.RB_Dir.Text = "特定ドライブ/フォルダ";
            this.RB_Dir.UseVisualStyleBackColor = true;
            this.RB_Dir.CheckedChanged += new EventHandler(this.RB_Dir_CheckedChanged);
            //
            // RB_All
            //
            this.RB_All.AutoSize = true;
            this.RB_All.Checked = true;
            this.RB_All.Location = new Point(7, 17);
            this.RB_All.Name = "RB_All";
            this.RB_All.Size = new Size(99, 16);
            this.RB_All.TabIndex = 29;
            this.RB_All.TabStop = true;
            this.RB_All.Text = "コンピュータ全体";
            this.RB_All.UseVisualStyleBackColor = true;
            this.RB_All.CheckedChanged += new EventHandler(this.RB_All_CheckedChanged);
            //
            // CB_NoRemovable
            //
            this.CB_NoRemovable.AutoSize = true;
            this.CB_NoRemovable.Checked = true;
            this.CB_NoRemovable.CheckState = CheckState.Checked;
            this.CB_NoRemovable.Location = new Point(280, 18);
            this.CB_NoRemovable.Name = "CB_NoRemovable";
            this.CB_NoRemovable.Size = new Size(141, 16);
            this.CB_NoRemovable.TabIndex = 0;
            this.CB_NoRemovable.Text = "リムーバブルディスクを除く";
            this.CB_NoRemovable.UseVisualStyleBackColor = true;
            //
            // CB_NoNetWork
            //
            this.CB_NoNetWork.AutoSize = true;
            this.CB_NoNetWork.Checked = true;
            this.CB_NoNetWork.CheckState = CheckState.Checked;
            this.CB_NoNetWork.Location = new Point(136, 18);
            this.CB_NoNetWork.Name = "CB_NoNetWork";
            this.CB_NoNetWork.Size = new Size(138, 16);
            this.CB_NoNetWork.TabIndex = 0;
            this.CB_NoNetWork.Text = "ネットワークドライブを除く";
            this.CB_NoNetWork.UseVisualStyleBackColor = true;
            //
            // B_中止
            //
            this.B_中止.Enabled = false;
            this.B_中止.Location = new Point(158, 147);
            this.B_中止.Name = "B_中止";
            this.B_中止.Size = new Size(72, 27);
            this.B_中止.TabIndex = 40;
            this.B_中止.Text = "検索中止";
            this.B_中止.UseVisualStyleBackColor = true;
            this.B_中止.Click += new EventHandler(this.B_中止_Click);
            //
            // L_FileNumber
            //
            this.L_FileNumber.BorderStyle = BorderStyle.Fixed3D;
            this.L_FileNumber.FlatStyle = FlatStyle.Flat;
            this.L_FileNumber.Location = new Point(3, 10);
            this.L_FileNumber.Name = "L_FileNumber";
            this.L_FileNumber.Size = new Size(61, 20);
            this.L_FileNumber.TabIndex = 41;
            this.L_FileNumber.TextAlign = ContentAlignment.MiddleCenter;
            //
            // L_TotalSize
            //
            this.L_TotalSize.BorderStyle = BorderStyle.Fixed3D;
            this.L_TotalSize.FlatStyle = FlatStyle.Flat;
            this.L_TotalSize.Location = new Point(126, 10);
            this.L_TotalSize.Name = "L_TotalSize";
            this.L_TotalSize.Size = new Size(61, 20);
            this.L_TotalSize.TabIndex = 41;
            this.L_TotalSize.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(193, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(22, 12);
            this.label2.TabIndex = 42;
            this.label2.Text = "MB";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 165);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "検索結果";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(70, 18);
            this.label4.Name = "label4";
            this.label4.Size = new Size(39, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "ファイル";
            //
            // L_Action
            //
            this.L_Action.ForeColor = Color.Red;
            this.L_Action.Location = new Point(236, 144);
            this.L_Action.Name = "L_Action";
            this.L_Action.Size = new Size(152, 33);
            this.L_Action.TabIndex = 44;
            this.L_Action.Text = "検索中";
            this.L_Action.TextAlign = ContentAlignment.MiddleCenter;
            this.L_Action.Visible = false;
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.CB_ゴミ箱);
            this.groupBox3.Location = new Point(399, 95);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(222, 43);
            this.groupBox3.TabIndex = 45;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ゴミ箱利用";
            //
            // CB_ゴミ箱
            //
            this.CB_ゴミ箱.AutoSize = true;
            this.CB_ゴミ箱.Location = new Point(17, 18);
            this.CB_ゴミ箱.Name = "CB_ゴミ箱";
            this.CB_ゴミ箱.Size = new Size(172, 16);
            this.CB_ゴミ箱.TabIndex = 0;
            this.CB_ゴミ箱.Text = "削除済ファイルをゴミ箱に入れる";
            this.CB_ゴミ箱.UseVisualStyleBackColor = true;
            //
            // P_Under
            //
            this.P_Under.Controls.Add(this.L_FileNumber);
            this.P_Under.Controls.Add(this.B_全て削除);
            this.P_Under.Controls.Add(this.B_選択ファイル削除);
            this.P_Under.Controls.Add(this.label4);
            this.P_Under.Controls.Add(this.L_TotalSize);
            this.P_Under.Controls.Add(this.label2);
            this.P_Under.Location = new Point(11, 547);
            this.P_Under.Name = "P_Under";
            this.P_Under.Size = new Size(501, 38);
            this.P_Under.TabIndex = 46;
            //
            // CB_厳密実行
            //
            this.CB_厳密実行.AutoSize = true;
            this.CB_厳密実行.Location = new Point(416, 153);
            this.CB_厳密実行.Name = "CB_厳密実行";
            this.CB_厳密実行.Size = new Size(100, 16);
            this.CB_厳密実行.TabIndex = 47;
            this.CB_厳密実行.Text = "厳密に検索する";
            this.CB_厳密実行.UseVisualStyleBackColor = true;
            //
            // CMainForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(633, 587);
            this.Controls.Add(this.CB_厳密実行);
            this.Controls.Add(this.P_Under);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.L_Action);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.B_中止);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.DGV_ファイル);
            this.Controls.Add(this.B_検索実行);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Menu = this.MM_Menu;
            this.MinimumSize = new Size(649, 340);
            this.Name = "CMainForm";
            this.Text = "BAKファイル削除";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.Resize += new EventHandler(this.CMainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ファイル)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.P_Under.ResumeLayout(false);
            this.P_Under.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
