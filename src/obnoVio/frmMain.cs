/*
 * Main window of a borderless game launcher. It lists saved games and local programs from the
 * OleDb table GameSave in a paged icon view, and it hosts embedded browser pages for finding and
 * starting online games. It also owns a tray icon and a global hotkey. Clicks inside the browser
 * pages arrive as NewWindow events. Those handlers copy the clicked element's attributes into the
 * Game* properties, then save a row or download through frmDown, and finally open a Games or
 * WebGames form. The constructor sets up the hotkey, skin and first list page in that order, then
 * starts worker threads for the update check and the delayed advert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics; 
using System.Threading;
using System.Data;
using System.Data.OleDb;
using Starts.Controls;
using IWshRuntimeLibrary; //引用 “Com” 里的 “Windows Script Host Object Model” 
using FrameWork;
using Dao;
namespace obnoVio
{
    /// <summary>
    /// Borderless form that draws its own caption buttons, tabs and hover states from sprite
    /// sheets; the overridden CreateParams gives it window behaviour without a standard frame.
    /// </summary>
    public class frmMain : Form
    {
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Container that owns the designer components (menus, timers, tray icon, image list,
        /// tooltip) so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox Pic_Minimize;
        private System.Windows.Forms.PictureBox Pic_Menu;
        private System.Windows.Forms.PictureBox Pic_Close;
        /// <summary>
        /// Menu shown by the Pic_Menu caption button and also attached to the tray icon, so both
        /// places offer the same items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip Pic_Menu_Cms;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 官方网站ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于365ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 退出游戏ToolStripMenuItem;
        private System.Windows.Forms.PictureBox Pic_Tab_Me;
        private System.Windows.Forms.PictureBox Pic_Tab_Game;
        private System.Windows.Forms.Panel Pan_Tab_Me;
        private System.Windows.Forms.Panel Pan_Tab_Game;
        private System.Windows.Forms.PictureBox Button_RM;
        private System.Windows.Forms.PictureBox Pic_MinGame;
        /// <summary>
        /// Browser on the game tab; its NewWindow handler turns link clicks into game launches
        /// instead of new browser windows.
        /// </summary>
        private System.Windows.Forms.WebBrowser WB_Game;
        private System.Windows.Forms.Panel Pan_Tab_Win;
        /// <summary>
        /// Browser on the window tab that loads a single game's page; its NewWindow handler does
        /// the download-or-launch work.
        /// </summary>
        private System.Windows.Forms.WebBrowser WB_Win;
        /// <summary>
        /// Tray icon; it is hidden and shown together with the main window by the hotkey handler
        /// and hidden before the process is killed on close.
        /// </summary>
        private System.Windows.Forms.NotifyIcon frmIco;
        private System.Windows.Forms.ListView LsView;
        /// <summary>
        /// Shared by every list reload: PageDataBase clears it, resets its depth and size, and
        /// refills it in the same order as the ListView items.
        /// </summary>
        private System.Windows.Forms.ImageList ImgList;
        private System.Windows.Forms.ContextMenuStrip Ls_Menu;
        private System.Windows.Forms.ToolStripMenuItem 游戏介绍ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 运行游戏ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除游戏ToolStripMenuItem;
        /// <summary>
        /// Browser on the first tab whose NewWindow handler opens the login or registration
        /// dialogs.
        /// </summary>
        private System.Windows.Forms.WebBrowser WB_Main;
        private System.Windows.Forms.Label ListPage;
        private System.Windows.Forms.Label prevPage;
        private System.Windows.Forms.Label EndPage;
        private System.Windows.Forms.Label nextPage;
        private System.Windows.Forms.TextBox Txt_Seach;
        private System.Windows.Forms.PictureBox Pic_DJ;
        private System.Windows.Forms.PictureBox Pic_WL;
        private System.Windows.Forms.PictureBox Pic_WY;
        private System.Windows.Forms.PictureBox Pic_ZT;
        private System.Windows.Forms.PictureBox Pic_Seach;
        private System.Windows.Forms.ToolTip ToolText;
        /// <summary>
        /// Ten-second one-shot timer started from the advert thread; its tick shows the advert
        /// unless the user has started adding a local program.
        /// </summary>
        private System.Windows.Forms.Timer Timer;
        private System.Windows.Forms.ToolStripMenuItem 打开目录toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PictureBox Pic_Tab_Win;
        private System.Windows.Forms.PictureBox Pic_Win_Close;
        private System.Windows.Forms.PictureBox Pic_ICO;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 帮助建议HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 官方网站ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于我们ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 推出游戏EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 游戏介绍ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 运行游戏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 删除游戏ToolStripMenuItem1;
        private System.Windows.Forms.Button Btn_Seach;
        private System.Windows.Forms.Panel Pan_GameLabel;
        private System.Windows.Forms.Label Txt_Loading;
        private System.Windows.Forms.PictureBox Pic_Loading;
        /// <summary>
        /// Two-second timer meant to hide the loading overlay; Pic_Win_Close_Click stops it when
        /// the window tab is closed.
        /// </summary>
        private System.Windows.Forms.Timer TimerLabel;
        private System.Windows.Forms.PictureBox Pic_Me_All;
        private System.Windows.Forms.PictureBox Pic_Me_Per;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem 收藏游戏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除收藏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 检测更新ToolStripMenuItem;
        private System.Windows.Forms.PictureBox Pic_AppBox;
        private System.Windows.Forms.Panel Pan_AppBox;
        private System.Windows.Forms.PictureBox Pic_AppBox_Close;
        private System.Windows.Forms.PictureBox Pic_Me_AppBox;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog_EXE;
        private System.Windows.Forms.ContextMenuStrip AppBox_Menu;
        private System.Windows.Forms.ToolStripMenuItem 添加软件ToolStripMenuItem;

        /// <summary>
        /// Standard designer disposal: releases the components container on an explicit Dispose,
        /// then lets the base Form release its controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout; many of the sizes and positions set here are overridden at
        /// runtime by _Main, so change those values there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.Pic_Menu_Cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.帮助建议HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.官方网站ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.检测更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.推出游戏EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.官方网站ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于365ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Pan_Tab_Me = new System.Windows.Forms.Panel();
            this.Pan_AppBox = new System.Windows.Forms.Panel();
            this.Pic_Me_AppBox = new System.Windows.Forms.PictureBox();
            this.Pic_AppBox_Close = new System.Windows.Forms.PictureBox();
            this.Pic_Me_Per = new System.Windows.Forms.PictureBox();
            this.Pic_Me_All = new System.Windows.Forms.PictureBox();
            this.Pic_AppBox = new System.Windows.Forms.PictureBox();
            this.EndPage = new System.Windows.Forms.Label();
            this.nextPage = new System.Windows.Forms.Label();
            this.prevPage = new System.Windows.Forms.Label();
            this.ListPage = new System.Windows.Forms.Label();
            this.WB_Main = new System.Windows.Forms.WebBrowser();
            this.LsView = new System.Windows.Forms.ListView();
            this.Ls_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.游戏介绍ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.运行游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.收藏游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除收藏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.删除游戏ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.游戏介绍ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.运行游戏ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.打开目录toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pan_Tab_Win = new System.Windows.Forms.Panel();
            this.WB_Win = new System.Windows.Forms.WebBrowser();
            this.frmIco = new System.Windows.Forms.NotifyIcon(this.components);
            this.ImgList = new System.Windows.Forms.ImageList(this.components);
            this.ToolText = new System.Windows.Forms.ToolTip(this.components);
            this.Pic_Close = new System.Windows.Forms.PictureBox();
            this.Pic_Menu = new System.Windows.Forms.PictureBox();
            this.Pic_Minimize = new System.Windows.Forms.PictureBox();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.Pan_Tab_Game = new System.Windows.Forms.Panel();
            this.Btn_Seach = new System.Windows.Forms.Button();
            this.Pic_Seach = new System.Windows.Forms.PictureBox();
            this.Pic_ZT = new System.Windows.Forms.PictureBox();
            this.Pic_WY = new System.Windows.Forms.PictureBox();
            this.Pic_WL = new System.Windows.Forms.PictureBox();
            this.Pic_DJ = new System.Windows.Forms.PictureBox();
            this.Txt_Seach = new System.Windows.Forms.TextBox();
            this.Pic_MinGame = new System.Windows.Forms.PictureBox();
            this.Button_RM = new System.Windows.Forms.PictureBox();
            this.WB_Game = new System.Windows.Forms.WebBrowser();
            this.Pic_Win_Close = new System.Windows.Forms.PictureBox();
            this.Pic_Tab_Win = new System.Windows.Forms.PictureBox();
            this.Pic_ICO = new System.Windows.Forms.PictureBox();
            this.Pic_Tab_Game = new System.Windows.Forms.PictureBox();
            this.Pic_Tab_Me = new System.Windows.Forms.PictureBox();
            this.设置ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pan_GameLabel = new System.Windows.Forms.Panel();
            this.Txt_Loading = new System.Windows.Forms.Label();
            this.Pic_Loading = new System.Windows.Forms.PictureBox();
            this.TimerLabel = new System.Windows.Forms.Timer(this.components);
            this.OpenFileDialog_EXE = new System.Windows.Forms.OpenFileDialog();
            this.AppBox_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加软件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pic_Menu_Cms.SuspendLayout();
            this.Pan_Tab_Me.SuspendLayout();
            this.Pan_AppBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Me_AppBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_AppBox_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Me_Per)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Me_All)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_AppBox)).BeginInit();
            this.Ls_Menu.SuspendLayout();
            this.Pan_Tab_Win.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Minimize)).BeginInit();
            this.Pan_Tab_Game.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Seach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ZT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_WY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_WL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_DJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_MinGame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Button_RM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Win_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Win)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ICO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Game)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Me)).BeginInit();
            this.Pan_GameLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Loading)).BeginInit();
            this.AppBox_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pic_Menu_Cms
            // 
            this.Pic_Menu_Cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置ToolStripMenuItem,
            this.toolStripSeparator4,
            this.帮助建议HToolStripMenuItem,
            this.官方网站ToolStripMenuItem1,
            this.检测更新ToolStripMenuItem,
            this.关于我们ToolStripMenuItem,
            this.toolStripSeparator5,
            this.推出游戏EToolStripMenuItem});
            this.Pic_Menu_Cms.Name = "Pic_Menu_Cms";
            this.Pic_Menu_Cms.Size = new System.Drawing.Size(137, 148);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.设置ToolStripMenuItem.Text = "设置";
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.设置ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
            // 
            // 帮助建议HToolStripMenuItem
            // 
            this.帮助建议HToolStripMenuItem.Name = "帮助建议HToolStripMenuItem";
            this.帮助建议HToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.帮助建议HToolStripMenuItem.Text = "帮助建议(&H)";
            this.帮助建议HToolStripMenuItem.Click += new System.EventHandler(this.帮助建议HToolStripMenuItem_Click);
            // 
            // 官方网站ToolStripMenuItem1
            // 
            this.官方网站ToolStripMenuItem1.Name = "官方网站ToolStripMenuItem1";
            this.官方网站ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.官方网站ToolStripMenuItem1.Text = "官方网站";
            this.官方网站ToolStripMenuItem1.Click += new System.EventHandler(this.官方网站ToolStripMenuItem_Click);
            // 
            // 检测更新ToolStripMenuItem
            // 
            this.检测更新ToolStripMenuItem.Name = "检测更新ToolStripMenuItem";
            this.检测更新ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.检测更新ToolStripMenuItem.Text = "检测更新";
            this.检测更新ToolStripMenuItem.Click += new System.EventHandler(this.检测更新ToolStripMenuItem_Click);
            // 
            // 关于我们ToolStripMenuItem
            // 
            this.关于我们ToolStripMenuItem.Name = "关于我们ToolStripMenuItem";
            this.关于我们ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.关于我们ToolStripMenuItem.Text = "关于我们";
            this.关于我们ToolStripMenuItem.Click += new System.EventHandler(this.关于365ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(133, 6);
            // 
            // 推出游戏EToolStripMenuItem
            // 
            this.推出游戏EToolStripMenuItem.Name = "推出游戏EToolStripMenuItem";
            this.推出游戏EToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.推出游戏EToolStripMenuItem.Text = "退出游戏(&X)";
            this.推出游戏EToolStripMenuItem.Click += new System.EventHandler(this.Pic_Close_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // 官方网站ToolStripMenuItem
            // 
            this.官方网站ToolStripMenuItem.Name = "官方网站ToolStripMenuItem";
            this.官方网站ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.官方网站ToolStripMenuItem.Text = "官方网站";
            this.官方网站ToolStripMenuItem.Click += new System.EventHandler(this.官方网站ToolStripMenuItem_Click);
            // 
            // 关于365ToolStripMenuItem
            // 
            this.关于365ToolStripMenuItem.Name = "关于365ToolStripMenuItem";
            this.关于365ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关于365ToolStripMenuItem.Text = "关于我们";
            this.关于365ToolStripMenuItem.Click += new System.EventHandler(this.关于365ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // Pan_Tab_Me
            // 
            this.Pan_Tab_Me.BackColor = System.Drawing.Color.Transparent;
            this.Pan_Tab_Me.Controls.Add(this.Pan_AppBox);
            this.Pan_Tab_Me.Controls.Add(this.Pic_AppBox);
            this.Pan_Tab_Me.Controls.Add(this.EndPage);
            this.Pan_Tab_Me.Controls.Add(this.nextPage);
            this.Pan_Tab_Me.Controls.Add(this.prevPage);
            this.Pan_Tab_Me.Controls.Add(this.ListPage);
            this.Pan_Tab_Me.Controls.Add(this.WB_Main);
            this.Pan_Tab_Me.Controls.Add(this.LsView);
            this.Pan_Tab_Me.Location = new System.Drawing.Point(4, 33);
            this.Pan_Tab_Me.Name = "Pan_Tab_Me";
            this.Pan_Tab_Me.Size = new System.Drawing.Size(792, 516);
            this.Pan_Tab_Me.TabIndex = 7;
            this.Pan_Tab_Me.DragDrop += new System.Windows.Forms.DragEventHandler(this.Pan_Tab_Me_DragDrop);
            this.Pan_Tab_Me.DragEnter += new System.Windows.Forms.DragEventHandler(this.Pan_Tab_Me_DragEnter);
            // 
            // Pan_AppBox
            // 
            this.Pan_AppBox.BackColor = System.Drawing.Color.Transparent;
            this.Pan_AppBox.Controls.Add(this.Pic_Me_AppBox);
            this.Pan_AppBox.Controls.Add(this.Pic_AppBox_Close);
            this.Pan_AppBox.Controls.Add(this.Pic_Me_Per);
            this.Pan_AppBox.Controls.Add(this.Pic_Me_All);
            this.Pan_AppBox.Location = new System.Drawing.Point(42, 446);
            this.Pan_AppBox.Name = "Pan_AppBox";
            this.Pan_AppBox.Size = new System.Drawing.Size(306, 93);
            this.Pan_AppBox.TabIndex = 9;
            this.Pan_AppBox.Visible = false;
            // 
            // Pic_Me_AppBox
            // 
            this.Pic_Me_AppBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Me_AppBox.Location = new System.Drawing.Point(211, 47);
            this.Pic_Me_AppBox.Name = "Pic_Me_AppBox";
            this.Pic_Me_AppBox.Size = new System.Drawing.Size(69, 87);
            this.Pic_Me_AppBox.TabIndex = 9;
            this.Pic_Me_AppBox.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Me_AppBox, "快捷启动");
            this.Pic_Me_AppBox.Visible = false;
            this.Pic_Me_AppBox.MouseLeave += new System.EventHandler(this.Pic_Me_AppBox_MouseLeave);
            this.Pic_Me_AppBox.Click += new System.EventHandler(this.Pic_Me_AppBox_Click);
            this.Pic_Me_AppBox.MouseEnter += new System.EventHandler(this.Pic_Me_AppBox_MouseEnter);
            // 
            // Pic_AppBox_Close
            // 
            this.Pic_AppBox_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_AppBox_Close.Location = new System.Drawing.Point(60, 10);
            this.Pic_AppBox_Close.Name = "Pic_AppBox_Close";
            this.Pic_AppBox_Close.Size = new System.Drawing.Size(13, 13);
            this.Pic_AppBox_Close.TabIndex = 8;
            this.Pic_AppBox_Close.TabStop = false;
            this.Pic_AppBox_Close.MouseLeave += new System.EventHandler(this.Pic_AppBox_Close_MouseLeave);
            this.Pic_AppBox_Close.Click += new System.EventHandler(this.Pic_AppBox_Close_Click);
            this.Pic_AppBox_Close.MouseEnter += new System.EventHandler(this.Pic_AppBox_Close_MouseEnter);
            // 
            // Pic_Me_Per
            // 
            this.Pic_Me_Per.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Me_Per.Location = new System.Drawing.Point(119, 47);
            this.Pic_Me_Per.Name = "Pic_Me_Per";
            this.Pic_Me_Per.Size = new System.Drawing.Size(69, 87);
            this.Pic_Me_Per.TabIndex = 7;
            this.Pic_Me_Per.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Me_Per, "收藏的游戏");
            this.Pic_Me_Per.Visible = false;
            this.Pic_Me_Per.MouseLeave += new System.EventHandler(this.Pic_Me_Per_MouseLeave);
            this.Pic_Me_Per.Click += new System.EventHandler(this.Pic_Me_Per_Click);
            this.Pic_Me_Per.MouseEnter += new System.EventHandler(this.Pic_Me_Per_MouseEnter);
            // 
            // Pic_Me_All
            // 
            this.Pic_Me_All.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Me_All.Location = new System.Drawing.Point(26, 47);
            this.Pic_Me_All.Name = "Pic_Me_All";
            this.Pic_Me_All.Size = new System.Drawing.Size(69, 87);
            this.Pic_Me_All.TabIndex = 6;
            this.Pic_Me_All.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Me_All, "全部游戏");
            this.Pic_Me_All.Visible = false;
            this.Pic_Me_All.MouseLeave += new System.EventHandler(this.Pic_Me_All_MouseLeave);
            this.Pic_Me_All.Click += new System.EventHandler(this.Pic_Me_All_Click);
            this.Pic_Me_All.MouseEnter += new System.EventHandler(this.Pic_Me_All_MouseEnter);
            // 
            // Pic_AppBox
            // 
            this.Pic_AppBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_AppBox.Location = new System.Drawing.Point(12, 425);
            this.Pic_AppBox.Name = "Pic_AppBox";
            this.Pic_AppBox.Size = new System.Drawing.Size(24, 27);
            this.Pic_AppBox.TabIndex = 8;
            this.Pic_AppBox.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_AppBox, "应用盒子");
            this.Pic_AppBox.MouseLeave += new System.EventHandler(this.Pic_AppBox_MouseLeave);
            this.Pic_AppBox.Click += new System.EventHandler(this.Pic_AppBox_Click);
            this.Pic_AppBox.MouseEnter += new System.EventHandler(this.Pic_AppBox_MouseEnter);
            // 
            // EndPage
            // 
            this.EndPage.AutoSize = true;
            this.EndPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EndPage.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EndPage.ForeColor = System.Drawing.Color.FromArgb(0, 97, 173);
            this.EndPage.Location = new System.Drawing.Point(423, 427);
            this.EndPage.Name = "EndPage";
            this.EndPage.Size = new System.Drawing.Size(23, 11);
            this.EndPage.TabIndex = 5;
            this.EndPage.Text = ">>>";
            this.EndPage.Click += new System.EventHandler(this.EndPage_Click);
            // 
            // nextPage
            // 
            this.nextPage.AutoSize = true;
            this.nextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nextPage.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nextPage.ForeColor = System.Drawing.Color.FromArgb(0, 97, 173);
            this.nextPage.Location = new System.Drawing.Point(379, 427);
            this.nextPage.Name = "nextPage";
            this.nextPage.Size = new System.Drawing.Size(17, 11);
            this.nextPage.TabIndex = 4;
            this.nextPage.Text = ">>";
            this.nextPage.Click += new System.EventHandler(this.nextPage_Click);
            // 
            // prevPage
            // 
            this.prevPage.AutoSize = true;
            this.prevPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prevPage.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.prevPage.ForeColor = System.Drawing.Color.FromArgb(0, 97, 173);
            this.prevPage.Location = new System.Drawing.Point(331, 427);
            this.prevPage.Name = "prevPage";
            this.prevPage.Size = new System.Drawing.Size(17, 11);
            this.prevPage.TabIndex = 3;
            this.prevPage.Text = "<<";
            this.prevPage.Click += new System.EventHandler(this.prevPage_Click);
            // 
            // ListPage
            // 
            this.ListPage.AutoSize = true;
            this.ListPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ListPage.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ListPage.ForeColor = System.Drawing.Color.FromArgb(0, 97, 173);
            this.ListPage.Location = new System.Drawing.Point(277, 427);
            this.ListPage.Name = "ListPage";
            this.ListPage.Size = new System.Drawing.Size(23, 11);
            this.ListPage.TabIndex = 2;
            this.ListPage.Text = "<<<";
            this.ListPage.Click += new System.EventHandler(this.ListPage_Click);
            // 
            // WB_Main
            // 
            this.WB_Main.Location = new System.Drawing.Point(599, 1);
            this.WB_Main.MinimumSize = new System.Drawing.Size(20, 20);
            this.WB_Main.Name = "WB_Main";
            this.WB_Main.ScrollBarsEnabled = false;
            this.WB_Main.Size = new System.Drawing.Size(192, 250);
            this.WB_Main.TabIndex = 1;
            this.WB_Main.Url = new System.Uri("", System.UriKind.Relative);
            this.WB_Main.NewWindow += new System.ComponentModel.CancelEventHandler(this.WB_Main_NewWindow);
            this.WB_Main.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WB_Main_DocumentCompleted);
            // 
            // LsView
            // 
            this.LsView.BackColor = System.Drawing.SystemColors.Window;
            this.LsView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LsView.Location = new System.Drawing.Point(6, 41);
            this.LsView.MultiSelect = false;
            this.LsView.Name = "LsView";
            this.LsView.Size = new System.Drawing.Size(557, 75);
            this.LsView.TabIndex = 0;
            this.LsView.UseCompatibleStateImageBehavior = false;
            this.LsView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LsView_MouseClick);
            this.LsView.DoubleClick += new System.EventHandler(this.运行游戏ToolStripMenuItem1_Click);
            // 
            // Ls_Menu
            // 
            this.Ls_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.游戏介绍ToolStripMenuItem1,
            this.运行游戏ToolStripMenuItem,
            this.打开目录ToolStripMenuItem,
            this.toolStripSeparator7,
            this.收藏游戏ToolStripMenuItem,
            this.删除收藏ToolStripMenuItem,
            this.toolStripSeparator6,
            this.删除游戏ToolStripMenuItem1});
            this.Ls_Menu.Name = "Ls_Menu";
            this.Ls_Menu.Size = new System.Drawing.Size(119, 148);
            // 
            // 游戏介绍ToolStripMenuItem1
            // 
            this.游戏介绍ToolStripMenuItem1.Name = "游戏介绍ToolStripMenuItem1";
            this.游戏介绍ToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.游戏介绍ToolStripMenuItem1.Text = "游戏介绍";
            this.游戏介绍ToolStripMenuItem1.Click += new System.EventHandler(this.游戏介绍ToolStripMenuItem_Click);
            // 
            // 运行游戏ToolStripMenuItem
            // 
            this.运行游戏ToolStripMenuItem.Name = "运行游戏ToolStripMenuItem";
            this.运行游戏ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.运行游戏ToolStripMenuItem.Text = "运行游戏";
            this.运行游戏ToolStripMenuItem.Click += new System.EventHandler(this.运行游戏ToolStripMenuItem1_Click);
            // 
            // 打开目录ToolStripMenuItem
            // 
            this.打开目录ToolStripMenuItem.Name = "打开目录ToolStripMenuItem";
            this.打开目录ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.打开目录ToolStripMenuItem.Text = "打开目录";
            this.打开目录ToolStripMenuItem.Click += new System.EventHandler(this.打开目录toolStripMenuItem1_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(115, 6);
            // 
            // 收藏游戏ToolStripMenuItem
            // 
            this.收藏游戏ToolStripMenuItem.Name = "收藏游戏ToolStripMenuItem";
            this.收藏游戏ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.收藏游戏ToolStripMenuItem.Text = "收藏游戏";
            this.收藏游戏ToolStripMenuItem.Click += new System.EventHandler(this.收藏游戏ToolStripMenuItem_Click);
            // 
            // 删除收藏ToolStripMenuItem
            // 
            this.删除收藏ToolStripMenuItem.Name = "删除收藏ToolStripMenuItem";
            this.删除收藏ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.删除收藏ToolStripMenuItem.Text = "删除收藏";
            this.删除收藏ToolStripMenuItem.Click += new System.EventHandler(this.删除收藏ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(115, 6);
            // 
            // 删除游戏ToolStripMenuItem1
            // 
            this.删除游戏ToolStripMenuItem1.Name = "删除游戏ToolStripMenuItem1";
            this.删除游戏ToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.删除游戏ToolStripMenuItem1.Text = "删除游戏";
            this.删除游戏ToolStripMenuItem1.Click += new System.EventHandler(this.删除游戏ToolStripMenuItem_Click);
            // 
            // 游戏介绍ToolStripMenuItem
            // 
            this.游戏介绍ToolStripMenuItem.Name = "游戏介绍ToolStripMenuItem";
            this.游戏介绍ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.游戏介绍ToolStripMenuItem.Text = "游戏介绍";
            this.游戏介绍ToolStripMenuItem.Click += new System.EventHandler(this.游戏介绍ToolStripMenuItem_Click);
            // 
            // 运行游戏ToolStripMenuItem1
            // 
            this.运行游戏ToolStripMenuItem1.Name = "运行游戏ToolStripMenuItem1";
            this.运行游戏ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.运行游戏ToolStripMenuItem1.Text = "运行游戏";
            this.运行游戏ToolStripMenuItem1.Click += new System.EventHandler(this.运行游戏ToolStripMenuItem1_Click);
            // 
            // 打开目录toolStripMenuItem1
            // 
            this.打开目录toolStripMenuItem1.Name = "打开目录toolStripMenuItem1";
            this.打开目录toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.打开目录toolStripMenuItem1.Text = "打开目录";
            this.打开目录toolStripMenuItem1.Click += new System.EventHandler(this.打开目录toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // 删除游戏ToolStripMenuItem
            // 
            this.删除游戏ToolStripMenuItem.Name = "删除游戏ToolStripMenuItem";
            this.删除游戏ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.删除游戏ToolStripMenuItem.Text = "删除游戏";
            this.删除游戏ToolStripMenuItem.Click += new System.EventHandler(this.删除游戏ToolStripMenuItem_Click);
            // 
            // Pan_Tab_Win
            // 
            this.Pan_Tab_Win.BackColor = System.Drawing.Color.Black;
            this.Pan_Tab_Win.Controls.Add(this.WB_Win);
            this.Pan_Tab_Win.Location = new System.Drawing.Point(4, 33);
            this.Pan_Tab_Win.Name = "Pan_Tab_Win";
            this.Pan_Tab_Win.Size = new System.Drawing.Size(792, 353);
            this.Pan_Tab_Win.TabIndex = 9;
            this.Pan_Tab_Win.Visible = false;
            // 
            // WB_Win
            // 
            this.WB_Win.Location = new System.Drawing.Point(109, 158);
            this.WB_Win.MinimumSize = new System.Drawing.Size(20, 20);
            this.WB_Win.Name = "WB_Win";
            this.WB_Win.Size = new System.Drawing.Size(469, 153);
            this.WB_Win.TabIndex = 0;
            this.WB_Win.NewWindow += new System.ComponentModel.CancelEventHandler(this.WB_Win_NewWindow);
            this.WB_Win.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WB_Win_DocumentCompleted);
            // 
            // frmIco
            // 
            this.frmIco.ContextMenuStrip = this.Pic_Menu_Cms;
            this.frmIco.Visible = true;
            this.frmIco.DoubleClick += new System.EventHandler(this.frmIco_DoubleClick);
            // 
            // ImgList
            // 
            this.ImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ImgList.ImageSize = new System.Drawing.Size(16, 16);
            this.ImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Pic_Close
            // 
            this.Pic_Close.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Close.Location = new System.Drawing.Point(753, 0);
            this.Pic_Close.Name = "Pic_Close";
            this.Pic_Close.Size = new System.Drawing.Size(41, 17);
            this.Pic_Close.TabIndex = 2;
            this.Pic_Close.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Close, "关闭");
            this.Pic_Close.MouseLeave += new System.EventHandler(this.Pic_Close_MouseLeave);
            this.Pic_Close.Click += new System.EventHandler(this.Pic_Close_Click);
            this.Pic_Close.MouseEnter += new System.EventHandler(this.Pic_Close_MouseEnter);
            // 
            // Pic_Menu
            // 
            this.Pic_Menu.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Menu.Location = new System.Drawing.Point(704, 0);
            this.Pic_Menu.Name = "Pic_Menu";
            this.Pic_Menu.Size = new System.Drawing.Size(24, 17);
            this.Pic_Menu.TabIndex = 1;
            this.Pic_Menu.TabStop = false;
            this.ToolText.SetToolTip(this.Pic_Menu, "程序菜单");
            this.Pic_Menu.MouseLeave += new System.EventHandler(this.Pic_Menu_MouseLeave);
            this.Pic_Menu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Pic_Menu_MouseClick);
            this.Pic_Menu.MouseEnter += new System.EventHandler(this.Pic_Menu_MouseEnter);
            // 
            // Pic_Minimize
            // 
            this.Pic_Minimize.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Minimize.Location = new System.Drawing.Point(729, 0);
            this.Pic_Minimize.Name = "Pic_Minimize";
            this.Pic_Minimize.Size = new System.Drawing.Size(23, 17);
            this.Pic_Minimize.TabIndex = 0;
            this.Pic_Minimize.TabStop = false;
            this.Pic_Minimize.Tag = "";
            this.ToolText.SetToolTip(this.Pic_Minimize, "最小化");
            this.Pic_Minimize.MouseLeave += new System.EventHandler(this.Pic_Minimize_MouseLeave);
            this.Pic_Minimize.Click += new System.EventHandler(this.Pic_Minimize_Click);
            this.Pic_Minimize.MouseEnter += new System.EventHandler(this.Pic_Minimize_MouseEnter);
            // 
            // Timer
            // 
            this.Timer.Interval = 10000;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // Pan_Tab_Game
            // 
            this.Pan_Tab_Game.BackColor = System.Drawing.SystemColors.Control;
            this.Pan_Tab_Game.Controls.Add(this.Btn_Seach);
            this.Pan_Tab_Game.Controls.Add(this.Pic_Seach);
            this.Pan_Tab_Game.Controls.Add(this.Pic_ZT);
            this.Pan_Tab_Game.Controls.Add(this.Pic_WY);
            this.Pan_Tab_Game.Controls.Add(this.Pic_WL);
            this.Pan_Tab_Game.Controls.Add(this.Pic_DJ);
            this.Pan_Tab_Game.Controls.Add(this.Txt_Seach);
            this.Pan_Tab_Game.Controls.Add(this.Pic_MinGame);
            this.Pan_Tab_Game.Controls.Add(this.Button_RM);
            this.Pan_Tab_Game.Controls.Add(this.WB_Game);
            this.Pan_Tab_Game.Location = new System.Drawing.Point(4, 33);
            this.Pan_Tab_Game.Name = "Pan_Tab_Game";
            this.Pan_Tab_Game.Size = new System.Drawing.Size(792, 412);
            this.Pan_Tab_Game.TabIndex = 8;
            this.Pan_Tab_Game.Visible = false;
            // 
            // Btn_Seach
            // 
            this.Btn_Seach.Location = new System.Drawing.Point(661, 37);
            this.Btn_Seach.Name = "Btn_Seach";
            this.Btn_Seach.Size = new System.Drawing.Size(0, 0);
            this.Btn_Seach.TabIndex = 9;
            this.Btn_Seach.UseVisualStyleBackColor = true;
            this.Btn_Seach.Click += new System.EventHandler(this.Pic_Seach_Click);
            // 
            // Pic_Seach
            // 
            this.Pic_Seach.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Seach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_Seach.Location = new System.Drawing.Point(757, 13);
            this.Pic_Seach.Name = "Pic_Seach";
            this.Pic_Seach.Size = new System.Drawing.Size(29, 23);
            this.Pic_Seach.TabIndex = 8;
            this.Pic_Seach.TabStop = false;
            this.Pic_Seach.MouseLeave += new System.EventHandler(this.Pic_Seach_MouseLeave);
            this.Pic_Seach.Click += new System.EventHandler(this.Pic_Seach_Click);
            this.Pic_Seach.MouseEnter += new System.EventHandler(this.Pic_Seach_MouseEnter);
            // 
            // Pic_ZT
            // 
            this.Pic_ZT.BackColor = System.Drawing.Color.Transparent;
            this.Pic_ZT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_ZT.Location = new System.Drawing.Point(298, 7);
            this.Pic_ZT.Name = "Pic_ZT";
            this.Pic_ZT.Size = new System.Drawing.Size(97, 36);
            this.Pic_ZT.TabIndex = 7;
            this.Pic_ZT.TabStop = false;
            this.Pic_ZT.MouseLeave += new System.EventHandler(this.Pic_ZT_MouseLeave);
            this.Pic_ZT.Click += new System.EventHandler(this.Pic_ZT_Click);
            this.Pic_ZT.MouseEnter += new System.EventHandler(this.Pic_ZT_MouseEnter);
            // 
            // Pic_WY
            // 
            this.Pic_WY.BackColor = System.Drawing.Color.Transparent;
            this.Pic_WY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_WY.Location = new System.Drawing.Point(102, 7);
            this.Pic_WY.Name = "Pic_WY";
            this.Pic_WY.Size = new System.Drawing.Size(97, 36);
            this.Pic_WY.TabIndex = 6;
            this.Pic_WY.TabStop = false;
            this.Pic_WY.MouseLeave += new System.EventHandler(this.Pic_WY_MouseLeave);
            this.Pic_WY.Click += new System.EventHandler(this.Pic_WY_Click);
            this.Pic_WY.MouseEnter += new System.EventHandler(this.Pic_WY_MouseEnter);
            // 
            // Pic_WL
            // 
            this.Pic_WL.BackColor = System.Drawing.Color.Transparent;
            this.Pic_WL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_WL.Location = new System.Drawing.Point(494, 7);
            this.Pic_WL.Name = "Pic_WL";
            this.Pic_WL.Size = new System.Drawing.Size(97, 36);
            this.Pic_WL.TabIndex = 5;
            this.Pic_WL.TabStop = false;
            this.Pic_WL.Visible = false;
            this.Pic_WL.MouseLeave += new System.EventHandler(this.Pic_WL_MouseLeave);
            this.Pic_WL.Click += new System.EventHandler(this.Pic_WL_Click);
            this.Pic_WL.MouseEnter += new System.EventHandler(this.Pic_WL_MouseEnter);
            // 
            // Pic_DJ
            // 
            this.Pic_DJ.BackColor = System.Drawing.Color.Transparent;
            this.Pic_DJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_DJ.Location = new System.Drawing.Point(396, 7);
            this.Pic_DJ.Name = "Pic_DJ";
            this.Pic_DJ.Size = new System.Drawing.Size(97, 36);
            this.Pic_DJ.TabIndex = 4;
            this.Pic_DJ.TabStop = false;
            this.Pic_DJ.Visible = false;
            this.Pic_DJ.MouseLeave += new System.EventHandler(this.Pic_DJ_MouseLeave);
            this.Pic_DJ.Click += new System.EventHandler(this.Pic_DJ_Click);
            this.Pic_DJ.MouseEnter += new System.EventHandler(this.Pic_DJ_MouseEnter);
            // 
            // Txt_Seach
            // 
            this.Txt_Seach.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txt_Seach.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.Txt_Seach.Location = new System.Drawing.Point(619, 18);
            this.Txt_Seach.Name = "Txt_Seach";
            this.Txt_Seach.Size = new System.Drawing.Size(136, 14);
            this.Txt_Seach.TabIndex = 3;
            this.Txt_Seach.Text = "搜索您想玩的游戏名称...";
            this.Txt_Seach.Click += new System.EventHandler(this.Txt_Seach_Click);
            // 
            // Pic_MinGame
            // 
            this.Pic_MinGame.BackColor = System.Drawing.Color.Transparent;
            this.Pic_MinGame.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pic_MinGame.Location = new System.Drawing.Point(200, 7);
            this.Pic_MinGame.Name = "Pic_MinGame";
            this.Pic_MinGame.Size = new System.Drawing.Size(97, 36);
            this.Pic_MinGame.TabIndex = 1;
            this.Pic_MinGame.TabStop = false;
            this.Pic_MinGame.MouseLeave += new System.EventHandler(this.Pic_MinGame_MouseLeave);
            this.Pic_MinGame.Click += new System.EventHandler(this.Pic_MinGame_Click);
            this.Pic_MinGame.MouseEnter += new System.EventHandler(this.Pic_MinGame_MouseEnter);
            // 
            // Button_RM
            // 
            this.Button_RM.BackColor = System.Drawing.Color.Transparent;
            this.Button_RM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Button_RM.Location = new System.Drawing.Point(4, 7);
            this.Button_RM.Name = "Button_RM";
            this.Button_RM.Size = new System.Drawing.Size(97, 36);
            this.Button_RM.TabIndex = 0;
            this.Button_RM.TabStop = false;
            this.Button_RM.MouseLeave += new System.EventHandler(this.Button_RM_MouseLeave);
            this.Button_RM.Click += new System.EventHandler(this.Button_RM_Click);
            this.Button_RM.MouseEnter += new System.EventHandler(this.Button_RM_MouseEnter);
            // 
            // WB_Game
            // 
            this.WB_Game.Location = new System.Drawing.Point(0, 50);
            this.WB_Game.MinimumSize = new System.Drawing.Size(20, 20);
            this.WB_Game.Name = "WB_Game";
            this.WB_Game.ScrollBarsEnabled = false;
            this.WB_Game.Size = new System.Drawing.Size(792, 343);
            this.WB_Game.TabIndex = 2;
            this.WB_Game.Url = new System.Uri("", System.UriKind.Relative);
            this.WB_Game.NewWindow += new System.ComponentModel.CancelEventHandler(this.WB_Game_NewWindow);
            // 
            // Pic_Win_Close
            // 
            this.Pic_Win_Close.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Win_Close.Location = new System.Drawing.Point(372, 15);
            this.Pic_Win_Close.Name = "Pic_Win_Close";
            this.Pic_Win_Close.Size = new System.Drawing.Size(12, 12);
            this.Pic_Win_Close.TabIndex = 10;
            this.Pic_Win_Close.TabStop = false;
            this.Pic_Win_Close.Visible = false;
            this.Pic_Win_Close.MouseLeave += new System.EventHandler(this.Pic_Win_Close_MouseLeave);
            this.Pic_Win_Close.Click += new System.EventHandler(this.Pic_Win_Close_Click);
            this.Pic_Win_Close.MouseEnter += new System.EventHandler(this.Pic_Win_Close_MouseEnter);
            // 
            // Pic_Tab_Win
            // 
            this.Pic_Tab_Win.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Tab_Win.Location = new System.Drawing.Point(283, 8);
            this.Pic_Tab_Win.Name = "Pic_Tab_Win";
            this.Pic_Tab_Win.Size = new System.Drawing.Size(122, 25);
            this.Pic_Tab_Win.TabIndex = 11;
            this.Pic_Tab_Win.TabStop = false;
            this.Pic_Tab_Win.Click += new System.EventHandler(this.Pic_Tab_Win_Click);
            // 
            // Pic_ICO
            // 
            this.Pic_ICO.BackColor = System.Drawing.Color.Transparent;
            this.Pic_ICO.Location = new System.Drawing.Point(16, 3);
            this.Pic_ICO.Name = "Pic_ICO";
            this.Pic_ICO.Size = new System.Drawing.Size(25, 26);
            this.Pic_ICO.TabIndex = 12;
            this.Pic_ICO.TabStop = false;
            // 
            // Pic_Tab_Game
            // 
            this.Pic_Tab_Game.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Tab_Game.Location = new System.Drawing.Point(162, 8);
            this.Pic_Tab_Game.Name = "Pic_Tab_Game";
            this.Pic_Tab_Game.Size = new System.Drawing.Size(122, 25);
            this.Pic_Tab_Game.TabIndex = 5;
            this.Pic_Tab_Game.TabStop = false;
            this.Pic_Tab_Game.Click += new System.EventHandler(this.Pic_Tab_Game_Click);
            // 
            // Pic_Tab_Me
            // 
            this.Pic_Tab_Me.BackColor = System.Drawing.Color.Transparent;
            this.Pic_Tab_Me.Location = new System.Drawing.Point(41, 8);
            this.Pic_Tab_Me.Name = "Pic_Tab_Me";
            this.Pic_Tab_Me.Size = new System.Drawing.Size(122, 25);
            this.Pic_Tab_Me.TabIndex = 4;
            this.Pic_Tab_Me.TabStop = false;
            this.Pic_Tab_Me.Click += new System.EventHandler(this.Pic_Tab_Me_Click);
            // 
            // 设置ToolStripMenuItem1
            // 
            this.设置ToolStripMenuItem1.Name = "设置ToolStripMenuItem1";
            this.设置ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.设置ToolStripMenuItem1.Text = "设置";
            this.设置ToolStripMenuItem1.Click += new System.EventHandler(this.设置ToolStripMenuItem1_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // 退出游戏ToolStripMenuItem
            // 
            this.退出游戏ToolStripMenuItem.Name = "退出游戏ToolStripMenuItem";
            this.退出游戏ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.退出游戏ToolStripMenuItem.Text = "退出游戏(&X)";
            this.退出游戏ToolStripMenuItem.Click += new System.EventHandler(this.Pic_Close_Click);
            // 
            // Pan_GameLabel
            // 
            this.Pan_GameLabel.BackColor = System.Drawing.Color.White;
            this.Pan_GameLabel.Controls.Add(this.Txt_Loading);
            this.Pan_GameLabel.Controls.Add(this.Pic_Loading);
            this.Pan_GameLabel.Location = new System.Drawing.Point(463, 11);
            this.Pan_GameLabel.Name = "Pan_GameLabel";
            this.Pan_GameLabel.Size = new System.Drawing.Size(23, 16);
            this.Pan_GameLabel.TabIndex = 13;
            this.Pan_GameLabel.Visible = false;
            // 
            // Txt_Loading
            // 
            this.Txt_Loading.AutoSize = true;
            this.Txt_Loading.BackColor = System.Drawing.Color.White;
            this.Txt_Loading.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txt_Loading.ForeColor = System.Drawing.Color.FromArgb(152, 212, 255);
            this.Txt_Loading.Location = new System.Drawing.Point(120, 81);
            this.Txt_Loading.Name = "Txt_Loading";
            this.Txt_Loading.Size = new System.Drawing.Size(65, 12);
            this.Txt_Loading.TabIndex = 3;
            this.Txt_Loading.Text = "载入中...";
            // 
            // Pic_Loading
            // 
            this.Pic_Loading.Location = new System.Drawing.Point(52, 62);
            this.Pic_Loading.Name = "Pic_Loading";
            this.Pic_Loading.Size = new System.Drawing.Size(50, 50);
            this.Pic_Loading.TabIndex = 2;
            this.Pic_Loading.TabStop = false;
            // 
            // TimerLabel
            // 
            this.TimerLabel.Interval = 2000;
            this.TimerLabel.Tick += new System.EventHandler(this.TimerLabel_Tick);
            // 
            // OpenFileDialog_EXE
            // 
            this.OpenFileDialog_EXE.FileName = "OpenFileDialog_EXE";
            // 
            // AppBox_Menu
            // 
            this.AppBox_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加软件ToolStripMenuItem});
            this.AppBox_Menu.Name = "AppBox_Menu";
            this.AppBox_Menu.Size = new System.Drawing.Size(153, 48);
            // 
            // 添加软件ToolStripMenuItem
            // 
            this.添加软件ToolStripMenuItem.Name = "添加软件ToolStripMenuItem";
            this.添加软件ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.添加软件ToolStripMenuItem.Text = "添加软件";
            this.添加软件ToolStripMenuItem.Click += new System.EventHandler(this.添加软件ToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 588);
            this.Controls.Add(this.Pan_GameLabel);
            this.Controls.Add(this.Pan_Tab_Game);
            this.Controls.Add(this.Pic_Win_Close);
            this.Controls.Add(this.Pic_Tab_Win);
            this.Controls.Add(this.Pic_ICO);
            this.Controls.Add(this.Pic_Tab_Game);
            this.Controls.Add(this.Pic_Tab_Me);
            this.Controls.Add(this.Pic_Close);
            this.Controls.Add(this.Pic_Menu);
            this.Controls.Add(this.Pic_Minimize);
            this.Controls.Add(this.Pan_Tab_Me);
            this.Controls.Add(this.Pan_Tab_Win);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.TransparencyKey = System.Drawing.Color.FromArgb(0, 65, 0);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Pic_Menu_Cms.ResumeLayout(false);
            this.Pan_Tab_Me.ResumeLayout(false);
            this.Pan_Tab_Me.PerformLayout();
            this.Pan_AppBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Me_AppBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_AppBox_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Me_Per)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Me_All)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_AppBox)).EndInit();
            this.Ls_Menu.ResumeLayout(false);
            this.Pan_Tab_Win.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Minimize)).EndInit();
            this.Pan_Tab_Game.ResumeLayout(false);
            this.Pan_Tab_Game.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Seach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ZT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_WY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_WL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_DJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_MinGame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Button_RM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Win_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Win)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ICO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Game)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tab_Me)).EndInit();
            this.Pan_GameLabel.ResumeLayout(false);
            this.Pan_GameLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Loading)).EndInit();
            this.AppBox_Menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 声明变量
        /// <summary>
        /// Settings file holding the Install section keys read here: HotKey for the global shortcut
        /// and UpLoad for the automatic update check.
        /// </summary>
        Ini _Ini = new Ini(Application.StartupPath + "/Ini/Install.ini");
        /// <summary>
        /// Sprite sheets loaded once at construction and sliced with ImgXY.CutImg by the hover and
        /// click handlers; they use paths relative to the current directory, not StartupPath.
        /// </summary>
        public Image Game_Button = Image.FromFile("Skin/DefaultSkin/Game_Button.png");
        public Image Game_QBSC = Image.FromFile("Skin/DefaultSkin/QB_SC.png");
        public Image Top_Right_Btn = Image.FromFile("Skin/DefaultSkin/Top_Right_Btn.png");
        public Image fraMainTab = Image.FromFile("Skin/DefaultSkin/fraMainTab.png");
        public Image Tab_Close = Image.FromFile("Skin/DefaultSkin/Tab_Close.png");
        public Image AppBox = Image.FromFile("Skin/DefaultSkin/AppBox.png");
        /// <summary>
        /// Win32 message and style constants; the drag code passes HTCAPTION and CreateParams
        /// combines the WS_ and CS_ flags.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_SYSMENU = 0x00080000;
        private const int CS_DBLCLKS = 0x8;
        /// <summary>
        /// ID returned by RegisterHotkey; OnHotkey compares incoming IDs with it to decide between
        /// toggling and hiding.
        /// </summary>
        private int _Hotkey;
        private Hotkey hotkey;
        /// <summary>
        /// Selection flags for the six category buttons on the game tab: 1 keeps the pressed image
        /// and blocks hover changes, 0 lets hover swap images. Pic_MinGame starts selected to match
        /// the first page loaded into WB_Game.
        /// </summary>
        private int Button_RM_i = 0;
        private int Pic_DJ_i = 0;
        private int Pic_WL_i = 0;
        private int Pic_WY_i = 0;
        private int Pic_ZT_i = 0;
        private int Pic_MinGame_i = 1;
        /// <summary>
        /// Rows per list page: 20 for the game views and 36 for the local program view, set by the
        /// Pic_Me_* click handlers.
        /// </summary>
        private int PageCount = 20; //每页数据库条数
        /// <summary>
        /// Backing fields for the Game* properties; they carry the current game's data from a
        /// browser click or a database row to the save and launch code.
        /// </summary>
        private string _GameSwf = "";
        private string _GameIco = "";
        private string _GameName = "";
        private string _GameID = "";
        private string _GameType = "";
        private string _GameSituation = "";
        private string _GameWebUrl = "";
        private string _GameContact = "";
        private string _GameMoney = "";
        private string _Ico = "";
        private string _Introduction = "";
        /// <summary>
        /// "1" while the AppBox panel is expanded, "0" when collapsed; the hover handlers only swap
        /// the button image while it is "0".
        /// </summary>
        private string AppBox_Open = "0"; //AppBox展开
        public string _returnUrl = "";
        /// <summary>
        /// List filter: "1" all games except local programs (GameSC not '3'), "2" favourites
        /// (GameSC '1'), "3" local programs (GameSC '3'). Every paging query branches on it.
        /// </summary>
        public string _Where = "1";
        /// <summary>
        /// Set to "1" when the user starts adding a local program, which makes a later Timer_Tick
        /// skip the advert.
        /// </summary>
        public string Timer_Enabled = "0";
        /// <summary>
        /// "1" marks an update check started from the menu, so UpLoad reports "already latest" and
        /// connection errors; the automatic check at startup stays silent.
        /// </summary>
        public string _js = "0"; //检测更新
        public string _jscw = "0";
        /// <summary>
        /// Parsed local and downloaded update lists whose Version nodes UpLoad compares.
        /// </summary>
        private XmlFiles updatelocalXmlFiles;
        private XmlFiles updaterserverXmlFiles;

        /// <summary>
        /// Signatures matching the MainInfo methods of frmDown, Games and WebGames; each launch
        /// binds one to a new form and calls it to pass the game data before showing the form.
        /// </summary>
        public delegate void DownInfo(string G_GameName, string G_GameIco, string G_GameSwf, string G_GameID, string G_GameType, string G_GameSituation, string G_Introduction);
        public delegate void GamesInfo(string G_GameName, string G_GameSwf, string G_Introduction);
        public delegate void WebGamesInfo(string G_GameName, string G_GameSwf, string G_GameWebUrl, string G_GameContact, string G_GameMoney);

        /// <summary>
        /// Used with SendMessage to start a window drag; releasing mouse capture first lets the
        /// system take over the button press.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Declared with int parameters, so it serves both the drag message and LVM_SETICONSPACING,
        /// whose lParam packs two values into one int.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Replaces the window style instead of adding to it: only clip-children, minimize box and
        /// system menu remain, so there is no caption or sizing frame but the taskbar minimize
        /// still works. CS_DBLCLKS keeps double-click messages.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_SYSMENU;
                cp.ClassStyle = CS_DBLCLKS;
                return cp;
            }
        }
        #endregion
     

        #region 构造函数
        /// <summary>
        /// Order matters: controls must exist before the hotkey registration uses this.Handle, and
        /// _Main must set sizes and URLs before the first list load. Database errors on that load
        /// are shown rather than stopping construction.
        /// </summary>
        public frmMain()
        {
           InitializeComponent();//加载
            
           // The borderless form has no caption, so a press on its empty background is turned into
           // a caption drag.
           this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_CanDrap);//拖动事件

            MainHotkey();//设置热键
            _Main(); //加载主程序模块
            try{
            PageDateBaseMain(); //得到并显示数据库中的数据,生成游戏图标
            }catch(Exception ex){
                MessageBox.Show(ex.Message);
            }
            // Automatic update check runs on a worker thread so the download does not block
            // startup; _js is still "0", so it stays silent when the version is current or the
            // server is unreachable.
            if (_Ini.ReadValue("Install", "UpLoad") == "1")
            {
                    Thread thread = new Thread(new ThreadStart(UpLoad));
                    thread.Start();
            }
            try
            {
                // The advert check does network work off the UI thread; TimerAD goes back to the
                // UI thread through Invoke before starting the timer.
                Thread _thradAD = new Thread(new ThreadStart(TimerAD)); //异步弹出广告窗口
                _thradAD.Start();
            }
            catch
            {
            }
       }

        #endregion
        #region 程序初始化模块
        /// <summary>
        /// Registers the global shortcut from the ini. Example: "Ctrl + Alt + G" becomes
        /// "Ctrl+Alt+G" and splits into three parts; the last part "G" is the key, and the whole
        /// array is passed for the modifier flags. Settings unregisters before reopening, so this
        /// can run again.
        /// </summary>
        public void MainHotkey()
        {
            string _Hotkeys = _Ini.ReadValue("Install", "HotKey").Replace(" ", "");
            string[] _Keys = _Hotkeys.Split('+');
            hotkey = new Hotkey(this.Handle); 
            _Hotkey = hotkey.RegisterHotkey(Hotkey._Kyes(_Keys[_Keys.Length - 1]), Hotkey._KeyFlags(_Keys));
            hotkey.OnHotkey += new HotkeyEventHandler(OnHotkey);  
        }
        /// <summary>
        /// One hotkey ID toggles the whole application: every open form and the tray icon are
        /// hidden, or all are shown again. Any other ID only hides the main window, tray icon and a
        /// form named "Games".
        /// </summary>
        public void OnHotkey(int HotkeyID)
        {
            if (HotkeyID == _Hotkey)
            {
                // Hiding every open form, not just this one, makes a running game window vanish
                // with the launcher.
                if (this.Visible)
                {
                    foreach (Form _f in Application.OpenForms)
                    {
                       _f.Hide();
                    }
                    this.Visible = false;
                    frmIco.Visible = false;
                }
                else
                {
                    this.Visible = true;
                    frmIco.Visible = true;
                    // Errors while re-showing forms are swallowed so one failing form does not
                    // stop the rest of the restore.
                    try { 
                    foreach (Form _f in Application.OpenForms)
                    {
                        _f.Visible = true;
                    }
                    }catch{}
                }
            }
            else
            {
                // Any missing "Games" form throws here and is ignored, leaving just the launcher
                // hidden.
                this.Visible = false;
                frmIco.Visible = false;
                try { 
                //如果游戏启动隐藏到系统栏
                Application.OpenForms["Games"].Visible = false;
                }
                catch { }
            }
        }
        /// <summary>
        /// Applies the skin, then overrides the designer layout with the final sizes and positions:
        /// all three tab panels get height 552, the list grows to 592x450 and the paging labels
        /// move to row 530. It ends by pointing the two browsers at their start pages.
        /// </summary>
        private void _Main()
        {
            MainStyle();

            //任务栏图标
            frmIco.Icon = new Icon("Skin/DefaultSkin/Ico/Logo.ico");
            //窗口ICO
            this.Icon = new Icon("Skin/DefaultSkin/Ico/Logo.ico");
            //窗口标题
            this.Text = Common.GameUserName;
            //桌面图表标题
            this.frmIco.Text = Common.GameUserName;
           
            // The three tab panels share one location and size because only one is visible at a
            // time; the tab handlers switch Visible.
            Pan_Tab_Win.Height = 552;
            Pan_Tab_Me.Height = 552;
            Pan_Tab_Game.Height = 552;


            LsView.Width = 592;
            LsView.Height = 450;
            WB_Main.Height = 550;
            WB_Game.Height = 502;

            //页数按钮
            ListPage.Location = new Point(240, 530);
            prevPage.Location = new Point(280, 530);
            nextPage.Location = new Point(320, 530);
            EndPage.Location = new Point(360, 530);

            //载入中的按钮
            Pan_GameLabel.Location = new Point(4, 33);
            Pan_GameLabel.Width = 792;
            Pan_GameLabel.Height = 552;

            Pic_Loading.Location = new Point(330, 240);
            Txt_Loading.Location = new Point(385, 260);

            //AppBox按钮
            Pic_AppBox.Location = new Point(8, 522);
            Pic_AppBox_Close.Location = new Point(560, 11);
            Pan_AppBox.Width = 585;
            Pan_AppBox.Height = 180;
            Pan_AppBox.Location = new Point(7, 337);
            
            // The window tab stays hidden until a game page or introduction is opened through
            // Pan_Win.
            Pic_Tab_Win.Visible = false;

            WB_Game.Url = new Uri(Url.SmallGame);
            WB_Main.Url = new Uri(Url.MainGame);
          
        }
        /// <summary>
        /// Loads the skin. The list and first-tab backgrounds are cut from the same main background
        /// at the offsets where those controls sit, so the picture lines up across overlapping
        /// controls. The tab and game buttons come from sprite sheets.
        /// </summary>
        private void MainStyle()
        {
            LsView.BackgroundImage = ImgXY.CutImg(Image.FromFile("Skin/DefaultSkin/frmMain_bg.png"), new Rectangle(10, 74, 592, 450));//首页中段背景

            this.BackgroundImage = Image.FromFile("Skin/DefaultSkin/frmMain_bg.png");//主窗口背景

            Pan_Tab_Me.BackgroundImage = ImgXY.CutImg(Image.FromFile("Skin/DefaultSkin/frmMain_bg.png"), new Rectangle(4, 33, 792, 552));//首页背景

            Pan_Tab_Game.BackgroundImage = Image.FromFile("Skin/DefaultSkin/Pan_Tab_Game_bg.png");//网页游戏背景

            // Sprite row y=81 is the state used when the first tab is active and no window tab
            // exists; the other tab handlers pick rows 0, 27, 54 and 107 for their states.
            Pic_Tab_Me.Image = ImgXY.CutImg(fraMainTab, new Rectangle(0, 81, 122, 25));//首页按钮
            Pic_Tab_Game.Image = ImgXY.CutImg(fraMainTab, new Rectangle(121, 81, 122, 25));//网页按钮

            Pic_ICO.Image = Image.FromFile("Skin/DefaultSkin/Ico/Logo.png"); //主窗口ico
            Pic_Loading.Image = Image.FromFile("Skin/DefaultSkin/loadingdata.gif"); //首页后面数据载入大图

            // Pre-selects the small-game category image, matching Pic_MinGame_i = 1 and WB_Game's
            // start URL.
            Pic_MinGame.Image = ImgXY.CutImg(Game_Button, new Rectangle(213, 46, 97, 36));

            

            推出游戏EToolStripMenuItem.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_TC.png");
            设置ToolStripMenuItem.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_SZ.png");
            游戏介绍ToolStripMenuItem1.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_JS.png");
            删除游戏ToolStripMenuItem1.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_SC.png");
            帮助建议HToolStripMenuItem.Image = Image.FromFile("Skin/DefaultSkin/Ico/Menu_BZ.png");

            
            Pic_AppBox.Image = ImgXY.CutImg(AppBox, new Rectangle(0, 0, 24, 27));//AppBox按钮

            Pan_AppBox.BackgroundImage = Image.FromFile("Skin/DefaultSkin/AppBox_bg.png");//AppBox背景
        }

        #endregion


        #region 数据库模块
        /// <summary>
        /// Total row count for the current filter, refreshed by PageDataBaseCount; the paging
        /// buttons and the "more" tile depend on it.
        /// </summary>
        private int SumCount = 0;
        /// <summary>
        /// Zero-based page index; it is static, so it is shared by every frmMain instance. The
        /// filter buttons reset it to 0.
        /// </summary>
        private static int Page;
        /// <summary>
        /// Reloads the first page for the current _Where: it counts matching rows first, so
        /// SumCount is fresh before PageDataBase decides whether to add the extra tile and which
        /// paging buttons to enable. An unknown _Where loads nothing.
        /// </summary>
        private void PageDateBaseMain()
        {
            if (_Where == "1")
            {//参看所有游戏
                PageDataBaseCount("Select ID From GameSave Where GameSC<>'3'");
                PageDataBase("Select Top " + PageCount + " * From GameSave Where GameSC<>'3' order by GameDateTime desc");
            }
            else if (_Where == "2")
            {//参看我收藏的游戏
                PageDataBaseCount("Select ID From GameSave Where GameSC='1'");
                PageDataBase("Select Top " + PageCount + " * From GameSave Where GameSC='1' order by GameDateTime desc");
            }
            else if (_Where == "3")
            {//参看本地添加的程序
                PageDataBaseCount("Select ID From GameSave Where GameSC='3'");
                PageDataBase("Select Top " + PageCount + " * From GameSave Where GameSC='3' order by GameDateTime desc");
            }
        }
        /// <summary>
        /// Counts rows by reading through the whole result set instead of a COUNT query; the reader
        /// is closed before returning so the connection is released.
        /// </summary>
        private void PageDataBaseCount(string sql)
        {
            SumCount = 0;
            OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, sql);

            while (dr.Read())
            {
                SumCount = SumCount + 1;
            }
            dr.Close();
            dr.Dispose();
        }

        /// <summary>
        /// Rebuilds the list from one page of rows. Names and IDs go into arrays of PageCount
        /// slots, images go into ImgList in the same order, and item j pairs image j with name s[j]
        /// and ID t[j]. The row ID is kept in ToolTipText, and every menu handler reads it back
        /// from there.
        /// </summary>
        private void PageDataBase(string sql)
        {
            try
            {
                ImgList.Images.Clear();
                LsView.Clear();
                int i = 0;
                string[] s = new string[PageCount];//文件名称
                string[] t = new string[PageCount];//游戏ID，用于查找具体数据
               
                    
                OleDbDataReader dr;
                    using (dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, sql))
                    while (dr.Read())
                    {
                        // In the local program view, a row whose executable no longer exists is
                        // deleted from the table on the fly and not shown, so the page may show
                        // fewer than PageCount items.
                        if (_Where == "3")
                        {
                            if (System.IO.File.Exists(dr["GameSwf"].ToString()))
                            { 
                                // Local programs use the file's own large shell icon at 32x32;
                                // games use a 72x72 picture loaded from Games\<name>\<icon>.
                                ImgList.ColorDepth = ColorDepth.Depth32Bit;
                                ImgList.ImageSize = new Size(32, 32);
                                ImgList.Images.Add(IconReader.GetFileIcon(dr["GameSwf"].ToString(), IconReader.IconSize.Large, false));
                                s[i] = (dr["GameName"].ToString());
                                t[i] = (dr["ID"].ToString());
                                i++;
                            }
                            else { OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Delete From GameSave Where ID=" + dr["ID"].ToString()); }
                        }
                        else {
                            ImgList.ColorDepth = ColorDepth.Depth32Bit;
                            ImgList.ImageSize = new Size(72, 72);//设置图片的大小
                            // MakeRice rounds the corners of the game picture with radius 10
                            // before it becomes a list icon.
                            Bitmap bmp = MakeRice(System.Windows.Forms.Application.StartupPath + "/Games/" + dr["GameName"].ToString() + "/" + dr["GameIco"].ToString(), 10);
                            ImgList.Images.Add(bmp);//添加图片
                            s[i] = (dr["GameName"].ToString());//赋值
                            t[i] = (dr["ID"].ToString());//赋值
                            i++;//i+
                        }
                    }
                    dr.Close();
                    
               
                // When all matching rows fit on one page, a sentinel tile is appended: "add local
                // game" in the program view, "more games" otherwise. Its name doubles as its ID,
                // which the click handlers test. Since i is at most SumCount, which is below
                // PageCount here, the slot fits in the arrays.
                if (SumCount < PageCount)
                {
                    ImgList.ColorDepth = ColorDepth.Depth32Bit;
                    if(_Where == "3")
                    { ImgList.ImageSize = new Size(32, 32);//设置图片的大小
                        ImgList.Images.Add(Image.FromFile(Application.StartupPath + "/Skin/DefaultSkin/MoveSoftware.png"));//添加图片
                        s[i] = ("添加本地游戏");//赋值
                        t[i] = ("添加本地游戏");//赋值
                    }
                    else{ 
                        ImgList.ImageSize = new Size(72, 72);//设置图片的大小
                        ImgList.Images.Add(Image.FromFile(Application.StartupPath + "/Skin/DefaultSkin/MoveGame.png"));//添加图片
                        s[i] = ("更多游戏");//赋值
                        t[i] = ("更多游戏");//赋值
                    }
                    i++;//i+
                }
                LsView.LargeImageList = ImgList;//添加图片到ListView
                // Iterates over the images, not the rows read, so the item count always matches
                // what was added to ImgList, including the sentinel tile.
                for (int j = 0; j < ImgList.Images.Count; j++)
                {
                    ListViewItem item = new ListViewItem();//
                    item.ImageIndex = j;
                    item.Text = s[j];
                    item.ToolTipText = t[j];//游戏ID，用于查找具体数据
                    LsView.Items.Add(item);
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            #region  判断页面数量
            // Button states from Page, PageCount and SumCount. Example with PageCount 20 and
            // SumCount 45: page 0 enables only next and last; page 1 gives (1+1)*20=40 < 45 and
            // enables all; page 2 gives 60 >= 45 and enables only first and previous.
            if (Page <= 0 && PageCount < SumCount)//判断可用页数大于1
            {
                ListPage.Enabled = false;
                prevPage.Enabled = false;
                nextPage.Enabled = true;
                EndPage.Enabled = true;
            }
            else if (Page <= 0 && PageCount >= SumCount)//判断可用页数大于1并且无左页控制
            {
                ListPage.Enabled = false;
                prevPage.Enabled = false;
                nextPage.Enabled = false;
                EndPage.Enabled = false;
            }
            else if ((Page + 1) * PageCount >= SumCount)
            {
                ListPage.Enabled = true;
                prevPage.Enabled = true;
                nextPage.Enabled = false;
                EndPage.Enabled = false;
            }
            else
            {
                ListPage.Enabled = true;
                prevPage.Enabled = true;
                nextPage.Enabled = true;
                EndPage.Enabled = true;
            }
            #endregion
         }
        //下一页
        private void nextPage_Click(object sender, System.EventArgs e)
        {

            // Builds the next page by skipping the first Page*PageCount rows in the same order.
            // Example: Page goes 0→1, and the query takes the top 20 rows whose ID is not among
            // the top 20 by GameDateTime, so rows 21 to 40.
            Page = Page + 1; //给数据页总数加1
            string _sql = "";
            if (_Where == "1")
            {
                _sql = "select top " + PageCount + " *" + " from GameSave where GameSC <> '3' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave where GameSC <> '3' order by GameDateTime desc) order by GameDateTime desc";
            }
            else if (_Where == "2")
            {
                _sql = "select top " + PageCount + " *" + " from GameSave where GameSC = '1' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave Where GameSC = '1'  order by GameDateTime desc) order by GameDateTime desc";
            }
            else if (_Where == "3")
            {
                _sql = "select top " + PageCount + " *" + " from GameSave where GameSC = '3' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave Where GameSC = '3'  order by GameDateTime desc) order by GameDateTime desc";
            }
            PageDataBase(_sql);
        }
        //上一页
        private void prevPage_Click(object sender, System.EventArgs e)
        {
            // Moving back to page 0 uses the plain Top query; a Top 0 subquery is avoided here.
            // Other pages skip Page*PageCount rows as in nextPage.
            Page = Page - 1;//上一页先少一，后面取值的时候因为取15--20 所以不 -1
            string _sql = "";
            if (Page == 0)
            {
                if (_Where == "1")
                {
                    _sql = "select top " + PageCount + " * from GameSave Where GameSC <> '3' order by GameDateTime desc";
                }
                else if (_Where == "2")
                {
                    _sql = "select top " + PageCount + " * from GameSave Where GameSC = '1' order by GameDateTime desc";
                }
                else if (_Where == "3")
                {
                    _sql = "select top " + PageCount + " * from GameSave Where GameSC = '3' order by GameDateTime desc";
                }
            }
            else
            {
                if (_Where == "1")
                {
                    _sql = "select top " + PageCount + " *" + " from GameSave where GameSC <> '3' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave Where GameSC <> '3' order by GameDateTime desc) order by GameDateTime desc";
                }
                else if (_Where == "2")
                {
                    _sql = "select top " + PageCount + " *" + " from GameSave where GameSC = '1' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave Where GameSC = '1' order by GameDateTime desc) order by GameDateTime desc";
                }
                else if (_Where == "3")
                {
                    _sql = "select top " + PageCount + " *" + " from GameSave where GameSC = '3' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave Where GameSC = '3' order by GameDateTime desc) order by GameDateTime desc";
                }
            }
            PageDataBase(_sql);
        }
        //首页
        private void ListPage_Click(object sender, System.EventArgs e)
        {
            // Resets to page 0 and loads it for the current filter; PageDataBase then disables
            // first and previous.
            Page = 0;
              if (_Where == "1")
                {
                    PageDataBase("select top " + PageCount + " * from GameSave Where GameSC <> '3' order by GameDateTime desc");
                }
                else if (_Where == "2")
                {
                    PageDataBase("select top " + PageCount + " * from GameSave Where GameSC = '1' order by GameDateTime desc");
                }
                else if (_Where == "3")
                {
                    PageDataBase("select top " + PageCount + " * from GameSave Where GameSC = '3' order by GameDateTime desc");
                }
        }
        //尾页
        private void EndPage_Click(object sender, System.EventArgs e)
        {
            // Last page index from the total. Example with PageCount 20: SumCount 40 divides
            // evenly, giving Page 1 (rows 21 to 40); SumCount 45 gives Page 2 (rows 41 to 45). The
            // button is only enabled when SumCount exceeds PageCount, so Page is at least 1.
            if (SumCount % PageCount == 0)//判断总记录数是否整除每页条数
            {
                Page = (SumCount / PageCount) - 1;//整除不加1
            }
            else
            {
                Page = (SumCount / PageCount);//不整除自动加1 （等同四舍五入sun+1）
            }
            if (_Where == "1")
            {
                PageDataBase("select top " + PageCount + " *" + " from GameSave where GameSC <> '3' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave where GameSC <> '3' order by GameDateTime desc) order by GameDateTime desc");
            }
            else if (_Where == "2")
            {
                PageDataBase("select top " + PageCount + " *" + " from GameSave where GameSC = '1' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave where GameSC = '1'  order by GameDateTime desc) order by GameDateTime desc");
            }
            else if (_Where == "3")
            {
                PageDataBase("select top " + PageCount + " *" + " from GameSave where GameSC = '3' and " + "ID not in (select top " + Page * PageCount + " ID from GameSave where GameSC = '3'  order by GameDateTime desc) order by GameDateTime desc");
            }
        }
        //AppBox 保存数据
        private void AppBox_Save(string App_Name, string App_Url)
        {
            //判断数据库里是否有相应的数据如果没有则保存
            if (int.Parse(OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, "Select Count(1) From GameSave Where GameSC = '3' and GameSwf = @GameSwf", new OleDbParameter[] { OleDbHelper.MakeInParam("@GameSwf", OleDbType.VarChar, 1000, App_Url) }).ToString()) <= 0)
            {
                // OleDb binds parameters by position, not by name, so the third value, "3", fills
                // the GameSC column even though the placeholder is written @GameType.
                OleDbParameter[] _WebGameSave = new OleDbParameter[] { OleDbHelper.MakeInParam("@GameName", OleDbType.VarChar, 1000, App_Name),
				OleDbHelper.MakeInParam("@GameSwf", OleDbType.VarChar, 1000, App_Url),
				OleDbHelper.MakeInParam("@GameSC", OleDbType.VarChar, 1000, "3")};
                // Adds the program only when no local program row with the same path exists, then
                // reloads the first page so the new tile appears.
                OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Insert Into GameSave(GameName,GameSwf,GameSC) Values(@GameName,@GameSwf,@GameType)",_WebGameSave);
                PageDateBaseMain();
            }
        }
        #endregion
        #region 普通事件
        //设定最小化按钮
        private void Pic_Minimize_MouseEnter(object sender, EventArgs e)
        {Pic_Minimize.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(25, 20, 23, 17));}
        /// <summary>
        /// The hover image was cut fresh on MouseEnter, so it is disposed here and cleared to fall
        /// back to the form background.
        /// </summary>
        private void Pic_Minimize_MouseLeave(object sender, EventArgs e)
        {Pic_Minimize.Image.Dispose();Pic_Minimize.Image = null;}
        /// <summary>
        /// Hides the window as well as minimizing it, so it leaves the taskbar; a tray double-click
        /// sees the Minimized state and restores it.
        /// </summary>
        private void Pic_Minimize_Click(object sender, EventArgs e)
        {Hide(); WindowState = FormWindowState.Minimized;}
        //设置菜单按钮
        private void Pic_Menu_MouseEnter(object sender, EventArgs e)
        {Pic_Menu.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(0, 20, 24, 17));}
        private void Pic_Menu_MouseLeave(object sender, EventArgs e)
        {Pic_Menu.Image.Dispose(); Pic_Menu.Image = null;}
        /// <summary>
        /// Opens the program menu at the click point, and only for the left button.
        /// </summary>
        private void Pic_Menu_MouseClick(object sender, MouseEventArgs e)
        {if (e.Button == MouseButtons.Left){Pic_Menu_Cms.Show(Pic_Menu, e.X, e.Y);}}
        //退出按钮
        private void Pic_Close_MouseEnter(object sender, EventArgs e)
        {
            Pic_Close.Image = ImgXY.CutImg(Top_Right_Btn, new Rectangle(49, 20, 41, 17));
           
        }
        private void Pic_Close_MouseLeave(object sender, EventArgs e)
        {Pic_Close.Image.Dispose(); Pic_Close.Image = null;}
        /// <summary>
        /// Application.Exit raises FormClosing, which hides the tray icon and then kills the
        /// process.
        /// </summary>
        private void Pic_Close_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        //程序窗体退出事件
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The tray icon is hidden before the kill because a killed process cannot remove it
            // from the notification area itself; the kill also ends any running worker threads.
            frmIco.Visible = false;
            Process.GetCurrentProcess().Kill();
        }
        //窗体拖动事件
        private void Window_CanDrap(object sender, MouseEventArgs e) 
        {  
            frmMain.ReleaseCapture();  
            // 0xA1 is WM_NCLBUTTONDOWN; with HTCAPTION the press is passed off as one
            // on a title bar. This lets the borderless window be dragged from any empty area of
            // the form. Only the form's own MouseDown is wired, so presses on child controls do
            // not drag.
            frmMain.SendMessage(this.Handle, 0xA1, HTCAPTION, 0); 
        }  
        #endregion

        #region Tab事件
        /// <summary>
        /// Shows the window tab and its close button, switches to its panel, and picks the sprite
        /// row for the state where the window tab is active.
        /// </summary>
        private void Pan_Win()
        {
            Pic_Tab_Me.Image = ImgXY.CutImg(fraMainTab, new Rectangle(0, 54, 122, 25));//首页按钮
            Pic_Tab_Game.Image = ImgXY.CutImg(fraMainTab, new Rectangle(121, 54, 122, 25));//网页按钮
            Pic_Tab_Win.Image = ImgXY.CutImg(fraMainTab, new Rectangle(243, 54, 122, 25));//窗口按钮
            Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(0, 0, 12, 12));//窗口关闭按钮
            Pic_Win_Close.Visible = true;
            Pic_Tab_Win.Visible = true;
            WB_Win.Visible = true;
            Pan_Tab_Win.Visible = true;
            Pan_Tab_Game.Visible = false;
            Pan_Tab_Me.Visible = false;
        }
        /// <summary>
        /// The game tab's sprite row depends on whether a window tab is open, since the tab strip
        /// looks different with three tabs than with two.
        /// </summary>
        private void Pic_Tab_Me_Click(object sender, EventArgs e)
        {
            Pic_Tab_Me.Image = ImgXY.CutImg(fraMainTab, new Rectangle(0, 27, 122, 25));//首页按钮
            if (Pic_Tab_Win.Visible)
            {
                Pic_Tab_Win.Image = ImgXY.CutImg(fraMainTab, new Rectangle(243, 27, 122, 25));//窗口按钮
                Pic_Tab_Game.Image = ImgXY.CutImg(fraMainTab, new Rectangle(121, 27, 122, 25));//网页按钮
            }
            else
            {
                Pic_Tab_Game.Image = ImgXY.CutImg(fraMainTab, new Rectangle(121, 81, 122, 25));//网页按钮
            }
            Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(26, 0, 12, 12));//窗口关闭按钮
            Pan_Tab_Game.Visible = false;

            Pan_Tab_Win.Visible = false;
            Pan_Tab_Me.Visible = true;//首页按钮对应项目显示
        }
        private void Pic_Tab_Game_Click(object sender, EventArgs e)
        {
            Pic_Tab_Game_Click_Out();
        }
        /// <summary>
        /// Shared by the game tab click and the "more games" tile, so both switch to the game tab
        /// with the same images.
        /// </summary>
        private void Pic_Tab_Game_Click_Out()
        {
            Pic_Tab_Me.Image = ImgXY.CutImg(fraMainTab, new Rectangle(0, 0, 122, 25));//首页按钮
            Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(26, 0, 12, 12));//窗口关闭按钮
            if (Pic_Tab_Win.Visible)
            {
                Pic_Tab_Game.Image = ImgXY.CutImg(fraMainTab, new Rectangle(121, 0, 122, 25));//网页按钮
                Pic_Tab_Win.Image = ImgXY.CutImg(fraMainTab, new Rectangle(243, 0, 122, 25));//窗口按钮
            }
            else
            {
                Pic_Tab_Game.Image = ImgXY.CutImg(fraMainTab, new Rectangle(121, 107, 122, 25));//网页按钮
            }
            Pan_Tab_Game.Visible = true;
            Pan_Tab_Me.Visible = false;
            Pan_Tab_Win.Visible = false;//首页按钮对应项目显示
        }
        private void Pic_Tab_Win_Click(object sender, EventArgs e)
        {
            Pan_Win();
        }
        #endregion
        #region 窗口Tab按钮事件
        /// <summary>
        /// The close button has two looks, depending on whether the window tab is the active one;
        /// enter and leave pick the hover or normal cell of that look.
        /// </summary>
        private void Pic_Win_Close_MouseEnter(object sender, EventArgs e)
        {
            if (Pan_Tab_Win.Visible)
            { Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(13, 0, 12, 12)); }
            else
            { Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(39, 0, 12, 12)); }
        }
        //窗口关闭按钮鼠标离开
        private void Pic_Win_Close_MouseLeave(object sender, EventArgs e)
        {
            if ( Pan_Tab_Win.Visible)
            { Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(0, 0, 12, 12)); }
            else
            { Pic_Win_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(26, 0, 12, 12)); }
        }
        //关闭窗口
        private void Pic_Win_Close_Click(object sender, EventArgs e)
        {
            //计时器
            TimerLabel.Stop();
            Pan_GameLabel.Visible = false;
                Pic_Tab_Me.Image = ImgXY.CutImg(fraMainTab, new Rectangle(0, 0, 122, 25));
                Pic_Tab_Game.Image = ImgXY.CutImg(fraMainTab, new Rectangle(121, 107, 122, 25));//首页按钮
                Pic_Win_Close.Visible = false;
                Pan_Tab_Win.Visible = false;
                Pan_Tab_Me.Visible = false;
                Pan_Tab_Game.Visible = true;
                Pic_Tab_Win.Visible = false;
            
        }

        #endregion

        #region 游戏网站单机网页,网络,页游子项按钮事件
        /// <summary>
        /// Each category button shows a hover image only while it is not the selected one (flag 0).
        /// Leaving disposes the cut image, and the selected button keeps its pressed image.
        /// </summary>
        private void Button_RM_MouseEnter(object sender, EventArgs e)
        {
            if (Button_RM_i == 0)
            {
                Button_RM.Image = ImgXY.CutImg(Game_Button, new Rectangle(0, 0, 97, 36));//官方网站
            }
        }
        private void Button_RM_MouseLeave(object sender, EventArgs e)
        {
            if (Button_RM_i == 0)
            {
                Button_RM.Image.Dispose();
                Button_RM.Image = null;
            }
        }
        private void Pic_DJ_MouseEnter(object sender, EventArgs e)
        {
            if (Pic_DJ_i == 0)
            {
                Pic_DJ.Image = ImgXY.CutImg(Game_Button, new Rectangle(0, 0, 97, 36));
            }
        }
        private void Pic_DJ_MouseLeave(object sender, EventArgs e)
        {
            if (Pic_DJ_i == 0)
            {
                Pic_DJ.Image.Dispose();
                Pic_DJ.Image = null;
            }
        }
        private void Pic_WL_MouseEnter(object sender, EventArgs e)
        {
            if (Pic_WL_i == 0)
            {
                Pic_WL.Image = ImgXY.CutImg(Game_Button, new Rectangle(0, 0, 97, 36));//经典游戏
            }
        }
        private void Pic_WL_MouseLeave(object sender, EventArgs e)
        {
            if (Pic_WL_i == 0)
            {
                Pic_WL.Image.Dispose();
                Pic_WL.Image = null;
            }
        }
        private void Pic_WY_MouseEnter(object sender, EventArgs e)
        {
            if (Pic_WY_i == 0)
            {
                Pic_WY.Image = ImgXY.CutImg(Game_Button, new Rectangle(106, 0, 97, 36));
            }
        }
        private void Pic_WY_MouseLeave(object sender, EventArgs e)
        {
            if (Pic_WY_i == 0)
            {
                Pic_WY.Image.Dispose();
                Pic_WY.Image = null;
            }
        }
        private void Pic_ZT_MouseEnter(object sender, EventArgs e)
        {
            if (Pic_ZT_i == 0)
            {
                Pic_ZT.Image = ImgXY.CutImg(Game_Button, new Rectangle(320, 0, 97, 36));
            }
        }
        private void Pic_ZT_MouseLeave(object sender, EventArgs e)
        {
            if (Pic_ZT_i == 0)
            {
                Pic_ZT.Image.Dispose();
                Pic_ZT.Image = null;
            }
        }
        private void Pic_MinGame_MouseEnter(object sender, EventArgs e)
        {
            if (Pic_MinGame_i == 0)
            {
                Pic_MinGame.Image = ImgXY.CutImg(Game_Button, new Rectangle(213, 0, 97, 36));
            }
        }
        private void Pic_MinGame_MouseLeave(object sender, EventArgs e)
        {
            if (Pic_MinGame_i == 0)
            {
                Pic_MinGame.Image.Dispose();
                Pic_MinGame.Image = null;
            }

        }
        #endregion

        #region 任务栏图标事件
        //鼠标双击事件
        private void frmIco_DoubleClick(object sender, System.EventArgs e)
        {
            // Toggles between hidden-and-minimized and shown-and-normal; any state other than
            // Normal counts as hidden.
            if (WindowState == FormWindowState.Normal)
            {
                Hide();//设置窗口显示
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                Show();//设置窗口显示
                WindowState = FormWindowState.Normal;
            }
            ShowInTaskbar = true;
        }
        #endregion
        #region 属性定义
        /// <summary>
        /// Plain accessors over the backing fields; the browser handlers, the launch code and
        /// WebGameSave all read and write the current game through them.
        /// </summary>
        public string GameSwf
        {
            get
            {
                return _GameSwf;
            }
            set
            {
                _GameSwf = value;
            }
        }
        public string GameIco
        {
            get
            {
                return _GameIco;
            }
            set
            {
                _GameIco = value;
            }
        }
        public string GameName
        {
            get
            {
                return _GameName;
            }
            set
            {
                _GameName = value;
            }
        }
        public string GameID
        {
            get
            {
                return _GameID;
            }
            set
            {
                _GameID = value;
            }
        }
        public string GameType
        {
            get
            {
                return _GameType;
            }
            set
            {
                _GameType = value;
            }
        }
        public string GameSituation
        {
            get
            {
                return _GameSituation;
            }
            set
            {
                _GameSituation = value;
            }
        }
        public string GameWebUrl
        {
            get
            {
                return _GameWebUrl;
            }
            set
            {
                _GameWebUrl = value;
            }
        }
        public string GameContact
        {
            get
            {
                return _GameContact;
            }
            set
            {
                _GameContact = value;
            }
        }
        public string GameMoney
        {
            get
            {
                return _GameMoney;
            }
            set
            {
                _GameMoney = value;
            }
        }
        public string Ico
        {
            get
            {
                return _Ico;
            }
            set
            {
                _Ico = value;
            }
        }
        public string Introduction
        {
            get
            {
                return _Introduction;
            }
            set
            {
                _Introduction = value;
            }
        }
        //获取游戏参数
        private void WB_Game_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GameType = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("Type");
            GameWebUrl = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameWebUrl");
            GameContact = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameContact");
            GameMoney = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameMoney");
            Ico = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("Ico");
            GameSwf = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameSwf");
            GameIco = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameIco");
            GameName = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameName");
            GameID = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("GameID");
            // The clicked link may sit in the outer page or inside the frame, so an empty
            // top-level href falls back to the frame.
            GameSituation = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("href");//游戏网址
            if(GameSituation == "")
            {
                GameSituation = ((WebBrowser)sender).Document.Window.Frames["AlbumDisplay"].Document.ActiveElement.GetAttribute("href");//游戏网址
            }
            if (GameType == "2")
            {
                // The row is saved before the list reload so a newly played web game appears at
                // once.
                WebGameSave();
                PageDateBaseMain();
                WebGames _Games = new WebGames();
                WebGamesInfo _GamesInfo = new WebGamesInfo(_Games.MainInfo);
                _GamesInfo(GameName,GameSwf, GameWebUrl, GameContact, GameMoney);
                _Games.Show();
                e.Cancel = true;
            }
            else if (GameType == "1")
            {
                // The loading overlay stays visible until WB_Win_DocumentCompleted hides it after
                // the top-level document finishes.
                Pan_GameLabel.Visible = true;

                Pan_Win();

                WB_Win.Dock = DockStyle.Fill;

                //加载游戏网页
                WB_Win.Navigate(GameSituation);
                
                e.Cancel = true;
            }
        }
        //获取游戏参数
        private void WB_Win_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GameType = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("Type");//游戏类型 0 Flash游戏
                GameSwf = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("GameSwf");//游戏下载地址
                GameIco = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("GameIco");//游戏ICO
                // Question marks are removed from the name because it becomes a folder name under
                // Games.
                GameName = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("GameName").Replace("?","");//游戏名称
                GameID = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("GameID");//游戏ID
                Introduction = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("Introduction");//游戏介绍
                GameWebUrl = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("GameWebUrl");//游戏网址
                GameContact = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("GameContact");//游戏QQ
                GameMoney = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("GameMoney");//游戏提现
                Ico = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("Ico");//游戏ICO
                if (GameSwf.IndexOf("http://") < 0)
                {
                    GameSwf = Url._UrlDown + GameSwf;
                }
                if (GameIco.IndexOf("http://") < 0)
                {
                    GameIco = Url._UrlDown +  GameIco;
                }
                if (Introduction.IndexOf("http://") < 0)
                {
                    Introduction = Url._UrlDown +  Introduction;
                }
                if (GameWebUrl.IndexOf("http://") < 0)
                {
                    GameWebUrl = Url._UrlDown + GameWebUrl;
                }
                if (GameContact.IndexOf("http://") < 0)
                {
                    GameContact = Url._UrlDown + GameContact;
                }
                if (GameMoney.IndexOf("http://") < 0)
                {
                    GameMoney = Url._UrlDown + GameMoney;
                }
                if (Ico.IndexOf("http://") < 0)
                {
                    Ico = Url._UrlDown + Ico;
                }
                if (GameSwf.IndexOf(".swf") > -1)
                {
                    if (Introduction == "url")
                    {
                        MessageBox.Show("您要下载的游戏不存在，请联系系统管理员。");
                    }
                    else
                    {
                        // The last path segments are the local file names: the game file under
                        // Games\<name>\ and the introduction file passed to Games.
                        string[] s = GameSwf.Split('/');
                        string[] Introductions = Introduction.Split('/');
                        //判断传进来的数据在本地是否存在如果存在在作为单机版开启如果不存在再下载
                        if (int.Parse(OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, "Select Count(1) From GameSave Where GameID = @GameID", new OleDbParameter[] { OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, GameID) }).ToString()) > 0)
                        {
                            if (System.IO.File.Exists(Application.StartupPath + @"\Games\" + GameName + @"\" + s[s.Length - 1]))
                            {
                                GameSwf = s[s.Length - 1];
                                Games _Games = new Games();
                                GamesInfo _GamesInfo = new GamesInfo(_Games.MainInfo);
                                Introduction = Introductions[Introductions.Length - 1];
                                _GamesInfo(GameName, GameSwf, Introduction);
                                _Games.Show();
                            }
                            else//传进来的数据大于1但游戏未安装
                            {
                                frmDown Down = new frmDown();
                                DownInfo _DownInfo = new DownInfo(Down.MainInfo);
                                _DownInfo(this.GameName, this.GameIco, this.GameSwf, this.GameID, this.GameType, this.GameSituation, this.Introduction);//信息传递
                                if (Down.ShowDialog() == DialogResult.OK)
                                {
                                    PageDateBaseMain();
                                    GameSwf = s[s.Length - 1];
                                    Introduction = Introductions[Introductions.Length - 1];

                                    Games _Games = new Games();
                                    GamesInfo _GamesInfo = new GamesInfo(_Games.MainInfo);
                                    _GamesInfo(GameName, GameSwf, Introduction);
                                    _Games.Show();
                                }
                                // The download dialog is disposed whatever its result, because
                                // ShowDialog does not dispose a form when it closes.
                                Down.Dispose();
                            }
                        }
                        else//传进来的值小于1
                        {
                            frmDown Down = new frmDown();
                            DownInfo _DownInfo = new DownInfo(Down.MainInfo);
                            _DownInfo (GameName, GameIco, GameSwf,GameID, GameType, GameSituation, Introduction);//信息传递
                            if (Down.ShowDialog() == DialogResult.OK)
                            {
                                PageDateBaseMain();
                                GameSwf = s[s.Length - 1];
                                Introduction = Introductions[Introductions.Length - 1];

                                Games _Games = new Games();
                                GamesInfo _GamesInfo = new GamesInfo(_Games.MainInfo);
                                _GamesInfo(GameName, GameSwf, Introduction);
                                _Games.Show();
                            }
                            Down.Dispose();
                        }
                    }
                    e.Cancel = true;
                }
                else if (GameSwf.IndexOf(".htm") > -1)
                {
                    // A page-type game is stored as web game type "2", whatever type the link
                    // carried, so later launches from the list open it in WebGames.
                    GameType = "2";

                    WebGameSave();
                    PageDateBaseMain();

                   
                    WebGames _Games = new WebGames();
                    WebGamesInfo _GamesInfo = new WebGamesInfo(_Games.MainInfo);
                    _GamesInfo(GameName, GameSwf, GameWebUrl, GameContact, GameMoney);
                    _Games.Show();
                    e.Cancel = true;
                }
                else
                {
                    MessageBox.Show("您要下载的游戏不存在，请联系系统管理员。");
                }
            }
            catch (Exception error)
            {
                // Any failure, such as a missing attribute or a failed lookup, is shown as a
                // message and the new window is not cancelled.
                MessageBox.Show(error.Message);
            }
        }
        //网页作为游戏启动的保存
        private void WebGameSave()
        {
            try
            {
                string gameDir = GameDirectory(GameName);
                Directory.CreateDirectory(gameDir);

                WebClient MyWebClient = new WebClient();

                // Downloaded pictures get fixed file names, and the row stores just those names,
                // so the list code finds them as Games\<name>\GameIco.jpg.
                MyWebClient.DownloadFile(GameIco, Path.Combine(gameDir, "GameIco.jpg"));


                MyWebClient.DownloadFile(Ico, Path.Combine(gameDir, "WebIco.jpg"));
                
                //判断数据库里是否有相应的数据如果没有则保存
                if (int.Parse(OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, "Select Count(1) From GameSave Where GameID = @GameID and GameType='2'", new OleDbParameter[] { OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, GameID) }).ToString()) <= 0)
                {
                    OleDbParameter[] _WebGameSave = new OleDbParameter[] { OleDbHelper.MakeInParam("@GameID", OleDbType.VarChar, 1000, GameID), 
				OleDbHelper.MakeInParam("@GameName", OleDbType.VarChar, 100, GameName),
				OleDbHelper.MakeInParam("@GameSwf", OleDbType.VarChar, 1000, GameSwf),
				OleDbHelper.MakeInParam("@GameIco", OleDbType.VarChar, 1000,  "GameIco.jpg"),
				OleDbHelper.MakeInParam("@GameType", OleDbType.VarChar, 1000, GameType),
				OleDbHelper.MakeInParam("@WebIco", OleDbType.VarChar, 300, "WebIco.jpg"),
				OleDbHelper.MakeInParam("@GameWebUrl", OleDbType.VarChar, 1000, GameWebUrl),
				OleDbHelper.MakeInParam("@GameContact", OleDbType.VarChar, 1000, GameContact),
				OleDbHelper.MakeInParam("@GameMoney", OleDbType.VarChar, 1000, GameMoney)
				};
                    OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Insert Into GameSave(GameID,GameName,GameSwf,GameIco,GameType,WebIco,GameWebUrl,GameContact,GameMoney) Values(@GameID,@GameName,@GameSwf,@GameIco,@GameType,@WebIco,@GameWebUrl,@GameContact,@GameMoney)",_WebGameSave);
                    PageDateBaseMain();
                }
            }
            catch (Exception )
            {
            }
        }
        //游戏目录，必须位于 Games 文件夹之内
        private static string GameDirectory(string name)
        {
            string root = Path.GetFullPath(Path.Combine(Application.StartupPath, "Games"));
            string dir = Path.GetFullPath(Path.Combine(root, name));
            // The root gets exactly one trailing separator before the prefix test, so a sibling
            // folder such as "GamesOld" does not pass as being inside "Games".
            if (!dir.StartsWith(root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid game name.");
            }
            return dir;
        }
        #endregion
        #region 右键菜单事件
        //添加AppBox里的快捷方式
        private void 添加软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lets the user pick one .exe and saves it as a local program, named after the file
            // without ".exe". OpenFile is only used to confirm the file can be opened and is
            // closed at once.
            Stream myStream;
            OpenFileDialog openFileDialog_EXE = new OpenFileDialog();
            openFileDialog_EXE.Multiselect = false;//该值确定是否可以选择多个文件
            openFileDialog_EXE.InitialDirectory = @"C:Documents and SettingsstudentMy DocumentsMy Pictures";
            openFileDialog_EXE.Filter = "exe files(*.exe)|*.exe";//筛选文件的文件名
            openFileDialog_EXE.FilterIndex = 1;
            openFileDialog_EXE.RestoreDirectory = true;
            if (openFileDialog_EXE.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = openFileDialog_EXE.OpenFile()) != null)
                {
                    string[] App_Url = openFileDialog_EXE.FileNames[0].Split('\\');
                    AppBox_Save(App_Url[App_Url.Length - 1].Replace(".exe", ""), openFileDialog_EXE.FileNames[0]);
                    myStream.Close();
                }
            }
        }
        //删除本地数据系统中的游戏
        private void 删除游戏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string _GameName = "";
            if (LsView.FocusedItem != null && LsView.SelectedItems != null)
            {
                foreach (ListViewItem item in LsView.SelectedItems)
                {
                    OleDbDataReader dr=OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString , CommandType.Text,  "Select * From GameSave Where ID = " + item.ToolTipText);
                    while (dr.Read())
                    {
                        _GameName = dr["GameName"].ToString();
                    }
                    dr.Close();
                OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Delete From GameSave Where ID = " + item.ToolTipText);
                }
            }
            PageDateBaseMain();
            try {
            Directory.Delete(GameDirectory(_GameName), true);
            }
            catch{}
        }
        //运行游戏
        private void 运行游戏ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (LsView.FocusedItem != null && LsView.SelectedItems != null)
            {
                foreach (ListViewItem item in LsView.SelectedItems)
                {
                    if (item.ToolTipText == "更多游戏")
                    {
                        Pic_Tab_Game_Click_Out();
                    }
                    else if (item.ToolTipText == "添加本地游戏")
                    {
                        // Adding a program marks the advert as suppressed, so a pending Timer_Tick
                        // does nothing.
                        Timer_Enabled = "1";
                        Stream myStream;
                        OpenFileDialog openFileDialog_EXE = new OpenFileDialog();
                        openFileDialog_EXE.Multiselect = false;//该值确定是否可以选择多个文件
                        openFileDialog_EXE.InitialDirectory = @"C:Documents and SettingsstudentMy DocumentsMy Pictures";
                        openFileDialog_EXE.Filter = "exe files(*.exe)|*.exe";//筛选文件的文件名
                        openFileDialog_EXE.FilterIndex = 1;
                        openFileDialog_EXE.RestoreDirectory = true;
                        if (openFileDialog_EXE.ShowDialog() == DialogResult.OK)
                        {
                            if ((myStream = openFileDialog_EXE.OpenFile()) != null)
                            {
                                string[] App_Url = openFileDialog_EXE.FileNames[0].Split('\\');
                                AppBox_Save(App_Url[App_Url.Length - 1].Replace(".exe", ""), openFileDialog_EXE.FileNames[0]);
                                myStream.Close();
                            }
                        }
                    }
                    else
                    {
                        OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select * From GameSave Where ID = " + item.ToolTipText + "");
                        while (dr.Read())
                        {
                            GameSwf = dr["GameSwf"].ToString();
                            GameName = dr["GameName"].ToString();
                            GameType = dr["GameType"].ToString();
                            GameContact = dr["GameContact"].ToString();
                            GameMoney = dr["GameMoney"].ToString();
                            GameWebUrl = dr["GameWebUrl"].ToString();
                            Introduction = dr["GameIntroduction"].ToString();
                            Ico = dr["WebIco"].ToString();
                        }
                        dr.Close();
                        // Stamping the launch time moves this row to the front, since every list
                        // query orders by GameDateTime descending.
                        OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Update GameSave Set GameDateTime = '" + System.DateTime.Now + "' Where ID= " + item.ToolTipText + "");
                        if (GameType == "1")
                        {
                            Games _Games = new Games();
                            GamesInfo _GamesInfo = new GamesInfo(_Games.MainInfo);
                            _GamesInfo(GameName, GameSwf, Introduction);
                            _Games.Show();
                        }
                        else if (GameType == "2")
                        {
                            WebGames _Games = new WebGames();
                            WebGamesInfo _GamesInfo = new WebGamesInfo(_Games.MainInfo);
                            _GamesInfo(GameName,GameSwf, GameWebUrl, GameContact, GameMoney);
                            _Games.Show();
                        }
                        else
                        {
                            // Local program rows are saved without a GameType, so they fall
                            // through to here and GameSwf, which holds the executable path, is
                            // started directly.
                            Process.Start(GameSwf);
                        }
                    }
                }
            }
        }
        //游戏介绍
        private void 游戏介绍ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LsView.FocusedItem != null && LsView.SelectedItems != null)
            {
                foreach (ListViewItem item in LsView.SelectedItems)
                {
                    Pan_Win();
                    OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select * From GameSave Where ID = " + item.ToolTipText);
                    while (dr.Read())
                    {
                        if (dr["GameType"].ToString() == "1")
                        {
                            Pan_GameLabel.Visible = true;

                            //加载游戏网页
                            WB_Win.Dock = DockStyle.Fill;
                            WB_Win.Navigate(dr["GameSituation"].ToString());
                            GameSituation = dr["GameSituation"].ToString();
                        }
                    }
                    dr.Close();
                    
                }
            }
        }
        //打开游戏目录
        private void 打开目录toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (LsView.FocusedItem != null && LsView.SelectedItems != null)
            {
                foreach (ListViewItem item in LsView.SelectedItems)
                {
                    OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select * From GameSave Where ID = " + item.ToolTipText);
                    while (dr.Read())
                    {
                        GameName = dr["GameName"].ToString();
                    }
                    dr.Close();
                    Process.Start(Application.StartupPath + "\\Games\\" + GameName);
                }
            }
        }
        //右键菜单
        private void LsView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (LsView.FocusedItem != null && LsView.SelectedItems != null)
            {
                foreach (ListViewItem item in LsView.SelectedItems)
                {
                    if (item.ToolTipText != "更多游戏" && item.ToolTipText != "添加本地游戏")
                    {
                        // The menu appears only when the click actually hits an item, since the
                        // selection may remain from an earlier click.
                        ListViewHitTestInfo info = LsView.HitTest(e.Location);
                        if (info.Item != null)
                        {
                            Ls_Menu.Show(LsView, e.Location);
                        }
                        OleDbDataReader dr = OleDbHelper.ExecuteReader(OleDbHelper.ConnectionString, CommandType.Text, "Select GameType,GameSC From GameSave Where ID = " + item.ToolTipText);
                        while (dr.Read())
                        {
                            if(dr["GameSC"].ToString() == "3"){
                                游戏介绍ToolStripMenuItem1.Visible =false;
                                收藏游戏ToolStripMenuItem.Visible = false;
                                删除收藏ToolStripMenuItem.Visible = false;
                                打开目录ToolStripMenuItem.Visible = false;
                                toolStripSeparator7.Visible = false;
                                toolStripSeparator6.Visible = false;
                                运行游戏ToolStripMenuItem.Text = "运行";
                                删除游戏ToolStripMenuItem1.Text = "删除";
                            }else{
                                游戏介绍ToolStripMenuItem1.Visible =true;
                                收藏游戏ToolStripMenuItem.Visible = true;
                                删除收藏ToolStripMenuItem.Visible = true;
                                打开目录ToolStripMenuItem.Visible = true;
                                toolStripSeparator7.Visible = true;
                                toolStripSeparator6.Visible = true;
                                运行游戏ToolStripMenuItem.Text = "运行游戏";
                                删除游戏ToolStripMenuItem1.Text = "删除游戏";
                            }
                            if (dr["GameType"].ToString() == "2")
                            {
                                游戏介绍ToolStripMenuItem1.Enabled = false;
                                打开目录ToolStripMenuItem.Enabled = false;
                            }
                            else
                            {
                                游戏介绍ToolStripMenuItem1.Enabled = true;
                                打开目录ToolStripMenuItem.Enabled = true;
                            }
                            if (dr["GameSC"].ToString()=="0")
                            {
                                删除收藏ToolStripMenuItem.Enabled = false;
                                收藏游戏ToolStripMenuItem.Enabled = true;
                            }
                            else
                            {
                                收藏游戏ToolStripMenuItem.Enabled = false;
                                删除收藏ToolStripMenuItem.Enabled = true;
                            }

                        }
                        dr.Close();
                    }
                    else if (item.ToolTipText == "添加本地游戏")
                    {
                        ListViewHitTestInfo info = LsView.HitTest(e.Location);
                        if (info.Item != null)
                        {
                            AppBox_Menu.Show(LsView, e.Location);
                        }
                    }
                }
            }
        }
        //收藏游戏
        private void 收藏游戏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LsView.FocusedItem != null && LsView.SelectedItems != null)
            {
                foreach (ListViewItem item in LsView.SelectedItems)
                {
                    OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Update GameSave Set GameSC = '1' Where ID = " + item.ToolTipText + "");
                }
            }
        }
        //删除收藏
        private void 删除收藏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LsView.FocusedItem != null && LsView.SelectedItems != null)
            {
                foreach (ListViewItem item in LsView.SelectedItems)
                {
                    OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Update GameSave Set GameSC = '0' Where ID = " + item.ToolTipText + "");
                }
            }
        }
        
        //设置
        private void 设置ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Show();//设置窗口显示
                this.WindowState = FormWindowState.Normal;
            }
            hotkey.UnregisterHotkeys();//注销快捷键
            Install _Install = new Install();
            _Install.Owner = this;//将当前窗口返回到父窗体
            _Install.ShowDialog();
            MainHotkey();
        }
        //普通右键菜单
        private void 官方网站ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both links open in Internet Explorer explicitly rather than the default browser.
            Process.Start("iexplore.exe", Common.GameHttp);
        }
        private void 帮助建议HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("iexplore.exe", Common.GameHelp);
        }
        private void 关于365ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About _About = new About();
            _About.ShowDialog();
        }
        /// <summary>
        /// Manual update check: setting _js to "1" makes UpLoad report both the up-to-date case and
        /// connection errors.
        /// </summary>
        private void 检测更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _js = "1";
            Thread thread=new Thread(new ThreadStart(UpLoad));
            thread.Start();
        }
        #endregion
  

        #region 首页内的按钮
            //首页按钮变换
        private void Button_RM_Click(object sender, EventArgs e)
        {
            // Each category click clears all six buttons, shows this one's pressed image, flags it
            // as selected so hover no longer changes it, and loads its page into WB_Game.
            Pic_Game_Button_HF();
            Button_RM.Image = ImgXY.CutImg(Game_Button, new Rectangle(0, 46, 97, 36));
            Button_RM_i = 1;
            WB_Game.Url = new Uri(Url.RMGame);

        }
        private void Pic_MinGame_Click(object sender, EventArgs e)
        {
            Pic_Game_Button_HF();
            Pic_MinGame.Image = ImgXY.CutImg(Game_Button, new Rectangle(213, 46, 97, 36));
            Pic_MinGame_i = 1;
            WB_Game.Url = new Uri(Url.SmallGame);
        }
        private void Pic_DJ_Click(object sender, EventArgs e)
        {
            Pic_Game_Button_HF();
            Pic_DJ.Image = ImgXY.CutImg(Game_Button, new Rectangle(106, 46, 97, 36));
            Pic_DJ_i = 1;
            WB_Game.Url = new Uri(Url.DJGame);
        }
        private void Pic_WL_Click(object sender, EventArgs e)
        {
            Pic_Game_Button_HF();
            Pic_WL.Image = ImgXY.CutImg(Game_Button, new Rectangle(106, 46, 97, 36));
            Pic_WL_i = 1;
            WB_Game.Url = new Uri(Url.WLGame);
        }
        private void Pic_WY_Click(object sender, EventArgs e)
        {
            Pic_Game_Button_HF();
            Pic_WY.Image = ImgXY.CutImg(Game_Button, new Rectangle(106, 46, 97, 36));
            Pic_WY_i = 1;
            WB_Game.Url = new Uri(Url.WYGame);
        }
        private void Pic_ZT_Click(object sender, EventArgs e)
        {
            Pic_Game_Button_HF();
            Pic_ZT.Image = ImgXY.CutImg(Game_Button, new Rectangle(320, 46, 97, 36));
            Pic_ZT_i = 1;
            WB_Game.Url = new Uri(Url.ZTGame);
        }
        /// <summary>
        /// Clears every category button image and flag so exactly one button looks pressed after
        /// the following click handler.
        /// </summary>
        private void Pic_Game_Button_HF()
        {
            Button_RM.Image = null;
            Pic_MinGame.Image = null;
            Pic_DJ.Image = null;
            Pic_WL.Image = null;
            Pic_WY.Image = null;
            Pic_ZT.Image = null;
            Button_RM_i = 0;
            Pic_DJ_i = 0;
            Pic_WL_i = 0;
            Pic_WY_i = 0;
            Pic_MinGame_i = 0;
            Pic_ZT_i = 0;
        }
         //搜索按钮
        private void Pic_Seach_MouseEnter(object sender, EventArgs e)
        {
            Pic_Seach.Image = Image.FromFile("Skin/DefaultSkin/Button_Seach.png");
        }

        private void Pic_Seach_MouseLeave(object sender, EventArgs e)
        {
            Pic_Seach.Image.Dispose();
            Pic_Seach.Image = null;
        }
        /// <summary>
        /// Also wired to a zero-size button. Empty text or the placeholder prompt asks for input;
        /// otherwise the encoded text goes as the keyword query of the search page in WB_Game.
        /// </summary>
        private void Pic_Seach_Click(object sender, EventArgs e)
        {//搜索游戏
            if (Txt_Seach.Text.Trim() == "" || Txt_Seach.Text.Trim() == "搜索您想玩的游戏名称...")
            {
                MessageBox.Show("  请输入您要搜索的内容？  ");
            }
            else
            {
                string url = UrlCode.UrlEncode(Txt_Seach.Text);//检索这去处理
                WB_Game.Navigate(Url.SearchGame + "?keyword=" + url);//搜索游戏
            }
        }
        /// <summary>
        /// Clears the grey placeholder on first click and switches to black text; typed text is
        /// left untouched.
        /// </summary>
        private void Txt_Seach_Click(object sender, EventArgs e)
        {//搜索框默认值
            if (Txt_Seach.Text == "搜索您想玩的游戏名称...")
            {
                Txt_Seach.Text = "";
                Txt_Seach.ForeColor = Color.FromArgb(0, 0, 0);
            }
        }

        //首页全部游戏
        private void Pic_Me_All_Click(object sender, EventArgs e)
        {
            // LVM_SETICONSPACING takes the horizontal spacing in the low word and the vertical in
            // the high word; both halves are equal here. The program view sends a smaller pair.
            SendMessage(this.LsView.Handle, this.LVM_SETICONSPACING, 0, 0x730073);
            PageCount = 20;
            Pan_Tab_Me.AllowDrop = false;
            Pic_AppBox_st();
            _Where = "1";
            Page = 0;
            PageDateBaseMain();
        }
        //首页参看收藏的游戏
        private void Pic_Me_Per_Click(object sender, EventArgs e)
        {
            SendMessage(this.LsView.Handle, this.LVM_SETICONSPACING, 0, 0x730073);
            PageCount = 20;
            Pan_Tab_Me.AllowDrop = false;
            Pic_AppBox_st();
            _Where = "2";
            Page = 0;
            PageDateBaseMain();
        }

        /// <summary>
        /// LVM_SETICONSPACING message number, passed to SendMessage on the list handle.
        /// </summary>
        private int LVM_SETICONSPACING = 4149;
        private void Pic_Me_All_MouseEnter(object sender, EventArgs e)
        {
            Pic_Me_All.Image = ImgXY.CutImg(Game_QBSC, new Rectangle(0, 0, 69, 87));//全部游戏
        }

        private void Pic_Me_All_MouseLeave(object sender, EventArgs e)
        {
            Pic_Me_All.Image = null;
        }
        private void Pic_Me_Per_MouseEnter(object sender, EventArgs e)
        {
            Pic_Me_Per.Image = ImgXY.CutImg(Game_QBSC, new Rectangle(69, 0, 69, 87));//参看收藏的
        }

        private void Pic_Me_Per_MouseLeave(object sender, EventArgs e)
        {
            Pic_Me_Per.Image = null;
        }
        private void Pic_AppBox_MouseEnter(object sender, EventArgs e)
        {
            if (AppBox_Open == "0")
            {
                Pic_AppBox.Image = ImgXY.CutImg(AppBox, new Rectangle(24, 0, 24, 27));
            }
            
        }

        private void Pic_AppBox_MouseLeave(object sender, EventArgs e)
        {
            if (AppBox_Open == "0")
            {
                Pic_AppBox.Image = ImgXY.CutImg(AppBox, new Rectangle(0, 0, 24, 27));
            }
        }
        /// <summary>
        /// Toggles the AppBox panel; opening shows the three view buttons and the pressed image,
        /// while closing goes through Pic_AppBox_st.
        /// </summary>
        private void Pic_AppBox_Click(object sender, EventArgs e)
        {
            if (AppBox_Open == "1")
            {
                Pic_AppBox_st();
            }
            else
            {
                Pic_AppBox.Image = ImgXY.CutImg(AppBox, new Rectangle(48, 0, 24, 27));
                Pan_AppBox.Visible = true;
                Pic_Me_Per.Visible = true;
                Pic_Me_All.Visible = true;
                Pic_Me_AppBox.Visible = true;
                AppBox_Open = "1";
            }
        }
        /// <summary>
        /// Collapses the AppBox panel and returns its button to the normal image; the view buttons
        /// call it so the panel closes after a choice.
        /// </summary>
        private void Pic_AppBox_st()
        {
            Pic_AppBox.Image = ImgXY.CutImg(AppBox, new Rectangle(0, 0, 24, 27));
            Pan_AppBox.Visible = false;
            Pic_Me_Per.Visible = false;
            Pic_Me_All.Visible = false;
            Pic_Me_AppBox.Visible = false;
            AppBox_Open = "0";
        }

        private void Pic_AppBox_Close_MouseEnter(object sender, EventArgs e)
        {
            Pic_AppBox_Close.Image = ImgXY.CutImg(Tab_Close, new Rectangle(0, 25, 13, 13));
        }
        private void Pic_AppBox_Close_MouseLeave(object sender, EventArgs e)
        {
            Pic_AppBox_Close.Image = null;
        }
        private void Pic_AppBox_Close_Click(object sender, EventArgs e)
        {
            Pic_AppBox_st();
        }
        private void Pic_Me_AppBox_MouseEnter(object sender, EventArgs e)
        {
            Pic_Me_AppBox.Image = ImgXY.CutImg(Game_QBSC, new Rectangle(138, 0, 69, 87));
        }

        private void Pic_Me_AppBox_MouseLeave(object sender, EventArgs e)
        {
            Pic_Me_AppBox.Image = null;
        }

        /// <summary>
        /// Switches to local programs: tighter icon spacing, 36 rows per page, and file drops
        /// enabled on the first tab so executables or shortcuts can be added by dragging.
        /// </summary>
        private void Pic_Me_AppBox_Click(object sender, EventArgs e)
        {
            SendMessage(this.LsView.Handle, this.LVM_SETICONSPACING, 0, 0x5F005F);
            PageCount = 36;
            Pan_Tab_Me.AllowDrop = true;
            Pic_AppBox_st();
            _Where = "3";
            Page = 0;
            PageDateBaseMain();
        }
        #endregion


        #region Timer事件
        /// <summary>
        /// Shows the advert once, unless adding a local program has set Timer_Enabled, and stops
        /// the timer in both cases so it never repeats.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            if (Timer_Enabled == "0")
            {
                Advertisement _Ad = new Advertisement();
                _Ad.Show();
            }
            Timer.Stop();
        }
        /// <summary>
        /// Must run on the UI thread because a Forms timer ticks on the thread that started it;
        /// TimerAD reaches it through Invoke.
        /// </summary>
        public void InvokeTimerAD()
        {
            Timer.Start();//弹出广告窗口
        }


            private delegate void InvokeCT();//自动弹出广告
            //调用委托的受托方法
            private void InvokeCheckTimer()
            {
                this.Invoke(new InvokeCT(InvokeTimerAD));
            }
            //弹出广告线性
            public void TimerAD()
            {
                if (UrlCode.IsExist(Url.RightADGame) == true)
                {
                    InvokeCheckTimer();
                }
            }
            //游戏载入的计时器
            private void TimerLabel_Tick(object sender, EventArgs e)
            {
                Pan_GameLabel.Visible = false;
                TimerLabel.Stop();
            }
        #endregion
        #region 普通事件
            //游戏首页搜索结果
            private void WB_Main_NewWindow(object sender, CancelEventArgs e)
            {
                string Type = ((WebBrowser)sender).Document.ActiveElement.GetAttribute("Type");
                if (Type == "8")
                {
                    Login _Login = new Login();
                    _Login.Owner = this;
                    if (_Login.ShowDialog() == DialogResult.OK)
                    {
                        WB_Main.Url = new Uri(Url.MainGame);
                    }
                    e.Cancel = true;
                }
                else if (Type == "9")
                {
                    Regedit _Regedit = new Regedit();
                    _Regedit.Owner = this;
                    _Regedit.ShowDialog();
                    WB_Main.Url = new Uri(Url.MainGame);
                    e.Cancel = true;
                }
            }

        #endregion

            #region 球形图片
            /// <summary>
            /// Rounds the corners of an icon picture. It copies the file into a new Bitmap and
            /// disposes the loaded image so the file is not kept open. It fills a red arc-bounded
            /// patch at the top-left corner, then rotates 90 degrees, four times, so each corner is
            /// filled and the bitmap ends in its original orientation.
            /// </summary>
            private Bitmap MakeRice(string Filename,int Radius)
            {
                const int CutSpace = 0;
                Image ImageBitmap = Image.FromFile(Filename);
                Bitmap bmp = new Bitmap(ImageBitmap, ImageBitmap.Width, ImageBitmap.Height);
                ImageBitmap.Dispose();
                Graphics newGraphics = Graphics.FromImage(bmp);
                Brush thisBrush = new SolidBrush(Color.Red);
                for (int angleValue = 0; angleValue < 4; angleValue++)
                {
                    Point[] sourcePoint = new Point[3];
                    sourcePoint[0].X = CutSpace;
                    sourcePoint[0].Y = CutSpace;
                    sourcePoint[1].X = Radius;
                    sourcePoint[1].Y = CutSpace;
                    sourcePoint[2].X = CutSpace;
                    sourcePoint[2].Y = Radius;
                    GraphicsPath path = new GraphicsPath();
                    path.AddArc(sourcePoint[0].X, sourcePoint[0].Y, Radius, Radius, 180f, 90f);
                    path.AddLine(sourcePoint[0].X, sourcePoint[0].Y, sourcePoint[1].X, sourcePoint[1].Y);
                    path.AddLine(sourcePoint[0].X, sourcePoint[0].Y, sourcePoint[2].X, sourcePoint[2].Y);
                    newGraphics.FillPath(thisBrush, path);
                    path.Dispose();
                    bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
             
                thisBrush.Dispose();
                newGraphics.Dispose();
                // After filling, pixel (0,0) is the red corner colour; MakeTransparent clears
                // every pixel of that exact colour in the bitmap, not only the corners.
                Color backColor = bmp.GetPixel(0, 0);
                //将背景转换为透明
                bmp.MakeTransparent(backColor);
                return bmp;
            }
            #endregion

            private void WB_Main_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
            {
                if (e.Url != WB_Main.Document.Url)
                {
                    return;
                }
            }

            /// <summary>
            /// Frames raise DocumentCompleted too, so the event is ignored until its URL matches
            /// the top document's; only then is the loading overlay hidden.
            /// </summary>
            private void WB_Win_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
              if (e.Url != WB_Win.Document.Url)
            {
                return;
             }
                Pan_GameLabel.Visible = false;
            }

            /// <summary>
            /// Accepts only file drops, with the link effect; AllowDrop is on only in the local
            /// program view.
            /// </summary>
            private void Pan_Tab_Me_DragEnter(object sender, DragEventArgs e)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
                    e.Effect = DragDropEffects.Link;    //可以释放文件
                else
                    e.Effect = DragDropEffects.None;    //不可用文件
            }
            /// <summary>
            /// Uses the first dropped file. A .lnk is resolved through Windows Script Host and
            /// saved only when its target is an .exe, with ".exe", ".lnk" and the shortcut prefix
            /// stripped from the name. A plain .exe is saved under its file name without ".exe".
            /// </summary>
            private void Pan_Tab_Me_DragDrop(object sender, DragEventArgs e)
            {
                 string _FilePath = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
                    string[] Soft_Able = _FilePath.Split('\\');
                    if (_FilePath.IndexOf(".lnk") > -1)
                    {
                        WshShell shell = new WshShellClass(); //创建WshShell实例 
                        IWshShortcut link = (IWshShortcut)shell.CreateShortcut(_FilePath);
                        if (link.TargetPath.IndexOf(".exe") > -1)
                        {
                            AppBox_Save(Soft_Able[Soft_Able.Length - 1].Replace(".exe", "").Replace(".lnk","").Replace("快捷方式 到",""), link.TargetPath);
                        }
                    }
                    else if (_FilePath.IndexOf(".exe") > -1)
                {
                    AppBox_Save(Soft_Able[Soft_Able.Length - 1].Replace(".exe", ""), _FilePath);
                }
            }

        #region 网页
            //检测更新
        public void UpLoad()
        {
            try{
            //首先拼接本地的XML数据路径
            String LocalFilePath = Application.StartupPath + "\\UpdateList.xml";
            String ServerFilePath = String.Empty;
            String XmlFilePath = String.Empty;
            String FileName = "UpdateList";
            updatelocalXmlFiles = new XmlFiles(LocalFilePath);

            //这里获取当本地更新程序的服务器上的XML文件路径
            //然后下载服务器上的XML文件
            String ServerUrl = updatelocalXmlFiles.GetNodeValue("//Url") + "/UpdateList.xml";
            XmlFilePath = Application.StartupPath + "\\UpLoadXml\\";
            WebClient client = new WebClient();
            client.DownloadFile(ServerUrl, XmlFilePath + "" + FileName + ".xml");
            ServerFilePath = XmlFilePath + "\\" + FileName + ".xml";

            updaterserverXmlFiles = new XmlFiles(ServerFilePath);

            //比较版本号，只有有文件更新时才更新整个程序.
            //当然单个文件的更新依照版本号再作对比
            if (updaterserverXmlFiles.GetNodeValue("//Version") != updatelocalXmlFiles.GetNodeValue("//Version"))
            {
                Process.Start(Application.StartupPath + "\\AutoUpdate.exe");
            }else if(_js == "1"){
                MessageBox.Show("您目前是最新版本！");
            }
            }
            catch (Exception)
            {
                if (_js == "1")
                {
                MessageBox.Show("无法正常连接更新服务器，请检查您的网络是否正常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
    }
}
