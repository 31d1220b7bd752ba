using System;
using System.Drawing;
using System.Windows.Forms;
using FrameWork;

namespace obnoVio
{
    /// <summary>
    /// 广告：屏幕工作区右下角的小窗口
    /// </summary>
    public class Advertisement : Form
    {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser WB_AD;
        private System.Windows.Forms.Label Lab_Close;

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
            this.WB_AD = new System.Windows.Forms.WebBrowser();
            this.Lab_Close = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // WB_AD
            // 
            this.WB_AD.Location = new System.Drawing.Point(0, 20);
            this.WB_AD.Name = "WB_AD";
            this.WB_AD.ScrollBarsEnabled = false;
            this.WB_AD.Size = new System.Drawing.Size(250, 180);
            // 
            // Lab_Close
            // 
            this.Lab_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_Close.Location = new System.Drawing.Point(200, 3);
            this.Lab_Close.Name = "Lab_Close";
            this.Lab_Close.Size = new System.Drawing.Size(45, 15);
            this.Lab_Close.Text = "关闭 ×";
            this.Lab_Close.Click += new System.EventHandler(this.Lab_Close_Click);
            // 
            // Advertisement
            // 
            this.ClientSize = new System.Drawing.Size(250, 200);
            this.Controls.Add(this.WB_AD);
            this.Controls.Add(this.Lab_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Advertisement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "广告";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion

        public Advertisement()
        {
            InitializeComponent();
            Rectangle _Area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(_Area.Right - this.Width, _Area.Bottom - this.Height);
            WB_AD.Url = new Uri(Url.RightADGame);
        }

        private void Lab_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
