// Shared by the test projects: one UI thread with a message loop, a shown host form, and user input
// delivered through the controls' own On* handlers (what WinForms calls when X11 reports the event).
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Common
{
    static class UiError
    {
        public static Exception Last;
    }

    public static class Ui
    {
        static Form s_oPump;
        static readonly ManualResetEvent s_oReady = new ManualResetEvent(false);

        static Ui()
        {
            // The thread must not touch this class's statics while the static constructor waits for it.
            Form oPump = null;
            ManualResetEvent oReady = s_oReady;
            Thread t = new Thread(() =>
            {
                Application.EnableVisualStyles();
                oPump = new Form { ShowInTaskbar = false, Opacity = 0, Size = new Size(1, 1) };
                oPump.Load += (s, e) => oReady.Set();
                // An exception left by a handler would end this loop (Mono then exits the thread's
                // message loop) and hang every later call: it goes to the next Run instead.
                Application.ThreadException += (s, e) => UiError.Last = e.Exception;
                Application.Run(oPump);
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            s_oReady.WaitOne();
            // Mono raises Load while it still creates the window, before the form knows its thread;
            // until then Invoke would run the call on the caller's thread (and a form made there
            // would never get its timers or posted calls). Once known, the thread stays.
            SpinWait.SpinUntil(() => oPump.InvokeRequired, 60000);
            s_oPump = oPump;
        }

        /// <summary>Runs the action on the UI thread and rethrows what it threw.</summary>
        public static void Run(Action a)
        {
            Exception oErr = null;
            s_oPump.Invoke((MethodInvoker)(() => { try { a(); } catch (Exception e) { oErr = e; } }));
            oErr = oErr ?? Interlocked.Exchange(ref UiError.Last, null);
            if (oErr != null) throw new TargetInvocationException(oErr.Message, oErr);
        }

        /// <summary>Queues the action on the UI thread without waiting (it may open a modal dialog).</summary>
        public static void Post(Action a) => s_oPump.BeginInvoke((MethodInvoker)(() => a()));

        public static T Run<T>(Func<T> f)
        {
            T r = default(T);
            Run(() => { r = f(); });
            return r;
        }

        /// <summary>Shows the control alone on a form of the given size (called on the UI thread).</summary>
        public static Form Show(Control c, int nWidth = 640, int nHeight = 480)
        {
            Form f = c as Form ?? new Form { ClientSize = new Size(nWidth, nHeight), StartPosition = FormStartPosition.Manual };
            if (f != c)
            {
                c.Location = new Point(0, 0);
                f.Controls.Add(c);
            }
            f.Show();
            DoEvents();
            return f;
        }

        public static void DoEvents()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(5); }
        }

        static void Call(Control c, string sMethod, object oArg)
        {
            MethodInfo m = typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { oArg.GetType() }, null);
            m.Invoke(c, new[] { oArg });
        }

        public static void MouseDown(Control c, int x, int y, MouseButtons b = MouseButtons.Left) => Call(c, "OnMouseDown", new MouseEventArgs(b, 1, x, y, 0));
        public static void MouseUp(Control c, int x, int y, MouseButtons b = MouseButtons.Left) => Call(c, "OnMouseUp", new MouseEventArgs(b, 1, x, y, 0));
        public static void MouseMove(Control c, int x, int y, MouseButtons b = MouseButtons.None) => Call(c, "OnMouseMove", new MouseEventArgs(b, 0, x, y, 0));
        public static void Wheel(Control c, int nDelta) => Call(c, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 1, 1, nDelta));
        public static void MouseEnter(Control c) => Call(c, "OnMouseEnter", EventArgs.Empty);
        public static void MouseLeave(Control c) => Call(c, "OnMouseLeave", EventArgs.Empty);

        /// <summary>A left click as X11 delivers it: down, up, click, mouse click.</summary>
        public static void Click(Control c, int x = 2, int y = 2, MouseButtons b = MouseButtons.Left)
        {
            MouseDown(c, x, y, b);
            MouseUp(c, x, y, b);
            Call(c, "OnClick", EventArgs.Empty);
            Call(c, "OnMouseClick", new MouseEventArgs(b, 1, x, y, 0));
        }

        public static void DoubleClick(Control c, int x = 2, int y = 2)
        {
            Click(c, x, y);
            MouseDown(c, x, y);
            Call(c, "OnDoubleClick", EventArgs.Empty);
            Call(c, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, x, y, 0));
            MouseUp(c, x, y);
        }

        public static void Drag(Control c, int x1, int y1, int x2, int y2)
        {
            MouseDown(c, x1, y1);
            MouseMove(c, (x1 + x2) / 2, (y1 + y2) / 2, MouseButtons.Left);
            MouseMove(c, x2, y2, MouseButtons.Left);
            MouseUp(c, x2, y2);
        }

        public static void Key(Control c, Keys k)
        {
            Call(c, "OnKeyDown", new KeyEventArgs(k));
            Call(c, "OnKeyUp", new KeyEventArgs(k));
        }

        /// <summary>Types characters through KeyPress, as a text box receives them.</summary>
        public static void Type(Control c, string s)
        {
            foreach (char ch in s) Call(c, "OnKeyPress", new KeyPressEventArgs(ch));
        }

        /// <summary>Finds a child control by name anywhere below the parent.</summary>
        public static T Find<T>(Control parent, string sName) where T : Control
        {
            Control[] a = parent.Controls.Find(sName, true);
            return a.Length > 0 ? (T)a[0] : null;
        }

        public static T Field<T>(object o, string sName)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(sName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, sName);
        }
    }
}
