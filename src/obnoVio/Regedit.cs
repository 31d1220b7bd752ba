using System;
using System.Windows.Forms;
using FrameWork;

namespace obnoVio
{
    /// <summary>
    /// 注册：网站的注册页
    /// </summary>
    public class Regedit : Form
    {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser WB_Regedit;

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
            this.WB_Regedit = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // WB_Regedit
            // 
            this.WB_Regedit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WB_Regedit.Name = "WB_Regedit";
            // 
            // Regedit
            // 
            this.ClientSize = new System.Drawing.Size(500, 420);
            this.Controls.Add(this.WB_Regedit);
            this.Name = "Regedit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户注册";
            this.ResumeLayout(false);
        }
        #endregion

        public Regedit()
        {
            InitializeComponent();
            WB_Regedit.Url = new Uri(Url.RegeditGame);
        }
    }
}
