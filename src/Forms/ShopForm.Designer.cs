namespace v2rayN.Forms
{
    partial class ShopForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopForm));
            this.AccountMenu = new DSkin.Controls.DSkinPictureBox();
            this.ShopMenu = new DSkin.Controls.DSkinPictureBox();
            this.ConnectMenu = new DSkin.Controls.DSkinPictureBox();
            this.SettingMenu = new DSkin.Controls.DSkinPictureBox();
            this.DownloadMenu = new DSkin.Controls.DSkinPictureBox();
            this.lbShop = new DSkin.Controls.DSkinLabel();
            this.lbOrder = new DSkin.Controls.DSkinLabel();
            this.lbDeviceNum = new DSkin.Controls.DSkinLabel();
            this.lbPrice = new DSkin.Controls.DSkinLabel();
            this.btnBuy = new DSkin.Controls.DSkinButton();
            this.btnNum1 = new DSkin.Controls.DSkinButton();
            this.btnNum2 = new DSkin.Controls.DSkinButton();
            this.btnNum4 = new DSkin.Controls.DSkinButton();
            this.btnNum10 = new DSkin.Controls.DSkinButton();
            this.btnMonth = new DSkin.Controls.DSkinButton();
            this.btnYear = new DSkin.Controls.DSkinButton();
            this.imgSale = new DSkin.Controls.DSkinPictureBox();
            this.btnQuarter = new DSkin.Controls.DSkinButton();
            this.imgVipMember = new DSkin.Controls.DSkinPictureBox();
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
            this.AccountMenu.TabIndex = 12;
            this.AccountMenu.Click += new System.EventHandler(this.AccountMenu_Click);
            // 
            // ShopMenu
            // 
            this.ShopMenu.Image = global::v2rayN.Properties.Resources.main_btn_shop2;
            this.ShopMenu.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.main_btn_shop2};
            this.ShopMenu.Location = new System.Drawing.Point(80, 576);
            this.ShopMenu.Name = "ShopMenu";
            this.ShopMenu.Size = new System.Drawing.Size(80, 64);
            this.ShopMenu.TabIndex = 13;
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
            this.ConnectMenu.TabIndex = 14;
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
            this.SettingMenu.TabIndex = 15;
            this.SettingMenu.Click += new System.EventHandler(this.SettingMenu_Click);
            // 
            // DownloadMenu
            // 
            this.DownloadMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.DownloadMenu.Image = global::v2rayN.Properties.Resources.main_btn_download;
            this.DownloadMenu.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.main_btn_download};
            this.DownloadMenu.Location = new System.Drawing.Point(320, 576);
            this.DownloadMenu.Name = "DownloadMenu";
            this.DownloadMenu.Size = new System.Drawing.Size(80, 64);
            this.DownloadMenu.TabIndex = 16;
            this.DownloadMenu.Click += new System.EventHandler(this.DownloadMenu_Click);
            // 
            // lbShop
            // 
            this.lbShop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbShop.ForeColor = System.Drawing.Color.White;
            this.lbShop.Location = new System.Drawing.Point(128, 10);
            this.lbShop.Name = "lbShop";
            this.lbShop.Size = new System.Drawing.Size(44, 24);
            this.lbShop.TabIndex = 17;
            this.lbShop.Text = "购 买";
            // 
            // lbOrder
            // 
            this.lbOrder.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOrder.ForeColor = System.Drawing.Color.White;
            this.lbOrder.Location = new System.Drawing.Point(305, 10);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new System.Drawing.Size(72, 24);
            this.lbOrder.TabIndex = 18;
            this.lbOrder.Text = "我的订单";
            this.lbOrder.Click += new System.EventHandler(this.lbOrder_Click);
            // 
            // lbDeviceNum
            // 
            this.lbDeviceNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbDeviceNum.ForeColor = System.Drawing.Color.White;
            this.lbDeviceNum.Location = new System.Drawing.Point(32, 200);
            this.lbDeviceNum.Name = "lbDeviceNum";
            this.lbDeviceNum.Size = new System.Drawing.Size(63, 21);
            this.lbDeviceNum.TabIndex = 18;
            this.lbDeviceNum.Text = "设备数量";
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbPrice.ForeColor = System.Drawing.Color.White;
            this.lbPrice.Location = new System.Drawing.Point(28, 288);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(63, 21);
            this.lbPrice.TabIndex = 18;
            this.lbPrice.Text = "选择套餐";
            // 
            // btnBuy
            // 
            this.btnBuy.AdaptImage = true;
            this.btnBuy.ButtonBorderWidth = 1;
            this.btnBuy.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBuy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBuy.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBuy.HoverColor = System.Drawing.Color.Empty;
            this.btnBuy.HoverImage = global::v2rayN.Properties.Resources.app_btn1;
            this.btnBuy.Location = new System.Drawing.Point(23, 501);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.NormalImage = global::v2rayN.Properties.Resources.app_btn1;
            this.btnBuy.PressColor = System.Drawing.Color.Empty;
            this.btnBuy.PressedImage = global::v2rayN.Properties.Resources.app_btn2;
            this.btnBuy.Radius = 10;
            this.btnBuy.ShowButtonBorder = true;
            this.btnBuy.Size = new System.Drawing.Size(360, 50);
            this.btnBuy.TabIndex = 23;
            this.btnBuy.Text = "购买";
            this.btnBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBuy.TextPadding = 0;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnNum1
            // 
            this.btnNum1.ButtonBorderWidth = 1;
            this.btnNum1.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnNum1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNum1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum1.ForeColor = System.Drawing.Color.White;
            this.btnNum1.HoverColor = System.Drawing.Color.Empty;
            this.btnNum1.HoverImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum1.Location = new System.Drawing.Point(32, 230);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.NormalImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum1.PressColor = System.Drawing.Color.Empty;
            this.btnNum1.PressedImage = null;
            this.btnNum1.Radius = 10;
            this.btnNum1.ShowButtonBorder = true;
            this.btnNum1.Size = new System.Drawing.Size(58, 42);
            this.btnNum1.TabIndex = 24;
            this.btnNum1.Text = "1台";
            this.btnNum1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNum1.TextPadding = 0;
            this.btnNum1.Click += new System.EventHandler(this.btnNum1_Click);
            // 
            // btnNum2
            // 
            this.btnNum2.ButtonBorderWidth = 1;
            this.btnNum2.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnNum2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNum2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum2.ForeColor = System.Drawing.Color.White;
            this.btnNum2.HoverColor = System.Drawing.Color.Empty;
            this.btnNum2.HoverImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum2.Location = new System.Drawing.Point(112, 230);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.NormalImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum2.PressColor = System.Drawing.Color.Empty;
            this.btnNum2.PressedImage = null;
            this.btnNum2.Radius = 10;
            this.btnNum2.ShowButtonBorder = true;
            this.btnNum2.Size = new System.Drawing.Size(58, 42);
            this.btnNum2.TabIndex = 24;
            this.btnNum2.Text = "2台";
            this.btnNum2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNum2.TextPadding = 0;
            this.btnNum2.Click += new System.EventHandler(this.btnNum2_Click);
            // 
            // btnNum4
            // 
            this.btnNum4.ButtonBorderWidth = 1;
            this.btnNum4.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnNum4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNum4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum4.ForeColor = System.Drawing.Color.White;
            this.btnNum4.HoverColor = System.Drawing.Color.Empty;
            this.btnNum4.HoverImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum4.Location = new System.Drawing.Point(194, 230);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.NormalImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum4.PressColor = System.Drawing.Color.Empty;
            this.btnNum4.PressedImage = null;
            this.btnNum4.Radius = 10;
            this.btnNum4.ShowButtonBorder = true;
            this.btnNum4.Size = new System.Drawing.Size(58, 42);
            this.btnNum4.TabIndex = 24;
            this.btnNum4.Text = "4台";
            this.btnNum4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNum4.TextPadding = 0;
            this.btnNum4.Click += new System.EventHandler(this.btnNum4_Click);
            // 
            // btnNum10
            // 
            this.btnNum10.ButtonBorderWidth = 1;
            this.btnNum10.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnNum10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNum10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum10.ForeColor = System.Drawing.Color.White;
            this.btnNum10.HoverColor = System.Drawing.Color.Empty;
            this.btnNum10.HoverImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum10.Location = new System.Drawing.Point(294, 230);
            this.btnNum10.Name = "btnNum10";
            this.btnNum10.NormalImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum10.PressColor = System.Drawing.Color.Empty;
            this.btnNum10.PressedImage = null;
            this.btnNum10.Radius = 10;
            this.btnNum10.ShowButtonBorder = true;
            this.btnNum10.Size = new System.Drawing.Size(58, 42);
            this.btnNum10.TabIndex = 24;
            this.btnNum10.Text = "10台";
            this.btnNum10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNum10.TextPadding = 0;
            this.btnNum10.Click += new System.EventHandler(this.btnNum10_Click);
            // 
            // btnMonth
            // 
            this.btnMonth.ButtonBorderWidth = 1;
            this.btnMonth.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnMonth.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMonth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMonth.ForeColor = System.Drawing.Color.White;
            this.btnMonth.HoverColor = System.Drawing.Color.Empty;
            this.btnMonth.HoverImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnMonth.Location = new System.Drawing.Point(23, 322);
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.NormalImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnMonth.PressColor = System.Drawing.Color.Empty;
            this.btnMonth.PressedImage = null;
            this.btnMonth.Radius = 10;
            this.btnMonth.ShowButtonBorder = true;
            this.btnMonth.Size = new System.Drawing.Size(360, 50);
            this.btnMonth.TabIndex = 25;
            this.btnMonth.Text = "CNY 20元/月";
            this.btnMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMonth.TextPadding = 0;
            this.btnMonth.Click += new System.EventHandler(this.btnMonth_Click);
            // 
            // btnYear
            // 
            this.btnYear.ButtonBorderWidth = 1;
            this.btnYear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnYear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnYear.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYear.ForeColor = System.Drawing.Color.White;
            this.btnYear.HoverColor = System.Drawing.Color.Empty;
            this.btnYear.HoverImage = global::v2rayN.Properties.Resources.img_shop2;
            this.btnYear.Location = new System.Drawing.Point(23, 435);
            this.btnYear.Name = "btnYear";
            this.btnYear.NormalImage = global::v2rayN.Properties.Resources.img_shop2;
            this.btnYear.PressColor = System.Drawing.Color.Empty;
            this.btnYear.PressedImage = null;
            this.btnYear.Radius = 10;
            this.btnYear.ShowButtonBorder = true;
            this.btnYear.Size = new System.Drawing.Size(360, 50);
            this.btnYear.TabIndex = 25;
            this.btnYear.Text = "CNY 250元/年";
            this.btnYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnYear.TextPadding = 0;
            this.btnYear.Click += new System.EventHandler(this.btnYear_Click);
            // 
            // imgSale
            // 
            this.imgSale.Image = global::v2rayN.Properties.Resources.img_sale;
            this.imgSale.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_sale};
            this.imgSale.Location = new System.Drawing.Point(23, 435);
            this.imgSale.Name = "imgSale";
            this.imgSale.Size = new System.Drawing.Size(54, 23);
            this.imgSale.TabIndex = 27;
            this.imgSale.Text = "dSkinPictureBox1";
            // 
            // btnQuarter
            // 
            this.btnQuarter.ButtonBorderWidth = 1;
            this.btnQuarter.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnQuarter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuarter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuarter.ForeColor = System.Drawing.Color.White;
            this.btnQuarter.HoverColor = System.Drawing.Color.Empty;
            this.btnQuarter.HoverImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnQuarter.Location = new System.Drawing.Point(17, 378);
            this.btnQuarter.Name = "btnQuarter";
            this.btnQuarter.NormalImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnQuarter.PressColor = System.Drawing.Color.Empty;
            this.btnQuarter.PressedImage = null;
            this.btnQuarter.Radius = 10;
            this.btnQuarter.ShowButtonBorder = true;
            this.btnQuarter.Size = new System.Drawing.Size(360, 50);
            this.btnQuarter.TabIndex = 25;
            this.btnQuarter.Text = "CNY 20元/季";
            this.btnQuarter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuarter.TextPadding = 0;
            this.btnQuarter.Click += new System.EventHandler(this.btnQuarter_Click);
            // 
            // imgVipMember
            // 
            this.imgVipMember.Image = global::v2rayN.Properties.Resources.img_vip_menber;
            this.imgVipMember.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_vip_menber};
            this.imgVipMember.Location = new System.Drawing.Point(20, 53);
            this.imgVipMember.Name = "imgVipMember";
            this.imgVipMember.Size = new System.Drawing.Size(360, 142);
            this.imgVipMember.TabIndex = 28;
            this.imgVipMember.TabStop = false;
            // 
            // ShopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.CaptionHeight = 5;
            this.CaptionShowMode = default(DSkin.TextShowModes);
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.imgVipMember);
            this.Controls.Add(this.imgSale);
            this.Controls.Add(this.btnYear);
            this.Controls.Add(this.btnQuarter);
            this.Controls.Add(this.btnMonth);
            this.Controls.Add(this.btnNum10);
            this.Controls.Add(this.btnNum4);
            this.Controls.Add(this.btnNum2);
            this.Controls.Add(this.btnNum1);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbDeviceNum);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.lbShop);
            this.Controls.Add(this.DownloadMenu);
            this.Controls.Add(this.SettingMenu);
            this.Controls.Add(this.ConnectMenu);
            this.Controls.Add(this.ShopMenu);
            this.Controls.Add(this.AccountMenu);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = default(DSkin.Forms.MoveModes);
            this.Name = "ShopForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DSkin.Controls.DSkinPictureBox AccountMenu;
        private DSkin.Controls.DSkinPictureBox ShopMenu;
        private DSkin.Controls.DSkinPictureBox ConnectMenu;
        private DSkin.Controls.DSkinPictureBox SettingMenu;
        private DSkin.Controls.DSkinPictureBox DownloadMenu;
        private DSkin.Controls.DSkinLabel lbShop;
        private DSkin.Controls.DSkinLabel lbOrder;
        private DSkin.Controls.DSkinLabel lbDeviceNum;
        private DSkin.Controls.DSkinLabel lbPrice;
        private DSkin.Controls.DSkinButton btnBuy;
        private DSkin.Controls.DSkinButton btnNum1;
        private DSkin.Controls.DSkinButton btnNum2;
        private DSkin.Controls.DSkinButton btnNum4;
        private DSkin.Controls.DSkinButton btnNum10;
        private DSkin.Controls.DSkinButton btnMonth;
        private DSkin.Controls.DSkinPictureBox imgSale;
        private DSkin.Controls.DSkinButton btnQuarter;
        private DSkin.Controls.DSkinButton btnYear;
        private DSkin.Controls.DSkinPictureBox imgVipMember;
    }
}
