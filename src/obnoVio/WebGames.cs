using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace obnoVio
{
    /// <summary>
    /// 网页游戏窗口：在浏览器中打开游戏网页，另有官网、客服与提现链接
    /// </summary>
    public class WebGames : Form
    {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser WB_WebGames;
        private System.Windows.Forms.LinkLabel Link_WebUrl;
        private System.Windows.Forms.LinkLabel Link_Contact;
        private System.Windows.Forms.LinkLabel Link_Money;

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
            this.WB_WebGames = new System.Windows.Forms.WebBrowser();
            this.Link_WebUrl = new System.Windows.Forms.LinkLabel();
            this.Link_Contact = new System.Windows.Forms.LinkLabel();
            this.Link_Money = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // WB_WebGames
            // 
            this.WB_WebGames.Location = new System.Drawing.Point(0, 24);
            this.WB_WebGames.Name = "WB_WebGames";
            this.WB_WebGames.Size = new System.Drawing.Size(1000, 676);
            this.WB_WebGames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // Link_WebUrl
            // 
            this.Link_WebUrl.AutoSize = true;
            this.Link_WebUrl.Location = new System.Drawing.Point(8, 5);
            this.Link_WebUrl.Name = "Link_WebUrl";
            this.Link_WebUrl.Text = "官方网站";
            this.Link_WebUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_WebUrl_LinkClicked);
            // 
            // Link_Contact
            // 
            this.Link_Contact.AutoSize = true;
            this.Link_Contact.Location = new System.Drawing.Point(88, 5);
            this.Link_Contact.Name = "Link_Contact";
            this.Link_Contact.Text = "联系客服";
            this.Link_Contact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_Contact_LinkClicked);
            // 
            // Link_Money
            // 
            this.Link_Money.AutoSize = true;
            this.Link_Money.Location = new System.Drawing.Point(168, 5);
            this.Link_Money.Name = "Link_Money";
            this.Link_Money.Text = "游戏提现";
            this.Link_Money.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_Money_LinkClicked);
            // 
            // WebGames
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.WB_WebGames);
            this.Controls.Add(this.Link_WebUrl);
            this.Controls.Add(this.Link_Contact);
            this.Controls.Add(this.Link_Money);
            this.Name = "WebGames";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.WebGames_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private string _GameName = "";
        private string _GameSwf = "";
        private string _GameWebUrl = "";
        private string _GameContact = "";
        private string _GameMoney = "";

        public WebGames()
        {
            InitializeComponent();
        }

        //frmMain 传入游戏名称、游戏网页、官网、客服与提现地址
        public void MainInfo(string G_GameName, string G_GameSwf, string G_GameWebUrl, string G_GameContact, string G_GameMoney)
        {
            _GameName = G_GameName;
            _GameSwf = G_GameSwf;
            _GameWebUrl = G_GameWebUrl;
            _GameContact = G_GameContact;
            _GameMoney = G_GameMoney;
        }

        private void WebGames_Load(object sender, EventArgs e)
        {
            this.Text = _GameName;
            WB_WebGames.Navigate(_GameSwf);
        }

        private void Link_WebUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("iexplore.exe", _GameWebUrl);
        }

        private void Link_Contact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("iexplore.exe", _GameContact);
        }

        private void Link_Money_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("iexplore.exe", _GameMoney);
        }
    }
}
