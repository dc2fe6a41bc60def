using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// Under Mono the user32 stand-in (stubs/user32.c) knows no windows: a window is a WinForms
    /// control. These callbacks, registered once, let its PostMessage queue a message to the
    /// control's WndProc and its GetScrollInfo answer from the control's scroll state.
    /// </summary>
    internal static class NativeMessageCalls
    {
        private const int WM_HSCROLL = 0x0114;
        private const int SB_THUMBPOSITION = 4;

        private delegate int PostMessageCallback(IntPtr hWnd, uint nMsg, IntPtr wParam, IntPtr lParam);
        private delegate int GetScrollInfoCallback(IntPtr hWnd, int nBar, IntPtr lpScrollInfo);

        [DllImport("user32.dll")]
        private static extern void standin_register_message_calls(PostMessageCallback oPost, GetScrollInfoCallback oScrollInfo);

        // Kept here so that the collector leaves the delegates the native side calls.
        private static PostMessageCallback s_oPost;
        private static GetScrollInfoCallback s_oScrollInfo;
        private static readonly MethodInfo s_oWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        /// <summary>
        /// The horizontal position last given to a window by WM_HSCROLL SB_THUMBPOSITION.
        /// </summary>
        private static readonly Dictionary<IntPtr, int> s_oHorzPos = new Dictionary<IntPtr, int>();

        public static void Register()
        {
            if (s_oPost != null || Environment.OSVersion.Platform != PlatformID.Unix) return;
            s_oPost = new PostMessageCallback(PostMessage);
            s_oScrollInfo = new GetScrollInfoCallback(GetScrollInfo);
            standin_register_message_calls(s_oPost, s_oScrollInfo);
        }

        private static int PostMessage(IntPtr hWnd, uint nMsg, IntPtr wParam, IntPtr lParam)
        {
            Control oControl = Control.FromHandle(hWnd);
            if (oControl == null || !oControl.IsHandleCreated) return 0;
            if (nMsg == WM_HSCROLL && ((int)wParam & 0xFFFF) == SB_THUMBPOSITION)
            {
                lock (s_oHorzPos) s_oHorzPos[hWnd] = (int)wParam >> 16;
            }
            Message oMsg = Message.Create(hWnd, (int)nMsg, wParam, lParam);
            oControl.BeginInvoke((MethodInvoker)delegate
            {
                if (!oControl.IsDisposed) s_oWndProc.Invoke(oControl, new object[] { oMsg });
            });
            return 1;
        }

        /// <summary>
        /// Fills SCROLLINFO {cbSize, fMask, nMin, nMax, nPage, nPos, nTrackPos} of a list box; nBar
        /// 0 is the horizontal bar, 1 the vertical one. It scrolls by rows vertically and by pixels
        /// of its HorizontalExtent sideways.
        /// </summary>
        private static int GetScrollInfo(IntPtr hWnd, int nBar, IntPtr lpScrollInfo)
        {
            Control oControl = Control.FromHandle(hWnd);
            int nMax, nPage, nPos;
            if (oControl is ListBox)
            {
                ListBox oList = (ListBox)oControl;
                if (nBar == 1)
                {
                    nMax = oList.Items.Count - 1;
                    nPage = oList.ClientSize.Height / Math.Max(1, oList.ItemHeight);
                    nPos = oList.TopIndex;
                }
                else
                {
                    nMax = oList.HorizontalExtent;
                    nPage = oList.ClientSize.Width;
                    lock (s_oHorzPos) s_oHorzPos.TryGetValue(hWnd, out nPos);
                }
            }
            else
            {
                return 0;
            }
            Marshal.WriteInt32(lpScrollInfo, 8, 0);
            Marshal.WriteInt32(lpScrollInfo, 12, Math.Max(0, nMax));
            Marshal.WriteInt32(lpScrollInfo, 16, nPage);
            Marshal.WriteInt32(lpScrollInfo, 20, nPos);
            Marshal.WriteInt32(lpScrollInfo, 24, nPos);
            return 1;
        }
    }
}
