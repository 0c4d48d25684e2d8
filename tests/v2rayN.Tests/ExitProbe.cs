using System;
using System.Reflection;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Forms;
using v2rayN.Mode;

namespace v2rayN.Tests
{
    /// <summary>
    /// The tray's exit ends the process, so its test runs this in a process of its own: the
    /// program's window, connected, then the tray menu's exit.
    /// </summary>
    public static class ExitProbe
    {
        [STAThread]
        public static int Main()
        {
            PanelForm panel = new PanelForm();
            panel.Shown += (s, e) => MainController.GetInstance().Start((result, msg) =>
            {
                Console.WriteLine("connected: " + result);
                panel.BeginInvoke(new Action(() => ((ToolStripMenuItem)typeof(PanelForm)
                    .GetField("MenuItemExit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).PerformClick()));
            });
            Application.Run(panel);
            return 1;
        }
    }
}
