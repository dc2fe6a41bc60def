/*
 * Wraps a CVstSystemConnectionWrapper by forwarding to native VSC functions with the struct's
 * nSystem field as the first argument. The calls cover connection setup, open, close and status;
 * camera and permission queries; alarm counts; and server, license, activation and certificate
 * requests. Unlike the other wrappers in this document, the guard reads b->IsValid rather than
 * comparing a field with zero. When IsValid is false, no native call is made and a default comes
 * back: false for bool queries, 0 for bbw, bbx and bby, and -1 for every other int wrapper. Text
 * arguments are narrow-character pointers passed through unchanged.
 */
using System.Runtime.InteropServices;
using Vst;

/// <summary>
/// CVstSystemConnectionWrapper
/// </summary>

unsafe internal partial class Module1
{
    /// <summary>
    /// VSCSetConnectionInfo
    /// </summary>
    internal static unsafe void bbr(CVstSystemConnectionWrapper* b, int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, [MarshalAs(UnmanagedType.U1)] bool bLogConnectEvent, [MarshalAs(UnmanagedType.U1)] bool bReceiveNotifications)
    {
        // The two bool flags are marshalled as single bytes. When IsValid is false the whole setup
        // is dropped silently, and bbs on the same instance returns -1 as well.
        if (b->IsValid)
            VSCSetConnectionInfo(b->nSystem, nNetworkType, pAddress, nPort, pUsername, pPassword, bLogConnectEvent, bReceiveNotifications);
    }

    /// <summary>
    /// VSCOpen
    /// </summary>
    internal static unsafe int bbs(CVstSystemConnectionWrapper* b)
    {
        // -1 marks the invalid instance; any other value is what VSCOpen returned.
        if (!b->IsValid)
            return -1;

        return VSCOpen(b->nSystem);
    }

    /// <summary>
    /// VSCClose
    /// </summary>
    internal static unsafe void bbt(CVstSystemConnectionWrapper* b)
    {
        if (b->IsValid)
            VSCClose(b->nSystem);
    }

    /// <summary>
    /// VSCbIsConnected
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bbu(CVstSystemConnectionWrapper* b)
    {
        // false covers both a connection that is not up and an invalid instance.
        if (!b->IsValid)
            return false;

        return VSCbIsConnected(b->nSystem);
    }

    /// <summary>
    /// VSCGetCamera
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bbv(CVstSystemConnectionWrapper* b, int nCamNo, sbyte* pName, int nDim, bool* bEnabled, bool* bAbsolute, int* nType, bool* bUseCameraPresets)
    {
        // bEnabled, bAbsolute and bUseCameraPresets are C# bool pointers, one byte each, written
        // only by the native call. On the invalid path none of the outputs, including pName and
        // nType, is touched.
        if (!b->IsValid)
            return false;

        return VSCGetCamera(b->nSystem, nCamNo, pName, nDim, bEnabled, bAbsolute, nType, bUseCameraPresets);
    }

    /// <summary>
    /// VSCGetCameraType
    /// </summary>
    internal static unsafe int bbw(CVstSystemConnectionWrapper* b, int nCamNo)
    {
        // This returns 0 rather than -1, so a camera type of 0 from this wrapper may just mean the
        // instance is invalid.
        if (!b->IsValid)
            return 0;

        return VSCGetCameraType(b->nSystem, nCamNo);
    }

    /// <summary>
    /// VSCGetGlobalPermissions
    /// </summary>
    internal static unsafe uint bbx(CVstSystemConnectionWrapper* b)
    {
        // The result is a uint. On the invalid path it is 0, with no bits set.
        if (!b->IsValid)
            return 0;

        return VSCGetGlobalPermissions(b->nSystem);
    }

    /// <summary>
    /// VSCGetCameraPermissions
    /// </summary>
    internal static unsafe uint bby(CVstSystemConnectionWrapper* b, int nCamNo)
    {
        // This gives the same 0 default for per-camera permissions, whatever nCamNo is.
        if (!b->IsValid)
            return 0;

        return VSCGetCameraPermissions(b->nSystem, nCamNo);
    }

    /// <summary>
    /// VSCGetAlarmInputCount
    /// </summary>
    internal static unsafe int bbz(CVstSystemConnectionWrapper* b)
    {
        // Returning -1 keeps the invalid case apart from a real count of 0 alarm inputs. bca does
        // the same for outputs.
        if (!b->IsValid)
            return -1;

        return VSCGetAlarmInputCount(b->nSystem);
    }

    /// <summary>
    /// VSCGetAlarmOutputCount
    /// </summary>
    internal static unsafe int bca(CVstSystemConnectionWrapper* b)
    {
        if (!b->IsValid)
            return -1;

        return VSCGetAlarmOutputCount(b->nSystem);
    }

    /// <summary>
    /// VSCGetStreamProfiles
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bcb(CVstSystemConnectionWrapper* b, stStreamProfilesDesc* pStreamProfilesDesc)
    {
        // The native call fills pStreamProfilesDesc. On the false guard path it keeps its prior
        // contents.
        if (!b->IsValid)
            return false;

        return VSCGetStreamProfiles(b->nSystem, pStreamProfilesDesc);
    }

    /// <summary>
    /// VSCRequestServerInfo
    /// </summary>
    internal static unsafe int bcc(CVstSystemConnectionWrapper* b, stServerInfo* pServerInfo)
    {
        if (!b->IsValid)
            return -1;

        // pServerInfo is an output struct filled only when the native request runs.
        return VSCRequestServerInfo(b->nSystem, pServerInfo);
    }

    /// <summary>
    /// VSCRequestServerDetails
    /// </summary>
    internal static unsafe int bcd(CVstSystemConnectionWrapper* b, sbyte* pCamPackVersion, int nDim)
    {
        if (!b->IsValid)
            return -1;

        // pCamPackVersion is a caller buffer whose size goes along as nDim.
        return VSCRequestServerDetails(b->nSystem, pCamPackVersion, nDim);
    }

    /// <summary>
    /// VSCRequestTestEmail
    /// </summary>
    internal static unsafe int bce(CVstSystemConnectionWrapper* b, stSmtpSettings* pSmtpSettings, sbyte* pSubject, sbyte* pBody, short* nSmtpErrorCode)
    {
        if (!b->IsValid)
            return -1;

        // Besides the int result, the native call can report a separate code through the short
        // pointer nSmtpErrorCode.
        return VSCRequestTestEmail(b->nSystem, pSmtpSettings, pSubject, pBody, nSmtpErrorCode);
    }

    /// <summary>
    /// VSCRequestLicenseInfo
    /// </summary>
    internal static unsafe int bcf(CVstSystemConnectionWrapper* b, stLicenseInfo* pLicenseInfo, stRegInfo* pRegInfo)
    {
        if (!b->IsValid)
            return -1;

        // Two output structs are passed together, and neither is written on the invalid path.
        return VSCRequestLicenseInfo(b->nSystem, pLicenseInfo, pRegInfo);
    }

    /// <summary>
    /// VSCRequestActivateByPhone
    /// </summary>
    internal static unsafe int bcg(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode, sbyte* pActivationCode1, sbyte* pActivationCode2)
    {
        if (!b->IsValid)
            return -1;

        // The certificate code and two activation codes are all inputs passed as given.
        return VSCRequestActivateByPhone(b->nSystem, pCertificateCode, pActivationCode1, pActivationCode2);
    }

    /// <summary>
    /// VSCRequestActivateOnline
    /// </summary>
    internal static unsafe int bch(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode, [MarshalAs(UnmanagedType.U1)] bool bUpdateRegistration, sbyte* pFirstName, sbyte* pLastName, sbyte* pEmail, sbyte* pCompany, sbyte* pPhoneNumber,
        sbyte* pAddress, sbyte* pCity, sbyte* pCountry, sbyte* pState, sbyte* pZipCode, sbyte* pPurchasedFrom)
    {
        if (!b->IsValid)
            return -1;

        // Twelve text pointers and bUpdateRegistration go straight through in declared order, and
        // none is checked for null here.
        return VSCRequestActivateOnline(b->nSystem, pCertificateCode, bUpdateRegistration, pFirstName, pLastName, pEmail, pCompany, pPhoneNumber,
            pAddress, pCity, pCountry, pState, pZipCode, pPurchasedFrom);
    }

    /// <summary>
    /// VSCRequestRemoveByPhone
    /// </summary>
    internal static unsafe int bci(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode, sbyte* pActivationCode1, sbyte* pActivationCode2, sbyte* pConfirmationCode, int nConfirmationCodeDim)
    {
        if (!b->IsValid)
            return -1;

        // pConfirmationCode is an output buffer sized by nConfirmationCodeDim. The other three
        // codes are inputs.
        return VSCRequestRemoveByPhone(b->nSystem, pCertificateCode, pActivationCode1, pActivationCode2, pConfirmationCode, nConfirmationCodeDim);
    }

    /// <summary>
    /// VSCRequestRemoveOnline
    /// </summary>
    internal static unsafe int bcj(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode)
    {
        if (!b->IsValid)
            return -1;

        // bcj and bck share the same single-certificate-code signature and differ only in which
        // native request they forward to.
        return VSCRequestRemoveOnline(b->nSystem, pCertificateCode);
    }

    /// <summary>
    /// VSCRequestValidateOnline
    /// </summary>
    internal static unsafe int bck(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode)
    {
        if (!b->IsValid)
            return -1;

        return VSCRequestValidateOnline(b->nSystem, pCertificateCode);
    }

    /// <summary>
    /// VSCRequestSupportedRecordRes
    /// </summary>
    internal static unsafe int bcl(CVstSystemConnectionWrapper* b, int nCamNo, stSupportedRecordRes* pSupportedRecordRes)
    {
        if (!b->IsValid)
            return -1;

        return VSCRequestSupportedRecordRes(b->nSystem, nCamNo, pSupportedRecordRes);
    }

    /// <summary>
    /// VSCRequestFirstCertificate
    /// </summary>
    internal static unsafe int bcm(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode, int nDim, int* pCounters)
    {
        if (!b->IsValid)
            return -1;

        // bcm and bcn have identical signatures and forward to the First and Next native
        // certificate requests, each with a code buffer of nDim and the int pointer pCounters.
        return VSCRequestFirstCertificate(b->nSystem, pCertificateCode, nDim, pCounters);
    }

    /// <summary>
    /// VSCRequestNextCertificate
    /// </summary>
    internal static unsafe int bcn(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode, int nDim, int* pCounters)
    {
        if (!b->IsValid)
            return -1;

        return VSCRequestNextCertificate(b->nSystem, pCertificateCode, nDim, pCounters);
    }
}
