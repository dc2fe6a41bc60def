/*
 * Answers permission questions by reading raw bytes of a CUserPermissionManager at fixed offsets:
 * a global flag word at offset 4, 32 per-camera flag words from offset 8, and 32 per-camera bytes
 * from offset 136. Single-camera predicates combine these. The Any* helpers scan cameras 0–31 with
 * them, and the Find* helpers try a preferred camera before scanning. CanOpenDialog and
 * HasAnyDialogPermission map dialog numbers onto those checks. The remaining helpers are separate:
 * fixed colour palettes, rounding and logarithms, row-aligned buffer allocation through apd and
 * apc, resolution bucketing, PSNR, and forwarding RGB-to-YV12 conversions.
 */
using System;
using GalraRo;

internal partial class Module1
{
	/// <summary>
	/// Passes only when all four hold: the camera's byte at 136+nCamNo is nonzero, bit 1 of the
	/// global word is set, and bits 0 and 6 of the camera's word are set. For example, camera 3
	/// reads byte 139 and the uint at 8+12=20. nCamNo is not range-checked, and the offsets stay
	/// inside the two arrays only for 0–31, since 8+32*4 = 136, where the byte array begins.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamPermittedBit6(CUserPermissionManager* b, int nCamNo)
	{
		return *((byte*) b + nCamNo + 136) != 0 && ((*(int*) ((byte*) b + 4) >> 1) & 1) != 0 && (*(uint*) ((byte*) b + nCamNo * 4 + 8) & 1) != 0 && ((*(uint*) ((byte*) b + nCamNo * 4 + 8) >> 6) & 1) != 0;
	}

	/// <summary>
	/// Same four-part test as IsCamPermittedBit6, but the last condition is bit 7 of the camera's
	/// word.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamPermittedBit7(CUserPermissionManager* b, int nCamNo)
	{
		return *((byte*) b + nCamNo + 136) != 0 && ((*(int*) ((byte*) b + 4) >> 1) & 1) != 0 && (*(uint*) ((byte*) b + nCamNo * 4 + 8) & 1) != 0 && ((*(uint*) ((byte*) b + nCamNo * 4 + 8) >> 7) & 1) != 0;
	}

	/// <summary>
	/// Base test that most per-camera checks extend with one more bit: a nonzero camera byte,
	/// global bit 1, and camera bit 0.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamPermitted(CUserPermissionManager* b, int nCamNo)
	{
		return *((byte*) b + nCamNo + 136) != 0 && ((*(int*) ((byte*) b + 4) >> 1) & 1) != 0 && (*(uint*) ((byte*) b + nCamNo * 4 + 8) & 1) != 0;
	}

	/// <summary>
	/// nCamNo is never read, so the result depends only on global bits 1 and 3 and is the same for
	/// every camera.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamGlobalBit3(CUserPermissionManager* b, int nCamNo)
	{
		uint num = (uint) *(((int*) ((byte*) b + 4) + 0));
		return (((num >> 1) & 1) != 0) && (((num >> 3) & 1) != 0);
	}

	/// <summary>
	/// The extra condition is bit 5 of the global word, not of the camera word, so it adds the same
	/// requirement for every camera.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamPermittedGlobalBit5(CUserPermissionManager* b, int nCamNo)
	{
		return *((byte*) b + nCamNo + 136) != 0 && ((*(int*) ((byte*) b + 4) >> 1) & 1) != 0 && (*(uint*) ((byte*) b + nCamNo * 4 + 8) & 1) != 0 && ((*(uint*) ((byte*) b + 4) >> 5) & 1) != 0;
	}

	/// <summary>
	/// Like IsCamPermittedGlobalBit5, but with global bit 6.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamPermittedGlobalBit6(CUserPermissionManager* b, int nCamNo)
	{
		return *((byte*) b + nCamNo + 136) != 0 && ((*(int*) ((byte*) b + 4) >> 1) & 1) != 0 && (*(uint*) ((byte*) b + nCamNo * 4 + 8) & 1) != 0 && ((*(uint*) ((byte*) b + 4) >> 6) & 1) != 0;
	}

	/// <summary>
	/// Unlike the other camera checks, this one requires global bit 0 rather than bit 1, then
	/// camera bits 0 and 1.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamPermittedBit1(CUserPermissionManager* b, int nCamNo)
	{
		return *((byte*) b + nCamNo + 136) != 0 && (*(int*) ((byte*) b + 4) & 1) != 0 && (*(uint*) ((byte*) b + nCamNo * 4 + 8) & 1) != 0 && ((*(uint*) ((byte*) b + nCamNo * 4 + 8) >> 1) & 1) != 0;
	}

	/// <summary>
	/// Scans cameras 0 through 31 in order and returns at the first hit, so it does up to 32
	/// checks. The other Any* helpers below use the same scan with a different predicate.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamPermittedBit1(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (IsCamPermittedBit1(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	/// <summary>
	/// Leaves the global word out: only the camera's byte and bit 0 of its word count.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamEnabled(CUserPermissionManager* b, int nCamNo)
	{
		return *((byte*) b + nCamNo + 136) != 0 && (*(uint*) ((byte*) b + nCamNo * 4 + 8) & 1) != 0;
	}

	/// <summary>
	/// Requires bit 8 of the camera word and, like IsCamEnabled, no global bit.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsCamEnabledBit8(CUserPermissionManager* b, int nCamNo)
	{
		return *((byte*) b + nCamNo + 136) != 0 && (*(uint*) ((byte*) b + nCamNo * 4 + 8) & 1) != 0 && ((*(uint*) ((byte*) b + nCamNo * 4 + 8) >> 8) & 1) != 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamEnabledBit8(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (IsCamEnabledBit8(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	/// <summary>
	/// Bit 7 is tested alone, without the bit 1 pairing that HasGlobalBit3 through HasGlobalBit6
	/// require.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasGlobalBit7(CUserPermissionManager* b)
	{
		return ((*(int*) ((byte*) b + 4) >> 7) & 1) != 0;
	}

	/// <summary>
	/// Bit 3 counts only together with bit 1. For example, a global word of 0x0A (bits 1 and 3)
	/// passes, while 0x08 fails.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasGlobalBit3(CUserPermissionManager* b)
	{
		uint num = (uint) *(((int*) ((byte*) b + 4) + 0));
		return (((num >> 1) & 1) != 0) && (((num >> 3) & 1) != 0);
	}

	/// <summary>
	/// Like HasGlobalBit3, but for bit 4; dialog 8 in CanOpenDialog uses it.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasGlobalBit4(CUserPermissionManager* b)
	{
		uint num = (uint) *(((int*) ((byte*) b + 4) + 0));
		return (((num >> 1) & 1) != 0) && (((num >> 4) & 1) != 0);
	}

	/// <summary>
	/// Like HasGlobalBit3, but for bit 5; dialog 5 uses it.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasGlobalBit5(CUserPermissionManager* b)
	{
		uint num = (uint) *(((int*) ((byte*) b + 4) + 0));
		return (((num >> 1) & 1) != 0) && (((num >> 5) & 1) != 0);
	}

	/// <summary>
	/// Like HasGlobalBit3, but for bit 6; dialog 7 uses it.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasGlobalBit6(CUserPermissionManager* b)
	{
		uint num = (uint) *(((int*) ((byte*) b + 4) + 0));
		return (((num >> 1) & 1) != 0) && (((num >> 6) & 1) != 0);
	}

	/// <summary>
	/// True when yy returns true for any camera 0–31; this is the same scan CanOpenDialog runs for
	/// dialog 9.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamForDialog9(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (yy(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	/// <summary>
	/// Scan with yz, matching dialog 4 in CanOpenDialog.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamForDialog4(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (yz(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	/// <summary>
	/// Scan with za, matching dialog 2.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamForDialog2(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (za(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	/// <summary>
	/// Scan with zb, matching dialog 3.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamForDialog3(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (zb(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamPermittedBit6(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (IsCamPermittedBit6(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamPermittedBit7(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (IsCamPermittedBit7(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	/// <summary>
	/// Identical scan to AnyCamEnabledBit8; it matches dialog 12 in CanOpenDialog.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamForDialog12(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (IsCamEnabledBit8(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	/// <summary>
	/// Scan with IsCamPermitted, matching dialog 13.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AnyCamPermitted(CUserPermissionManager* b)
	{
		int num = 0;
		do {
			if (IsCamPermitted(b, num))
			{
				return true;
			}
			num = num + 1;
		} while (num < 32);
		return false;
	}

	/// <summary>
	/// Returns true as soon as any of global bits 3–6 (each paired with bit 1) is set. Otherwise it
	/// runs the per-camera scans used for dialogs 9, 4, 2, 3, 10 and 6, in that order. Dialogs 11,
	/// 12 and 13 from CanOpenDialog do not feed this result.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasAnyDialogPermission(CUserPermissionManager* b)
	{
		if (!HasGlobalBit3(b)) {
			if (!HasGlobalBit4(b)) {
				if (!HasGlobalBit5(b)) {
					if (!HasGlobalBit6(b)) {
						// Reached only when none of the four global checks passed, so the global
						// bits alone grant nothing here.
						int num = 0;
						do {
							if (yy(b, num))
							{
								return true;
							}
							num = num + 1;
						} while (num < 32);
						int num2 = 0;
						do {
							if (yz(b, num2))
							{
								return true;
							}
							num2 = num2 + 1;
						} while (num2 < 32);
						int num3 = 0;
						do {
							if (za(b, num3))
							{
								return true;
							}
							num3 = num3 + 1;
						} while (num3 < 32);
						int num4 = 0;
						do {
							if (zb(b, num4))
							{
								return true;
							}
							num4 = num4 + 1;
						} while (num4 < 32);
						int num5 = 0;
						do {
							if (IsCamPermittedBit6(b, num5))
							{
								return true;
							}
							num5 = num5 + 1;
						} while (num5 < 32);
						int num6 = 0;
						do {
							if (IsCamPermittedBit7(b, num6))
							{
								return true;
							}
							num6 = num6 + 1;
						} while (num6 < 32);
						return false;
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Maps each dialog ID to one check. IDs 1, 8, 5 and 7 use global bits 3, 4, 5 and 6. IDs 9, 4,
	/// 2 and 3 scan with yy, yz, za and zb. ID 10 scans with IsCamPermittedBit6, 6 with
	/// IsCamPermittedBit7, 13 with IsCamPermitted, and 12 with IsCamEnabledBit8.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool CanOpenDialog(CUserPermissionManager* b, int nDialogID)
	{
		if (nDialogID == 1)
		{
			return HasGlobalBit3(b);
		}
		if (nDialogID == 8)
		{
			return HasGlobalBit4(b);
		}
		if (nDialogID == 5)
		{
			return HasGlobalBit5(b);
		}
		if (nDialogID == 7)
		{
			return HasGlobalBit6(b);
		}
		if (nDialogID == 9)
		{
			int num = 0;
			do {
				if (yy(b, num))
				{
					return true;
				}
				num = num + 1;
			} while (num < 32);
			return false;
		}
		if (nDialogID == 4)
		{
			int num2 = 0;
			do {
				if (yz(b, num2))
				{
					return true;
				}
				num2 = num2 + 1;
			} while (num2 < 32);
			return false;
		}
		if (nDialogID == 2)
		{
			int num3 = 0;
			do {
				if (za(b, num3))
				{
					return true;
				}
				num3 = num3 + 1;
			} while (num3 < 32);
			return false;
		}
		if (nDialogID == 3)
		{
			int num4 = 0;
			do {
				if (zb(b, num4))
				{
					return true;
				}
				num4 = num4 + 1;
			} while (num4 < 32);
			return false;
		}
		if (nDialogID == 10)
		{
			int num5 = 0;
			do {
				if (IsCamPermittedBit6(b, num5))
				{
					return true;
				}
				num5 = num5 + 1;
			} while (num5 < 32);
			return false;
		}
		if (nDialogID == 6)
		{
			int num6 = 0;
			do {
				if (IsCamPermittedBit7(b, num6))
				{
					return true;
				}
				num6 = num6 + 1;
			} while (num6 < 32);
			return false;
		}
		if (nDialogID == 13)
		{
			int num7 = 0;
			do {
				if (IsCamPermitted(b, num7))
				{
					return true;
				}
				num7 = num7 + 1;
			} while (num7 < 32);
			return false;
		}
		if (nDialogID == 12)
		{
			int num8 = 0;
			do {
				if (IsCamEnabledBit8(b, num8))
				{
					return true;
				}
				num8 = num8 + 1;
			} while (num8 < 32);
			return false;
		}
		// ID 11 needs no permission at all; every other unlisted ID, including 0 and negatives,
		// gets false.
		return nDialogID == 11;
	}

	/// <summary>
	/// Forwards unchanged to HasAnyDialogPermission.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasDialogAccess(CUserPermissionManager* b)
	{
		return HasAnyDialogPermission(b);
	}

	/// <summary>
	/// Returns the preferred camera if za accepts it, otherwise the lowest camera 0–31 that za
	/// accepts, otherwise 0. Because 0 is also the fallback, a result of 0 alone does not show that
	/// camera 0 qualifies; calling za on the result tells the two apart. nPreferedCamNo is passed
	/// on without a range check.
	/// </summary>
	internal static unsafe int FindCamForDialog2(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (za(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (za(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Same preferred-then-scan-then-0 rule as FindCamForDialog2, using zb.
	/// </summary>
	internal static unsafe int FindCamForDialog3(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (zb(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (zb(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Same rule, using yz.
	/// </summary>
	internal static unsafe int FindCamForDialog4(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (yz(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (yz(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Same rule, using IsCamPermittedBit6.
	/// </summary>
	internal static unsafe int FindCamPermittedBit6(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (IsCamPermittedBit6(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (IsCamPermittedBit6(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Same rule, using yy.
	/// </summary>
	internal static unsafe int FindCamForDialog9(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (yy(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (yy(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Same rule, using IsCamPermittedBit7.
	/// </summary>
	internal static unsafe int FindCamPermittedBit7(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (IsCamPermittedBit7(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (IsCamPermittedBit7(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Same rule, using IsCamPermitted.
	/// </summary>
	internal static unsafe int FindCamPermitted(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (IsCamPermitted(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (IsCamPermitted(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// IsCamGlobalBit3 ignores the camera number, so this returns nPreferedCamNo when global bits 1
	/// and 3 are set and 0 otherwise. The scan can never pick a different camera.
	/// </summary>
	internal static unsafe int FindCamGlobalBit3(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (IsCamGlobalBit3(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (IsCamGlobalBit3(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Same rule, using IsCamPermittedGlobalBit6, whose extra bit is global.
	/// </summary>
	internal static unsafe int FindCamPermittedGlobalBit6(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (IsCamPermittedGlobalBit6(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (IsCamPermittedGlobalBit6(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Same rule, using IsCamEnabledBit8.
	/// </summary>
	internal static unsafe int FindCamEnabledBit8(CUserPermissionManager* b, int nPreferedCamNo)
	{
		if (IsCamEnabledBit8(b, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int num = 0;
		do {
			if (IsCamEnabledBit8(b, num))
			{
				return num;
			}
			num = num + 1;
		} while (num < 32);
		return 0;
	}

	/// <summary>
	/// Writes one palette entry for nColor 0–15 into three caller-supplied bytes; any other value
	/// gets the same output as 0. The writes go through sbyte casts, so the stored bits are the
	/// two's-complement pattern: -1 lands as 255, -64 as 192 and -128 as 128.
	/// </summary>
	internal static unsafe void GetColorRGB24(int nColor, byte* r, byte* g, byte* b)
	{
		switch (nColor)
		{
		case 0:
			*(((sbyte*) r)) = 0;
			*(((sbyte*) g)) = 0;
			*(((sbyte*) b)) = 0;
			break;
		case 1:
			*(((sbyte*) r)) = -1;
			*(((sbyte*) g)) = -1;
			*(((sbyte*) b)) = -1;
			break;
		case 2:
			*(((sbyte*) r)) = -1;
			*(((sbyte*) g)) = 0;
			*(((sbyte*) b)) = 0;
			break;
		case 3:
			*(((sbyte*) r)) = 0;
			*(((sbyte*) g)) = -1;
			*(((sbyte*) b)) = 0;
			break;
		case 4:
			*(((sbyte*) r)) = 0;
			*(((sbyte*) g)) = 0;
			*(((sbyte*) b)) = -1;
			break;
		case 5:
			*(((sbyte*) r)) = -64;
			*(((sbyte*) g)) = -64;
			*(((sbyte*) b)) = -64;
			break;
		case 6:
			*(((sbyte*) r)) = 0;
			*(((sbyte*) g)) = -1;
			*(((sbyte*) b)) = -1;
			break;
		case 7:
			*(((sbyte*) r)) = -1;
			*(((sbyte*) g)) = 0;
			*(((sbyte*) b)) = -1;
			break;
		case 8:
			*(((sbyte*) r)) = -1;
			*(((sbyte*) g)) = -1;
			*(((sbyte*) b)) = 0;
			break;
		case 9:
			*(((sbyte*) r)) = -128;
			*(((sbyte*) g)) = -128;
			*(((sbyte*) b)) = -128;
			break;
		case 10:
			*(((sbyte*) r)) = -128;
			*(((sbyte*) g)) = 0;
			*(((sbyte*) b)) = 0;
			break;
		case 11:
			*(((sbyte*) r)) = 0;
			*(((sbyte*) g)) = -128;
			*(((sbyte*) b)) = 0;
			break;
		case 12:
			*(((sbyte*) r)) = 0;
			*(((sbyte*) g)) = 0;
			*(((sbyte*) b)) = -128;
			break;
		case 13:
			*(((sbyte*) r)) = 0;
			*(((sbyte*) g)) = -128;
			*(((sbyte*) b)) = -128;
			break;
		case 14:
			*(((sbyte*) r)) = -128;
			*(((sbyte*) g)) = 0;
			*(((sbyte*) b)) = -128;
			break;
		case 15:
			*(((sbyte*) r)) = -128;
			*(((sbyte*) g)) = -128;
			*(((sbyte*) b)) = 0;
			break;
		default:
			*(((sbyte*) r)) = 0;
			*(((sbyte*) g)) = 0;
			*(((sbyte*) b)) = 0;
			break;
		}
	}

	/// <summary>
	/// Same indices and the same sbyte-cast rule, writing Y, U and V bytes; the default matches
	/// case 0.
	/// </summary>
	internal static unsafe void GetColorYV12(int nColor, byte* y, byte* u, byte* v)
	{
		switch (nColor)
		{
		case 0:
			*(((sbyte*) y)) = 0;
			*(((sbyte*) u)) = -128;
			*(((sbyte*) v)) = -128;
			break;
		case 1:
			*(((sbyte*) y)) = -1;
			*(((sbyte*) u)) = -128;
			*(((sbyte*) v)) = -128;
			break;
		case 2:
			*(((sbyte*) y)) = 81;
			*(((sbyte*) u)) = 90;
			*(((sbyte*) v)) = -17;
			break;
		case 3:
			*(((sbyte*) y)) = -112;
			*(((sbyte*) u)) = 53;
			*(((sbyte*) v)) = 34;
			break;
		case 4:
			*(((sbyte*) y)) = 40;
			*(((sbyte*) u)) = -17;
			*(((sbyte*) v)) = 109;
			break;
		case 5:
			*(((sbyte*) y)) = -78;
			*(((sbyte*) u)) = -128;
			*(((sbyte*) v)) = -128;
			break;
		case 6:
			*(((sbyte*) y)) = -86;
			*(((sbyte*) u)) = -90;
			*(((sbyte*) v)) = 16;
			break;
		case 7:
			*(((sbyte*) y)) = 107;
			*(((sbyte*) u)) = -54;
			*(((sbyte*) v)) = -34;
			break;
		case 8:
			*(((sbyte*) y)) = -46;
			*(((sbyte*) u)) = 16;
			*(((sbyte*) v)) = -110;
			break;
		case 9:
			*(((sbyte*) y)) = 126;
			*(((sbyte*) u)) = -128;
			*(((sbyte*) v)) = -128;
			break;
		case 10:
			*(((sbyte*) y)) = 49;
			*(((sbyte*) u)) = 109;
			*(((sbyte*) v)) = -72;
			break;
		case 11:
			*(((sbyte*) y)) = 81;
			*(((sbyte*) u)) = 91;
			*(((sbyte*) v)) = 81;
			break;
		case 12:
			*(((sbyte*) y)) = 29;
			*(((sbyte*) u)) = -72;
			*(((sbyte*) v)) = 119;
			break;
		case 13:
			*(((sbyte*) y)) = 93;
			*(((sbyte*) u)) = -109;
			*(((sbyte*) v)) = 72;
			break;
		case 14:
			*(((sbyte*) y)) = 61;
			*(((sbyte*) u)) = -91;
			*(((sbyte*) v)) = -81;
			break;
		case 15:
			*(((sbyte*) y)) = 113;
			*(((sbyte*) u)) = 72;
			*(((sbyte*) v)) = -119;
			break;
		default:
			*(((sbyte*) y)) = 0;
			*(((sbyte*) u)) = -128;
			*(((sbyte*) v)) = -128;
			break;
		}
	}

	/// <summary>
	/// Writes signed components directly with no cast; an index outside 0–15 gets the case 0
	/// values.
	/// </summary>
	internal static unsafe void GetColorYV12b(int nColor, sbyte* y, sbyte* u, sbyte* v)
	{
		switch (nColor)
		{
		case 0:
			*y = -128;
			*u = 0;
			*v = 0;
			break;
		case 1:
			*y = 127;
			*u = 0;
			*v = 0;
			break;
		case 2:
			*y = -47;
			*u = -38;
			*v = 111;
			break;
		case 3:
			*y = 16;
			*u = -75;
			*v = -94;
			break;
		case 4:
			*y = -88;
			*u = 111;
			*v = -19;
			break;
		case 5:
			*y = 50;
			*u = 0;
			*v = 0;
			break;
		case 6:
			*y = 42;
			*u = 38;
			*v = -112;
			break;
		case 7:
			*y = -21;
			*u = 74;
			*v = 94;
			break;
		case 8:
			*y = 82;
			*u = -112;
			*v = 18;
			break;
		case 9:
			*y = -2;
			*u = 0;
			*v = 0;
			break;
		case 10:
			*y = -79;
			*u = -19;
			*v = 56;
			break;
		case 11:
			*y = -47;
			*u = -37;
			*v = -47;
			break;
		case 12:
			*y = -99;
			*u = 56;
			*v = -9;
			break;
		case 13:
			*y = -35;
			*u = 19;
			*v = -56;
			break;
		case 14:
			*y = -67;
			*u = 37;
			*v = 47;
			break;
		case 15:
			*y = -15;
			*u = -56;
			*v = 9;
			break;
		default:
			*y = -128;
			*u = 0;
			*v = 0;
			break;
		}
	}

	/// <summary>
	/// Rounds half away from zero by shifting 0.5 toward the sign and then truncating toward zero:
	/// 2.5 gives 3, -2.5 gives -3, 2.4 gives 2 and -2.4 gives -2. The shift happens in double.
	/// </summary>
	internal static int RoundToInt(float f)
	{
		if (f < 0f)
		{
			return (int) (f - 0.5);
		}
		return (int) (f + 0.5);
	}

	/// <summary>
	/// Computed in double and narrowed to float, so 0 gives negative infinity and negatives give
	/// NaN, as Math.Log10 does. log10 below is identical.
	/// </summary>
	internal static float log10f(float _X)
	{
		return (float) Math.Log10((double) _X);
	}

	internal static float log10(float _X)
	{
		return (float) Math.Log10((double) _X);
	}

	/// <summary>
	/// Allocates through apd, using the value aoz returns for a fixed constant and false. The Free
	/// helpers pass the same aoz arguments to apc, so blocks from here go back through one of them.
	/// </summary>
	internal static unsafe void* dorrezoIppMalloc(int length)
	{
		return apd(aoz(0x1312D00u, false), length);
	}

	internal static unsafe void dorrezoIppFree(void* ptr)
	{
		apc(aoz(0x1312D00u, false), ptr);
	}

	/// <summary>
	/// Same allocation as dorrezoIppMalloc, typed as bytes.
	/// </summary>
	internal static unsafe byte* dorrezoIppsMalloc_8u(int len)
	{
		return (byte*) apd(aoz(0x1312D00u, false), len);
	}

	internal static unsafe void dorrezoIppsFree(void* ptr)
	{
		apc(aoz(0x1312D00u, false), ptr);
	}

	internal static unsafe void dorrezoIppiFree(void* ptr)
	{
		apc(aoz(0x1312D00u, false), ptr);
	}

	/// <summary>
	/// The row stride is width*2 bytes rounded up to a multiple of 32. It is reported through
	/// pStepBytes before stride*height bytes are allocated. For example, width 100 gives 200 % 32 =
	/// 8, so the stride is 224; width 16 gives exactly 32 and stays as is.
	/// </summary>
	internal static unsafe byte* dorrezoIppiMalloc_8u_C2(int widthPixels, int heightPixels, int* pStepBytes)
	{
		int length = widthPixels << 1;
		int num = length % 32;
		if (num != 0)
		{
			length = 32 - num + length;
		}
		*pStepBytes = length;
		// Stride times height is computed in int, so the product has to fit in an int.
		return (byte*) apd(aoz(0x1312D00u, false), length * heightPixels);
	}

	/// <summary>
	/// Same as the C2 version, but with three bytes per pixel: width 100 gives 300 % 32 = 12, so
	/// the stride is 320.
	/// </summary>
	internal static unsafe byte* dorrezoIppiMalloc_8u_C3(int widthPixels, int heightPixels, int* pStepBytes)
	{
		int length = widthPixels * 3;
		int num = length % 32;
		if (num != 0)
		{
			length = 32 - num + length;
		}
		*pStepBytes = length;
		return (byte*) apd(aoz(0x1312D00u, false), length * heightPixels);
	}

	/// <summary>
	/// Buckets the width into levels 1–5 and flags, through bHalfHeight, frames at least twice as
	/// wide as tall. The ratio uses integer division, so 704x240 gives 2 (flag set) and 720x576
	/// gives 1.
	/// </summary>
	internal static unsafe int GetResolutionLevel(int nWidth, int nHeight, bool* bHalfHeight)
	{
		bool flag;
		// A zero or negative height leaves the flag false and avoids dividing by zero.
		if (nHeight <= 0)
		{
			flag = false;
		}
		else
		{
			flag = nWidth/nHeight >= 2;
		}
		*bHalfHeight = flag;
		// The flag is written before any return, so callers get it for every width. The buckets
		// are ≥781 → 5, 600–780 → 4, 391–599 → 3, 300–390 → 2 and below 300 → 1.
		if (nWidth >= 781)
		{
			return 5;
		}
		if (nWidth >= 600)
		{
			// Only in the 600–780 band does a wide frame drop a level: 704x240 gives 3, while
			// 720x576 gives 4.
			if (flag)
			{
				return 3;
			}
			return 4;
		}
		if (nWidth >= 391)
		{
			return 3;
		}
		int num;
		if (nWidth < 300)
		{
			num = 1;
		}
		else
		{
			num = 2;
		}
		return num;
	}

	/// <summary>
	/// Same width thresholds as GetResolutionLevel, but with no aspect check, so 600–780 always
	/// gives 4.
	/// </summary>
	internal static int GetResolutionLevelWidth(int nWidth)
	{
		int num;
		if (nWidth >= 781)
		{
			num = 5;
		}
		else
		{
			if (nWidth >= 600)
			{
				num = 4;
			}
			else
			{
				if (nWidth >= 391)
				{
					num = 3;
				}
				else
				{
					int num2;
					if (nWidth < 300)
					{
						num2 = 1;
					}
					else
					{
						num2 = 2;
					}
					num = num2;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Returns PSNR in decibels as 10*log10(nSize*255²/SSE), where SSE is the sum of squared byte
	/// differences over nSize bytes. Identical buffers give an SSE of 0, and the double division
	/// then yields +Infinity; with nSize also 0 the result is NaN.
	/// </summary>
	internal static unsafe float ComputePSNR(byte* p1, byte* p2, int nSize)
	{
		int i = 0;
		uint num = 0u;
		uint num2 = 0u;
		uint num3 = 0u;
		i = 0;
		// Handles two bytes per pass into separate sums: num for even indices and num2 for odd
		// ones. ptr walks p2 and num5 is the distance p1−p2, so num5+ptr is the matching byte in
		// p1, while ptr2+i and ptr+1 address the next pair.
		if (nSize >= 2)
		{
			int num4 = nSize - 1;
			byte* ptr = p2;
			int num5 = (int)(p1 - p2);
			byte* ptr2 = p1 + 1;
			do
			{
				int num6 = (int) *(byte*)(num5 + ptr) - (int) *ptr;
				num += (uint)(num6 * num6);
				int num7 = (int) *(byte*)(ptr2 + i) - (int) *(byte*)(ptr + 1);
				num2 += (uint)(num7 * num7);
				i += 2;
				ptr += 2;
			}
			while (i < num4);
		}
		// Covers the last byte when nSize is odd. For nSize 5, the loop takes pairs (0,1) and
		// (2,3) and ends with i at 4, so index 4 goes to num3. For nSize 4, i ends at 4 and this
		// is skipped; for nSize 1, the loop never runs and index 0 is handled here.
		if (i < nSize)
		{
			int num8 = (int) *(byte*)(i + p1) - (int) *(byte*)(i + p2);
			num3 = (uint)(num8 * num8);
		}
		// 65025 is 255², the squared peak byte value. The three sums are added as uint, so the
		// result is exact only while their total stays below 2^32.
		return (float) Math.Log10((double) (float) ((float) nSize * 65025.0 / (float) (num + num2 + num3))) * 10f;
	}

	/// <summary>
	/// Forwards all arguments unchanged to IppRgb24toYV12b.
	/// </summary>
	internal static unsafe void Rgb24toYV12b(byte* pYV12b, byte* Prgb, int dwWidth, int dwHeight)
	{
		IppRgb24toYV12b(pYV12b, Prgb, dwWidth, dwHeight);
	}

	/// <summary>
	/// Forwards all arguments unchanged to IppRgb24toYV12.
	/// </summary>
	internal static unsafe void Rgb24toYV12(byte* pYV12, byte* Prgb, int dwWidth, int dwHeight)
	{
		IppRgb24toYV12(pYV12, Prgb, dwWidth, dwHeight);
	}
}
