// STAND-IN for the commercial skin library DSkin (see DSkinForm.cs): its DirectUI elements, which
// are drawn by the control that holds them rather than being windows of their own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.DirectUI
{
    public class DuiControlCollection : IEnumerable<DuiBaseControl>
    {
        private readonly List<DuiBaseControl> m_Items = new List<DuiBaseControl>();
        private readonly Action m_Changed;

        public DuiControlCollection(Action changed)
        {
            m_Changed = changed;
        }

        public int Count { get { return m_Items.Count; } }

        public DuiBaseControl this[int index] { get { return m_Items[index]; } }

        public void Add(DuiBaseControl item)
        {
            item.Host = m_Changed;
            m_Items.Add(item);
            m_Changed();
        }

        public void Clear()
        {
            m_Items.Clear();
            m_Changed();
        }

        /// <summary>Draws every visible element at its place, shifted down by offset.</summary>
        public void PaintAll(Graphics g, int offset)
        {
            foreach (DuiBaseControl item in m_Items)
            {
                if (item.Visible)
                {
                    Region clip = g.Clip;
                    g.TranslateTransform(item.Location.X, item.Location.Y + offset);
                    g.IntersectClip(new Rectangle(Point.Empty, item.Size));
                    item.DoPaint(g);
                    g.Clip = clip;
                    g.TranslateTransform(-item.Location.X, -item.Location.Y - offset);
                }
            }
        }

        /// <summary>Passes a click to the element under it.</summary>
        public void ClickAt(MouseEventArgs e, int offset)
        {
            foreach (DuiBaseControl item in m_Items)
            {
                Rectangle bounds = new Rectangle(item.Location.X, item.Location.Y + offset, item.Width, item.Height);
                if (item.Visible && bounds.Contains(e.Location))
                {
                    item.DoClick(new MouseEventArgs(e.Button, e.Clicks, e.X - bounds.X, e.Y - bounds.Y, e.Delta));
                    return;
                }
            }
        }

        public IEnumerator<DuiBaseControl> GetEnumerator() { return m_Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    /// <summary>A drawn element: its place, colours and text, its own child elements, and a click.</summary>
    public class DuiBaseControl
    {
        private string m_Text = "";

        public DuiBaseControl()
        {
            Controls = new DuiControlCollection(Invalidate);
        }

        internal Action Host { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; } = new Size(100, 30);
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public bool AutoSize { get; set; }
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; } = Color.Transparent;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = Control.DefaultFont;
        public Cursor Cursor { get; set; }
        public string Name { get; set; }
        public int TabIndex { get; set; }
        public DuiControlCollection Controls { get; }

        public virtual string Text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; Invalidate(); }
        }

        public void Invalidate()
        {
            Host?.Invoke();
        }

        internal void DoPaint(Graphics g)
        {
            OnPaint(g);
            Controls.PaintAll(g, 0);
        }

        internal void DoClick(MouseEventArgs e)
        {
            OnMouseClick(e);
            Controls.ClickAt(e, 0);
        }

        /// <summary>Draws the background; elements with content draw it over this.</summary>
        protected virtual void OnPaint(Graphics g)
        {
            using (Brush brush = new SolidBrush(BackColor))
            {
                g.FillRectangle(brush, new Rectangle(Point.Empty, Size));
            }
        }

        protected virtual void OnMouseClick(MouseEventArgs e)
        {
        }
    }

    /// <summary>The scroll bar of a DirectUI text box; the text box wraps its text, so it stays hidden.</summary>
    public class DuiScrollBar : DuiBaseControl
    {
        public DuiScrollBar()
        {
            Visible = false;
        }
    }

    /// <summary>A read-only text block that wraps its text to its width.</summary>
    public class DuiTextBox : DuiBaseControl
    {
        public DuiScrollBar InnerScrollBar { get; } = new DuiScrollBar();
        public bool Multiline { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionColor { get; set; }

        protected override void OnPaint(Graphics g)
        {
            base.OnPaint(g);
            TextRenderer.DrawText(g, Text, Font, new Rectangle(Point.Empty, Size), ForeColor,
                Multiline ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
        }
    }
}
