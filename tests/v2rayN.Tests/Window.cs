using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using v2rayN.Forms;
using Xunit;

namespace v2rayN.Tests
{
    /// <summary>
    /// Runs the program's PanelForm on its own UI thread, as Program does, and drives its pages the
    /// way a person would: raising the clicks their designers wire.
    /// </summary>
    public class Window : IDisposable
    {
        private static Control m_Pump;
        public PanelForm Panel;

        /// <summary>One UI thread for the whole run, with a message loop as Program's.</summary>
        private static Control Pump()
        {
            if (m_Pump == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    m_Pump = new Control();
                    m_Pump.CreateControl();
                    ready.Set();
                    Application.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
            }
            return m_Pump;
        }

        public Window()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            Pump().Invoke(new Action(() =>
            {
                Panel = new PanelForm();
                Panel.Shown += (s, e) => shown.Set();
                Panel.Show();
            }));
            Assert.True(shown.WaitOne(20000), "the window did not show");
        }

        public void Dispose()
        {
            // Pages are closed as the program closes them, so none stays registered for results.
            Panel.Invoke(new Action(() =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    dialog.Dispose();
                }
                Panel.RemoveAll();
                Panel.Dispose();
            }));
        }

        public T Ui<T>(Func<T> func)
        {
            return (T)Panel.Invoke(func);
        }

        public void Ui(Action action)
        {
            Panel.Invoke(action);
        }

        /// <summary>The page in front.</summary>
        public Form Top()
        {
            return Ui(() => Panel.Controls.Count > 0 ? (Form)Panel.Controls[0] : null);
        }

        /// <summary>Waits until the page in front is a T.</summary>
        public T WaitFor<T>(int ms = 20000) where T : Form
        {
            T page = null;
            Until(() => (page = Top() as T) != null, ms, "no " + typeof(T).Name + " in front, but " + Top());
            return page;
        }

        public void Until(Func<bool> cond, int ms = 20000, string what = "condition")
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Ui(cond))
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        /// <summary>A control or field of a page, by its name in the page's code.</summary>
        public static T Get<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(page);
        }

        /// <summary>Clicks a control; it returns at once, since a click may open a modal dialog.</summary>
        public void Click(Control control)
        {
            Panel.BeginInvoke(new Action(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty })));
        }

        public void Type(Control box, string text)
        {
            Ui(() => box.Text = text);
        }

        /// <summary>Clicks row `row` of a list box, where the list box shows it.</summary>
        public void ClickRow(DSkin.Controls.DSkinListBox list, int row)
        {
            Panel.BeginInvoke(new Action(() =>
            {
                int y = list.Items[row].Location.Y + list.ListTop + 5;
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { e });
            }));
        }

        /// <summary>Waits for the message dialog, returns its text and closes it.</summary>
        public string CloseMessage()
        {
            MessageBoxForm box = null;
            Until(() => (box = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault(f => f.Visible)) != null, 20000, "a message");
            return Ui(() =>
            {
                string text = Get<DSkin.Controls.DSkinLabel>(box, "lbMessage").Text;
                box.DialogResult = DialogResult.OK;
                return text;
            });
        }
    }
}
