/*
 * Hosts one call into a dialog entry point from an almost invisible form: it has opacity 0.01 and
 * no taskbar entry. The caller passes the entry point, ids, connection text and owner through the
 * setters, then shows the form. The Shown handler converts the three wide-character buffers to
 * ANSI copies, calls the entry point once, stores its result and closes the form. GetReturnValue
 * reads that result afterwards, and disposing hands the buffers to Module1.alf.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalmeLin
{
    public partial class Form1 : Form
    {
        private Container components;

        /// <summary>
        /// Starts at 1 and keeps that value when no entry point is set, because Form_Shown then
        /// skips the call.
        /// </summary>
        private int m_nReturnValue;

        private unsafe HWND__* m_hOwner;

        private int m_nId;

        private int m_nCamNo;

        private int m_nNetworkType;

        private unsafe char* m_pAddress;

        private int m_nPort;

        private unsafe char* m_pUsername;

        private unsafe char* m_pPassword;

        private bool m_bForceAccess;

        // VDLGShowDialog of the dialog library, handed in by the caller (see Module1.GetVDLGShowDialog).
        private unsafe int* m_pVDLGShowDialog;

        public unsafe Form1()
        {
            // The flag becomes true only after every field is set; if any earlier step throws, the
            // finally disposes the form before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                base.Shown += new EventHandler(this.Form_Shown);
                this.m_pVDLGShowDialog = (int*)0;
                this.m_nReturnValue = 1;
                this.m_nId = 0;
                this.m_nCamNo = 0;
                this.m_nNetworkType = 0;
                // Each buffer from Module1.alh starts as an empty string, with a zero character
                // written at its start, so Form_Shown reads "" if the matching setter was never
                // called.
                this.m_pAddress = (char*)Module1.alh(512u);
                *(short*)this.m_pAddress = 0;
                this.m_nPort = 0;
                this.m_pUsername = (char*)Module1.alh(512u);
                *(short*)this.m_pUsername = 0;
                this.m_pPassword = (char*)Module1.alh(512u);
                *(short*)this.m_pPassword = 0;
                this.m_bForceAccess = false;
                this.m_hOwner = (HWND__*)((void*)null);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public int GetReturnValue()
        {
            return this.m_nReturnValue;
        }

        public unsafe void SetVDLGShowDialog(int* pVDLGShowDialog)
        {
            this.m_pVDLGShowDialog = pVDLGShowDialog;
        }

        public void SetDialogId(int nId)
        {
            this.m_nId = nId;
        }

        public void SetCamNo(int nCamNo)
        {
            this.m_nCamNo = nCamNo;
        }

        public void SetNetworkType(int nNetworkType)
        {
            this.m_nNetworkType = nNetworkType;
        }

        /// <summary>
        /// The text setters copy into the fixed buffers instead of keeping the string. They must
        /// run before the form is shown, because Form_Shown reads the buffers only at that point.
        /// </summary>
        public unsafe void SetAddress(string sAddress)
        {
            CopyText(this.m_pAddress, sAddress);
        }

        public void SetPort(int nPort)
        {
            this.m_nPort = nPort;
        }

        public unsafe void SetUsername(string sUsername)
        {
            CopyText(this.m_pUsername, sUsername);
        }

        public unsafe void SetPassword(string sPassword)
        {
            CopyText(this.m_pPassword, sPassword);
        }

        public void SetForceAccess(bool bForceAccess)
        {
            this.m_bForceAccess = bForceAccess;
        }

        public unsafe void SetOwner(HWND__* hOwner)
        {
            this.m_hOwner = hOwner;
        }

        /// <summary>
        /// The text buffers hold 256 characters with the terminating zero; longer text is cut.
        /// </summary>
        private static unsafe void CopyText(char* pBuffer, string sText)
        {
            // Example: a 300-character string copies indices 0 to 254 and puts the zero at index
            // 255, the last of the 256 slots. A null string throws here.
            int nLength = Math.Min(sText.Length, 255);
            for (int i = 0; i < nLength; i++)
            {
                pBuffer[i] = sText[i];
            }
            pBuffer[nLength] = '\0';
        }

        private unsafe void FreeResources()
        {
            Module1.alf((void*)this.m_pAddress);
            Module1.alf((void*)this.m_pUsername);
            Module1.alf((void*)this.m_pPassword);
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        protected override unsafe void WndProc(ref Message m)
        {
            // For message 1147 the form activates itself and brings the window returned by
            // GetWindow(handle, 6u) to the foreground. Every message, this one included, still
            // goes on to base.WndProc.
            if (m.Msg == 1147)
            {
                base.Activate();
                Module1.SetForegroundWindow(Module1.GetWindow((HWND__*)((void*)base.Handle), 6u));
            }
            base.WndProc(ref m);
        }

        protected void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(284, 262);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            base.Opacity = 0.01;
            base.ShowInTaskbar = false;
            this.Text = "RalmeLinLaunchForm";
            base.Load += new EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the dialog through the entry point handed in, keeps its result and closes. The dialog
        /// takes narrow strings, so it gets converted copies of the buffers; with no owner set (the
        /// loader mode) it is shown without one.
        /// </summary>
        private unsafe void Form_Shown(object sender, EventArgs e)
        {
            IntPtr pAddress = Marshal.StringToHGlobalAnsi(new string(this.m_pAddress));
            IntPtr pUsername = Marshal.StringToHGlobalAnsi(new string(this.m_pUsername));
            IntPtr pPassword = Marshal.StringToHGlobalAnsi(new string(this.m_pPassword));
            // Control.FromHandle gives null when the handle belongs to no control in this process,
            // and that includes an owner that was never set.
            IWin32Window oOwner = Control.FromHandle((IntPtr)this.m_hOwner);
            if (this.m_pVDLGShowDialog != null)
            {
                this.m_nReturnValue = ((delegate*<IWin32Window, int, int, int, sbyte*, int, sbyte*, sbyte*, bool, int>)this.m_pVDLGShowDialog)(oOwner, this.m_nId, this.m_nCamNo, this.m_nNetworkType, (sbyte*)pAddress, this.m_nPort, (sbyte*)pUsername, (sbyte*)pPassword, this.m_bForceAccess);
            }
            // The ANSI copies are freed as soon as the call returns, so the dialog must not keep
            // those pointers.
            Marshal.FreeHGlobal(pAddress);
            Marshal.FreeHGlobal(pUsername);
            Marshal.FreeHGlobal(pPassword);
            // Closing right after the call ends the form's showing, after which the caller can
            // read GetReturnValue.
            base.Close();
        }

        [HandleProcessCorruptedStateExceptions]
        protected unsafe override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // With A_0 true, the buffers and components are released, and base.Dispose(true) still
            // runs in the finally if FreeResources throws. With A_0 false only the base class
            // cleanup runs and the buffers are left as they are.
            if (A_0)
            {
                try
                {
                    this.FreeResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
