using System;
using System.Windows.Forms;
using FrameWork;

namespace obnoVio
{
    /// <summary>
    /// 登录：网站的登录页，登录成功后网站转到其他页面，窗口即以 OK 关闭
    /// </summary>
    public class Login : Form
    {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser WB_Login;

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
            this.WB_Login = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // WB_Login
            // 
            this.WB_Login.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WB_Login.Name = "WB_Login";
            this.WB_Login.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.WB_Login_Navigated);
            // 
            // Login
            // 
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.WB_Login);
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户登录";
            this.ResumeLayout(false);
        }
        #endregion

        public Login()
        {
            InitializeComponent();
            WB_Login.Url = new Uri(Url.LoginGame);
        }

        //离开登录页即登录成功
        private void WB_Login_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (e.Url.Scheme != "about" && e.Url.AbsoluteUri != new Uri(Url.LoginGame).AbsoluteUri)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
