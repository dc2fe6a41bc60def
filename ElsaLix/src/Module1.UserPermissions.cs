/*
 * Groups low-level helpers: a process-wide memory manager that hands out zero-filled blocks,
 * permission queries over one permission structure, fixed colour tables, and small
 * image-processing utilities. Every allocation and free below, including the vstIpp wrappers,
 * first goes through cvm, so the first caller creates the one shared manager pointer held in
 * s_pMemManager. The permission queries read a global bit mask, a per-camera enabled flag and a
 * per-camera 32-bit authority word. Single-camera tests feed camera scans, and these feed an
 * overall check and a dialog dispatcher. The image helpers round row strides up, map frame widths
 * to resolution levels, measure PSNR between two byte buffers and forward RGB24-to-YV12
 * conversion.
 */
using System;

using System.Windows;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

using GalraRo;

    internal unsafe partial class Module1
    {
        #region "VstPkgForm.cpp::cvm, cvn, cvo"

        // The memory pool of the client: one manager for the process (its size is fixed by the
        // first call), blocks from the C runtime heap, which keeps them below 2 GB.
        private static CVstMemManager* s_pMemManager;

        /// <summary>
        /// Creates the manager lazily on the first call and returns the same pointer on every later
        /// call. Only the first call's p0 is stored; later arguments have no effect. Because the
        /// pointer is a static that is never reset, the manager lives for the whole process.
        /// </summary>
        internal static unsafe CVstMemManager* cvm(uint p0, [MarshalAs(UnmanagedType.U1)] bool p1)
        {
            // The null test is what makes creation happen once; without it each call would
            // allocate a fresh manager and lose the previous one.
            if (s_pMemManager == null)
            {
                s_pMemManager = (CVstMemManager*)@new((uint)sizeof(CVstMemManager));
                s_pMemManager->unused = (int)p0;
            }
            return s_pMemManager;
        }

        internal static unsafe void* cvn(CVstMemManager* p0, Int32 p1)
        {
            void* pBlock = @new((uint)p1);
            // Clears one byte per pass; for a 300-byte request this runs 300 times, writing
            // indices 0 through 299.
            for (int i = 0; i < p1; i++)
            {
                ((byte*)pBlock)[i] = 0;
            }
            return pBlock;
        }

        /// <summary>
        /// Releases a block from cvn through delete; a null pointer is accepted and ignored, so
        /// callers can free unconditionally.
        /// </summary>
        internal static unsafe void cvo(CVstMemManager* p0, void* p1)
        {
            if (p1 != null)
            {
                delete(p1);
            }
        }

        #endregion

        #region "UserPermissionManager.cpp::ccx, ccy, ccz, cda, cdb, cdc, cdd, cde, cdf, cdg, cdh, cdi, cdj, cdk, cdl, cdm, cdn, cdo, cdp, cdq, cdr,cds, cdt, cdu, cdv, cdw, cdy, cdz, cea, ceb, cec ,ced, cee, cef, ceg, ceh,  cei"

        /// <summary>
        /// True when camera nCamNo is enabled, global mask bit 1 is set, and the camera's authority
        /// word has both bit 0 and bit 6. For example, authority 0x41 with mask 0x2 passes, while
        /// 0x40 fails because bit 0 is clear. nCamNo indexes the per-camera arrays directly, so it
        /// must be a valid camera number; the scans below use 0 to 31.
        /// </summary>
        internal static bool ccx(CUserPermissionManager* b, Int32 nCamNo)
        {
            if (0 == b->bCameraEnabled[nCamNo] || 0 == ((b->nGlobalPerMask >> 1) & 1))
            {
                return false;
            }
            // The authority words are read as a UInt32 array that starts 8 bytes into the
            // structure, indexed by camera number, so camera 3's word sits at byte offset 8 + 3 ×
            // 4 = 20.
            UInt32 dwAuthority = ((UInt32*)((Byte*)b + 8))[nCamNo];
            if (0 != (dwAuthority & 1) && 0 != ((dwAuthority >> 6) & 1))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Same gates as ccx, but the second authority bit tested is bit 7. Authority 0x81 passes;
        /// 0x41 does not.
        /// </summary>
        internal static bool ccy(CUserPermissionManager* b, Int32 nCamNo)
        {
            if (0 == b->bCameraEnabled[nCamNo] || 0 == ((b->nGlobalPerMask >> 1) & 1))
            {
                return false;
            }
            UInt32 dwAuthority = ((UInt32*)((Byte*)b + 8))[nCamNo];
            if (0 != (dwAuthority & 1) && 0 != ((dwAuthority >> 7) & 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The base camera test used by many checks: the camera is enabled, global bit 1 is set and
        /// authority bit 0 is set. It needs no feature-specific authority bit.
        /// </summary>
        internal static bool ccz(CUserPermissionManager* b, Int32 nCamNo)
        {
            if (0 == b->bCameraEnabled[nCamNo] || 0 == ((b->nGlobalPerMask >> 1) & 1) || 0 == (((UInt32*)((Byte*)b + 8))[nCamNo] & 1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The result depends only on global mask bits 1 and 3, not on the camera number. It gives
        /// the same answer as cdj.
        /// </summary>
        internal static bool cda(CUserPermissionManager* b, Int32 nCamNo)
        {
            UInt32 dwFlags = b->nGlobalPerMask;
            if (0 != ((dwFlags >> 1) & 1) && 0 != ((dwFlags >> 3) & 1))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Requires an enabled camera, global bit 1, authority bit 0 and global bit 5. The
        /// &amp;&amp; chain stops at the first clear bit.
        /// </summary>
        internal static bool cdb(CUserPermissionManager* b, Int32 nCamNo)
        {
            if (0 == b->bCameraEnabled[nCamNo])
            {
                return false;
            }
            UInt32 dwFlags = b->nGlobalPerMask;
            if (0 != ((dwFlags >> 1) & 1) && 0 != (((UInt32*)((Byte*)b + 8))[nCamNo] & 1) && 0 != ((dwFlags >> 5) & 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Identical to cdb except that the last global bit tested is bit 6.
        /// </summary>
        internal static bool cdc(CUserPermissionManager* b, Int32 nCamNo)
        {
            if (0 == b->bCameraEnabled[nCamNo])
            {
                return false;
            }
            UInt32 dwFlags = b->nGlobalPerMask;
            if (0 != ((dwFlags >> 1) & 1) && 0 != (((UInt32*)((Byte*)b + 8))[nCamNo] & 1) && 0 != ((dwFlags >> 6) & 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gated by global bit 0 rather than bit 1, unlike the other camera tests. The camera needs
        /// authority bits 0 and 1, so mask 0x1 with authority 0x3 passes.
        /// </summary>
        internal static bool cdd(CUserPermissionManager* b, Int32 nCamNo)
        {
            if (0 == b->bCameraEnabled[nCamNo] || 0 == (b->nGlobalPerMask & 1))
            {
                return false;
            }
            UInt32 dwAuthority = ((UInt32*)((Byte*)b + 8))[nCamNo];
            if (0 != (dwAuthority & 1) && 0 != ((dwAuthority >> 1) & 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any camera from 0 upward passes cdd, and false after camera 31
        /// fails. The first camera that passes ends the scan, so later cameras are not read.
        /// </summary>
        internal static bool cde(CUserPermissionManager* b)
        {
            Int32 nCamNo = 0;
            while (false == cdd(b, nCamNo))
            {
                nCamNo++;
                // The bound is checked after the increment, so camera 31 is tested and the loop
                // never reads index 32.
                if (nCamNo >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Needs only an enabled camera with authority bit 0. No global mask bit is consulted.
        /// </summary>
        internal static bool cdf(CUserPermissionManager* b, Int32 nCamNo)
        {
            if (0 == b->bCameraEnabled[nCamNo] || 0 == (((UInt32*)((Byte*)b + 8))[nCamNo] & 1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Needs an enabled camera whose authority word has bits 0 and 8. Like cdf, it ignores the
        /// global mask, so mask 0 with authority 0x101 still passes.
        /// </summary>
        internal static bool cdg(CUserPermissionManager* b, Int32 nCamNo)
        {
            if (0 == b->bCameraEnabled[nCamNo])
            {
                return false;
            }
            UInt32 dwAuthority = ((UInt32*)((Byte*)b + 8))[nCamNo];
            if (0 != (dwAuthority & 1) && 0 != ((dwAuthority >> 8) & 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True if any camera 0 to 31 passes cdg; the same scan as cdt.
        /// </summary>
        internal static bool cdh(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == cdg(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tests global mask bit 7 alone, with no camera or bit-1 gate.
        /// </summary>
        internal static bool cdi(CUserPermissionManager* b)
        {
            UInt32 dwFlags = b->nGlobalPerMask;
            return (0 != ((dwFlags >> 7) & 1));
        }

        /// <summary>
        /// Global bits 1 and 3, the same condition as cda. The other global checks below differ
        /// only in their second bit: 4 for cdk, 5 for cdl and 6 for cdm.
        /// </summary>
        internal static bool cdj(CUserPermissionManager* b)
        {
            UInt32 dwFlags = b->nGlobalPerMask;
            if (0 != ((dwFlags >> 1) & 1) && 0 != ((dwFlags >> 3) & 1))
            {
                return true;
            }
            return false;
        }

        internal static bool cdk(CUserPermissionManager* b)
        {
            UInt32 dwFlags = b->nGlobalPerMask;
            if (0 != ((dwFlags >> 1) & 1) && 0 != ((dwFlags >> 4) & 1))
            {
                return true;
            }
            return false;
        }

        internal static bool cdl(CUserPermissionManager* b)
        {
            UInt32 dwFlags = b->nGlobalPerMask;
            if (0 != ((dwFlags >> 1) & 1) && 0 != ((dwFlags >> 5) & 1))
            {
                return true;
            }
            return false;
        }

        internal static bool cdm(CUserPermissionManager* b)
        {
            UInt32 dwFlags = b->nGlobalPerMask;
            if (0 != ((dwFlags >> 1) & 1) && 0 != ((dwFlags >> 6) & 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scans cameras 0 to 31 and returns true for the first one that cct accepts. cdo, cdp and
        /// cdq repeat this scan with ccu, ccv and ccw.
        /// </summary>
        internal static bool cdn(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == cct(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        internal static bool cdo(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == ccu(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        internal static bool cdp(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == ccv(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        internal static bool cdq(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == ccw(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any camera passing ccx, that is, an enabled camera with global bit 1 and authority bits
        /// 0 and 6.
        /// </summary>
        internal static bool cdr(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == ccx(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any camera passing ccy: authority bits 0 and 7 on an enabled camera with global bit 1.
        /// </summary>
        internal static bool cds(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == ccy(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any camera passing cdg; the same result as cdh.
        /// </summary>
        internal static bool cdt(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == cdg(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any camera passing ccz, the base test of enabled camera, global bit 1 and authority bit
        /// 0.
        /// </summary>
        internal static bool cdu(CUserPermissionManager* b)
        {
            Int32 n = 0;
            while (false == ccz(b, n))
            {
                if (++n >= 32)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True if any of ten checks passes: the four global-bit checks cdj to cdm and the camera
        /// scans cdn to cds. The || chain short-circuits, so the costlier 32-camera scans run only
        /// when every global check before them has failed. cdt and cdu are not part of this set.
        /// </summary>
        internal static bool cdv(CUserPermissionManager* b)
        {
            return (false != cdj(b) || false != cdk(b) || false != cdl(b) || false != cdm(b)
                || false != cdn(b) || false != cdo(b) || false != cdp(b) || false != cdq(b)
                || false != cdr(b) || false != cds(b)) ? true : false;
        }

        /// <summary>
        /// Maps a dialog ID to the permission check that guards it. ID 11 is always allowed, and
        /// any ID outside 1 to 13 is refused. For example, ID 6 calls cds, which passes when some
        /// enabled camera has authority bits 0 and 7 and global bit 1 is set. IDs 12 and 13 use cdt
        /// and cdu, which cdv does not include.
        /// </summary>
        internal static bool cdw(CUserPermissionManager* b, Int32 nDialogID)
        {
            switch (nDialogID)
            {
                case 1:
                    {
                        return cdj(b);
                    }
                case 2:
                    {
                        return cdp(b);
                    }
                case 3:
                    {
                        return cdq(b);
                    }
                case 4:
                    {
                        return cdo(b);
                    }
                case 5:
                    {
                        return cdl(b);
                    }
                case 6:
                    {
                        return cds(b);
                    }
                case 7:
                    {
                        return cdm(b);
                    }
                case 8:
                    {
                        return cdk(b);
                    }
                case 9:
                    {
                        return cdn(b);
                    }
                case 10:
                    {
                        return cdr(b);
                    }
                case 11:
                    {
                        return true;
                    }
                case 12:
                    {
                        return cdt(b);
                    }
                case 13:
                    {
                        return cdu(b);
                    }
                default:
                    {
                    }
                    // Unknown IDs fall out of the switch to the shared false return.
                    break;
            }
            return false;
        }

        /// <summary>
        /// Forwards to cdv unchanged.
        /// </summary>
        internal static bool cdy(CUserPermissionManager* b)
        {
            return cdv(b);
        }

        /// <summary>
        /// Chooses a camera for which ccv passes: the preferred camera if it qualifies, otherwise
        /// the lowest qualifying number from 0 to 31. It returns 0 when none qualifies, so a 0
        /// result does not by itself prove camera 0 passes. For example, preferred 5 failing while
        /// cameras 2 and 7 pass gives 2. The other selectors down to cei follow the same pattern,
        /// each with its own test.
        /// </summary>
        internal static Int32 cdz(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != ccv(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != ccv(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same selection using ccw.
        /// </summary>
        internal static Int32 cea(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != ccw(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != ccw(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same selection using ccu.
        /// </summary>
        internal static Int32 ceb(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != ccu(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != ccu(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same selection using ccx, the authority bit 6 test.
        /// </summary>
        internal static Int32 cec(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != ccx(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != ccx(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same selection using cct.
        /// </summary>
        internal static Int32 ced(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != cct(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != cct(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same selection using ccy, the authority bit 7 test.
        /// </summary>
        internal static Int32 cee(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != ccy(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != ccy(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same selection using ccz, the base camera test.
        /// </summary>
        internal static Int32 cef(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != ccz(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != ccz(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// cda does not depend on the camera, so this returns nPreferedCamNo when global bits 1 and
        /// 3 are both set, and 0 otherwise.
        /// </summary>
        internal static Int32 ceg(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != cda(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != cda(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same selection using cdc: an enabled camera with authority bit 0, plus global bits 1
        /// and 6.
        /// </summary>
        internal static Int32 ceh(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != cdc(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != cdc(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same selection using cdg, which ignores the global mask.
        /// </summary>
        internal static Int32 cei(CUserPermissionManager* b, Int32 nPreferedCamNo)
        {
            if (false != cdg(b, nPreferedCamNo))
            {
                return nPreferedCamNo;
            }
            for (Int32 i = 0; i < 32; i++)
            {
                if (false != cdg(b, i))
                {
                    return i;
                }
            }
            return 0;
        }

        #endregion

        #region "VstImageProcessing.cpp::GetColorRGB24, GetColorYV12, GetColorYV12b"

        /// <summary>
        /// Writes the 8-bit RGB components of palette index nColor through the three output
        /// pointers, which must all be valid. Indices outside 0 to 15 produce black.
        /// </summary>
        internal static unsafe void GetColorRGB24(Int32 nColor, Byte* r, Byte* g, Byte* b)
        {
            switch (nColor)
            {
                case 0: //GDrvDib.h::Black
                    {
                        *r = 0;
                        *g = 0;
                        *b = 0;
                    }
                    break;
                case 1: //GDrvDib.h::White
                    {
                        *r = 255;
                        *g = 255;
                        *b = 255;
                    }
                    break;
                case 2: //GDrvDib.h::Red
                    {
                        *r = 255;
                        *g = 0;
                        *b = 0;
                    }
                    break;
                case 3: //GDrvDib.h::Green
                    {
                        *r = 0;
                        *g = 255;
                        *b = 0;
                    }
                    break;
                case 4: //GDrvDib.h::Blue
                    {
                        *r = 0;
                        *g = 0;
                        *b = 255;
                    }
                    break;
                case 5: //GDrvDib.h::Lightgray
                    {
                        *r = 192;
                        *g = 192;
                        *b = 192;
                    }
                    break;
                case 6: //GDrvDib.h::Cyan
                    {
                        *r = 0;
                        *g = 255;
                        *b = 255;
                    }
                    break;
                case 7: //GDrvDib.h::Magenta
                    {
                        *r = 255;
                        *g = 0;
                        *b = 255;
                    }
                    break;
                case 8: //GDrvDib.h::Yellow
                    {
                        *r = 255;
                        *g = 255;
                        *b = 0;
                    }
                    break;
                case 9: //GDrvDib.h::Gray
                    {
                        *r = 128;
                        *g = 128;
                        *b = 128;
                    }
                    break;
                case 10: //GDrvDib.h::Darkred
                    {
                        *r = 128;
                        *g = 0;
                        *b = 0;
                    }
                    break;
                case 11: //GDrvDib.h::Darkgreen
                    {
                        *r = 0;
                        *g = 128;
                        *b = 0;
                    }
                    break;
                case 12: //GDrvDib.h::Darkblue
                    {
                        *r = 0;
                        *g = 0;
                        *b = 128;
                    }
                    break;
                case 13: //GDrvDib.h::Darkcyan
                    {
                        *r = 0;
                        *g = 128;
                        *b = 128;
                    }
                    break;
                case 14: //GDrvDib.h::Darkmagenta
                    {
                        *r = 128;
                        *g = 0;
                        *b = 128;
                    }
                    break;
                case 15: //GDrvDib.h::Darkyellow
                    {
                        *r = 128;
                        *g = 128;
                        *b = 0;
                    }
                    break;
                default:
                    {
                        *r = 0;
                        *g = 0;
                        *b = 0;
                    } break;
            }
            return;
        }

        /// <summary>
        /// Writes the Y, U and V bytes of the same sixteen palette entries for YV12 output. The
        /// greys (black, white, light grey and grey) use U = V = 128, the neutral chroma level, so
        /// only Y differs between them. Indices outside 0 to 15 give black, that is Y 0 with
        /// neutral chroma.
        /// </summary>
        internal static unsafe void GetColorYV12(Int32 nColor, Byte* y, Byte* u, Byte* v)
        {
            switch (nColor)
            {
                case 0: //GDrvDib.h::Black
                    {
                        *y = 0;
                        *u = 128;
                        *v = 128;
                    }
                    break;
                case 1: //GDrvDib.h::White
                    {
                        *y = 255;
                        *u = 128;
                        *v = 128;
                    }
                    break;
                case 2: //GDrvDib.h::Red
                    {
                        *y = 81;
                        *u = 90;
                        *v = 239;
                    }
                    break;
                case 3: //GDrvDib.h::Green
                    {
                        *y = 144;
                        *u = 53;
                        *v = 34;
                    }
                    break;
                case 4: //GDrvDib.h::Blue
                    {
                        *y = 40;
                        *u = 239;
                        *v = 109;
                    }
                    break;
                case 5: //GDrvDib.h::Lightgray
                    {
                        *y = 178;
                        *u = 128;
                        *v = 128;
                    }
                    break;
                case 6: //GDrvDib.h::Cyan
                    {
                        *y = 170;
                        *u = 166;
                        *v = 16;
                    }
                    break;
                case 7: //GDrvDib.h::Magenta
                    {
                        *y = 107;
                        *u = 202;
                        *v = 222;
                    }
                    break;
                case 8: //GDrvDib.h::Yellow
                    {
                        *y = 210;
                        *u = 16;
                        *v = 146;
                    }
                    break;
                case 9: //GDrvDib.h::Gray
                    {
                        *y = 126;
                        *u = 128;
                        *v = 128;
                    }
                    break;
                case 10: //GDrvDib.h::Darkred
                    {
                        *y = 49;
                        *u = 109;
                        *v = 184;
                    }
                    break;
                case 11: //GDrvDib.h::Darkgreen
                    {
                        *y = 81;
                        *u = 91;
                        *v = 81;
                    }
                    break;
                case 12: //GDrvDib.h::Darkblue
                    {
                        *y = 29;
                        *u = 184;
                        *v = 119;
                    }
                    break;
                case 13: //GDrvDib.h::Darkcyan
                    {
                        *y = 93;
                        *u = 147;
                        *v = 72;
                    }
                    break;
                case 14: //GDrvDib.h::Darkmagenta
                    {
                        *y = 61;
                        *u = 165;
                        *v = 175;
                    }
                    break;
                case 15: //GDrvDib.h::Darkyellow
                    {
                        *y = 113;
                        *u = 72;
                        *v = 137;
                    }
                    break;
                default:
                    {
                        *y = 0;
                        *u = 128;
                        *v = 128;
                    }
                    break;
            }
        }

        /// <summary>
        /// A signed form of the GetColorYV12 table: each component equals the matching GetColorYV12
        /// byte minus 128. Red's 81, 90, 239 becomes -47, -38, 111, and neutral chroma 128 becomes
        /// 0. The default case likewise gives -128, 0, 0 for black.
        /// </summary>
        internal static unsafe void GetColorYV12b(Int32 nColor, sbyte* y, sbyte* u, sbyte* v)
        {
            switch (nColor)
            {
                case 0: //GDrvDib.h::Black
                    {
                        *y = -128;
                        *u = 0;
                        *v = 0;
                    }
                    break;
                case 1: //GDrvDib.h::White
                    {
                        *y = 127;
                        *u = 0;
                        *v = 0;
                    }
                    break;
                case 2: //GDrvDib.h::Red
                    {
                        *y = -47;
                        *u = -38;
                        *v = 111;
                    }
                    break;
                case 3: //GDrvDib.h::Green
                    {
                        *y = 16;
                        *u = -75;
                        *v = -94;
                    }
                    break;
                case 4: //GDrvDib.h::Blue
                    {
                        *y = -88;
                        *u = 111;
                        *v = -19;
                    }
                    break;
                case 5: //GDrvDib.h::Lightgray
                    {
                        *y = 50;
                        *u = 0;
                        *v = 0;
                    }
                    break;
                case 6: //GDrvDib.h::Cyan
                    {
                        *y = 42;
                        *u = 38;
                        *v = -112;
                    }
                    break;
                case 7: //GDrvDib.h::Magenta
                    {
                        *y = -21;
                        *u = 74;
                        *v = 94;
                    }
                    break;
                case 8: //GDrvDib.h::Yellow
                    {
                        *y = 82;
                        *u = -112;
                        *v = 18;
                    }
                    break;
                case 9: //GDrvDib.h::Gray
                    {
                        *y = -2;
                        *u = 0;
                        *v = 0;
                    }
                    break;
                case 10: //GDrvDib.h::Darkred
                    {
                        *y = -79;
                        *u = -19;
                        *v = 56;
                    }
                    break;
                case 11: //GDrvDib.h::Darkgreen
                    {
                        *y = -47;
                        *u = -37;
                        *v = -47;
                    }
                    break;
                case 12: //GDrvDib.h::Darkblue
                    {
                        *y = -99;
                        *u = 56;
                        *v = -9;
                    }
                    break;
                case 13: //GDrvDib.h::Darkcyan
                    {
                        *y = -35;
                        *u = 19;
                        *v = -56;
                    }
                    break;
                case 14: //GDrvDib.h::Darkmagenta
                    {
                        *y = -67;
                        *u = 37;
                        *v = 47;
                    }
                    break;
                case 15: //GDrvDib.h::Darkyellow
                    {
                        *y = -15;
                        *u = -56;
                        *v = 9;
                    }
                    break;
                default:
                    {
                        *y = -128;
                        *u = 0;
                        *v = 0;
                    }
                    break;
            }
            return;
        }

        #endregion

        #region "VstKENV.cpp::log10f, log10"

        /// <summary>
        /// The log10f function calculates the base-10 log of the floating-point number _X.
        /// </summary>
        /// <param name="_X">A single precision floating-point number.</param>
        /// <returns>The log10f function returns the base-10 log of _X.</returns>
        internal static float log10f(float _X)
        {
            // Computes in double with Math.Log10 and narrows to float. Zero gives negative
            // infinity and negative input gives NaN rather than an exception.
            return (float)(Math.Log10(_X));
        }

        /// <summary>
        /// The log10 function calculates the base-10 log of the floating-point number _X.
        /// </summary>
        /// <param name="_X">A single precision floating-point number.</param>
        /// <returns>The log10 function returns the base-10 log of _X.</returns>
        internal static float log10(float _X)
        {
            // Behaves exactly like log10f; both names return the float-narrowed Math.Log10 result.
            return (float)(Math.Log10(_X));
        }

        #endregion

        #region "VstIpp.cpp::vstIppMalloc, vstIppFree, vstIppsMalloc_8u, vstIppsFree, vstIppiFree, vstIppiMalloc_8u_C2, vstIppiMalloc_8u_C3, GetResolutionLevel, ComputePSNR, Rgb24toYV12b, Rgb24toYV12, GetResolutionLevelWidth"


        /// <summary>
        /// All of these wrappers pass 20000000 to cvm, but that value is stored only if no earlier
        /// cvm call has created the manager. The returned block is zero-filled by cvn.
        /// </summary>
        internal static unsafe void* vstIppMalloc(Int32 length)
        {
            return cvn(cvm(20000000, false), length);
        }

        /// <summary>
        /// Null is ignored by cvo. vstIppsFree and vstIppiFree do the same thing, so a block from
        /// any of these allocators can be released with any of the three.
        /// </summary>
        internal static unsafe void vstIppFree(void* ptr)
        {
            cvo(cvm(20000000, false), ptr);
            return;
        }

        /// <summary>
        /// The same allocation as vstIppMalloc, typed as a byte pointer.
        /// </summary>
        internal static unsafe Byte* vstIppsMalloc_8u(Int32 len)
        {
            return (Byte*)(cvn(cvm(20000000, false), len));
        }

        internal static unsafe void vstIppsFree(void* ptr)
        {
            cvo(cvm(20000000, false), ptr);
            return;
        }

        internal unsafe static void vstIppiFree(void* ptr)
        {
            cvo(cvm(20000000, false), ptr);
            return;
        }

        /// <summary>
        /// Allocates memory for a two-channel image with 8-bit pixels, each row padded to a multiple of 32 bytes.
        /// </summary>
        /// <param name="pStepBytes">Pointer to the row length value (in bytes).</param>
        /// <param name="widthPixels">The number of pixels in the row.</param>
        /// <param name="heightPixels">The number of row pixels for the image.</param>
        /// <returns>Pointer to the allocated memory.</returns>
        internal unsafe static Byte* vstIppiMalloc_8u_C2(Int32 widthPixels, Int32 heightPixels, Int32* pStepBytes)
        {
            // Two bytes per pixel, rounded up to the next multiple of 32. Width 100 gives 200; 200
            // % 32 = 8, so the step becomes 32 - 8 + 200 = 224. Height 50 then allocates 224 × 50
            // = 11,200 bytes. A width already giving a multiple of 32 keeps its size, and width 0
            // yields step 0 and an empty block.
            Int32 l1 = widthPixels * 2;
            Int32 l2 = l1 % 32;
            if (0 != l2)
            {
                l1 = 32 - l2 + l1;
            }
            *pStepBytes = l1;
            // The allocation covers full padded rows, so callers must walk the rows using
            // *pStepBytes and not widthPixels * 2.
            return (Byte*)cvn(cvm(20000000, false), l1 * heightPixels);
        }

        /// <summary>
        /// Allocates memory for a three-channel image with 8-bit pixels, each row padded to a multiple of 32 bytes.
        /// </summary>
        /// <param name="pStepBytes">Pointer to the row length value (in bytes).</param>
        /// <param name="widthPixels">The number of pixels in the row.</param>
        /// <param name="heightPixels">The number of row pixels for the image.</param>
        /// <returns>Pointer to the allocated memory.</returns>
        internal unsafe static Byte* vstIppiMalloc_8u_C3(Int32 widthPixels, Int32 heightPixels, Int32* pStepBytes)
        {
            // The same rounding for three bytes per pixel: width 100 gives 300; 300 % 32 = 12, so
            // the step is 32 - 12 + 300 = 320.
            Int32 l1 = widthPixels * 3;
            Int32 l2 = l1 % 32;
            if (0 != l2)
            {
                l1 = 32 - l2 + l1;
            }
            *pStepBytes = l1;
            return (Byte*)cvn(cvm(20000000, false), l1 * heightPixels);
        }

        /// <summary>
        /// Returns the resolution level for the given video size.
        /// </summary>
        /// <param name="nWidth">The width of the original video.</param>
        /// <param name="nHeight">The height of the original video.</param>
        /// <param name="bHalfHeight">Whether it halved the video's height or not.</param>
        /// <returns></returns>
        internal unsafe static Int32 GetResolutionLevel(Int32 nWidth, Int32 nHeight, bool* bHalfHeight)
        {
            Int32 ret;
            byte t1;
            if (nHeight > 0)
            {
                // Integer division decides the aspect test: t1 becomes 1 when nWidth / nHeight is
                // at least 2. So 704 x 240 (704 / 240 = 2) sets it, while 704 x 480 (ratio 1) does
                // not.
                t1 = (byte)(((nWidth / nHeight) < 2 ? 1 : 0) == 0 ? 1 : 0);
            }
            else
            {
                // A height of zero or below skips the division entirely and reports no halving.
                t1 = (byte)0;
            }
            *bHalfHeight = (0 != t1 ? true : false);

            // Width thresholds: 781 and up gives 5, 600 to 780 gives 4, 391 to 599 gives 3, 300 to
            // 390 gives 2, and below 300 gives 1.
            if (nWidth >= 781)
            {
                ret = 5;
            }
            else if (nWidth >= 600)
            {
                ret = 4;
                // Only the 600 to 780 band depends on the aspect flag. For example, 704 x 240
                // drops from level 4 to 3, while 704 x 480 stays at 4.
                if (0 != t1)
                {
                    ret = 3;
                }
            }
            else if (nWidth >= 391)
            {
                ret = 3;
            }
            else if (nWidth >= 300)
            {
                ret = 2;
            }
            else
            {
                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// Uses the same width bands as GetResolutionLevel but never applies the aspect reduction,
        /// so 704 x 240 gives 3 there and 4 here.
        /// </summary>
        internal static Int32 GetResolutionLevelWidth(Int32 nWidth)
        {
            Int32 ret;
            if (nWidth >= 781)
            {
                ret = 5;
            }
            else if (nWidth >= 600)
            {
                ret = 4;
            }
            else if (nWidth >= 391)
            {
                ret = 3;
            }
            else if (nWidth >= 300)
            {
                ret = 2;
            }
            else
            {
                ret = 1;
            }
            return ret;
        }


        /// <summary>
        /// Returns PSNR in decibels as 10 × log10(nSize × 255² / SSE), where SSE is the sum of
        /// squared byte differences between p1 and p2 over nSize bytes. For example, four bytes
        /// each differing by 1 give SSE 4 and 10 × log10(65025) ≈ 48.13. Identical buffers give SSE
        /// 0, so the double division yields positive infinity.
        /// </summary>
        internal unsafe static float ComputePSNR(Byte* p1, Byte* p2, Int32 nSize)
        {
            Int32 i = 0;
            UInt32 tempDiff1 = 0;
            UInt32 tempDiff2 = 0;
            UInt32 sum = 0;
            // Pairs of bytes are summed two per pass into separate accumulators: tempDiff1 takes
            // even indices and tempDiff2 takes odd ones. The do-while needs at least two bytes,
            // hence the guard.
            if (nSize >= 2)
            {
                Byte* pp2 = p2;
                // t1 is the distance from p2 to p1, so t1 + pp2 addresses p1 at the same index
                // that pp2 reaches in p2.
                Int32 t1 = (Int32)((Byte*)p1 - (Byte*)p2);
                Int32 maxsz = nSize - 1;
                // p4 + i reads p1[i + 1], which matches pp2 + 1 reading p2[i + 1], the odd byte of
                // the current pair.
                Byte* p4 = p1 + 1;
                do
                {
                    Int32 temp = (Int32)(*(Byte*)(t1 + pp2)) - (Int32)(*(Byte*)(pp2));
                    tempDiff1 = tempDiff1 + (UInt32)(temp * temp);

                    Int32 temp2 = (Int32)(*(Byte*)(p4 + i)) - (Int32)(*(Byte*)(pp2 + 1));
                    tempDiff2 = tempDiff2 + (UInt32)(temp2 * temp2);

                    i += 2;
                    pp2 += 2;
                } while (i < maxsz);
            }

            // Picks up the single byte left when nSize is odd; for nSize 5 this is index 4, and
            // for nSize 1 it is index 0. With an even nSize, i equals nSize and nothing is added.
            if (i < nSize)
            {
                Int32 temp1 = (Int32)(*(Byte*)(i + p1));
                Int32 temp2 = (Int32)(*(Byte*)(i + p2));
                Int32 temp = temp1 - temp2;
                sum = (UInt32)(temp * temp);
            }

            // 65025 is 255 squared, the peak error for 8-bit samples. The accumulators are UInt32,
            // so the total squared error must stay below 2^32, roughly 66,000 bytes at the full
            // difference of 255 each.
            float ret = (float)Math.Log10((float)((float)nSize * 65025.0 / (float)(double)(tempDiff1 + tempDiff2 + sum))) * 10.0f;

            return ret;
        }

        internal unsafe static void Rgb24toYV12b(Byte* pYV12b, Byte* Prgb, Int32 dwWidth, Int32 dwHeight)
        {
            // Passes all arguments unchanged to IppRgb24toYV12b.
            IppRgb24toYV12b(pYV12b, Prgb, dwWidth, dwHeight);
        }

        internal unsafe static void Rgb24toYV12(Byte* pYV12, Byte* Prgb, Int32 dwWidth, Int32 dwHeight)
        {
            // Passes all arguments unchanged to IppRgb24toYV12.
            IppRgb24toYV12(pYV12, Prgb, dwWidth, dwHeight);
        }

        #endregion

    }
