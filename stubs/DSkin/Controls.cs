// STAND-IN for the commercial skin library DSkin (see DSkinForm.cs): its controls, on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    public class DSkinLabel : Label
    {
        public DSkinLabel()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
        }
    }

    public class DSkinNewPanel : Panel
    {
    }

    public class DSkinPictureBox : PictureBox
    {
        /// <summary>The frames of the picture; the pages set its first frame as Image too.</summary>
        public Image[] Images { get; set; }

        public DSkinPictureBox()
        {
            BackColor = Color.Transparent;
        }
    }

    /// <summary>A button drawn from its images: NormalImage, HoverImage under the mouse, PressedImage while pressed.</summary>
    public class DSkinButton : Button
    {
        private bool m_Hover;
        private bool m_Pressed;

        public bool AdaptImage { get; set; }
        public Color ButtonBorderColor { get; set; }
        public int ButtonBorderWidth { get; set; }
        public Color EffectColor { get; set; }
        public Color HoverColor { get; set; }
        public Image HoverImage { get; set; }
        public Image NormalImage { get; set; }
        public Color PressColor { get; set; }
        public Image PressedImage { get; set; }
        public int Radius { get; set; }
        public bool ShowButtonBorder { get; set; }
        public int TextPadding { get; set; }

        public DSkinButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private Image CurrentImage
        {
            get { return (m_Pressed ? PressedImage : m_Hover ? HoverImage : null) ?? NormalImage; }
        }

        protected override void OnMouseEnter(EventArgs e) { m_Hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { m_Hover = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { m_Pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { m_Pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor);
            if (CurrentImage != null)
            {
                e.Graphics.DrawImage(CurrentImage, ClientRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A text box that shows WaterText while it is empty.</summary>
    public class DSkinTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string m_WaterText = "";

        public bool BitmapCache { get; set; }
        public Color BorderColor { get; set; }
        public Color FocusedBorderColor { get; set; }
        public Color HoverBorderColor { get; set; }
        public Color TransparencyKey { get; set; }
        public Font WaterFont { get; set; }
        public string WaterText { get { return m_WaterText; } set { m_WaterText = value ?? ""; Invalidate(); } }
        public Point WaterTextOffset { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>The box draws itself, then the watermark over it while it has no text.</summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && Text.Length == 0 && m_WaterText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, m_WaterText, WaterFont ?? Font, new Point(WaterTextOffset.X + 1, WaterTextOffset.Y), Color.Gray);
                }
            }
        }
    }

    /// <summary>A spinner: dots on a circle, turning while started.</summary>
    public class DSkinProgressIndicator : Control
    {
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        private int m_nStep;

        public Color CircleColor { get; set; } = Color.White;
        public float Percentage { get; set; }
        public bool AutoStart { get { return m_Timer.Enabled; } set { m_Timer.Enabled = value; } }

        public DSkinProgressIndicator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            m_Timer.Tick += (sender, e) => { m_nStep = (m_nStep + 1) % 8; Invalidate(); };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int r = Math.Min(Width, Height) / 2 - 4;
            for (int i = 0; i < 8; i++)
            {
                double a = Math.PI * 2 * i / 8;
                int alpha = 255 * (((i - m_nStep + 8) % 8) + 1) / 8;
                using (Brush brush = new SolidBrush(Color.FromArgb(alpha, CircleColor)))
                {
                    e.Graphics.FillEllipse(brush, Width / 2 + (int)(r * Math.Cos(a)) - 3, Height / 2 + (int)(r * Math.Sin(a)) - 3, 6, 6);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            m_Timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A control that draws DirectUI elements and passes clicks to the one under the mouse.</summary>
    public class DSkinBaseControl : Control
    {
        public DuiControlCollection DUIControls { get; }

        public DSkinBaseControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            DUIControls = new DuiControlCollection(Invalidate);
            BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DUIControls.PaintAll(e.Graphics, 0);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            DUIControls.ClickAt(e, 0);
        }
    }

    /// <summary>A list of DirectUI rows laid out top to bottom, scrolled by the wheel or by ListTop.</summary>
    public class DSkinListBox : Control, ISupportInitialize
    {
        private int m_nListTop;

        public DuiControlCollection Items { get; }
        public int ScrollBarWidth { get; set; } = 6;

        public DSkinListBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            Items = new DuiControlCollection(LayoutContent);
        }

        /// <summary>Scroll offset: 0 at the top, negative as the list scrolls down.</summary>
        public int ListTop
        {
            get { return m_nListTop; }
            set
            {
                m_nListTop = Math.Max(Math.Min(0, Height - ContentHeight()), Math.Min(0, value));
                Invalidate();
            }
        }

        /// <summary>Scroll position from 0 (top) to 1 (bottom).</summary>
        public double Value
        {
            get { return ContentHeight() > Height ? -m_nListTop / (double)(ContentHeight() - Height) : 0; }
            set { ListTop = -(int)(value * Math.Max(0, ContentHeight() - Height)); }
        }

        private int ContentHeight()
        {
            int height = 0;
            foreach (DuiBaseControl item in Items)
            {
                height += item.Height;
            }
            return height;
        }

        public void LayoutContent()
        {
            int y = 0;
            foreach (DuiBaseControl item in Items)
            {
                item.Location = new Point(0, y);
                item.Width = Width - ScrollBarWidth;
                y += item.Height;
            }
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutContent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Items.PaintAll(e.Graphics, m_nListTop);
            int content = ContentHeight();
            if (content > Height)
            {
                int thumb = Math.Max(20, Height * Height / content);
                int top = (int)((Height - thumb) * Value);
                using (Brush brush = new SolidBrush(Color.FromArgb(120, Color.Gray)))
                {
                    e.Graphics.FillRectangle(brush, Width - ScrollBarWidth, top, ScrollBarWidth, thumb);
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ListTop += e.Delta / 2;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Items.ClickAt(e, m_nListTop);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            LayoutContent();
        }
    }
}
