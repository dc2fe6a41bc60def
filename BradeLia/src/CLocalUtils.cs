using System;
using VstDefines;
using GalraRo;
using System.Windows.Forms;

class CLocalUtils : IDisposable
{
    public CLocalUtils()
    {}
    void apj()
    {
    }
    // Copy a native file server config struct into a managed server element
    unsafe public static void ConvertStruct(ref stNotifServerElement oDst, stCmsCfgFileServer* pSrc)
    {
        // Each text field is read up to its first zero byte using the system ANSI code page, so
        // the record must keep the offsets below.
        oDst.sName = new string((sbyte*)pSrc);
        oDst.sAddress = new string((sbyte*)((System.IntPtr)pSrc + 256));
        // User name starts at 516 because the 4-byte port occupies offsets 512 to 515, right after
        // the address; password follows at 516 + 256 = 772.
        oDst.sUsername = new string((sbyte*)((System.IntPtr)pSrc + 512 + 4));
        oDst.sPassword = new string((sbyte*)((System.IntPtr)pSrc + 512 + 4 + 256));
        oDst.nPort = *(int*)(((System.IntPtr)pSrc) + 512);
    }
    # region Dispose()

    // Implement IDisposable. 
    // Do not make this method virtual. 
    // A derived class should not be able to override this method. 
    public void Dispose()
    {
        Dispose(true);
        // Take this object off the finalization queue 
        // and prevent finalization code for this object 
        // from executing a second time.
        GC.SuppressFinalize(this);
    }

    // Dispose(bool disposing) executes in two distinct scenarios. 
    // If disposing equals true, the method has been called directly 
    // or indirectly by a user's code. 
    // If disposing equals false, the method has been called by the 
    // runtime from inside the finalizer. 
    protected virtual void Dispose(bool disposing)
    {
    }
    # endregion
}
