/*
 * Shows the current order from the PayInfo singleton and confirms payment by polling. On load it
 * fills and centres the labels and the QR image, then starts a timer whose ticks ask BuyController
 * for the result of PayInfo's trade number; OnPayResultEvent handles each answer. A Succeed result
 * stops the timer, swaps the pay icon and status text, and asks UserInfoController to update.
 * Closing the page stops the timer and removes the result callback from EventObserver.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Handler;
using v2rayN.Mode;
using v2rayN.Properties;

namespace v2rayN.Forms
{
    /// <summary>
    /// Payment page for the order in PayInfo: its content and price and the payment QR code. It
    /// polls the pay result until the order is paid, then shows it paid and refreshes the user.
    /// </summary>
    public class BuyForm : BaseForm
    {
        private PanelForm m_Parent;
        private Timer m_PayTimer = null;
        private DSkin.Controls.DSkinPictureBox BackBtn;
        private DSkin.Controls.DSkinLabel lbTitle;
        private DSkin.Controls.DSkinLabel lbContent;
        private DSkin.Controls.DSkinLabel lbPrice;
        private DSkin.Controls.DSkinPictureBox imgQrCode;
        private DSkin.Controls.DSkinPictureBox imgPayType;
        private DSkin.Controls.DSkinLabel lbStatus;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Adds the composited extended window style, so Windows paints the form and its child
        /// controls together with double buffering, which cuts flicker when many controls are
        /// drawn.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED;
                return cp;
            }
        }

        public BuyForm(PanelForm parent) : base()
        {
            InitializeComponent();
            m_Parent = parent;

            Load += new System.EventHandler(this.FormLoad);
        }

        public void FormLoad(object sender, EventArgs e)
        {
            // Centres the title across the form and on the back button's row: with a form 400
            // wide, the 44×24 title and the 30-high button at y 0 give (178, 3).
            lbTitle.Location = new Point((this.Width - lbTitle.Width) / 2, BackBtn.Location.Y + (BackBtn.Height - lbTitle.Height) / 2);

            // Text is set before any placement because the labels are AutoSize, so their widths,
            // and the centring below, depend on the text.
            lbContent.Text = PayInfo.GetInstance().content;
            lbPrice.Text = string.Format("{0} {1}元", PayInfo.GetInstance().code, PayInfo.GetInstance().price);
            imgQrCode.Image = QRCodeHelper.GetQRCode(PayInfo.GetInstance().qrcode, imgQrCode.Width, imgQrCode.Height);

            // Stacks content, price, QR code and status from the top, each centred; half a split
            // gap separates content and price, and a full gap separates the others.
            int y = Utils.orgY + Utils.splitHeight;
            lbContent.Location = new Point((this.Width - lbContent.Width) / 2, y);
            y += lbContent.Height + Utils.splitHeight / 2;
            lbPrice.Location = new Point((this.Width - lbPrice.Width) / 2, y);
            y += lbPrice.Height + Utils.splitHeight;
            imgQrCode.Location = new Point((this.Width - imgQrCode.Width) / 2, y);
            // The pay-type icon sits on the QR code's top-left corner.
            imgPayType.Location = imgQrCode.Location;
            y += imgQrCode.Height + Utils.splitHeight;
            lbStatus.Location = new Point((this.Width - lbStatus.Width) / 2, y);

            // Polls the result every two seconds; an unpaid order reports nothing.
            m_PayTimer = new Timer();
            m_PayTimer.Interval = 2000;
            m_PayTimer.Tick += new EventHandler(OnPayTimer);
            m_PayTimer.Start();
        }

        private void OnPayTimer(object sender, EventArgs e)
        {
            // Each tick sends another request with the same trade number; any result but Succeed
            // leaves the timer running.
            BuyController.GetInstance().GetPayResult(PayInfo.GetInstance().tradeno, OnPayResultEvent);
        }

        private void StopTimer()
        {
            // Nulling the field makes a second call do nothing, as when OnClosed runs after a paid
            // order has already stopped the timer.
            if (m_PayTimer != null)
            {
                m_PayTimer.Stop();
                m_PayTimer = null;
            }
        }

        private void OnPayResultEvent(ResultType eResult, string strMsg)
        {
            // Only Succeed is handled; the IsDisposed check keeps Invoke off a page that has
            // already been disposed.
            if (eResult == ResultType.Succeed && !this.IsDisposed)
            {
                // Invoke runs the UI changes on the form's thread, whichever thread raised the
                // callback.
                this.Invoke(new Action(() =>
                {
                    StopTimer();
                    imgPayType.Image = Resources.pay_ok;
                    // BringToFront keeps the paid icon above the QR code it overlaps.
                    imgPayType.BringToFront();
                    lbStatus.Text = "支付成功";
                    // Recentres the status because its AutoSize width changed with the new text.
                    lbStatus.Location = new Point((this.Width - lbStatus.Width) / 2, lbStatus.Location.Y);
                    UserInfoController.GetInstance().Update(null);
                }));
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            StopTimer();
            // Takes the result callback out of EventObserver as the page closes, after the timer
            // has stopped so no further ticks fire.
            EventObserver.GetInstance().Remove(OnPayResultEvent);
            base.OnClosed(e);
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            m_Parent.OnBack(this);
        }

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
            this.BackBtn = new DSkin.Controls.DSkinPictureBox();
            this.lbTitle = new DSkin.Controls.DSkinLabel();
            this.lbContent = new DSkin.Controls.DSkinLabel();
            this.lbPrice = new DSkin.Controls.DSkinLabel();
            this.imgQrCode = new DSkin.Controls.DSkinPictureBox();
            this.imgPayType = new DSkin.Controls.DSkinPictureBox();
            this.lbStatus = new DSkin.Controls.DSkinLabel();
            this.SuspendLayout();
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 0;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(44, 24);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "支 付";
            this.lbContent.AutoSize = true;
            this.lbContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbContent.ForeColor = System.Drawing.Color.White;
            this.lbContent.Name = "lbContent";
            this.lbContent.TabIndex = 2;
            this.lbPrice.AutoSize = true;
            this.lbPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.FromArgb(255, 204, 0);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.TabIndex = 3;
            this.imgQrCode.Name = "imgQrCode";
            this.imgQrCode.Size = new System.Drawing.Size(200, 200);
            this.imgQrCode.TabIndex = 4;
            this.imgPayType.Image = global::v2rayN.Properties.Resources.pay_alipay;
            this.imgPayType.Name = "imgPayType";
            this.imgPayType.Size = new System.Drawing.Size(40, 40);
            this.imgPayType.TabIndex = 5;
            this.lbStatus.AutoSize = true;
            this.lbStatus.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStatus.ForeColor = System.Drawing.Color.White;
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.TabIndex = 6;
            this.lbStatus.Text = "请使用支付宝扫码支付";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.CanResize = false;
            this.CaptionHeight = 4;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.imgPayType);
            this.Controls.Add(this.imgQrCode);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbContent);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.BackBtn);
            this.DoubleClickMaximized = false;
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "BuyForm";
            this.ShowIcon = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
