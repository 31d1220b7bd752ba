using System;
using System.Windows.Forms;
using FrameWork;

namespace obnoVio
{
    /// <summary>
    /// 设置：老板键（热键）与启动时检测更新，保存在 Ini\Install.ini 的 [Install] 中
    /// </summary>
    public class Install : Form
    {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Lab_HotKey;
        private System.Windows.Forms.TextBox Txt_HotKey;
        private System.Windows.Forms.CheckBox Chk_UpLoad;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;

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
            this.Lab_HotKey = new System.Windows.Forms.Label();
            this.Txt_HotKey = new System.Windows.Forms.TextBox();
            this.Chk_UpLoad = new System.Windows.Forms.CheckBox();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lab_HotKey
            // 
            this.Lab_HotKey.AutoSize = true;
            this.Lab_HotKey.Location = new System.Drawing.Point(12, 18);
            this.Lab_HotKey.Name = "Lab_HotKey";
            this.Lab_HotKey.Text = "老板键：";
            // 
            // Txt_HotKey
            // 
            this.Txt_HotKey.Location = new System.Drawing.Point(80, 15);
            this.Txt_HotKey.Name = "Txt_HotKey";
            this.Txt_HotKey.ReadOnly = true;
            this.Txt_HotKey.Size = new System.Drawing.Size(180, 21);
            this.Txt_HotKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_HotKey_KeyDown);
            // 
            // Chk_UpLoad
            // 
            this.Chk_UpLoad.AutoSize = true;
            this.Chk_UpLoad.Location = new System.Drawing.Point(15, 50);
            this.Chk_UpLoad.Name = "Chk_UpLoad";
            this.Chk_UpLoad.Text = "启动时检测更新";
            // 
            // Btn_OK
            // 
            this.Btn_OK.Location = new System.Drawing.Point(104, 85);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.Text = "确定";
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(185, 85);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.Text = "取消";
            // 
            // Install
            // 
            this.AcceptButton = this.Btn_OK;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(275, 120);
            this.Controls.Add(this.Lab_HotKey);
            this.Controls.Add(this.Txt_HotKey);
            this.Controls.Add(this.Chk_UpLoad);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Install";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.Install_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        Ini _Ini = new Ini(Application.StartupPath + "/Ini/Install.ini");

        public Install()
        {
            InitializeComponent();
        }

        private void Install_Load(object sender, EventArgs e)
        {
            Txt_HotKey.Text = _Ini.ReadValue("Install", "HotKey");
            Chk_UpLoad.Checked = _Ini.ReadValue("Install", "UpLoad") == "1";
        }

        //按下的组合键显示为 "Ctrl + Alt + Z"
        private void Txt_HotKey_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey)
            {
                return;
            }
            string _Key = "";
            if (e.Control) { _Key += "Ctrl + "; }
            if (e.Alt) { _Key += "Alt + "; }
            if (e.Shift) { _Key += "Shift + "; }
            Txt_HotKey.Text = _Key + e.KeyCode.ToString();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            _Ini.WriteValue("Install", "HotKey", Txt_HotKey.Text);
            _Ini.WriteValue("Install", "UpLoad", Chk_UpLoad.Checked ? "1" : "0");
            this.DialogResult = DialogResult.OK;
        }
    }
}
