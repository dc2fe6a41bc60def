using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Answers the stand-in library's user32 window calls (SetWindowPos, SetForegroundWindow, GetWindow,
/// GetSystemMetrics, GetComboBoxInfo) with the WinForms controls whose handles they name.
/// </summary>
public static class StandInWindows
{
    private delegate IntPtr WindowCall(int nOp, IntPtr hWnd, IntPtr a, IntPtr b, IntPtr c, IntPtr d, IntPtr e, IntPtr f);

    [DllImport("libstandin.so")]
    private static extern void standin_register_window_calls(WindowCall fnCall);

    private static WindowCall s_fnCall;

    public static void Register()
    {
        s_fnCall = Call;
        standin_register_window_calls(s_fnCall);
    }

    private static IntPtr Call(int nOp, IntPtr hWnd, IntPtr a, IntPtr b, IntPtr c, IntPtr d, IntPtr e, IntPtr f)
    {
        Control oCtl = (hWnd != IntPtr.Zero) ? Control.FromHandle(hWnd) : null;
        if ((oCtl != null) && oCtl.InvokeRequired)
        {
            return (IntPtr)oCtl.Invoke(new Func<IntPtr>(() => Call(nOp, hWnd, a, b, c, d, e, f)));
        }
        switch (nOp)
        {
            case 1: // SetWindowPos(hWnd, a: insert after, b..e: x, y, cx, cy, f: SWP_ flags)
                if (oCtl == null)
                {
                    return IntPtr.Zero;
                }
                uint nFlags = (uint)(long)f;
                Form oForm = oCtl as Form;
                if ((nFlags & 0x80) != 0)
                {
                    oCtl.Hide();
                }
                if (((nFlags & 0x4) == 0) && (oForm != null) && ((long)a == -1 || (long)a == -2))
                {
                    oForm.TopMost = ((long)a == -1);
                }
                else if ((nFlags & 0x4) == 0)
                {
                    if ((long)a == 1) oCtl.SendToBack(); else if ((long)a == 0) oCtl.BringToFront();
                }
                Rectangle rc = oCtl.Bounds;
                if ((nFlags & 0x2) == 0)
                {
                    rc.Location = new Point((int)b, (int)c);
                }
                if ((nFlags & 0x1) == 0)
                {
                    rc.Size = new Size((int)d, (int)e);
                }
                oCtl.Bounds = rc;
                if ((nFlags & 0x40) != 0)
                {
                    oCtl.Show();
                }
                return (IntPtr)1;
            case 2: // SetForegroundWindow
                Form oTop = (oCtl != null) ? oCtl.FindForm() ?? (oCtl as Form) : null;
                if (oTop == null)
                {
                    return IntPtr.Zero;
                }
                oTop.Activate();
                return (IntPtr)1;
            case 3: // GetWindow(hWnd, a: GW_ command)
                return GetWindow(oCtl, (int)a);
            case 4: // GetSystemMetrics(a)
                Rectangle rcScreen = Screen.PrimaryScreen.Bounds;
                return (IntPtr)(((int)a == 0) ? rcScreen.Width : ((int)a == 1) ? rcScreen.Height : 0);
            case 5: // GetComboBoxInfo(hWnd, a: COMBOBOXINFO): rcItem at 4, rcButton at 20
                ComboBox oCombo = oCtl as ComboBox;
                if (oCombo == null)
                {
                    return IntPtr.Zero;
                }
                Size sz = oCombo.ClientSize;
                int nButton = SystemInformation.VerticalScrollBarWidth;
                int[] anRects = { 0, 0, sz.Width - nButton, sz.Height, sz.Width - nButton, 0, sz.Width, sz.Height };
                Marshal.Copy(anRects, 0, a + 4, anRects.Length);
                return (IntPtr)1;
        }
        return IntPtr.Zero;
    }

    private static IntPtr GetWindow(Control oCtl, int nCmd)
    {
        if (oCtl == null)
        {
            return IntPtr.Zero;
        }
        Form oForm = oCtl as Form;
        switch (nCmd)
        {
            case 4: // GW_OWNER
                return ((oForm != null) && (oForm.Owner != null)) ? oForm.Owner.Handle : IntPtr.Zero;
            case 5: // GW_CHILD
                return (oCtl.Controls.Count > 0) ? oCtl.Controls[0].Handle : IntPtr.Zero;
            case 6: // GW_ENABLEDPOPUP: an enabled, shown window it owns, else the window itself
                if (oForm != null)
                {
                    foreach (Form oOwned in oForm.OwnedForms)
                    {
                        if (oOwned.Visible && oOwned.Enabled)
                        {
                            return oOwned.Handle;
                        }
                    }
                }
                return oCtl.Handle;
        }
        // GW_HWNDFIRST, GW_HWNDLAST, GW_HWNDNEXT, GW_HWNDPREV among the siblings, front to back
        Control.ControlCollection oSiblings = (oCtl.Parent != null) ? oCtl.Parent.Controls : null;
        if ((oSiblings == null) || (nCmd < 0) || (nCmd > 3))
        {
            return IntPtr.Zero;
        }
        int nIndex = (nCmd == 0) ? 0 : (nCmd == 1) ? oSiblings.Count - 1 : oSiblings.IndexOf(oCtl) + ((nCmd == 2) ? 1 : -1);
        return ((nIndex >= 0) && (nIndex < oSiblings.Count)) ? oSiblings[nIndex].Handle : IntPtr.Zero;
    }
}
