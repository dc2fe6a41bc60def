/*
 * Declares fixed-layout structs and a set of static methods. The structs' fields are marshaled
 * inline, with one-byte Ansi characters and fixed-length strings and arrays. Each method takes a
 * CVstSystemConnectionWrapper by reference and passes its nSystem value, with every other argument
 * unchanged, to a VSC-prefixed call of the same shape. Each method first tests the wrapper's
 * IsValid flag. When that flag is false the call is skipped and a fixed fallback comes back
 * instead: -1, 0, 0u or false depending on the method, or nothing for the void ones. The methods
 * keep no state of their own, so any order between calls is left to the caller.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Mail;
using System.Media;
using System.Security.Cryptography;
using VstPluginSDK;
using System.Runtime.InteropServices;



/// <summary>
/// Carries the flag and handle that every method below reads. With sequential layout, nReserved
/// sits at offset 0 and IsValid is marshaled as a single byte at offset 4. nSystem is then aligned
/// up to offset 8, giving 12 bytes, so changing IsValid's MarshalAs or the field order moves
/// nSystem. IsValid is the only gate the methods use: a wrapper with IsValid false makes every
/// method skip its call, whatever nSystem holds.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct CVstSystemConnectionWrapper
{
    /// int
    public int nReserved;

    /// bool
    [MarshalAs(UnmanagedType.I1)]
    public bool IsValid;

    /// int
    public int nSystem;
}

/// <summary>
/// ByValArray fields are laid out inline, so the struct marshals to 804 bytes. That is 4 for
/// nSourcesCount, 128 for the 32 floats, 24 and 8 for the two small state arrays, then 5 × 128 for
/// the five 32-int arrays. Any array the caller fills before passing the struct in must not be
/// shorter than its SizeConst, or marshaling throws.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct stMetersInfo
{
    /// int
    public int nSourcesCount;

    /// float[32]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public float[] nSourcesVolumes;

    /// int[6]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
    public int[] pInputStates;

    /// int[2]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
    public int[] pOutputStates;

    /// int[32]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public int[] pColorRed;

    /// int[32]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public int[] pColorGreen;

    /// int[32]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public int[] pColorBlue;

    /// int[32]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public int[] pColorOrange;

    /// int[32]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public int[] pOutputsStates;
}

/// <summary>
/// Each ByValTStr slot keeps its last byte for the terminator, so the four 16-byte fields hold at
/// most 15 characters and szDomain at most 30. Longer strings are cut off when marshaled. The slots
/// total 95 bytes, so nDhcpEnabled is aligned to offset 96 and the struct is 100 bytes.
/// GetNetworkSettings fills it and RequestCfgFullSave takes it by reference.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct stNetworkSettings
{
    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string szIP;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string szNetmask;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string szGateway;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string szDns;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=31)]
    public string szDomain;

    /// int
    public int nDhcpEnabled;
}

/// <summary>
/// The two 64-byte strings sit at offsets 0 and 64, and the two one-byte flags at 128 and 129. The
/// two 16-byte date strings follow at 130 and 146, and nFeatures is aligned from 162 up to 164, for
/// 284 bytes in all. The strings hold up to 63 and 15 characters. Both RequestLicenseInfo and
/// GetCfgLicenseInfo fill this same type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct stLicenseInfo
{
    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
    public string szProductId;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
    public string szCertificateCode;

    /// bool
    [MarshalAs(UnmanagedType.I1)]
    public bool bIsCfgLocked;

    /// bool
    [MarshalAs(UnmanagedType.I1)]
    public bool bIsGuiDisabled;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string szExpirationDate;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string szExpirationDateFull;

    /// int[30]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
    public int[] nFeatures;
}

/// <summary>
/// Holds nine ints for each of four groups, Video, Navigate, Search and Playback, in that order,
/// followed by a 256-int array. The marshaled block is therefore (4 × 9 + 256) × 4 = 1168 bytes.
/// Adding or reordering a field in any group shifts every field after it. GetCameraBandwidth fills
/// one per call, for the camera number given.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct stBandwidthInfo
{
    /// int
    public int nVideoBwTable;

    /// int
    public int nVideoBwBitrate;

    /// int
    public int nVideoBwInstanceId;

    /// int
    public int nVideoBwContext;

    /// int
    public int nVideoBwOptions;

    /// int
    public int nVideoBwLiveSubstream;

    /// int
    public int nVideoBwLevel;

    /// int
    public int nVideoBwMaxLevel;

    /// int
    public int nVideoBwCompressionPct;

    /// int
    public int nNavigateBwTable;

    /// int
    public int nNavigateBwBitrate;

    /// int
    public int nNavigateBwInstanceId;

    /// int
    public int nNavigateBwContext;

    /// int
    public int nNavigateBwOptions;

    /// int
    public int nNavigateBwLiveSubstream;

    /// int
    public int nNavigateBwLevel;

    /// int
    public int nNavigateBwMaxLevel;

    /// int
    public int nNavigateBwCompressionPct;

    /// int
    public int nSearchBwTable;

    /// int
    public int nSearchBwBitrate;

    /// int
    public int nSearchBwInstanceId;

    /// int
    public int nSearchBwContext;

    /// int
    public int nSearchBwOptions;

    /// int
    public int nSearchBwLiveSubstream;

    /// int
    public int nSearchBwLevel;

    /// int
    public int nSearchBwMaxLevel;

    /// int
    public int nSearchBwCompressionPct;

    /// int
    public int nPlaybackBwTable;

    /// int
    public int nPlaybackBwBitrate;

    /// int
    public int nPlaybackBwInstanceId;

    /// int
    public int nPlaybackBwContext;

    /// int
    public int nPlaybackBwOptions;

    /// int
    public int nPlaybackBwLiveSubstream;

    /// int
    public int nPlaybackBwLevel;

    /// int
    public int nPlaybackBwMaxLevel;

    /// int
    public int nPlaybackBwCompressionPct;

    /// int[256]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
    public int[] nDebugArray;
}

/// <summary>
/// Unlike the other structs, szProductId is a fixed-size buffer: its 36 bytes live inside the
/// struct, and the type needs an unsafe context. Reading it as text takes unsafe code, since no
/// string marshaling applies to it. The sizes of the two VstPluginSDK fields after it decide the
/// rest of the layout. RequestServerInfo takes it by reference.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public unsafe struct stServerInfo
{
    /// sbyte[]
    public fixed sbyte szProductId[36];

    /// VstPluginSDK.VmsInformation->CVmsInformation
    public VmsInformation.CVmsInformation nVmsInfo;

    /// VstPluginSDK.VstPluginVersion->VstVersion
    public VstPluginVersion.VstVersion nPluginVersion;
}

/// <summary>
/// The fields fall at offsets 0 for nAlarmSource, 4 and 5 for the two one-byte flags, 6 for szCmd
/// (16 bytes), and 22 and 86 for the two 64-byte parameters. The data ends at 150 and is padded to
/// 152 for int alignment. szCmd holds up to 15 characters and each parameter up to 63.
/// GetLastNotification fills it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct stNotificationEvent
{
    /// int
    public int nAlarmSource;

    /// bool
    [MarshalAs(UnmanagedType.I1)]
    public bool bIsCustomAlarm;

    /// bool
    [MarshalAs(UnmanagedType.I1)]
    public bool bIsDiagnosticAlarm;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string szCmd;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
    public string szParam1;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
    public string szParam2;
}

/// <summary>
/// Four ints followed by two 8-int inline arrays: 16 + 32 + 32 = 80 bytes. GetStreamProfiles fills
/// it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct stStreamProfilesDesc
{
    /// int
    public int nMaxLiveProfiles;

    /// int
    public int nMaxRecProfiles;

    /// int
    public int nDefaultLiveProfile;

    /// int
    public int nDefaultRecProfile;

    /// int[8]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
    public int[] nResolutions;

    /// int[8]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
    public int[] nBitrateLimits;
}

/// <summary>
/// The level count in the first byte, the level bytes from 1, then one 10-byte entry per level
/// from 33: 354 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct stSupportedRecordRes
{
    /// byte
    public byte nCount;

    /// byte[353]
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=353)]
    public byte[] nResolutions;
}

/// <summary>
/// The SmtpAuthMethod field is marshaled as its enum's underlying type, and its size decides where
/// every later field starts. The 256-byte address slots hold up to 255 characters and the 128-byte
/// id, password and domain slots up to 127. RequestTestEmail passes it by reference together with
/// the subject and body.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
public struct stSmtpSettings
{
    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
    public string szSmtpAddress;

    /// int
    public int nSmtpPort;

    /// bool
    [MarshalAs(UnmanagedType.I1)]
    public bool bUseSsl;

    /// VstPluginSDK.SmtpAuthMethod
    public SmtpAuthMethod eSmtpAuthMethod;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
    public string szSmtpAuthId;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
    public string szSmtpPassword;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
    public string szSmtpDomain;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
    public string szSmtpSenderAddress;

    /// bool
    [MarshalAs(UnmanagedType.I1)]
    public bool bNotificationsEnabled;

    /// sbyte[]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
    public string szNotificationEmailAddress;

    /// int
    public int nNotificationSchedule;

    /// uint
    public uint nAlarmInputsMask;

    /// uint
    public uint nAlarmOutputsMask;

    /// int
    public int nSmtpAlarmsThreshold;

    /// int
    public int nSmtpAlarmsTimeSpan;
}

internal partial class Module1
{
    /// <summary>
    /// Being void, this gives no signal when the wrapper is invalid: every ref argument keeps the
    /// value the caller put in it. Callers that must know whether anything was filled should test
    /// IsValid first.
    /// </summary>
    internal static void GetConnectionInfo(ref CVstSystemConnectionWrapper wrapper, ref int nNetworkType, ref sbyte pAddress, int nAddressDim, ref int nPort, ref sbyte pUsername, int nUsernameDim, ref sbyte pPassword, int nPasswordDim)
    {
        if (wrapper.IsValid)
        {
            // Each Dim count travels right after its ref sbyte argument and is not checked here.
            VSCGetConnectionInfo(wrapper.nSystem, ref nNetworkType, ref pAddress, nAddressDim, ref nPort, ref pUsername, nUsernameDim, ref pPassword, nPasswordDim);
        }
    }

    /// <summary>
    /// Returns -1 for an invalid wrapper; otherwise the VSCOpen result is passed through as is.
    /// Nothing here records that the system was opened, so pairing Open with Close is up to the
    /// caller.
    /// </summary>
    internal static int Open(ref CVstSystemConnectionWrapper wrapper)
    {
        return wrapper.IsValid ? VSCOpen(wrapper.nSystem) : -1;
    }

    /// <summary>
    /// Close never writes to the wrapper. IsValid therefore reads the same after the call, and a
    /// later Open on the same wrapper reaches VSCOpen again.
    /// </summary>
    internal static void Close(ref CVstSystemConnectionWrapper wrapper)
    {
        if (wrapper.IsValid)
        {
            VSCClose(wrapper.nSystem);
        }
    }

    internal static bool IsConnected(ref CVstSystemConnectionWrapper wrapper)
    {
        // The && short-circuits, so VSCbIsConnected runs only for a valid wrapper. An invalid one
        // reports false, the same as a system that is not connected.
        return wrapper.IsValid && VSCbIsConnected(wrapper.nSystem);
    }

    internal static int GetCameraCount(ref CVstSystemConnectionWrapper wrapper)
    {
        // The 0 fallback makes a loop from 0 up to the count run no times for an invalid wrapper.
        return wrapper.IsValid ? VSCGetCameraCount(wrapper.nSystem) : 0;
    }

    internal static bool GetCamera(ref CVstSystemConnectionWrapper wrapper, int nCamNo, ref sbyte pName, int nDim, ref bool bEnabled, ref bool bAbsolute, ref int nType, ref bool bUseCameraPresets)
    {
        // For an invalid wrapper nothing is written: pName, the three flags and nType all keep the
        // caller's values.
        return wrapper.IsValid && VSCGetCamera(wrapper.nSystem, nCamNo, ref pName, nDim, ref bEnabled, ref bAbsolute, ref nType, ref bUseCameraPresets);
    }

    internal static int GetCameraType(ref CVstSystemConnectionWrapper wrapper, int nCamNo)
    {
        // The invalid fallback is 0, so test IsValid when that must be told apart from a type
        // value of 0.
        return wrapper.IsValid ? VSCGetCameraType(wrapper.nSystem, nCamNo) : 0;
    }

    internal static int GetLastEnabledCamera(ref CVstSystemConnectionWrapper wrapper)
    {
        // Unlike the counts, the fallback here is -1. For example, an invalid wrapper gives -1
        // here but 0 from GetCameraCount.
        return wrapper.IsValid ? VSCGetLastEnabledCamera(wrapper.nSystem) : -1;
    }

    internal static uint GetGlobalPermissions(ref CVstSystemConnectionWrapper wrapper)
    {
        // A 0u fallback has no bits set, so any bit test on the result fails for an invalid
        // wrapper.
        return wrapper.IsValid ? VSCGetGlobalPermissions(wrapper.nSystem) : 0u;
    }

    internal static uint GetCameraPermissions(ref CVstSystemConnectionWrapper wrapper, int nCamNo)
    {
        // Per-camera form of the same rule: 0u and no bits for an invalid wrapper, whatever nCamNo
        // is.
        return wrapper.IsValid ? VSCGetCameraPermissions(wrapper.nSystem, nCamNo) : 0u;
    }

    internal static int GetPresetCount(ref CVstSystemConnectionWrapper wrapper, int nCamNo)
    {
        // 0 for an invalid wrapper, so preset enumeration yields nothing.
        return wrapper.IsValid ? VSCGetPresetCount(wrapper.nSystem, nCamNo) : 0;
    }

    internal static bool GetPreset(ref CVstSystemConnectionWrapper wrapper, int nCamNo, int nPresetNo, ref sbyte pPresetName, int nDim)
    {
        // The preset name buffer is left untouched when this returns false through the
        // short-circuit.
        return wrapper.IsValid && VSCGetPreset(wrapper.nSystem, nCamNo, nPresetNo, ref pPresetName, nDim);
    }

    internal static int GetAlarmInputCount(ref CVstSystemConnectionWrapper wrapper)
    {
        // Alarm counts fall back to -1 rather than the 0 used for cameras. A loop with i < count
        // still runs zero times, but arithmetic on the count must allow for -1.
        return wrapper.IsValid ? VSCGetAlarmInputCount(wrapper.nSystem) : -1;
    }

    internal static int GetAlarmOutputCount(ref CVstSystemConnectionWrapper wrapper)
    {
        return wrapper.IsValid ? VSCGetAlarmOutputCount(wrapper.nSystem) : -1;
    }

    internal static int GetAlarmOutputType(ref CVstSystemConnectionWrapper wrapper, int nOutputNo)
    {
        // -1 for an invalid wrapper, the same value as the alarm counts.
        return wrapper.IsValid ? VSCGetAlarmOutputType(wrapper.nSystem, nOutputNo) : -1;
    }

    internal static bool GetAlarmInputName(ref CVstSystemConnectionWrapper wrapper, int nInputNo, ref sbyte pInputName, int nDim)
    {
        return wrapper.IsValid && VSCGetAlarmInputName(wrapper.nSystem, nInputNo, ref pInputName, nDim);
    }

    internal static bool GetAlarmOutputName(ref CVstSystemConnectionWrapper wrapper, int nOutputNo, ref sbyte pOutputName, int nDim)
    {
        return wrapper.IsValid && VSCGetAlarmOutputName(wrapper.nSystem, nOutputNo, ref pOutputName, nDim);
    }

    /// <summary>
    /// Returns -1 for an invalid wrapper. Otherwise nAlarmPinType and bState reach
    /// VSCSetAlarmPinState unchanged.
    /// </summary>
    internal static int SetAlarmPinState(ref CVstSystemConnectionWrapper wrapper, int nAlarmPinNo, int nAlarmPinType, bool bState)
    {
        return wrapper.IsValid ? VSCSetAlarmPinState(wrapper.nSystem, nAlarmPinNo, nAlarmPinType, bState) : -1;
    }

    internal static bool GetAlarmPinStates(ref CVstSystemConnectionWrapper wrapper, ref uint nOutputLow, ref uint nOutputHi, ref uint nInputLow, ref uint nInputHi)
    {
        // When IsValid is false the four ref words keep the caller's values. Set them before the
        // call if they are read after a false return.
        return wrapper.IsValid && VSCGetAlarmPinStates(wrapper.nSystem, ref nOutputLow, ref nOutputHi, ref nInputLow, ref nInputHi);
    }

    internal static bool EnableBandwidthTransmission(ref CVstSystemConnectionWrapper wrapper, bool bEnable)
    {
        // false covers both an invalid wrapper and a failed VSC call; only IsValid tells the two
        // apart.
        return wrapper.IsValid && VSCEnableBandwidthTransmission(wrapper.nSystem, bEnable);
    }

    internal static bool GetMetersInfo(ref CVstSystemConnectionWrapper wrapper, ref stMetersInfo pMetersInfo)
    {
        // The struct, with its inline arrays, is passed by reference and left as the caller set it
        // when the wrapper is invalid.
        return wrapper.IsValid && VSCGetMetersInfo(wrapper.nSystem, ref pMetersInfo);
    }

    internal static uint GetServerBandwidth(ref CVstSystemConnectionWrapper wrapper)
    {
        // 0u for an invalid wrapper, which reads the same as a zero bandwidth figure.
        return wrapper.IsValid ? VSCGetServerBandwidth(wrapper.nSystem) : 0u;
    }

    internal static bool GetCameraBandwidth(ref CVstSystemConnectionWrapper wrapper, int nCamNo, ref stBandwidthInfo pBandwidthInfo)
    {
        // Fills the 1168-byte stBandwidthInfo for nCamNo only when the wrapper is valid.
        return wrapper.IsValid && VSCGetCameraBandwidth(wrapper.nSystem, nCamNo, ref pBandwidthInfo);
    }

    internal static bool GetLastNotification(ref CVstSystemConnectionWrapper wrapper, ref stNotificationEvent pNotificationEvent)
    {
        // On a false return, pNotificationEvent still holds whatever it held before, so a stale
        // event may remain in it.
        return wrapper.IsValid && VSCGetLastNotification(wrapper.nSystem, ref pNotificationEvent);
    }

    internal static bool GetStreamProfiles(ref CVstSystemConnectionWrapper wrapper, ref stStreamProfilesDesc pStreamProfilesDesc)
    {
        // Same short-circuit rule as the other struct getters.
        return wrapper.IsValid && VSCGetStreamProfiles(wrapper.nSystem, ref pStreamProfilesDesc);
    }

    internal static int RequestServerInfo(ref CVstSystemConnectionWrapper wrapper, ref stServerInfo pServerInfo)
    {
        // From here on, most Request methods share the -1 fallback for an invalid wrapper.
        return wrapper.IsValid ? VSCRequestServerInfo(wrapper.nSystem, ref pServerInfo) : -1;
    }

    internal static int RequestServerDetails(ref CVstSystemConnectionWrapper wrapper, ref sbyte pCamPackVersion, int nDim)
    {
        // The version text goes into pCamPackVersion, bounded by nDim, and only when the wrapper
        // is valid.
        return wrapper.IsValid ? VSCRequestServerDetails(wrapper.nSystem, ref pCamPackVersion, nDim) : -1;
    }

    internal static int RequestTestEmail(ref CVstSystemConnectionWrapper wrapper, ref stSmtpSettings pSmtpSettings, ref sbyte pSubject, ref sbyte pBody, ref short nSmtpErrorCode)
    {
        // nSmtpErrorCode is only set through the VSC call. After a -1 from an invalid wrapper it
        // still holds the caller's value.
        return wrapper.IsValid ? VSCRequestTestEmail(wrapper.nSystem, ref pSmtpSettings, ref pSubject, ref pBody, ref nSmtpErrorCode) : -1;
    }

    internal static int RequestLicenseInfo(ref CVstSystemConnectionWrapper wrapper, ref stLicenseInfo pLicenseInfo, IntPtr pRegInfo)
    {
        // pRegInfo is passed on as a raw IntPtr and is neither inspected nor allocated here.
        return wrapper.IsValid ? VSCRequestLicenseInfo(wrapper.nSystem, ref pLicenseInfo, pRegInfo) : -1;
    }

    internal static int RequestLicenseUpdate(ref CVstSystemConnectionWrapper wrapper, int nUpdateType, ref sbyte pActivationCode, ref sbyte pRemovalCode, int nRemovalCodeDim)
    {
        // nUpdateType and the activation text are forwarded. pRemovalCode is bounded by
        // nRemovalCodeDim.
        return wrapper.IsValid ? VSCRequestLicenseUpdate(wrapper.nSystem, nUpdateType, ref pActivationCode, ref pRemovalCode, nRemovalCodeDim) : -1;
    }

    internal static int RequestActivateByPhone(ref CVstSystemConnectionWrapper wrapper, ref sbyte pCertificateCode, ref sbyte pActivationCode1, ref sbyte pActivationCode2)
    {
        // All three code arguments are passed by reference, in the order given.
        return wrapper.IsValid ? VSCRequestActivateByPhone(wrapper.nSystem, ref pCertificateCode, ref pActivationCode1, ref pActivationCode2) : -1;
    }

    internal static int RequestActivateOnline(ref CVstSystemConnectionWrapper wrapper, ref sbyte pCertificateCode, bool bUpdateRegistration, ref sbyte pFirstName, ref sbyte pLastName, ref sbyte pEmail, ref sbyte pCompany, ref sbyte pPhoneNumber, ref sbyte pAddress, ref sbyte pCity, ref sbyte pCountry, ref sbyte pState, ref sbyte pZipCode, ref sbyte pPurchasedFrom)
    {
        // bUpdateRegistration and every contact field are forwarded in this exact order. Because
        // the VSC call is positional, swapping two ref sbyte arguments at a call site would not be
        // caught by the compiler.
        return wrapper.IsValid ? VSCRequestActivateOnline(wrapper.nSystem, ref pCertificateCode, bUpdateRegistration, ref pFirstName, ref pLastName, ref pEmail, ref pCompany, ref pPhoneNumber, ref pAddress, ref pCity, ref pCountry, ref pState, ref pZipCode, ref pPurchasedFrom) : -1;
    }

    internal static int RequestRemoveByPhone(ref CVstSystemConnectionWrapper wrapper, ref sbyte pCertificateCode, ref sbyte pActivationCode1, ref sbyte pActivationCode2, ref sbyte pConfirmationCode, int nConfirmationCodeDim)
    {
        // Only the confirmation code carries a size, nConfirmationCodeDim. The other three codes
        // are passed without one.
        return wrapper.IsValid ? VSCRequestRemoveByPhone(wrapper.nSystem, ref pCertificateCode, ref pActivationCode1, ref pActivationCode2, ref pConfirmationCode, nConfirmationCodeDim) : -1;
    }

    internal static int RequestRemoveOnline(ref CVstSystemConnectionWrapper wrapper, ref sbyte pCertificateCode)
    {
        // -1 for an invalid wrapper, otherwise the VSC result.
        return wrapper.IsValid ? VSCRequestRemoveOnline(wrapper.nSystem, ref pCertificateCode) : -1;
    }

    internal static int RequestValidateOnline(ref CVstSystemConnectionWrapper wrapper, ref sbyte pCertificateCode)
    {
        // Same shape as RequestRemoveOnline: a single certificate code and the -1 fallback.
        return wrapper.IsValid ? VSCRequestValidateOnline(wrapper.nSystem, ref pCertificateCode) : -1;
    }

    internal static int RequestSupportedRecordRes(ref CVstSystemConnectionWrapper wrapper, int nCamNo, ref stSupportedRecordRes pSupportedRecordRes)
    {
        // Fills the 354-byte stSupportedRecordRes for nCamNo when valid.
        return wrapper.IsValid ? VSCRequestSupportedRecordRes(wrapper.nSystem, nCamNo, ref pSupportedRecordRes) : -1;
    }

    internal static int RequestFirstCertificate(ref CVstSystemConnectionWrapper wrapper, ref sbyte pCertificateCode, int nDim, IntPtr pCounters)
    {
        // This code keeps no cursor and does not require RequestFirstCertificate before
        // RequestNextCertificate. pCounters is forwarded unchanged.
        return wrapper.IsValid ? VSCRequestFirstCertificate(wrapper.nSystem, ref pCertificateCode, nDim, pCounters) : -1;
    }

    internal static int RequestNextCertificate(ref CVstSystemConnectionWrapper wrapper, ref sbyte pCertificateCode, int nDim, IntPtr pCounters)
    {
        // Uses the same arguments and fallback as RequestFirstCertificate.
        return wrapper.IsValid ? VSCRequestNextCertificate(wrapper.nSystem, ref pCertificateCode, nDim, pCounters) : -1;
    }

    internal static int RequestCfgAccess(ref CVstSystemConnectionWrapper wrapper, bool bWizardMode)
    {
        // No record is kept here of whether configuration access was granted, so releasing it
        // later is the caller's duty.
        return wrapper.IsValid ? VSCRequestCfgAccess(wrapper.nSystem, bWizardMode) : -1;
    }

    internal static int RequestCfgAccessForce(ref CVstSystemConnectionWrapper wrapper, bool bWizardMode)
    {
        // Differs from RequestCfgAccess only in the VSC call it reaches.
        return wrapper.IsValid ? VSCRequestCfgAccessForce(wrapper.nSystem, bWizardMode) : -1;
    }

    internal static int ReleaseCfgAccess(ref CVstSystemConnectionWrapper wrapper)
    {
        // Returns -1 for an invalid wrapper, even when access was earlier taken through a valid
        // one.
        return wrapper.IsValid ? VSCReleaseCfgAccess(wrapper.nSystem) : -1;
    }

    internal static int RequestCfgFull(ref CVstSystemConnectionWrapper wrapper)
    {
        // -1 for an invalid wrapper, otherwise the VSC result.
        return wrapper.IsValid ? VSCRequestCfgFull(wrapper.nSystem) : -1;
    }

    internal static bool GetCfgFile(ref CVstSystemConnectionWrapper wrapper, ref sbyte pConfigFileName, int nDim)
    {
        // The file name buffer is bounded by nDim and stays untouched on an invalid wrapper.
        return wrapper.IsValid && VSCGetCfgFile(wrapper.nSystem, ref pConfigFileName, nDim);
    }

    internal static int GetCfgBrandCount(ref CVstSystemConnectionWrapper wrapper)
    {
        // The configuration counts return 0 when invalid, so index loops over brands,
        // calibrations, protocols and video sources run no times.
        return wrapper.IsValid ? VSCGetCfgBrandCount(wrapper.nSystem) : 0;
    }

    internal static bool GetCfgBrand(ref CVstSystemConnectionWrapper wrapper, int nIndex, ref int nBrandId, ref sbyte pBrandName, int nDim, ref bool bNetworkCam, ref bool bPtzCam, ref bool bFixedCam)
    {
        // nIndex counts positions up to GetCfgBrandCount. GetCfgBrandById below looks a brand up
        // by nBrandId instead.
        return wrapper.IsValid && VSCGetCfgBrand(wrapper.nSystem, nIndex, ref nBrandId, ref pBrandName, nDim, ref bNetworkCam, ref bPtzCam, ref bFixedCam);
    }

    internal static bool GetCfgBrandById(ref CVstSystemConnectionWrapper wrapper, int nBrandId, ref sbyte pBrandName, int nDim, ref bool bNetworkCam, ref bool bPtzCam, ref bool bFixedCam)
    {
        return wrapper.IsValid && VSCGetCfgBrandById(wrapper.nSystem, nBrandId, ref pBrandName, nDim, ref bNetworkCam, ref bPtzCam, ref bFixedCam);
    }

    internal static int GetCfgCalibrationCount(ref CVstSystemConnectionWrapper wrapper)
    {
        return wrapper.IsValid ? VSCGetCfgCalibrationCount(wrapper.nSystem) : 0;
    }

    internal static bool GetCfgCalibration(ref CVstSystemConnectionWrapper wrapper, int nIndex, ref int nModelId, ref int nBrandId, ref sbyte pCalibrationName, int nDim, ref bool bPtzCam, ref bool bFixedCam, ref int nFlags, ref short nTiltCorrection, ref int nProtocolCount, IntPtr pProtocolArray)
    {
        // nProtocolCount is passed by reference and pProtocolArray as a raw IntPtr. Neither is
        // sized or allocated here.
        return wrapper.IsValid && VSCGetCfgCalibration(wrapper.nSystem, nIndex, ref nModelId, ref nBrandId, ref pCalibrationName, nDim, ref bPtzCam, ref bFixedCam, ref nFlags, ref nTiltCorrection, ref nProtocolCount, pProtocolArray);
    }

    internal static int GetCfgProtocolCount(ref CVstSystemConnectionWrapper wrapper)
    {
        return wrapper.IsValid ? VSCGetCfgProtocolCount(wrapper.nSystem) : 0;
    }

    internal static bool GetCfgProtocol(ref CVstSystemConnectionWrapper wrapper, int nIndex, ref int nProtocolId, ref sbyte pProtocolName, int nDim, ref bool bIsAsynchronous, ref bool bPtzCam, ref bool bFixedCam)
    {
        // Index-based lookup that returns the matching nProtocolId. GetCfgProtocolById takes the
        // id directly.
        return wrapper.IsValid && VSCGetCfgProtocol(wrapper.nSystem, nIndex, ref nProtocolId, ref pProtocolName, nDim, ref bIsAsynchronous, ref bPtzCam, ref bFixedCam);
    }

    internal static bool GetCfgProtocolById(ref CVstSystemConnectionWrapper wrapper, int nProtocolId, ref sbyte pProtocolName, int nDim, ref bool bIsAsynchronous, ref bool bPtzCam, ref bool bFixedCam)
    {
        return wrapper.IsValid && VSCGetCfgProtocolById(wrapper.nSystem, nProtocolId, ref pProtocolName, nDim, ref bIsAsynchronous, ref bPtzCam, ref bFixedCam);
    }

    internal static int GetCfgVideoSourceCount(ref CVstSystemConnectionWrapper wrapper)
    {
        return wrapper.IsValid ? VSCGetCfgVideoSourceCount(wrapper.nSystem) : 0;
    }

    internal static bool GetCfgVideoSource(ref CVstSystemConnectionWrapper wrapper, int nIndex, ref sbyte pVideoSourceName, int nDim)
    {
        // The name buffer is bounded by nDim.
        return wrapper.IsValid && VSCGetCfgVideoSource(wrapper.nSystem, nIndex, ref pVideoSourceName, nDim);
    }

    internal static bool GetCfgPorts(ref CVstSystemConnectionWrapper wrapper, ref int nControlPort, ref int nStreamPort, ref int nRtspPort, ref int nHttpPort)
    {
        // All four ports stay as the caller set them on a false return.
        return wrapper.IsValid && VSCGetCfgPorts(wrapper.nSystem, ref nControlPort, ref nStreamPort, ref nRtspPort, ref nHttpPort);
    }

    internal static bool GetNetworkSettings(ref CVstSystemConnectionWrapper wrapper, ref stNetworkSettings pNetworkSettings)
    {
        return wrapper.IsValid && VSCGetNetworkSettings(wrapper.nSystem, ref pNetworkSettings);
    }

    internal static bool GetCfgLicenseInfo(ref CVstSystemConnectionWrapper wrapper, ref stLicenseInfo pLicenseInfo)
    {
        return wrapper.IsValid && VSCGetCfgLicenseInfo(wrapper.nSystem, ref pLicenseInfo);
    }

    internal static int RequestCfgFullSave(ref CVstSystemConnectionWrapper wrapper, ref sbyte pConfigFileName, bool bSaveNetworkSettings, int nControlPort, int nStreamPort, int nRtspPort, int nHttpPort, ref stNetworkSettings pNetworkSettings)
    {
        // The four ports and pNetworkSettings are forwarded even when bSaveNetworkSettings is
        // false.
        return wrapper.IsValid ? VSCRequestCfgFullSave(wrapper.nSystem, ref pConfigFileName, bSaveNetworkSettings, nControlPort, nStreamPort, nRtspPort, nHttpPort, ref pNetworkSettings) : -1;
    }

    internal static int ChangeVideoSource(ref CVstSystemConnectionWrapper wrapper, bool bVideoEnabled, int nCamConnectionType, int nLocalSourceNo, int nProtocol, ref sbyte pNetworkAddress, ushort nNetworkPort, ref sbyte pNetworkUsername, ref sbyte pNetworkPassword, ref sbyte pRtspLiveUrl, bool bRtspUseRecStream, ref sbyte pRtspRecUrl, int nLocalVideoFormat, int nNetCamLiveStreamProfile, int nNetServerLiveStreamProfile, bool bNetCamUseRecStream, int nNetCamRecStreamProfile, bool bNetServerUseRecStream, int nNetServerRecStreamProfile, int nNetServerNo, int nNetCamStreamID, int nNetServerStreamID)
    {
        // nNetworkPort is a ushort, so a port held as int must be cast, and values above 65535
        // cannot be expressed. Every argument after nSystem keeps its position in the VSC call.
        return wrapper.IsValid ? VSCChangeVideoSource(wrapper.nSystem, bVideoEnabled, nCamConnectionType, nLocalSourceNo, nProtocol, ref pNetworkAddress, nNetworkPort, ref pNetworkUsername, ref pNetworkPassword, ref pRtspLiveUrl, bRtspUseRecStream, ref pRtspRecUrl, nLocalVideoFormat, nNetCamLiveStreamProfile, nNetServerLiveStreamProfile, bNetCamUseRecStream, nNetCamRecStreamProfile, bNetServerUseRecStream, nNetServerRecStreamProfile, nNetServerNo, nNetCamStreamID, nNetServerStreamID) : -1;
    }

    internal static int VideoAdjust(ref CVstSystemConnectionWrapper wrapper, int nSourceNo, bool bChangeBrightness, int nBrightness, bool bChangeContrast, int nContrast, bool bChangeSaturation, int nSaturation)
    {
        // Each bChange flag travels just before its value, so a value is forwarded even when its
        // flag is false.
        return wrapper.IsValid ? VSCVideoAdjust(wrapper.nSystem, nSourceNo, bChangeBrightness, nBrightness, bChangeContrast, nContrast, bChangeSaturation, nSaturation) : -1;
    }

    internal static int ChangePtzSettings(ref CVstSystemConnectionWrapper wrapper, int nCamNo, bool bEnable, int nProtocol, int nCalibration, int nPtzMode, int nPort, int nCamID, int nBaudRate, int nParity, int nDataBits, int nStopBits, int nFlowControl, ref sbyte pNetworkAddress, ushort nNetworkPort, ref sbyte pNetworkUsername, ref sbyte pNetworkPassword, int nCamConnectionType, int nNetServerNo, int nNetCamStreamID, int nNetServerStreamID, ushort nNetworkDataPort)
    {
        // nPort is an int, while nNetworkPort and nNetworkDataPort are ushort, so the two kinds of
        // port take different types at the call site.
        return wrapper.IsValid ? VSCChangePtzSettings(wrapper.nSystem, nCamNo, bEnable, nProtocol, nCalibration, nPtzMode, nPort, nCamID, nBaudRate, nParity, nDataBits, nStopBits, nFlowControl, ref pNetworkAddress, nNetworkPort, ref pNetworkUsername, ref pNetworkPassword, nCamConnectionType, nNetServerNo, nNetCamStreamID, nNetServerStreamID, nNetworkDataPort) : -1;
    }

    internal static int TestMotionDetector(ref CVstSystemConnectionWrapper wrapper, int nCamNo, bool bEnable, ref byte pSensibilityArray, ref byte pMotionLevelArray)
    {
        // Both byte arguments are passed by reference to their first element, and nothing here
        // checks their lengths.
        return wrapper.IsValid ? VSCTestMotionDetector(wrapper.nSystem, nCamNo, bEnable, ref pSensibilityArray, ref pMotionLevelArray) : -1;
    }

    internal static int TestWatchdog(ref CVstSystemConnectionWrapper wrapper)
    {
        // -1 for an invalid wrapper, otherwise the VSC result.
        return wrapper.IsValid ? VSCTestWatchdog(wrapper.nSystem) : -1;
    }

    internal static int PtzPresetStore(ref CVstSystemConnectionWrapper wrapper, int nCamNo, int nPresetNo)
    {
        // Takes only the camera and preset numbers.
        return wrapper.IsValid ? VSCPtzPresetStore(wrapper.nSystem, nCamNo, nPresetNo) : -1;
    }

    internal static int PtzPresetTest(ref CVstSystemConnectionWrapper wrapper, int nCamNo, int nPresetNo, float nPanPos, float nTiltPos, float nZoomPos)
    {
        // The pan, tilt and zoom floats are forwarded unchanged with the preset number.
        return wrapper.IsValid ? VSCPtzPresetTest(wrapper.nSystem, nCamNo, nPresetNo, nPanPos, nTiltPos, nZoomPos) : -1;
    }

    internal static int PtzTourTestStart(ref CVstSystemConnectionWrapper wrapper, int nCamNo, bool bUseIntermediateSteps, int nPresetCount, ref int pPresetNoArray)
    {
        // nPresetCount is forwarded next to the reference to pPresetNoArray's first element. This
        // code does not check that the two agree.
        return wrapper.IsValid ? VSCPtzTourTestStart(wrapper.nSystem, nCamNo, bUseIntermediateSteps, nPresetCount, ref pPresetNoArray) : -1;
    }

    internal static int PtzTourTestStop(ref CVstSystemConnectionWrapper wrapper, int nCamNo)
    {
        // Takes only nCamNo, so the stop call is made per camera; nothing here tracks which tours
        // were started.
        return wrapper.IsValid ? VSCPtzTourTestStop(wrapper.nSystem, nCamNo) : -1;
    }
}
