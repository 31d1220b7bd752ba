using System;
using System.IO;
using System.Windows.Forms;

namespace obnoVio
{
    /// <summary>
    /// 单机游戏窗口：在浏览器中打开本地的 Flash 游戏 Games\游戏名\游戏文件
    /// </summary>
    public class Games : Form
    {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser WB_Games;
        private System.Windows.Forms.LinkLabel Link_Introduction;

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
            this.WB_Games = new System.Windows.Forms.WebBrowser();
            this.Link_Introduction = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // WB_Games
            // 
            this.WB_Games.Location = new System.Drawing.Point(0, 24);
            this.WB_Games.Name = "WB_Games";
            this.WB_Games.Size = new System.Drawing.Size(800, 576);
            this.WB_Games.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // Link_Introduction
            // 
            this.Link_Introduction.AutoSize = true;
            this.Link_Introduction.Location = new System.Drawing.Point(8, 5);
            this.Link_Introduction.Name = "Link_Introduction";
            this.Link_Introduction.Text = "游戏介绍";
            this.Link_Introduction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_Introduction_LinkClicked);
            // 
            // Games
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.WB_Games);
            this.Controls.Add(this.Link_Introduction);
            this.Name = "Games";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Games_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private string _GameName = "";
        private string _GameSwf = "";
        private string _Introduction = "";

        public Games()
        {
            InitializeComponent();
        }

        //frmMain 传入游戏名称、游戏文件名与介绍页文件名
        public void MainInfo(string G_GameName, string G_GameSwf, string G_Introduction)
        {
            _GameName = G_GameName;
            _GameSwf = G_GameSwf;
            _Introduction = G_Introduction;
        }

        //游戏目录下的文件
        private string GameFile(string name)
        {
            return Path.Combine(Application.StartupPath, "Games", _GameName, name);
        }

        private void Games_Load(object sender, EventArgs e)
        {
            this.Text = _GameName;
            WB_Games.Navigate(GameFile(_GameSwf));
        }

        private void Link_Introduction_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WB_Games.Navigate(GameFile(_Introduction));
        }
    }
}
