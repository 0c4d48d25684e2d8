/*
 * Entry point on an STA thread: enables visual styles, sets the text rendering default before any
 * window exists, then runs the message loop until PanelForm closes.
 */
using System;
using System.Windows.Forms;
using v2rayN.Forms;

namespace v2rayN
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PanelForm());
        }
    }
}
