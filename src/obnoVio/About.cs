using System;
using System.Diagnostics;
using System.Windows.Forms;
using FrameWork;

namespace obnoVio
{
    /// <summary>
    /// 关于我们：大厅名称、版本与官方网站
    /// </summary>
    public class About : Form
    {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Lab_Name;
        private System.Windows.Forms.Label Lab_Version;
        private System.Windows.Forms.LinkLabel Link_Http;
        private System.Windows.Forms.Button Btn_Close;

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
            this.Lab_Name = new System.Windows.Forms.Label();
            this.Lab_Version = new System.Windows.Forms.Label();
            this.Link_Http = new System.Windows.Forms.LinkLabel();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.Location = new System.Drawing.Point(15, 15);
            this.Lab_Name.Name = "Lab_Name";
            // 
            // Lab_Version
            // 
            this.Lab_Version.AutoSize = true;
            this.Lab_Version.Location = new System.Drawing.Point(15, 40);
            this.Lab_Version.Name = "Lab_Version";
            // 
            // Link_Http
            // 
            this.Link_Http.AutoSize = true;
            this.Link_Http.Location = new System.Drawing.Point(15, 65);
            this.Link_Http.Name = "Link_Http";
            this.Link_Http.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_Http_LinkClicked);
            // 
            // Btn_Close
            // 
            this.Btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Close.Location = new System.Drawing.Point(190, 95);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(75, 23);
            this.Btn_Close.Text = "关闭";
            // 
            // About
            // 
            this.CancelButton = this.Btn_Close;
            this.ClientSize = new System.Drawing.Size(280, 130);
            this.Controls.Add(this.Lab_Name);
            this.Controls.Add(this.Lab_Version);
            this.Controls.Add(this.Link_Http);
            this.Controls.Add(this.Btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于我们";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public About()
        {
            InitializeComponent();
            Lab_Name.Text = Common.GameUserName;
            Lab_Version.Text = "版本：" + Application.ProductVersion;
            Link_Http.Text = Common.GameHttp;
        }

        private void Link_Http_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("iexplore.exe", Common.GameHttp);
        }
    }
}
