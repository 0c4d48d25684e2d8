using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Mode;
using v2rayN.Properties;
using v2rayN.Controller;
using v2rayN.View;
using DSkin;
using DSkin.Controls;

namespace v2rayN.Forms
{
    partial class DownloadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.AccountMenu = new DSkin.Controls.DSkinPictureBox();
            this.ShopMenu = new DSkin.Controls.DSkinPictureBox();
            this.ConnectMenu = new DSkin.Controls.DSkinPictureBox();
            this.SettingMenu = new DSkin.Controls.DSkinPictureBox();
            this.dSkinPictureBox5 = new DSkin.Controls.DSkinPictureBox();
            this.lbDownload = new DSkin.Controls.DSkinLabel();
            this.btnDownload1 = new DSkin.Controls.DSkinButton();
            this.imgNext1 = new DSkin.Controls.DSkinPictureBox();
            this.btnDownload2 = new DSkin.Controls.DSkinButton();
            this.btnDownload3 = new DSkin.Controls.DSkinButton();
            this.btnDownload4 = new DSkin.Controls.DSkinButton();
            this.imgNext2 = new DSkin.Controls.DSkinPictureBox();
            this.imgNext3 = new DSkin.Controls.DSkinPictureBox();
            this.imgNext4 = new DSkin.Controls.DSkinPictureBox();
            this.img1 = new DSkin.Controls.DSkinPictureBox();
            this.img2 = new DSkin.Controls.DSkinPictureBox();
            this.img3 = new DSkin.Controls.DSkinPictureBox();
            this.img4 = new DSkin.Controls.DSkinPictureBox();
            this.txt1 = new DSkin.Controls.DSkinLabel();
            this.txt2 = new DSkin.Controls.DSkinLabel();
            this.txt3 = new DSkin.Controls.DSkinLabel();
            this.txt4 = new DSkin.Controls.DSkinLabel();
            this.lb1 = new DSkin.Controls.DSkinLabel();
            this.lb2 = new DSkin.Controls.DSkinLabel();
            this.lb3 = new DSkin.Controls.DSkinLabel();
            this.lb4 = new DSkin.Controls.DSkinLabel();
            this.btnDownload5 = new DSkin.Controls.DSkinButton();
            this.imgNext5 = new DSkin.Controls.DSkinPictureBox();
            this.img5 = new DSkin.Controls.DSkinPictureBox();
            this.txt5 = new DSkin.Controls.DSkinLabel();
            this.lb5 = new DSkin.Controls.DSkinLabel();
            this.SuspendLayout();
            // 
            // AccountMenu
            // 
            this.AccountMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.AccountMenu.Image = global::v2rayN.Properties.Resources.main_btn_account;
            this.AccountMenu.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.main_btn_account};
            this.AccountMenu.Location = new System.Drawing.Point(0, 576);
            this.AccountMenu.Name = "AccountMenu";
            this.AccountMenu.Size = new System.Drawing.Size(80, 64);
            this.AccountMenu.TabIndex = 0;
            this.AccountMenu.Click += new System.EventHandler(this.AccountMenu_Click);
            // 
            // ShopMenu
            // 
            this.ShopMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.ShopMenu.Image = global::v2rayN.Properties.Resources.main_btn_shop;
            this.ShopMenu.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.main_btn_shop};
            this.ShopMenu.Location = new System.Drawing.Point(80, 576);
            this.ShopMenu.Name = "ShopMenu";
            this.ShopMenu.Size = new System.Drawing.Size(80, 64);
            this.ShopMenu.TabIndex = 1;
            this.ShopMenu.Click += new System.EventHandler(this.ShopMenu_Click);
            // 
            // ConnectMenu
            // 
            this.ConnectMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.ConnectMenu.Image = global::v2rayN.Properties.Resources.main_btn_connect;
            this.ConnectMenu.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.main_btn_connect};
            this.ConnectMenu.Location = new System.Drawing.Point(160, 576);
            this.ConnectMenu.Name = "ConnectMenu";
            this.ConnectMenu.Size = new System.Drawing.Size(80, 64);
            this.ConnectMenu.TabIndex = 2;
            this.ConnectMenu.Click += new System.EventHandler(this.ConnectMenu_Click);
            // 
            // SettingMenu
            // 
            this.SettingMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.SettingMenu.Image = global::v2rayN.Properties.Resources.main_btn_setting;
            this.SettingMenu.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.main_btn_setting};
            this.SettingMenu.Location = new System.Drawing.Point(240, 576);
            this.SettingMenu.Name = "SettingMenu";
            this.SettingMenu.Size = new System.Drawing.Size(80, 64);
            this.SettingMenu.TabIndex = 3;
            this.SettingMenu.Click += new System.EventHandler(this.SettingMenu_Click);
            // 
            // dSkinPictureBox5
            // 
            this.dSkinPictureBox5.Image = global::v2rayN.Properties.Resources.main_btn_download2;
            this.dSkinPictureBox5.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.main_btn_download2};
            this.dSkinPictureBox5.Location = new System.Drawing.Point(320, 576);
            this.dSkinPictureBox5.Name = "dSkinPictureBox5";
            this.dSkinPictureBox5.Size = new System.Drawing.Size(80, 64);
            this.dSkinPictureBox5.TabIndex = 4;
            // 
            // lbDownload
            // 
            this.lbDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDownload.ForeColor = System.Drawing.Color.White;
            this.lbDownload.Location = new System.Drawing.Point(160, 11);
            this.lbDownload.Name = "lbDownload";
            this.lbDownload.Size = new System.Drawing.Size(44, 24);
            this.lbDownload.TabIndex = 5;
            this.lbDownload.Text = "下 载";
            // 
            // btnDownload1
            // 
            this.btnDownload1.ButtonBorderWidth = 1;
            this.btnDownload1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDownload1.HoverColor = System.Drawing.Color.Empty;
            this.btnDownload1.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.btnDownload1.Location = new System.Drawing.Point(0, 45);
            this.btnDownload1.Name = "btnDownload1";
            this.btnDownload1.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.btnDownload1.PressColor = System.Drawing.Color.Empty;
            this.btnDownload1.PressedImage = null;
            this.btnDownload1.Radius = 10;
            this.btnDownload1.ShowButtonBorder = true;
            this.btnDownload1.Size = new System.Drawing.Size(400, 55);
            this.btnDownload1.TabIndex = 6;
            this.btnDownload1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDownload1.TextPadding = 0;
            this.btnDownload1.Click += new System.EventHandler(this.btnDownload1_Click);
            // 
            // imgNext1
            // 
            this.imgNext1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext1.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext1.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.app_btn_next};
            this.imgNext1.Location = new System.Drawing.Point(360, 55);
            this.imgNext1.Name = "imgNext1";
            this.imgNext1.Size = new System.Drawing.Size(19, 24);
            this.imgNext1.TabIndex = 7;
            this.imgNext1.Text = "dSkinPictureBox1";
            this.imgNext1.Click += new System.EventHandler(this.imgNext1_Click);
            // 
            // btnDownload2
            // 
            this.btnDownload2.ButtonBorderWidth = 1;
            this.btnDownload2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDownload2.HoverColor = System.Drawing.Color.Empty;
            this.btnDownload2.HoverImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnDownload2.Location = new System.Drawing.Point(0, 118);
            this.btnDownload2.Name = "btnDownload2";
            this.btnDownload2.NormalImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnDownload2.PressColor = System.Drawing.Color.Empty;
            this.btnDownload2.PressedImage = null;
            this.btnDownload2.Radius = 10;
            this.btnDownload2.ShowButtonBorder = true;
            this.btnDownload2.Size = new System.Drawing.Size(400, 55);
            this.btnDownload2.TabIndex = 6;
            this.btnDownload2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDownload2.TextPadding = 0;
            this.btnDownload2.Click += new System.EventHandler(this.dSkinButton2_Click);
            // 
            // btnDownload3
            // 
            this.btnDownload3.ButtonBorderWidth = 1;
            this.btnDownload3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDownload3.HoverColor = System.Drawing.Color.Empty;
            this.btnDownload3.HoverImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnDownload3.Location = new System.Drawing.Point(0, 201);
            this.btnDownload3.Name = "btnDownload3";
            this.btnDownload3.NormalImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnDownload3.PressColor = System.Drawing.Color.Empty;
            this.btnDownload3.PressedImage = null;
            this.btnDownload3.Radius = 10;
            this.btnDownload3.ShowButtonBorder = true;
            this.btnDownload3.Size = new System.Drawing.Size(400, 55);
            this.btnDownload3.TabIndex = 6;
            this.btnDownload3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDownload3.TextPadding = 0;
            this.btnDownload3.Click += new System.EventHandler(this.dSkinButton3_Click);
            // 
            // btnDownload4
            // 
            this.btnDownload4.ButtonBorderWidth = 1;
            this.btnDownload4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDownload4.HoverColor = System.Drawing.Color.Empty;
            this.btnDownload4.HoverImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnDownload4.Location = new System.Drawing.Point(0, 287);
            this.btnDownload4.Name = "btnDownload4";
            this.btnDownload4.NormalImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnDownload4.PressColor = System.Drawing.Color.Empty;
            this.btnDownload4.PressedImage = null;
            this.btnDownload4.Radius = 10;
            this.btnDownload4.ShowButtonBorder = true;
            this.btnDownload4.Size = new System.Drawing.Size(400, 55);
            this.btnDownload4.TabIndex = 6;
            this.btnDownload4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDownload4.TextPadding = 0;
            this.btnDownload4.Click += new System.EventHandler(this.dSkinButton4_Click);
            // 
            // imgNext2
            // 
            this.imgNext2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext2.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext2.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.app_btn_next};
            this.imgNext2.Location = new System.Drawing.Point(360, 131);
            this.imgNext2.Name = "imgNext2";
            this.imgNext2.Size = new System.Drawing.Size(19, 24);
            this.imgNext2.TabIndex = 7;
            this.imgNext2.Text = "dSkinPictureBox1";
            this.imgNext2.Click += new System.EventHandler(this.imgNext2_Click);
            // 
            // imgNext3
            // 
            this.imgNext3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext3.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext3.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.app_btn_next};
            this.imgNext3.Location = new System.Drawing.Point(360, 214);
            this.imgNext3.Name = "imgNext3";
            this.imgNext3.Size = new System.Drawing.Size(19, 24);
            this.imgNext3.TabIndex = 7;
            this.imgNext3.Text = "dSkinPictureBox1";
            this.imgNext3.Click += new System.EventHandler(this.imgNext3_Click);
            // 
            // imgNext4
            // 
            this.imgNext4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext4.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext4.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.app_btn_next};
            this.imgNext4.Location = new System.Drawing.Point(360, 304);
            this.imgNext4.Name = "imgNext4";
            this.imgNext4.Size = new System.Drawing.Size(19, 24);
            this.imgNext4.TabIndex = 7;
            this.imgNext4.Text = "dSkinPictureBox1";
            this.imgNext4.Click += new System.EventHandler(this.imgNext4_Click);
            // 
            // img1
            // 
            this.img1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.img1.Image = global::v2rayN.Properties.Resources.img_ios;
            this.img1.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_ios};
            this.img1.Location = new System.Drawing.Point(21, 55);
            this.img1.Name = "img1";
            this.img1.Size = new System.Drawing.Size(23, 27);
            this.img1.TabIndex = 8;
            this.img1.Text = "dSkinPictureBox1";
            // 
            // img2
            // 
            this.img2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.img2.Image = global::v2rayN.Properties.Resources.img_android;
            this.img2.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_android};
            this.img2.Location = new System.Drawing.Point(21, 128);
            this.img2.Name = "img2";
            this.img2.Size = new System.Drawing.Size(23, 27);
            this.img2.TabIndex = 8;
            this.img2.Text = "dSkinPictureBox1";
            // 
            // img3
            // 
            this.img3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.img3.Image = global::v2rayN.Properties.Resources.img_win;
            this.img3.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_win};
            this.img3.Location = new System.Drawing.Point(21, 211);
            this.img3.Name = "img3";
            this.img3.Size = new System.Drawing.Size(23, 27);
            this.img3.TabIndex = 8;
            this.img3.Text = "dSkinPictureBox1";
            // 
            // img4
            // 
            this.img4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.img4.Image = global::v2rayN.Properties.Resources.img_mac;
            this.img4.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_mac};
            this.img4.Location = new System.Drawing.Point(21, 301);
            this.img4.Name = "img4";
            this.img4.Size = new System.Drawing.Size(23, 27);
            this.img4.TabIndex = 8;
            this.img4.Text = "dSkinPictureBox1";
            // 
            // txt1
            // 
            this.txt1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt1.ForeColor = System.Drawing.Color.White;
            this.txt1.Location = new System.Drawing.Point(291, 55);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(63, 21);
            this.txt1.TabIndex = 9;
            this.txt1.Text = "下载教程";
            this.txt1.Click += new System.EventHandler(this.txt1_Click);
            // 
            // txt2
            // 
            this.txt2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt2.ForeColor = System.Drawing.Color.White;
            this.txt2.Location = new System.Drawing.Point(320, 134);
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(34, 21);
            this.txt2.TabIndex = 9;
            this.txt2.Text = "下载";
            this.txt2.Click += new System.EventHandler(this.txt2_Click);
            // 
            // txt3
            // 
            this.txt3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt3.ForeColor = System.Drawing.Color.White;
            this.txt3.Location = new System.Drawing.Point(320, 217);
            this.txt3.Name = "txt3";
            this.txt3.Size = new System.Drawing.Size(34, 21);
            this.txt3.TabIndex = 9;
            this.txt3.Text = "下载";
            this.txt3.Click += new System.EventHandler(this.txt3_Click);
            // 
            // txt4
            // 
            this.txt4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt4.ForeColor = System.Drawing.Color.White;
            this.txt4.Location = new System.Drawing.Point(320, 307);
            this.txt4.Name = "txt4";
            this.txt4.Size = new System.Drawing.Size(34, 21);
            this.txt4.TabIndex = 9;
            this.txt4.Text = "下载";
            this.txt4.Click += new System.EventHandler(this.txt4_Click);
            // 
            // lb1
            // 
            this.lb1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lb1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb1.ForeColor = System.Drawing.Color.White;
            this.lb1.Location = new System.Drawing.Point(50, 61);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(43, 21);
            this.lb1.TabIndex = 9;
            this.lb1.Text = "iOS版";
            this.lb1.Click += new System.EventHandler(this.lb1_Click);
            // 
            // lb2
            // 
            this.lb2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lb2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb2.ForeColor = System.Drawing.Color.White;
            this.lb2.Location = new System.Drawing.Point(50, 134);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(76, 21);
            this.lb2.TabIndex = 9;
            this.lb2.Text = "Android版";
            this.lb2.Click += new System.EventHandler(this.lb2_Click);
            // 
            // lb3
            // 
            this.lb3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lb3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb3.ForeColor = System.Drawing.Color.White;
            this.lb3.Location = new System.Drawing.Point(50, 217);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(83, 21);
            this.lb3.TabIndex = 9;
            this.lb3.Text = "Windows版";
            this.lb3.Click += new System.EventHandler(this.lb3_Click);
            // 
            // lb4
            // 
            this.lb4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lb4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb4.ForeColor = System.Drawing.Color.White;
            this.lb4.Location = new System.Drawing.Point(56, 304);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(69, 21);
            this.lb4.TabIndex = 9;
            this.lb4.Text = "MacOS版";
            this.lb4.Click += new System.EventHandler(this.lb4_Click);
            // 
            // btnDownload5
            // 
            this.btnDownload5.ButtonBorderWidth = 1;
            this.btnDownload5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDownload5.HoverColor = System.Drawing.Color.Empty;
            this.btnDownload5.HoverImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnDownload5.Location = new System.Drawing.Point(0, 360);
            this.btnDownload5.Name = "btnDownload5";
            this.btnDownload5.NormalImage = global::v2rayN.Properties.Resources.img_select_bk2;
            this.btnDownload5.PressColor = System.Drawing.Color.Empty;
            this.btnDownload5.PressedImage = null;
            this.btnDownload5.Radius = 10;
            this.btnDownload5.ShowButtonBorder = true;
            this.btnDownload5.Size = new System.Drawing.Size(400, 55);
            this.btnDownload5.TabIndex = 6;
            this.btnDownload5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDownload5.TextPadding = 0;
            this.btnDownload5.Click += new System.EventHandler(this.btnDownload5_Click);
            // 
            // imgNext5
            // 
            this.imgNext5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext5.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext5.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.app_btn_next};
            this.imgNext5.Location = new System.Drawing.Point(360, 377);
            this.imgNext5.Name = "imgNext5";
            this.imgNext5.Size = new System.Drawing.Size(19, 24);
            this.imgNext5.TabIndex = 7;
            this.imgNext5.Text = "dSkinPictureBox1";
            this.imgNext5.Click += new System.EventHandler(this.imgNext5_Click);
            // 
            // img5
            // 
            this.img5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.img5.Image = global::v2rayN.Properties.Resources.img_other;
            this.img5.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_other};
            this.img5.Location = new System.Drawing.Point(21, 374);
            this.img5.Name = "img5";
            this.img5.Size = new System.Drawing.Size(23, 27);
            this.img5.TabIndex = 8;
            this.img5.Text = "dSkinPictureBox1";
            // 
            // txt5
            // 
            this.txt5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt5.ForeColor = System.Drawing.Color.White;
            this.txt5.Location = new System.Drawing.Point(320, 380);
            this.txt5.Name = "txt5";
            this.txt5.Size = new System.Drawing.Size(34, 21);
            this.txt5.TabIndex = 9;
            this.txt5.Text = "下载";
            this.txt5.Click += new System.EventHandler(this.txt5_Click);
            // 
            // lb5
            // 
            this.lb5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.lb5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb5.ForeColor = System.Drawing.Color.White;
            this.lb5.Location = new System.Drawing.Point(56, 377);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(63, 21);
            this.lb5.TabIndex = 9;
            this.lb5.Text = "其他版本";
            this.lb5.Click += new System.EventHandler(this.lb5_Click);
            // 
            // DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.CaptionShowMode = DSkin.TextShowModes.Ordinary;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.lb5);
            this.Controls.Add(this.lb4);
            this.Controls.Add(this.txt5);
            this.Controls.Add(this.txt4);
            this.Controls.Add(this.lb3);
            this.Controls.Add(this.txt3);
            this.Controls.Add(this.lb2);
            this.Controls.Add(this.txt2);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.txt1);
            this.Controls.Add(this.img5);
            this.Controls.Add(this.img4);
            this.Controls.Add(this.img3);
            this.Controls.Add(this.img2);
            this.Controls.Add(this.img1);
            this.Controls.Add(this.imgNext5);
            this.Controls.Add(this.imgNext4);
            this.Controls.Add(this.imgNext3);
            this.Controls.Add(this.imgNext2);
            this.Controls.Add(this.imgNext1);
            this.Controls.Add(this.btnDownload5);
            this.Controls.Add(this.btnDownload4);
            this.Controls.Add(this.btnDownload3);
            this.Controls.Add(this.btnDownload2);
            this.Controls.Add(this.btnDownload1);
            this.Controls.Add(this.lbDownload);
            this.Controls.Add(this.dSkinPictureBox5);
            this.Controls.Add(this.SettingMenu);
            this.Controls.Add(this.ConnectMenu);
            this.Controls.Add(this.ShopMenu);
            this.Controls.Add(this.AccountMenu);
            this.DoubleClickMaximized = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "DownloadForm";
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DSkinPictureBox AccountMenu;
        private DSkinPictureBox ShopMenu;
        private DSkinPictureBox ConnectMenu;
        private DSkinPictureBox SettingMenu;
        private DSkinPictureBox dSkinPictureBox5;
        private DSkinLabel lbDownload;
        private DSkinButton btnDownload1;
        private DSkinPictureBox imgNext1;
        private DSkinButton btnDownload2;
        private DSkinButton btnDownload3;
        private DSkinButton btnDownload4;
        private DSkinPictureBox imgNext2;
        private DSkinPictureBox imgNext3;
        private DSkinPictureBox imgNext4;
        private DSkinPictureBox img1;
        private DSkinPictureBox img2;
        private DSkinPictureBox img3;
        private DSkinPictureBox img4;
        private DSkinLabel txt1;
        private DSkinLabel txt2;
        private DSkinLabel txt3;
        private DSkinLabel txt4;
        private DSkinLabel lb1;
        private DSkinLabel lb2;
        private DSkinLabel lb3;
        private DSkinLabel lb4;
        private DSkinButton btnDownload5;
        private DSkinPictureBox imgNext5;
        private DSkinPictureBox img5;
        private DSkinLabel txt5;
        private DSkinLabel lb5;
    }
}
