/*
 * Draws one list row in the row's own coordinates. An optional icon sits vertically centred at the
 * left margin, with the title in the upper half and the info in the lower half beside it. Text
 * aligned right fills a 110-pixel column at the right edge, and a separator is drawn on the last
 * pixel row, inset by the margin on both sides. Every row type in View paints through it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace v2rayN.View
{
    /// <summary>
    /// 列表行的绘制：左侧图标，标题与说明两行，右侧文字，底部分隔线
    /// </summary>
    static class ListViewDraw
    {
        private static readonly Font m_TitleFont = new Font("微软雅黑", 10.5F);
        private static readonly Font m_InfoFont = new Font("微软雅黑", 9F);

        public static void DrawRow(Graphics g, Size size, Image icon, string title, string info, string right)
        {
            int x = Utils.orgX;
            if (icon != null)
            {
                g.DrawImage(icon, x, (size.Height - icon.Height) / 2, icon.Width, icon.Height);
                // With a 24-pixel icon the text starts at 20 + 24 + 20 = 64, and without one at
                // 20. A 400-wide row with the icon leaves 400 − 64 − 110 = 226 pixels for the
                // title and info.
                x += icon.Width + Utils.orgX;
            }
            TextRenderer.DrawText(g, title, m_TitleFont, new Rectangle(x, 4, size.Width - x - 110, size.Height / 2), Color.White,
                TextFormatFlags.Left | TextFormatFlags.Bottom | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, info, m_InfoFont, new Rectangle(x, size.Height / 2, size.Width - x - 110, size.Height / 2 - 4), Color.Gray,
                TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, right, m_InfoFont, new Rectangle(size.Width - 110, 0, 110 - Utils.orgX, size.Height), Color.White,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            using (Pen pen = new Pen(Color.FromArgb(48, 48, 64)))
            {
                g.DrawLine(pen, Utils.orgX, size.Height - 1, size.Width - Utils.orgX, size.Height - 1);
            }
        }
    }
}
