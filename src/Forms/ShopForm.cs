/*
 * Drives the purchase page. The user picks a device count (1, 2, 4 or 10) and a plan length (1, 3
 * or 12 months), and the form shows prices from the shared ShopInfo list and places an order
 * through BuyController. The choice is held in m_SelectNum and m_SelectMonth and shown only by
 * swapping button images. Each device button also rewrites the three plan prices through
 * UpdatePrice. Results of the shop-list and order requests come back through OnShopListEvent and
 * OnQrCodeEvent, which marshal onto the UI thread with Invoke and leave navigation to the parent
 * PanelForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using v2rayN.Controller;
using v2rayN.Mode;

namespace v2rayN.Forms
{
    public partial class ShopForm : BaseForm
    {
        private ShopController m_ShopController;
        private PayType m_PayType;
        private BuyController m_Controller;
        /// <summary>
        /// Device count of the current choice, one of 1, 2, 4 or 10, set by the device buttons and
        /// used as the first key into ShopInfo.GetItem.
        /// </summary>
        public int m_SelectNum = 1;
        /// <summary>
        /// Plan length in months, one of 1, 3 or 12, set by the plan buttons; 12 matches the yearly
        /// plan that SetPosition highlights.
        /// </summary>
        public int m_SelectMonth = 12;
        /// <summary>
        /// Host panel that every navigation call, message box and order hand-off goes through.
        /// </summary>
        public PanelForm m_Parent;

        protected override CreateParams CreateParams
        {
            get
            {
                // Windows Forms reads this property when it creates the window handle, so the
                // extended style applies from creation onward.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED;    // Turn on WS_EX_COMPOSITED to reduce flicker
                return cp;
            }
        }

        public ShopForm(PanelForm parent)
        {
            // Must run first, because SetPosition and every handler below touch the controls that
            // this call creates.
            InitializeComponent();

            m_Parent = parent;
            m_PayType = PayType.AliPay;

            this.Load += new System.EventHandler(this.FormLoad);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Unregisters both handlers this form passes as callbacks (OnShopListEvent to
            // GetShopList, OnQrCodeEvent to GetQrCode) before the base close logic runs.
            EventObserver.GetInstance().Remove(OnShopListEvent);
            EventObserver.GetInstance().Remove(OnQrCodeEvent);

            base.OnClosed(e);
        }

        public void OnLoadEvent(object sender, EventArgs e)
        {
            // Invoke runs HideWaiting on the thread that owns the form, so this handler can be
            // raised from a background thread.
            Invoke(new Action(() =>
            {
                HideWaiting();
            }));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Relayout on every size change, which also resets the choice to one device and the
            // yearly plan (see the end of SetPosition).
            SetPosition();
        }

        public void FormLoad(object sender, EventArgs e)
        {
            // The order-history link shows only for a logged-in user (logintype above zero), which
            // matches the login check in btnBuy_Click.
            if (UserInfo.GetInstance().logintype > 0)
            {
                lbOrder.Visible = true;
            }
            else
            {
                lbOrder.Visible = false;
            }

            m_SelectNum = 1;
            m_SelectMonth = 12;

            // With no cached items, the buy button is hidden and the waiting overlay shown until
            // OnShopListEvent reports back. Otherwise the list is requested again with null in
            // place of a handler, so nothing routes to OnShopListEvent and the cached prices stay
            // on screen.
            if (ShopInfo.GetInstance().Count() <= 0)
            {
                ShowWaiting("正在加载");
                ShopController.GetInstance().GetShopList(OnShopListEvent);
                btnBuy.Visible = false;
            }
            else
            {
                ShopController.GetInstance().GetShopList(null);
            }
        }

        public override void DelayEvent()
        {
            // Skips the user-info refresh once the form has been disposed.
            if (this.IsDisposed == false)
            {
                UserInfoController.GetInstance().Update(null);
            }
        }

        private void SetPosition()
        {
            // lbShop stays null until InitializeComponent assigns it, so any resize raised before
            // then skips the layout instead of failing.
            if (lbShop != null)
            {
                // vSpace is a running top edge. Each row is placed at it, then vSpace moves down
                // by the row's height plus splitHeight, or half of it (integer division) between a
                // label and its buttons and between plan buttons.
                int vSpace = Utils.orgY;
                // Centres the title; for a width of 400 and lbShop 44 wide, left = 0.5 × 356 =
                // 178.
                int leftSpace = (int)(0.5 * (this.Width - lbShop.Width));
                int topSpace = 10;
                lbShop.Location = new Point(leftSpace, topSpace);
                // Right-aligns the order link so its right edge sits orgX from the form's right
                // edge.
                leftSpace = this.Width - lbOrder.Width - Utils.orgX;
                lbOrder.Location = new Point(leftSpace, topSpace);

                leftSpace = (this.Width - imgVipMember.Width) / 2;
                imgVipMember.Location = new Point(leftSpace, vSpace);
                vSpace = vSpace + imgVipMember.Height + Utils.splitHeight;

                lbDeviceNum.Location = new Point(Utils.orgX, vSpace);
                vSpace = vSpace + lbDeviceNum.Height + Utils.splitHeight / 2;

                // Step between the left edges of the four device buttons, spreading them across
                // the width inside orgX margins. For a width of 400, orgX of 20 and buttons 58
                // wide: (400 - 40 - 232) / 3 + 58 = 42 + 58 = 100. That puts the left edges at 20,
                // 120, 220 and 320.
                int offset = (this.Width - 2 * Utils.orgX - 4 * btnNum1.Width) / 3 + btnNum1.Width;
                btnNum1.Location = new Point(Utils.orgX, vSpace);
                btnNum2.Location = new Point(btnNum1.Location.X + offset, vSpace);
                btnNum4.Location = new Point(btnNum2.Location.X + offset, vSpace);
                btnNum10.Location = new Point(btnNum4.Location.X + offset, vSpace);
                vSpace = vSpace + btnNum1.Height + Utils.splitHeight;

                lbPrice.Location = new Point(Utils.orgX, vSpace);
                vSpace = vSpace + lbPrice.Height + Utils.splitHeight / 2;

                btnMonth.Location = new Point(Utils.orgX, vSpace);
                vSpace = vSpace + btnMonth.Height + Utils.splitHeight / 2;

                btnQuarter.Location = new Point(Utils.orgX, vSpace);
                vSpace = vSpace + btnQuarter.Height + Utils.splitHeight / 2;

                btnYear.Location = new Point(Utils.orgX, vSpace);
                // The sale badge shares btnYear's top-left point, so it overlays the corner of the
                // yearly plan button.
                imgSale.Location = new Point(Utils.orgX, vSpace);
                vSpace = vSpace + btnYear.Height + Utils.splitHeight;

                // Centred horizontally; with a width of 400 and the button 360 wide it starts at x
                // = 20.
                btnBuy.Location = new Point((this.Width - btnBuy.Width) / 2, vSpace);

                // 更新选中
                btnNum1_Click(null, null);
                // Calling the handlers directly, with null sender and args, reapplies the default
                // images and prices, but it also replaces any choice the user had made.
                btnYear_Click(null, null);
            }
        }

        private void OnShopListEvent(ResultType eResult, string strMsg)
        {
            if (this.IsDisposed == false)
            {
                Invoke(new Action(() =>
                {
                    HideWaiting();
                    // Success re-enables buying and fills the plan prices for the current device
                    // count; failure shows strMsg through the parent.
                    if (eResult == ResultType.Succeed)
                    {
                        btnBuy.Visible = true;

                        UpdatePrice(m_SelectNum);
                    }
                    else
                    {
                        ShowMessage(m_Parent, strMsg, null);
                    }
                }));
            }
        }

        public void OnQrCodeEvent(ResultType eResult, string strMsg)
        {
            // As with the list, an order that arrives after the form is disposed is ignored.
            if (this.IsDisposed)
            {
                return;
            }
            Invoke(new Action(() =>
            {
                HideWaiting();
                if (eResult == ResultType.Succeed)
                {
                    // After the order is created, the parent switches to the payment form.
                    m_Parent.ShowForm(FormType.BuyForm);
                }
                else
                {
                    ShowMessage(m_Parent, strMsg, null);
                }
            }));
        }

        /// <summary>
        /// Each menu handler shows its target form through the parent and then passes this form to
        /// OnBack. ShopMenu has no Click handler because it stands for this page.
        /// </summary>
        private void AccountMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.AccountForm);
            m_Parent.OnBack(this);
        }

        private void ConnectMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.MainForm);
            m_Parent.OnBack(this);
        }

        private void SettingMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.SettingForm);
            m_Parent.OnBack(this);
        }

        private void DownloadMenu_Click(object sender, EventArgs e)
        {
            m_Parent.ShowForm(FormType.DownloadForm);
            m_Parent.OnBack(this);
        }

        /// <summary>
        /// Returns all four device buttons to the unselected look so the caller can mark just one
        /// with img_num2. Pressed always uses img_num2, so a press looks like a selection.
        /// </summary>
        private void SetNumBtnImg()
        {
            this.btnNum1.NormalImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum1.HoverImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum1.PressedImage = global::v2rayN.Properties.Resources.img_num2;

            this.btnNum2.NormalImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum2.HoverImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum2.PressedImage = global::v2rayN.Properties.Resources.img_num2;

            this.btnNum4.NormalImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum4.HoverImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum4.PressedImage = global::v2rayN.Properties.Resources.img_num2;

            this.btnNum10.NormalImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum10.HoverImage = global::v2rayN.Properties.Resources.img_num;
            this.btnNum10.PressedImage = global::v2rayN.Properties.Resources.img_num2;
        }

        /// <summary>
        /// Same reset for the three plan buttons, using img_shop1 for unselected and img_shop2 for
        /// selected or pressed.
        /// </summary>
        private void SetPriceImg()
        {
            this.btnMonth.NormalImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnMonth.HoverImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnMonth.PressedImage = global::v2rayN.Properties.Resources.img_shop2;

            this.btnQuarter.NormalImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnQuarter.HoverImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnQuarter.PressedImage = global::v2rayN.Properties.Resources.img_shop2;

            this.btnYear.NormalImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnYear.HoverImage = global::v2rayN.Properties.Resources.img_shop1;
            this.btnYear.PressedImage = global::v2rayN.Properties.Resources.img_shop2;
        }

        private void btnNum1_Click(object sender, EventArgs e)
        {
            m_SelectNum = 1;

            SetNumBtnImg();

            btnNum1.NormalImage = global::v2rayN.Properties.Resources.img_num2;
            btnNum1.HoverImage = global::v2rayN.Properties.Resources.img_num2;

            // Only device changes refresh the price text, because the three plan prices depend on
            // the device count alone.
            UpdatePrice(m_SelectNum);
        }

        private void btnNum2_Click(object sender, EventArgs e)
        {
            m_SelectNum = 2;

            SetNumBtnImg();

            btnNum2.NormalImage = global::v2rayN.Properties.Resources.img_num2;
            btnNum2.HoverImage = global::v2rayN.Properties.Resources.img_num2;

            UpdatePrice(m_SelectNum);
        }

        private void btnNum4_Click(object sender, EventArgs e)
        {
            m_SelectNum = 4;

            SetNumBtnImg();

            btnNum4.NormalImage = global::v2rayN.Properties.Resources.img_num2;
            btnNum4.HoverImage = global::v2rayN.Properties.Resources.img_num2;

            UpdatePrice(m_SelectNum);
        }

        private void btnNum10_Click(object sender, EventArgs e)
        {
            m_SelectNum = 10;

            SetNumBtnImg();

            btnNum10.NormalImage = global::v2rayN.Properties.Resources.img_num2;
            btnNum10.HoverImage = global::v2rayN.Properties.Resources.img_num2;

            UpdatePrice(m_SelectNum);
        }

        private void btnMonth_Click(object sender, EventArgs e)
        {
            // Plan buttons change only m_SelectMonth and the highlight; the displayed prices stay
            // as they are.
            m_SelectMonth = 1;

            SetPriceImg();

            btnMonth.NormalImage = global::v2rayN.Properties.Resources.img_shop2;
            btnMonth.HoverImage = global::v2rayN.Properties.Resources.img_shop2;
        }

        private void btnQuarter_Click(object sender, EventArgs e)
        {
            m_SelectMonth = 3;

            SetPriceImg();

            btnQuarter.NormalImage = global::v2rayN.Properties.Resources.img_shop2;
            btnQuarter.HoverImage = global::v2rayN.Properties.Resources.img_shop2;
        }

        private void btnYear_Click(object sender, EventArgs e)
        {
            m_SelectMonth = 12;

            SetPriceImg();

            btnYear.NormalImage = global::v2rayN.Properties.Resources.img_shop2;
            btnYear.HoverImage = global::v2rayN.Properties.Resources.img_shop2;
        }

        private string ErrorTitle = "订单获取失败";

        private void btnBuy_Click(object sender, EventArgs e)
        {
            if (UserInfo.GetInstance().logintype > 0)
            {
                // The item is looked up by the current device count and plan length. If there is
                // no match, the click does nothing and shows no message.
                ShopItemInfo item = ShopInfo.GetInstance().GetItem(m_SelectNum, m_SelectMonth);
                if (item != null)
                {
                    // The waiting overlay stays up until OnQrCodeEvent hides it on either result.
                    ShowWaiting("创建订单");

                    PayInfo.GetInstance().id = item.id;
                    // For an item with connector 2 and month 12, the description becomes
                    // "2台12个月VIP套餐".
                    PayInfo.GetInstance().content = string.Format("{0}台{1}个月VIP套餐", item.connector, item.month);
                    PayInfo.GetInstance().code = item.code;
                    PayInfo.GetInstance().price = item.price;
                    PayInfo.GetInstance().paytype = PayType.AliPay;
                    // The order details are passed through the PayInfo singleton, which is filled
                    // in above before this request starts.
                    BuyController.GetInstance().GetQrCode(OnQrCodeEvent);
                }
            }
            else
            {
                // Not logged in: no order is attempted, and the parent shows the login form
                // instead.
                m_Parent.ShowForm(FormType.LoginForm);
            }
        }

        private void UpdatePrice(int num)
        {
            // For each plan length the matching item rewrites that button's text; for example,
            // code "CNY" and price 250 at 12 months give "CNY 250元/年". A missing item leaves that
            // button's previous text unchanged.
            ShopItemInfo item = ShopInfo.GetInstance().GetItem(num, 1);
            if (item != null)
            {
                string text = string.Format("{0} {1}元/月", item.code, item.price);
                btnMonth.Text = text;
            }

            item = ShopInfo.GetInstance().GetItem(num, 3);
            if (item != null)
            {
                string text = string.Format("{0} {1}元/季", item.code, item.price);
                btnQuarter.Text = text;
            }

            item = ShopInfo.GetInstance().GetItem(num, 12);
            if (item != null)
            {
                string text = string.Format("{0} {1}元/年", item.code, item.price);
                btnYear.Text = text;
            }
        }

        private void lbOrder_Click(object sender, EventArgs e)
        {
            // Unlike the menu handlers, this does not call OnBack, so only ShowForm is asked for.
            m_Parent.ShowForm(FormType.OrderForm);
        }
    }
}
