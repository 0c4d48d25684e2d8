// STAND-IN for the commercial skin library DSkin, which can't be had here. It is not that library:
// it holds only the types and members the program uses, each doing the plain thing its name says
// on top of Windows Forms (a skinned form is a Form that can be dragged, the look-only settings
// are kept and not drawn).
using System.Drawing;
using System.Windows.Forms;

namespace DSkin
{
    public enum TextShowModes
    {
        None,
        Ordinary,
        Hide
    }
}

namespace DSkin.Forms
{
    public enum MoveModes
    {
        None,
        Whole,
        Form,
        Caption
    }

    /// <summary>Colours of one of the caption's system buttons.</summary>
    public class ControlBoxItem
    {
        public Color HoverBackColor { get; set; }
        public Color NormalColor { get; set; }
        public Color PressBackColor { get; set; }
    }

    public class DSkinForm : Form
    {
        private Point m_DragStart;
        private bool m_Dragging;

        public bool CanResize { get; set; }
        public int CaptionHeight { get; set; } = 24;
        public TextShowModes CaptionShowMode { get; set; }
        public Color CaptionColor { get; set; }
        public Font CaptionFont { get; set; }
        public Point CaptionOffset { get; set; }
        public int BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color InnerBorderColor { get; set; }
        public Color HaloColor { get; set; }
        public int HaloSize { get; set; }
        public Rectangle IconRectangle { get; set; }
        public bool IsLayeredWindowForm { get; set; }
        public MoveModes MoveMode { get; set; }
        public int ShadowWidth { get; set; }
        public Color ShadowColor { get; set; }
        public bool ShowShadow { get; set; }
        public bool ShowSystemButtons { get; set; }
        public bool DoubleClickMaximized { get; set; }
        public bool DrawIcon { get; set; }
        public bool DragChangeBackImage { get; set; }
        public bool EnableAnimation { get; set; }
        public int Radius { get; set; }
        public ControlBoxItem CloseBox { get; } = new ControlBoxItem();
        public ControlBoxItem MaxBox { get; } = new ControlBoxItem();
        public ControlBoxItem MinBox { get; } = new ControlBoxItem();
        public ControlBoxItem NormalBox { get; } = new ControlBoxItem();

        /// <summary>A skinned form keeps the pixel layout it was designed with: it is not rescaled to the font.</summary>
        public new AutoScaleMode AutoScaleMode { get; set; }

        /// <summary>A top-level form moves with the mouse where its MoveMode allows.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_Dragging = TopLevel && e.Button == MouseButtons.Left && (MoveMode == MoveModes.Whole || MoveMode == MoveModes.Form
                || (MoveMode == MoveModes.Caption && e.Y < CaptionHeight));
            m_DragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_Dragging)
            {
                Location = new Point(Location.X + e.X - m_DragStart.X, Location.Y + e.Y - m_DragStart.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Dragging = false;
        }
    }
}
