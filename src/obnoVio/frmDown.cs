/*
 * Downloads a game's three files one after another into a folder named after the game under the
 * program's startup directory, then records the game in the GameSave table. The caller fills the
 * fields through MainInfo before showing the form. The Shown handler builds the file list and
 * starts the first download, and each completion callback starts the next. One WebClient and the
 * _File index carry progress between these asynchronous callbacks. A failed download sets
 * DialogResult to Cancel and saves nothing; success on the last file saves the row and sets OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Dao;

namespace obnoVio
{
    /// <summary>
    /// 下载游戏：把游戏文件、图标与介绍页下载到 Games\游戏名\ 并保存到 GameSave
    /// </summary>
    public class frmDown : Form
    {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Lab_Down;
        private System.Windows.Forms.ProgressBar Bar_Down;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Lab_Down = new System.Windows.Forms.Label();
            this.Bar_Down = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // Lab_Down
            // 
            this.Lab_Down.Location = new System.Drawing.Point(12, 12);
            this.Lab_Down.Name = "Lab_Down";
            this.Lab_Down.Size = new System.Drawing.Size(336, 20);
            // 
            // Bar_Down
            // 
            this.Bar_Down.Location = new System.Drawing.Point(12, 40);
            this.Bar_Down.Name = "Bar_Down";
            this.Bar_Down.Size = new System.Drawing.Size(336, 20);
            // 
            // frmDown
            // 
            this.ClientSize = new System.Drawing.Size(360, 75);
            this.Controls.Add(this.Lab_Down);
            this.Controls.Add(this.Bar_Down);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDown";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载游戏";
            this.Shown += new System.EventHandler(this.frmDown_Shown);
            this.ResumeLayout(false);
        }
        #endregion

        private string _GameName = "";
        private string _GameIco = "";
        private string _GameSwf = "";
        private string _GameID = "";
        private string _GameType = "";
        private string _GameSituation = "";
        private string _Introduction = "";
        /// <summary>
        /// Addresses downloaded in order: game file, icon, introduction page; _File is the index of
        /// the one in progress.
        /// </summary>
        private string[] _Files;
        private int _File = 0;
        private string _GameDir = "";
        /// <summary>
        /// One client is reused for every file. WebClient allows only one pending asynchronous
        /// operation, so the next download starts only from the completion handler.
        /// </summary>
        private WebClient _Client = new WebClient();

        public frmDown()
        {
            InitializeComponent();
            _Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Client_DownloadProgressChanged);
            _Client.DownloadFileCompleted += new AsyncCompletedEventHandler(Client_DownloadFileCompleted);
        }

        //frmMain 传入游戏信息，文件为完整地址
        public void MainInfo(string G_GameName, string G_GameIco, string G_GameSwf, string G_GameID, string G_GameType, string G_GameSituation, string G_Introduction)
        {
            _GameName = G_GameName;
            _GameIco = G_GameIco;
            _GameSwf = G_GameSwf;
            _GameID = G_GameID;
            _GameType = G_GameType;
            _GameSituation = G_GameSituation;
            _Introduction = G_Introduction;
        }

        //地址的最后一段作为本地文件名
        private static string FileName(string url)
        {
            string[] s = url.Split('/');
            return s[s.Length - 1];
        }

        private void frmDown_Shown(object sender, EventArgs e)
        {
            this.Text = "下载游戏 - " + _GameName;
            _GameDir = Path.Combine(Application.StartupPath, "Games", _GameName);
            Directory.CreateDirectory(_GameDir);
            // This order gives the "(n/3)" counter and the names saved later for GameSwf, GameIco
            // and GameIntroduction.
            _Files = new string[] { _GameSwf, _GameIco, _Introduction };
            DownNext();
        }

        //依次下载游戏文件、图标与介绍页
        private void DownNext()
        {
            Lab_Down.Text = "正在下载 " + FileName(_Files[_File]) + " (" + (_File + 1) + "/" + _Files.Length + ")";
            Bar_Down.Value = 0;
            _Client.DownloadFileAsync(new Uri(_Files[_File]), Path.Combine(_GameDir, FileName(_Files[_File])));
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws outside 0–100, so the reported percentage is clamped first.
            Bar_Down.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Downloading stops at the first error; files already fetched stay in the game folder.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "下载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            Bar_Down.Value = 100;
            // After the third file _File becomes 3, which equals _Files.Length, so control falls
            // through to the save.
            _File++;
            if (_File < _Files.Length)
            {
                DownNext();
                return;
            }
            GameSave();
            this.DialogResult = DialogResult.OK;
        }

        //保存游戏，已有相同 GameID 的不再保存
        private void GameSave()
        {
            // The count comes back as an object and is parsed through its text. A row is inserted
            // only when no row has this GameID, so downloading the same game again rewrites the
            // files but keeps the existing row.
            if (int.Parse(OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, "Select Count(1) From GameSave Where GameID = @GameID", new OleDbParameter[] { OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, _GameID) }).ToString()) <= 0)
            {
                // Only bare file names are stored, not the URLs; they are relative to the game's
                // folder.
                OleDbParameter[] _GameSave = new OleDbParameter[] { OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, _GameID),
                OleDbHelper.MakeInParam("@GameName", OleDbType.VarChar, 100, _GameName),
                OleDbHelper.MakeInParam("@GameSwf", OleDbType.VarChar, 1000, FileName(_GameSwf)),
                OleDbHelper.MakeInParam("@GameIco", OleDbType.VarChar, 1000, FileName(_GameIco)),
                OleDbHelper.MakeInParam("@GameType", OleDbType.VarChar, 1000, _GameType),
                OleDbHelper.MakeInParam("@GameSituation", OleDbType.VarChar, 1000, _GameSituation),
                OleDbHelper.MakeInParam("@GameIntroduction", OleDbType.VarChar, 1000, FileName(_Introduction))};
                OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Insert Into GameSave(GameID,GameName,GameSwf,GameIco,GameType,GameSituation,GameIntroduction) Values(@GameID,@GameName,@GameSwf,@GameIco,@GameType,@GameSituation,@GameIntroduction)", _GameSave);
            }
        }
    }
}
