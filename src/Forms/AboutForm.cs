using System;
using System.Windows.Forms;
using v2rayN.Mode;

namespace v2rayN.Forms {
    public class AboutForm : BaseForm {
        /// <summary>
        /// Parent page stored by the constructor; its only use here is the OnBack call made when
        /// the back image is clicked.
        /// </summary>
        private PanelForm m_Parent;
        private System.Windows.Forms.Label lbContact;
        private System.Windows.Forms.Label lbFocus;

        private System.Windows.Forms.PictureBox imgNext2;
        private System.Windows.Forms.PictureBox imgNext1;
        private System.Windows.Forms.PictureBox BackBtn;
        private System.Windows.Forms.Label lbAbout;

        /// <summary>
        /// Controls that share a number form one row: dSkinButtonN is the full-width background,
        /// dSkinPictureBoxN the left icon, txtN the link text and imgNextN the right arrow. Rows
        /// run 1, 2, 3, 4, 7 under lbFocus and 5, 6 under lbContact.
        /// </summary>
        private DSkin.Controls.DSkinButton dSkinButton1;
        private DSkin.Controls.DSkinButton dSkinButton2;
        private DSkin.Controls.DSkinButton dSkinButton3;
        private DSkin.Controls.DSkinButton dSkinButton4;
        private DSkin.Controls.DSkinButton dSkinButton5;
        private DSkin.Controls.DSkinButton dSkinButton6;
        private System.Windows.Forms.PictureBox imgNext4;
        private System.Windows.Forms.PictureBox imgNext3;
        private System.Windows.Forms.PictureBox imgNext6;
        private System.Windows.Forms.PictureBox imgNext5;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox1;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox2;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox3;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox4;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox5;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox6;
        private System.Windows.Forms.Label txt1;
        private System.Windows.Forms.Label txt2;
        private System.Windows.Forms.Label txt3;
        private System.Windows.Forms.Label txt4;
        private System.Windows.Forms.Label txt5;
        private System.Windows.Forms.Label txt6;
        private DSkin.Controls.DSkinButton dSkinButton7;
        private System.Windows.Forms.Label txt7;
        private System.Windows.Forms.PictureBox imgNext7;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox7;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so that every control field is non-null before
        /// FormLoad touches it. FormLoad is hooked to Load rather than called here, so layout runs
        /// when the form loads, after construction has finished.
        /// </summary>
        public AboutForm(PanelForm parent) {
            InitializeComponent();
            m_Parent = parent;
            Load += new EventHandler(FormLoad);
        }

        /// <summary>
        /// Texts are assigned before any positions because the txt labels are AutoSize: their Width
        /// changes with the new text, and each txt's right-aligned X is computed from that Width.
        /// Each link is read from ConInfo.GetInstance() once here, so a later change in ConInfo
        /// updates the click target but not the shown text.
        /// </summary>
        public void FormLoad(object sender, EventArgs e) {
            txt1.Text = SplitHttps(ConInfo.GetInstance().facebook);
            txt2.Text = SplitHttps(ConInfo.GetInstance().twitter);
            txt3.Text = SplitHttps(ConInfo.GetInstance().instagram);
            txt4.Text = SplitHttps(ConInfo.GetInstance().pinterest);
            txt7.Text = SplitHttps(ConInfo.GetInstance().telegram);
            txt5.Text = SplitHttps(ConInfo.GetInstance().contact_telegram);
            txt6.Text = SplitHttps(ConInfo.GetInstance().contact_email);

            // Centres the title horizontally in the form and vertically against the back image.
            // For example, if Width were 400 and lbAbout 74 wide, X = (400 - 74) / 2 = 163.
            lbAbout.Location   = new System.Drawing.Point((Width - lbAbout.Width) / 2, BackBtn.Location.Y + (BackBtn.Height - lbAbout.Height) / 2);
            lbFocus.Location   = new System.Drawing.Point(Utils.orgX, BackBtn.Location.Y + BackBtn.Height + Utils.orgX / 2);
            // Rows chain downward: each statement reads a Location set by an earlier one, so these
            // lines must keep their order. The first row starts half a margin below lbFocus, at X
            // 0.
            dSkinButton1.Location = new System.Drawing.Point(0, lbFocus.Location.Y + lbFocus.Height + Utils.orgX/ 2);
            // The icon sits Utils.orgX from the left edge, centred in the row with integer
            // division: a 55-high button and a 40-high icon give an offset of (55 - 40) / 2 = 7.
            dSkinPictureBox1.Location = new System.Drawing.Point(Utils.orgX, dSkinButton1.Location.Y + (dSkinButton1.Height - dSkinPictureBox1.Height)/2); 
            // The arrow is right-aligned Utils.orgX in from the form's right edge. txt1 on the
            // next line ends exactly where the arrow begins, so longer link text grows leftward
            // toward the icon.
            imgNext1.Location = new System.Drawing.Point(Width - imgNext1.Width - Utils.orgX, dSkinButton1.Location.Y + (dSkinButton1.Height - imgNext1.Height) / 2);
            txt1.Location = new System.Drawing.Point(imgNext1.Location.X - txt1.Width, dSkinButton1.Location.Y + (dSkinButton1.Height - txt1.Height) / 2);

            // Each following row touches the previous one with no gap: Y = previous Y + previous
            // Height.
            dSkinButton2.Location = new System.Drawing.Point(0, dSkinButton1.Location.Y + dSkinButton1.Height);
            dSkinPictureBox2.Location = new System.Drawing.Point(Utils.orgX, dSkinButton2.Location.Y + (dSkinButton2.Height - dSkinPictureBox2.Height) / 2);
            imgNext2.Location = new System.Drawing.Point(Width - imgNext2.Width - Utils.orgX, dSkinButton2.Location.Y + (dSkinButton2.Height - imgNext2.Height) / 2);
            txt2.Location = new System.Drawing.Point(imgNext2.Location.X - txt2.Width, dSkinButton2.Location.Y + (dSkinButton2.Height - txt2.Height) / 2);

            dSkinButton3.Location = new System.Drawing.Point(0, dSkinButton2.Location.Y + dSkinButton2.Height);
            dSkinPictureBox3.Location = new System.Drawing.Point(Utils.orgX, dSkinButton3.Location.Y + (dSkinButton3.Height - dSkinPictureBox3.Height) / 2);
            imgNext3.Location = new System.Drawing.Point(Width - imgNext3.Width - Utils.orgX, dSkinButton3.Location.Y + (dSkinButton3.Height - imgNext3.Height) / 2);
            txt3.Location = new System.Drawing.Point(imgNext3.Location.X - txt3.Width, dSkinButton3.Location.Y + (dSkinButton3.Height - txt3.Height) / 2);

            dSkinButton4.Location = new System.Drawing.Point(0, dSkinButton3.Location.Y + dSkinButton2.Height);
            dSkinPictureBox4.Location = new System.Drawing.Point(Utils.orgX, dSkinButton4.Location.Y + (dSkinButton4.Height - dSkinPictureBox4.Height) / 2);
            imgNext4.Location = new System.Drawing.Point(Width - imgNext4.Width - Utils.orgX, dSkinButton4.Location.Y + (dSkinButton4.Height - imgNext4.Height) / 2);
            txt4.Location = new System.Drawing.Point(imgNext4.Location.X - txt4.Width, dSkinButton4.Location.Y + (dSkinButton4.Height - txt4.Height) / 2);

            // Row 7 goes directly under row 4, so it appears before the contact section even
            // though rows 5 and 6 have lower numbers.
            dSkinButton7.Location = new System.Drawing.Point(0, dSkinButton4.Location.Y + dSkinButton4.Height);
            dSkinPictureBox7.Location = new System.Drawing.Point(Utils.orgX, dSkinButton7.Location.Y + (dSkinButton7.Height - dSkinPictureBox7.Height) / 2);
            imgNext7.Location = new System.Drawing.Point(Width - imgNext7.Width - Utils.orgX, dSkinButton7.Location.Y + (dSkinButton7.Height - imgNext7.Height) / 2);
            txt7.Location = new System.Drawing.Point(imgNext7.Location.X - txt7.Width, dSkinButton7.Location.Y + (dSkinButton7.Height - txt7.Height) / 2);

            // A full margin separates the last follow row from the contact heading, and half a
            // margin separates the heading from row 5.
            lbContact.Location = new System.Drawing.Point(Utils.orgX, dSkinButton7.Location.Y + dSkinButton7.Height + Utils.orgX);
            dSkinButton5.Location = new System.Drawing.Point(0, lbContact.Location.Y +  lbContact.Height + Utils.orgX/2);
            dSkinPictureBox5.Location = new System.Drawing.Point(Utils.orgX, dSkinButton5.Location.Y + (dSkinButton5.Height - dSkinPictureBox5.Height) / 2);
            imgNext5.Location = new System.Drawing.Point(Width - imgNext5.Width - Utils.orgX, dSkinButton5.Location.Y + (dSkinButton5.Height - imgNext5.Height) / 2);
            txt5.Location = new System.Drawing.Point(imgNext5.Location.X - txt5.Width, dSkinButton5.Location.Y + (dSkinButton5.Height - imgNext5.Height) / 2);

            dSkinButton6.Location = new System.Drawing.Point(0, dSkinButton5.Location.Y + dSkinButton5.Height);
            dSkinPictureBox6.Location = new System.Drawing.Point(Utils.orgX, dSkinButton6.Location.Y + (dSkinButton6.Height - dSkinPictureBox6.Height) / 2);
            imgNext6.Location = new System.Drawing.Point(Width - imgNext6.Width - Utils.orgX, dSkinButton6.Location.Y + (dSkinButton6.Height - imgNext6.Height) / 2);
            // Row six right-aligns its text at the margin itself, taking the place of its arrow,
            // which the next line hides.
            txt6.Location = new System.Drawing.Point(Width - txt6.Width - Utils.orgX, dSkinButton6.Location.Y + (dSkinButton6.Height - imgNext6.Height) / 2);
            imgNext6.Visible = false;
        }

        private void tsbAbout_Click(object sender, EventArgs e) { }

        private void tsbPromotion_Click(object sender, EventArgs e) {
            System.Diagnostics.Process.Start("https://promo.example/ads.html");
        }

        private string SplitHttps(string http) {
            if (http != null) {
                string[] result = http.Split(new string[] { "https://" }, StringSplitOptions.None);
                if (result.Length > 1) {
                    return result[1];
                }
                return http;
            }
            return "";
        }

        /// <summary>
        /// All four click handlers of a row open the same ConInfo field, so clicking the
        /// background, icon, text or arrow behaves alike. The field is read at click time, not
        /// taken from the label.
        /// </summary>
        private void dSkinButton1_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().facebook);
        }

        private void dSkinPictureBox1_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().facebook);
        }

        private void txt1_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().facebook);
        }

        private void imgNext1_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().facebook);
        }

        private void dSkinButton2_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().twitter);
        }

        private void dSkinPictureBox2_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().twitter);
        }

        private void txt2_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().twitter);
        }

        private void imgNext2_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().twitter);
        }

        private void dSkinButton3_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().instagram);
        }

        private void dSkinPictureBox3_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().instagram);
        }

        private void txt3_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().instagram);
        }

        private void imgNext3_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().instagram);
        }

        private void dSkinButton4_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().pinterest);
        }

        private void dSkinPictureBox4_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().pinterest);
        }

        private void txt4_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().pinterest);
        }

        private void imgNext4_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().pinterest);
        }

        private void dSkinButton7_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().telegram);
        }

        private void dSkinPictureBox7_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().telegram);
        }

        private void txt7_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().telegram);
        }

        private void imgNext7_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().telegram);
        }

        /// <summary>
        /// Row five's handlers open contact_telegram, the same link whose shortened text txt5
        /// shows.
        /// </summary>
        private void dSkinButton5_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().contact_telegram);
        }

        private void dSkinPictureBox5_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().contact_telegram);
        }

        private void txt5_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().contact_telegram);
        }

        private void imgNext5_Click(object sender, EventArgs e) {
            Utils.OpenBrowser(ConInfo.GetInstance().contact_telegram);
        }

        /// <summary>
        /// Hands this form to the stored parent's OnBack; the parent must have been non-null at
        /// construction for this call to succeed.
        /// </summary>
        private void BackBtn_Click(object sender, EventArgs e) {
            m_Parent.OnBack(this);
        }

        /// <summary>
        /// Components are released only when disposing is true, and the base form is disposed
        /// afterwards in either case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and styles all controls at fixed designer coordinates on a 400 by 640 client
        /// area. FormLoad later overwrites these positions, so spacing changes belong there. The
        /// Click subscriptions made here are what connect each row's controls to the handlers
        /// above. SuspendLayout and ResumeLayout keep the form from re-running layout while
        /// controls are being added.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.lbContact = new System.Windows.Forms.Label();
            this.lbFocus = new System.Windows.Forms.Label();
            this.imgNext2 = new System.Windows.Forms.PictureBox();
            this.imgNext1 = new System.Windows.Forms.PictureBox();
            this.BackBtn = new System.Windows.Forms.PictureBox();
            this.lbAbout = new System.Windows.Forms.Label();
            this.dSkinButton1 = new DSkin.Controls.DSkinButton();
            this.dSkinButton2 = new DSkin.Controls.DSkinButton();
            this.dSkinButton3 = new DSkin.Controls.DSkinButton();
            this.dSkinButton4 = new DSkin.Controls.DSkinButton();
            this.dSkinButton5 = new DSkin.Controls.DSkinButton();
            this.dSkinButton6 = new DSkin.Controls.DSkinButton();
            this.imgNext4 = new System.Windows.Forms.PictureBox();
            this.imgNext3 = new System.Windows.Forms.PictureBox();
            this.imgNext6 = new System.Windows.Forms.PictureBox();
            this.imgNext5 = new System.Windows.Forms.PictureBox();
            this.dSkinPictureBox1 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinPictureBox2 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinPictureBox3 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinPictureBox4 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinPictureBox5 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinPictureBox6 = new DSkin.Controls.DSkinPictureBox();
            this.txt1 = new System.Windows.Forms.Label();
            this.txt2 = new System.Windows.Forms.Label();
            this.txt3 = new System.Windows.Forms.Label();
            this.txt4 = new System.Windows.Forms.Label();
            this.txt5 = new System.Windows.Forms.Label();
            this.txt6 = new System.Windows.Forms.Label();
            this.dSkinButton7 = new DSkin.Controls.DSkinButton();
            this.txt7 = new System.Windows.Forms.Label();
            this.imgNext7 = new System.Windows.Forms.PictureBox();
            this.dSkinPictureBox7 = new DSkin.Controls.DSkinPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext7)).BeginInit();
            this.SuspendLayout();
            // 
            // lbContact
            // 
            this.lbContact.AutoSize = true;
            this.lbContact.BackColor = System.Drawing.Color.Transparent;
            this.lbContact.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbContact.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbContact.ForeColor = System.Drawing.Color.White;
            this.lbContact.Location = new System.Drawing.Point(20, 431);
            this.lbContact.Name = "lbContact";
            this.lbContact.Size = new System.Drawing.Size(74, 21);
            this.lbContact.TabIndex = 0;
            this.lbContact.Text = "联系我们";
            // 
            // lbFocus
            // 
            this.lbFocus.AutoSize = true;
            this.lbFocus.BackColor = System.Drawing.Color.Transparent;
            this.lbFocus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbFocus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFocus.ForeColor = System.Drawing.Color.White;
            this.lbFocus.Location = new System.Drawing.Point(20, 50);
            this.lbFocus.Name = "lbFocus";
            this.lbFocus.Size = new System.Drawing.Size(74, 21);
            this.lbFocus.TabIndex = 0;
            this.lbFocus.Text = "关注我们";
            // 
            // imgNext2
            // 
            this.imgNext2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext2.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgNext2.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext2.Location = new System.Drawing.Point(361, 173);
            this.imgNext2.Name = "imgNext2";
            this.imgNext2.Size = new System.Drawing.Size(14, 23);
            this.imgNext2.TabIndex = 1;
            this.imgNext2.TabStop = false;
            this.imgNext2.Click += new System.EventHandler(this.imgNext2_Click);
            // 
            // imgNext1
            // 
            this.imgNext1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext1.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgNext1.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext1.Location = new System.Drawing.Point(361, 112);
            this.imgNext1.Name = "imgNext1";
            this.imgNext1.Size = new System.Drawing.Size(20, 21);
            this.imgNext1.TabIndex = 2;
            this.imgNext1.TabStop = false;
            this.imgNext1.Click += new System.EventHandler(this.imgNext1_Click);
            // 
            // BackBtn
            // 
            this.BackBtn.BackColor = System.Drawing.Color.Transparent;
            this.BackBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.BackBtn.Image = global::v2rayN.Properties.Resources.btn_back;
            this.BackBtn.Location = new System.Drawing.Point(10, 0);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(50, 30);
            this.BackBtn.TabIndex = 3;
            this.BackBtn.TabStop = false;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // lbAbout
            // 
            this.lbAbout.AutoSize = true;
            this.lbAbout.BackColor = System.Drawing.Color.Transparent;
            this.lbAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbAbout.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAbout.ForeColor = System.Drawing.Color.White;
            this.lbAbout.Location = new System.Drawing.Point(140, 21);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.Size = new System.Drawing.Size(74, 21);
            this.lbAbout.TabIndex = 0;
            this.lbAbout.Text = "关于我们";
            // 
            // dSkinButton1
            // 
            this.dSkinButton1.ButtonBorderWidth = 1;
            this.dSkinButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton1.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton1.Location = new System.Drawing.Point(0, 99);
            this.dSkinButton1.Name = "dSkinButton1";
            this.dSkinButton1.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton1.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton1.PressedImage = null;
            this.dSkinButton1.Radius = 10;
            this.dSkinButton1.ShowButtonBorder = true;
            this.dSkinButton1.Size = new System.Drawing.Size(400, 55);
            this.dSkinButton1.TabIndex = 4;
            this.dSkinButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton1.TextPadding = 0;
            this.dSkinButton1.Click += new System.EventHandler(this.dSkinButton1_Click);
            // 
            // dSkinButton2
            // 
            this.dSkinButton2.ButtonBorderWidth = 1;
            this.dSkinButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton2.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton2.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton2.Location = new System.Drawing.Point(0, 160);
            this.dSkinButton2.Name = "dSkinButton2";
            this.dSkinButton2.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton2.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton2.PressedImage = null;
            this.dSkinButton2.Radius = 10;
            this.dSkinButton2.ShowButtonBorder = true;
            this.dSkinButton2.Size = new System.Drawing.Size(400, 55);
            this.dSkinButton2.TabIndex = 4;
            this.dSkinButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton2.TextPadding = 0;
            this.dSkinButton2.Click += new System.EventHandler(this.dSkinButton2_Click);
            // 
            // dSkinButton3
            // 
            this.dSkinButton3.ButtonBorderWidth = 1;
            this.dSkinButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton3.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton3.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton3.Location = new System.Drawing.Point(0, 221);
            this.dSkinButton3.Name = "dSkinButton3";
            this.dSkinButton3.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton3.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton3.PressedImage = null;
            this.dSkinButton3.Radius = 10;
            this.dSkinButton3.ShowButtonBorder = true;
            this.dSkinButton3.Size = new System.Drawing.Size(400, 55);
            this.dSkinButton3.TabIndex = 4;
            this.dSkinButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton3.TextPadding = 0;
            this.dSkinButton3.Click += new System.EventHandler(this.dSkinButton3_Click);
            // 
            // dSkinButton4
            // 
            this.dSkinButton4.ButtonBorderWidth = 1;
            this.dSkinButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton4.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton4.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton4.Location = new System.Drawing.Point(-7, 281);
            this.dSkinButton4.Name = "dSkinButton4";
            this.dSkinButton4.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton4.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton4.PressedImage = null;
            this.dSkinButton4.Radius = 10;
            this.dSkinButton4.ShowButtonBorder = true;
            this.dSkinButton4.Size = new System.Drawing.Size(400, 55);
            this.dSkinButton4.TabIndex = 4;
            this.dSkinButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton4.TextPadding = 0;
            this.dSkinButton4.Click += new System.EventHandler(this.dSkinButton4_Click);
            // 
            // dSkinButton5
            // 
            this.dSkinButton5.ButtonBorderWidth = 1;
            this.dSkinButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton5.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton5.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton5.Location = new System.Drawing.Point(0, 468);
            this.dSkinButton5.Name = "dSkinButton5";
            this.dSkinButton5.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton5.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton5.PressedImage = null;
            this.dSkinButton5.Radius = 10;
            this.dSkinButton5.ShowButtonBorder = true;
            this.dSkinButton5.Size = new System.Drawing.Size(400, 55);
            this.dSkinButton5.TabIndex = 4;
            this.dSkinButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton5.TextPadding = 0;
            this.dSkinButton5.Click += new System.EventHandler(this.dSkinButton5_Click);
            // 
            // dSkinButton6
            // 
            this.dSkinButton6.ButtonBorderWidth = 1;
            this.dSkinButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton6.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton6.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton6.Location = new System.Drawing.Point(-5, 529);
            this.dSkinButton6.Name = "dSkinButton6";
            this.dSkinButton6.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton6.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton6.PressedImage = null;
            this.dSkinButton6.Radius = 10;
            this.dSkinButton6.ShowButtonBorder = true;
            this.dSkinButton6.Size = new System.Drawing.Size(400, 55);
            this.dSkinButton6.TabIndex = 4;
            this.dSkinButton6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton6.TextPadding = 0;
            // 
            // imgNext4
            // 
            this.imgNext4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext4.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgNext4.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext4.Location = new System.Drawing.Point(355, 299);
            this.imgNext4.Name = "imgNext4";
            this.imgNext4.Size = new System.Drawing.Size(14, 23);
            this.imgNext4.TabIndex = 1;
            this.imgNext4.TabStop = false;
            this.imgNext4.Click += new System.EventHandler(this.imgNext4_Click);
            // 
            // imgNext3
            // 
            this.imgNext3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext3.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgNext3.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext3.Location = new System.Drawing.Point(355, 238);
            this.imgNext3.Name = "imgNext3";
            this.imgNext3.Size = new System.Drawing.Size(20, 21);
            this.imgNext3.TabIndex = 2;
            this.imgNext3.TabStop = false;
            this.imgNext3.Click += new System.EventHandler(this.imgNext3_Click);
            // 
            // imgNext6
            // 
            this.imgNext6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext6.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgNext6.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext6.Location = new System.Drawing.Point(349, 539);
            this.imgNext6.Name = "imgNext6";
            this.imgNext6.Size = new System.Drawing.Size(14, 23);
            this.imgNext6.TabIndex = 1;
            this.imgNext6.TabStop = false;
            // 
            // imgNext5
            // 
            this.imgNext5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext5.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgNext5.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext5.Location = new System.Drawing.Point(349, 478);
            this.imgNext5.Name = "imgNext5";
            this.imgNext5.Size = new System.Drawing.Size(20, 21);
            this.imgNext5.TabIndex = 2;
            this.imgNext5.TabStop = false;
            this.imgNext5.Click += new System.EventHandler(this.imgNext5_Click);
            // 
            // dSkinPictureBox1
            // 
            this.dSkinPictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.dSkinPictureBox1.Image = global::v2rayN.Properties.Resources.img_about_f;
            this.dSkinPictureBox1.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_about_f};
            this.dSkinPictureBox1.Location = new System.Drawing.Point(24, 99);
            this.dSkinPictureBox1.Name = "dSkinPictureBox1";
            this.dSkinPictureBox1.Size = new System.Drawing.Size(40, 40);
            this.dSkinPictureBox1.TabIndex = 5;
            this.dSkinPictureBox1.Text = "dSkinPictureBox1";
            this.dSkinPictureBox1.Click += new System.EventHandler(this.dSkinPictureBox1_Click);
            // 
            // dSkinPictureBox2
            // 
            this.dSkinPictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.dSkinPictureBox2.Image = global::v2rayN.Properties.Resources.img_about_t;
            this.dSkinPictureBox2.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_about_t};
            this.dSkinPictureBox2.Location = new System.Drawing.Point(24, 160);
            this.dSkinPictureBox2.Name = "dSkinPictureBox2";
            this.dSkinPictureBox2.Size = new System.Drawing.Size(40, 40);
            this.dSkinPictureBox2.TabIndex = 5;
            this.dSkinPictureBox2.Text = "dSkinPictureBox1";
            this.dSkinPictureBox2.Click += new System.EventHandler(this.dSkinPictureBox2_Click);
            // 
            // dSkinPictureBox3
            // 
            this.dSkinPictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.dSkinPictureBox3.Image = global::v2rayN.Properties.Resources.img_about_i;
            this.dSkinPictureBox3.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_about_i};
            this.dSkinPictureBox3.Location = new System.Drawing.Point(24, 221);
            this.dSkinPictureBox3.Name = "dSkinPictureBox3";
            this.dSkinPictureBox3.Size = new System.Drawing.Size(40, 40);
            this.dSkinPictureBox3.TabIndex = 5;
            this.dSkinPictureBox3.Text = "dSkinPictureBox1";
            this.dSkinPictureBox3.Click += new System.EventHandler(this.dSkinPictureBox3_Click);
            // 
            // dSkinPictureBox4
            // 
            this.dSkinPictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.dSkinPictureBox4.Image = global::v2rayN.Properties.Resources.img_about_p;
            this.dSkinPictureBox4.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_about_p};
            this.dSkinPictureBox4.Location = new System.Drawing.Point(24, 296);
            this.dSkinPictureBox4.Name = "dSkinPictureBox4";
            this.dSkinPictureBox4.Size = new System.Drawing.Size(40, 40);
            this.dSkinPictureBox4.TabIndex = 5;
            this.dSkinPictureBox4.Text = "dSkinPictureBox1";
            this.dSkinPictureBox4.Click += new System.EventHandler(this.dSkinPictureBox4_Click);
            // 
            // dSkinPictureBox5
            // 
            this.dSkinPictureBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.dSkinPictureBox5.Image = global::v2rayN.Properties.Resources.img_about_f2;
            this.dSkinPictureBox5.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_about_f2};
            this.dSkinPictureBox5.Location = new System.Drawing.Point(24, 468);
            this.dSkinPictureBox5.Name = "dSkinPictureBox5";
            this.dSkinPictureBox5.Size = new System.Drawing.Size(40, 40);
            this.dSkinPictureBox5.TabIndex = 5;
            this.dSkinPictureBox5.Text = "dSkinPictureBox1";
            this.dSkinPictureBox5.Click += new System.EventHandler(this.dSkinPictureBox5_Click);
            // 
            // dSkinPictureBox6
            // 
            this.dSkinPictureBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.dSkinPictureBox6.Image = global::v2rayN.Properties.Resources.img_about_m;
            this.dSkinPictureBox6.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_about_m};
            this.dSkinPictureBox6.Location = new System.Drawing.Point(24, 529);
            this.dSkinPictureBox6.Name = "dSkinPictureBox6";
            this.dSkinPictureBox6.Size = new System.Drawing.Size(40, 40);
            this.dSkinPictureBox6.TabIndex = 5;
            this.dSkinPictureBox6.Text = "dSkinPictureBox1";
            // 
            // txt1
            // 
            this.txt1.AutoSize = true;
            this.txt1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txt1.ForeColor = System.Drawing.Color.White;
            this.txt1.Location = new System.Drawing.Point(281, 112);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(65, 20);
            this.txt1.TabIndex = 0;
            this.txt1.Text = "关注我们";
            this.txt1.Click += new System.EventHandler(this.txt1_Click);
            // 
            // txt2
            // 
            this.txt2.AutoSize = true;
            this.txt2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txt2.ForeColor = System.Drawing.Color.White;
            this.txt2.Location = new System.Drawing.Point(281, 173);
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(65, 20);
            this.txt2.TabIndex = 0;
            this.txt2.Text = "关注我们";
            this.txt2.Click += new System.EventHandler(this.txt2_Click);
            // 
            // txt3
            // 
            this.txt3.AutoSize = true;
            this.txt3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txt3.ForeColor = System.Drawing.Color.White;
            this.txt3.Location = new System.Drawing.Point(275, 238);
            this.txt3.Name = "txt3";
            this.txt3.Size = new System.Drawing.Size(65, 20);
            this.txt3.TabIndex = 0;
            this.txt3.Text = "关注我们";
            this.txt3.Click += new System.EventHandler(this.txt3_Click);
            // 
            // txt4
            // 
            this.txt4.AutoSize = true;
            this.txt4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txt4.ForeColor = System.Drawing.Color.White;
            this.txt4.Location = new System.Drawing.Point(275, 299);
            this.txt4.Name = "txt4";
            this.txt4.Size = new System.Drawing.Size(65, 20);
            this.txt4.TabIndex = 0;
            this.txt4.Text = "关注我们";
            this.txt4.Click += new System.EventHandler(this.txt4_Click);
            // 
            // txt5
            // 
            this.txt5.AutoSize = true;
            this.txt5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txt5.ForeColor = System.Drawing.Color.White;
            this.txt5.Location = new System.Drawing.Point(269, 478);
            this.txt5.Name = "txt5";
            this.txt5.Size = new System.Drawing.Size(65, 20);
            this.txt5.TabIndex = 0;
            this.txt5.Text = "关注我们";
            this.txt5.Click += new System.EventHandler(this.txt5_Click);
            // 
            // txt6
            // 
            this.txt6.AutoSize = true;
            this.txt6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txt6.ForeColor = System.Drawing.Color.White;
            this.txt6.Location = new System.Drawing.Point(269, 541);
            this.txt6.Name = "txt6";
            this.txt6.Size = new System.Drawing.Size(65, 20);
            this.txt6.TabIndex = 0;
            this.txt6.Text = "关注我们";
            // 
            // dSkinButton7
            // 
            this.dSkinButton7.ButtonBorderWidth = 1;
            this.dSkinButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton7.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton7.HoverImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton7.Location = new System.Drawing.Point(-7, 342);
            this.dSkinButton7.Name = "dSkinButton7";
            this.dSkinButton7.NormalImage = global::v2rayN.Properties.Resources.img_select_bk;
            this.dSkinButton7.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton7.PressedImage = null;
            this.dSkinButton7.Radius = 10;
            this.dSkinButton7.ShowButtonBorder = true;
            this.dSkinButton7.Size = new System.Drawing.Size(400, 55);
            this.dSkinButton7.TabIndex = 4;
            this.dSkinButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton7.TextPadding = 0;
            this.dSkinButton7.Click += new System.EventHandler(this.dSkinButton7_Click);
            // 
            // txt7
            // 
            this.txt7.AutoSize = true;
            this.txt7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.txt7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txt7.ForeColor = System.Drawing.Color.White;
            this.txt7.Location = new System.Drawing.Point(275, 360);
            this.txt7.Name = "txt7";
            this.txt7.Size = new System.Drawing.Size(65, 20);
            this.txt7.TabIndex = 0;
            this.txt7.Text = "关注我们";
            this.txt7.Click += new System.EventHandler(this.txt7_Click);
            // 
            // imgNext7
            // 
            this.imgNext7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.imgNext7.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgNext7.Image = global::v2rayN.Properties.Resources.app_btn_next;
            this.imgNext7.Location = new System.Drawing.Point(355, 360);
            this.imgNext7.Name = "imgNext7";
            this.imgNext7.Size = new System.Drawing.Size(14, 23);
            this.imgNext7.TabIndex = 1;
            this.imgNext7.TabStop = false;
            this.imgNext7.Click += new System.EventHandler(this.imgNext7_Click);
            // 
            // dSkinPictureBox7
            // 
            this.dSkinPictureBox7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(35)))));
            this.dSkinPictureBox7.Image = global::v2rayN.Properties.Resources.img_about_f2;
            this.dSkinPictureBox7.Images = new System.Drawing.Image[] {
        global::v2rayN.Properties.Resources.img_about_f2};
            this.dSkinPictureBox7.Location = new System.Drawing.Point(24, 357);
            this.dSkinPictureBox7.Name = "dSkinPictureBox7";
            this.dSkinPictureBox7.Size = new System.Drawing.Size(40, 40);
            this.dSkinPictureBox7.TabIndex = 5;
            this.dSkinPictureBox7.Text = "dSkinPictureBox1";
            this.dSkinPictureBox7.Click += new System.EventHandler(this.dSkinPictureBox7_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::v2rayN.Properties.Resources.bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CaptionHeight = 5;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.dSkinPictureBox6);
            this.Controls.Add(this.dSkinPictureBox5);
            this.Controls.Add(this.dSkinPictureBox7);
            this.Controls.Add(this.dSkinPictureBox4);
            this.Controls.Add(this.dSkinPictureBox3);
            this.Controls.Add(this.dSkinPictureBox2);
            this.Controls.Add(this.dSkinPictureBox1);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.imgNext5);
            this.Controls.Add(this.imgNext6);
            this.Controls.Add(this.imgNext3);
            this.Controls.Add(this.imgNext7);
            this.Controls.Add(this.imgNext4);
            this.Controls.Add(this.imgNext1);
            this.Controls.Add(this.imgNext2);
            this.Controls.Add(this.txt6);
            this.Controls.Add(this.txt5);
            this.Controls.Add(this.txt7);
            this.Controls.Add(this.txt4);
            this.Controls.Add(this.txt3);
            this.Controls.Add(this.txt2);
            this.Controls.Add(this.txt1);
            this.Controls.Add(this.lbFocus);
            this.Controls.Add(this.lbAbout);
            this.Controls.Add(this.lbContact);
            this.Controls.Add(this.dSkinButton6);
            this.Controls.Add(this.dSkinButton7);
            this.Controls.Add(this.dSkinButton4);
            this.Controls.Add(this.dSkinButton3);
            this.Controls.Add(this.dSkinButton2);
            this.Controls.Add(this.dSkinButton5);
            this.Controls.Add(this.dSkinButton1);
            this.HaloSize = 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.imgNext2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNext7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
