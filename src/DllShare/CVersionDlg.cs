/*
 * A fixed-size dialog, laid out in code, that shows the product name and version from share data.
 * ViewManual opens the manual document in the program folder and reports in a message box when
 * that fails.
 */
namespace DllShare
{
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// バージョン情報ダイアログ
    /// </summary>
    public class CVersionDlg : Form
    {
        private Label L_製品名;
        private Label L_バージョン;
        private Button B_OK;

        public CVersionDlg(CShareData ShareData)
        {
            // The controls must exist before their texts are set from share data.
            InitializeComponent();
            L_製品名.Text = ShareData.ProductName;
            L_バージョン.Text = "バージョン " + ShareData.Version;
        }

        /// <summary>
        /// 取扱説明書の表示
        /// </summary>
        public static void ViewManual()
        {
            try
            { System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "取説.xps")); }
            catch
            { MessageBox.Show("XPSドキュメントを表示できません。"); }
        }

        /// <summary>
        /// The OK button carries DialogResult.OK and is the accept button, so clicking it or
        /// pressing Enter closes the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.L_製品名 = new Label();
            this.L_バージョン = new Label();
            this.B_OK = new Button();
            this.SuspendLayout();
            //
            // L_製品名
            //
            this.L_製品名.AutoSize = true;
            this.L_製品名.Location = new Point(20, 20);
            this.L_製品名.Name = "L_製品名";
            //
            // L_バージョン
            //
            this.L_バージョン.AutoSize = true;
            this.L_バージョン.Location = new Point(20, 45);
            this.L_バージョン.Name = "L_バージョン";
            //
            // B_OK
            //
            this.B_OK.DialogResult = DialogResult.OK;
            this.B_OK.Location = new Point(195, 75);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new Size(75, 25);
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            //
            // CVersionDlg
            //
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 111);
            this.Controls.Add(this.L_製品名);
            this.Controls.Add(this.L_バージョン);
            this.Controls.Add(this.B_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CVersionDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
