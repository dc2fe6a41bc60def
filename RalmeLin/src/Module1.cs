using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

/// <summary>
/// The Configurator's native helpers (Form1's text buffers from the C runtime's operator new and
/// delete, the window calls of Form1.WndProc), the dialog library's VDLGShowDialog entry and the
/// program's start.
/// </summary>
internal partial class Module1
{
    [DllImport("msvcr80.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* alh(uint p0);

    [DllImport("msvcr80.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void alf(void* p0);

    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetForegroundWindow(HWND__* p0);

    [DllImport("user32.dll", EntryPoint = "GetWindow", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* GetWindow(HWND__* p0, uint p1);

    /// <summary>
    /// The dialog library's VDLGShowDialog, held as Form1 holds an exported entry point. The library
    /// is ValroZo.dll, which has no native exports on this platform, so the entry is its managed method.
    /// </summary>
    internal static unsafe int* GetVDLGShowDialog()
    {
        return (int*)(delegate*<IWin32Window, int, int, int, sbyte*, int, sbyte*, sbyte*, bool, int>)&ValroZo.VDLG.VDLGShowDialog;
    }

    /// <summary>
    /// Without arguments the Configurator (MainForm) runs. Any argument starts the loader mode, as
    /// the live client's CConfiguratorLauncher starts it: Form1 alone shows the one dialog named and
    /// the dialog's result is the exit code. Options are matched as the live client's own, without
    /// regard to case, the value being the text after the four-character prefix; unknown arguments
    /// are ignored and a repeated one wins: -id: dialog, -cn: camera, -nt: network type, -ad: address,
    /// -po: port, -un: username, -pa: password, -fa: 1 to force the configuration access.
    /// </summary>
    [STAThread]
    internal static unsafe int Main(string[] args)
    {
        StandInWindows.Register();
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        if (args.Length == 0)
        {
            Application.Run(new RalmeLin.MainForm());
            return 0;
        }
        RalmeLin.Form1 oForm = new RalmeLin.Form1();
        oForm.SetVDLGShowDialog(GetVDLGShowDialog());
        foreach (string arg in args)
        {
            string sValue = (arg.Length > 4) ? arg.Substring(4) : "";
            int nValue;
            int.TryParse(sValue, out nValue);
            if (arg.StartsWith("-id:", true, null))
                oForm.SetDialogId(nValue);
            else if (arg.StartsWith("-cn:", true, null))
                oForm.SetCamNo(nValue);
            else if (arg.StartsWith("-nt:", true, null))
                oForm.SetNetworkType(nValue);
            else if (arg.StartsWith("-ad:", true, null))
                oForm.SetAddress(sValue);
            else if (arg.StartsWith("-po:", true, null))
                oForm.SetPort(nValue);
            else if (arg.StartsWith("-un:", true, null))
                oForm.SetUsername(sValue);
            else if (arg.StartsWith("-pa:", true, null))
                oForm.SetPassword(sValue);
            else if (arg.StartsWith("-fa:", true, null))
                oForm.SetForceAccess(nValue != 0);
        }
        Application.Run(oForm);
        return oForm.GetReturnValue();
    }
}
