/*
 * A flat dialog button: it fills its whole client area with BaseColor and draws Text centred in
 * ForeColor, white by default. The constructor turns on transparent back-colour support and double
 * buffering so the fill repaints without flicker.
 */
using System.Drawing;
using System.Windows.Forms;

namespace v2rayN.View
{
    /// <summary>
    /// 对话框按钮：底色上居中绘制文字
    /// </summary>
    class ButtonEx : Control
    {
        public Color BaseColor { get; set; } = Color.FromArgb(0, 122, 204);

        public ButtonEx()
        {
            ForeColor = Color.White;
            Cursor = Cursors.Hand;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(BaseColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
