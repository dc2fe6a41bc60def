/*
 * Converts raw video frames between several layouts: a planar 4:2:0 YUV layout (a full-size luma
 * plane followed by two quarter-size chroma planes), a variant of it whose samples are signed
 * bytes centred on zero, packed YUY2, a three-bytes-per-pixel YUV layout, and 32-, 24- and 16-bit
 * RGB. It also draws simple overlays into the signed luma plane. Every method walks
 * caller-supplied unmanaged buffers with raw pointers and keeps no shared state, so the caller
 * must allocate each destination at the size its width and height imply. The planar methods treat
 * luma rows as packed with a stride equal to the width. Each chroma sample covers a 2x2 pixel
 * block, and chroma rows advance after every second luma row. Several methods only forward their
 * arguments to ipp-prefixed routines.
 */
using System;

using System.Windows.Forms;
using System.Runtime.ConstrainedExecution;

using System.Security.Cryptography;


using System.Security.Principal;
using System.Drawing.Imaging;

using ClientInterface;

using GalraRo;

using Microsoft.Win32;
using System.Security.AccessControl;

partial class Module1
{

    /// <summary>
    /// Exchanges the two chroma planes of a planar 4:2:0 frame in place and leaves luma untouched.
    /// With width 4 and height 2, YSize is 8 and UVSize is 2, so bytes 8 and 9 trade places with
    /// bytes 10 and 11. The buffer must hold YSize * 3 / 2 bytes.
    /// </summary>
    unsafe static internal void SwapYv12Planes(byte* pYuv, int nWidth, int nHeight)
    {
        int i;
        byte* pU;
        byte* pV;
        byte tempx;
        int YSize = nWidth * nHeight;
        int UVSize = YSize / 4;
        byte* pu;
        byte* pv;
        pu = pYuv + YSize;
        pU = pu;
        pv = pYuv + YSize + UVSize;
        int bOffset;

        if (0 < UVSize)
        {
            // The distance between the two plane starts equals UVSize, so pU[bOffset] is the
            // matching sample in the second plane. The guard is needed because the do-while tests
            // its counter only after a swap, and a zero count would not stop at zero.
            bOffset = (int)(pv - pU);
            i = UVSize;
            do
            {
                tempx = pU[0];
                pU[0] = pU[bOffset];
                pU[bOffset] = tempx;
                pU += 1;
                i = i - 1;
            }
            while (i != 0);
        }
    }

    /// <summary>
    /// Swaps the chroma planes exactly as SwapYv12Planes does, then passes the same buffer to
    /// YV12btoYV12, so that call sees the planes already exchanged.
    /// </summary>
    unsafe static internal void SwapYv12bPlanes(byte* pYuv, int nWidth, int nHeight)
    {

        int i;
        byte* pU;
        byte* pV;
        int YSize = nWidth * nHeight;
        int UVSize = YSize / 4;
        byte tempx;
        pU = pYuv + YSize;
        pV = pYuv + YSize + UVSize;
        int bOffset;

        if (0 < UVSize)
        {
            bOffset = (int)(pV - pU);
            i = UVSize;
            do
            {
                tempx = pU[0];
                pU[0] = pU[bOffset];
                pU[bOffset] = tempx;
                pU += 1;
                i = i - 1;
            }
            while (i != 0);
        }
        YV12btoYV12(pYuv, nWidth, nHeight);
    }

    unsafe static internal void ConvertYv16ToYv12(byte* pYV12, byte* pYV16, int nWidth, int nHeight)
    {
        // Forwards with the YV12 buffer first and the YV16 buffer second; no size or null checks
        // are made here.
        ippYV16toYV12(pYV12, pYV16, nWidth, nHeight);
    }

    unsafe static internal void YV12InlineReverse(byte* pYV12, int nWidth, int nHeight)
    {
        // Passes only the one buffer and its dimensions, adding no checks of its own.
        ippFlipYV12( pYV12, nWidth, nHeight);

    }

    /// <summary>
    /// Converts the signed planar frame to four bytes per pixel, so the destination needs Width *
    /// Height * 4 bytes. Luma is read as sbyte, so adding 112 equals the unsigned (Y - 16) offset.
    /// Chroma samples are used as already centred on zero.
    /// </summary>
    unsafe static internal void ConvertYv12bToRgb32(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        int i;
        int j;

        int b;
        int g;
        int r;
        double temp;
        int k;
        sbyte* pSrcX;
        double pSrcU;
        double pSrcV;
        byte* pDst;
        sbyte* pSrc;
        byte* pU;
        byte* pV;
        int YSize = Width * Height;
        pDst = pRgb;
        pSrc = (sbyte*)pYV12b;
        pU = pYV12b + YSize;
        pV = pYV12b + YSize + YSize / 4;
        int dOffset;
        int sOffset;
        int hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {
            do
            {
                j = 0;
                if (0 < Width)
                {
                    do
                    {
                        // Halving the column makes each chroma sample serve two neighbouring
                        // pixels; for example, pixels 4 and 5 both read chroma index 2.
                        k = j / 2;
                        pSrcU = (sbyte)pU[k];
                        pSrcX = pSrc;
                        pSrcV = (sbyte)pV[k];
                        // Worked case: signed luma -16 with zero chroma gives temp = 96 * 1.164 =
                        // 111.744, and each of the three channels truncates to 111.
                        temp = (double)(int)pSrcX[0] + 112.0;
                        pSrcX += 1;
                        temp *= 1.164;
                        // The value held in g (luma plus 2.018 times the first-plane sample) is
                        // the one stored as the first output byte. The double-to-int cast
                        // truncates toward zero before the clamp.
                        g = (int)(pSrcU * 2.018 + temp);
                        // Clamping to 0..255 keeps the byte cast from wrapping; without it, 300
                        // would come out as 44.
                        if (g < 0)
                        {
                            g = 0;
                        }
                        else
                        {
                            int cx;

                            if (g <= 255)
                            {
                                cx = g;
                            }
                            else
                            {
                                cx = 255;
                            }
                            g = cx;
                        }
                        byte r2 = (byte)g;
                        // The second output byte is luma minus 0.813 times the second-plane sample
                        // minus 0.391 times the first-plane sample, clamped the same way.
                        r = (int)(temp - pSrcV * 0.813 - pSrcU * 0.391);

                        if (r < 0)
                        {
                            r = 0;
                        }
                        else
                        {
                            int cx;

                            if (r <= 255)
                            {
                                cx = r;
                            }
                            else
                            {
                                cx = 255;
                            }
                            r = cx;
                        }
                        byte g2 = (byte)r;
                        // The third byte is luma plus 1.596 times the second-plane sample. By the
                        // BT.601 coefficients this treats the first plane as Cb and the second as
                        // Cr, giving blue, green, red in memory order.
                        b = (int)(pSrcV * 1.596 + temp);
                        if (b < 0)
                        {
                            b = 0;
                        }
                        else
                        {
                            int cx;

                            if (b <= 255)
                            {
                                cx = b;
                            }
                            else
                            {
                                cx = 255;
                            }
                            b = cx;
                        }
                        pDst[0] = r2;
                        pDst += 1;
                        pDst[0] = g2;
                        pDst += 1;
                        pDst[0] = (byte)b;
                        pDst += 1;
                        // The fourth byte is always written as zero.
                        pDst[0] = 0;
                        pDst += 1;
                        // Luma advances one byte per pixel with no row padding, so each luma row
                        // must be exactly Width bytes.
                        pSrc = pSrcX;
                        ++j;
                    }
                    while (j < Width);
                }
                ++i;
                // Chroma pointers advance by hWidth only after every second luma row, so rows 0
                // and 1 share chroma row 0 and rows 2 and 3 share chroma row 1.
                if (i % 2 == 0)
                {
                    pU = hWidth + pU;
                    pV = hWidth + pV;
                }
            }
            while (i < Height);
        }
    }





    unsafe static internal void ConvertYv12bToRgb24(byte* pRgb, byte* pYV12b, Int32 Width, Int32 Height)
    {
        IppYV12btoRgb24( pRgb,  pYV12b,  Width,  Height);
    }

    unsafe static internal void YV12btoRgb24Reverse(byte* pRgb, byte* pYV12b, Int32 Width, Int32 Height)
    {
        // Takes the same arguments as ConvertYv12bToRgb24 and differs only in the routine it
        // calls.
        IppYV12btoRgb24Reverse(pRgb, pYV12b, Width, Height);

    }

    /// <summary>
    /// Uses the same colour math as ConvertYv12bToRgb32 but packs each pixel into one 16-bit word,
    /// so the destination needs Width * Height * 2 bytes.
    /// </summary>
    unsafe static internal void ConvertYv12bToRgb16(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        int i;
        int j;

        int b;
        int g;
        int r;
        double temp;
        int k;
        sbyte* pSrcX;
        double pSrcU;
        double pSrcV;
        byte* pDst;
        sbyte* pSrc;
        byte* pU;
        byte* pV;
        int YSize = Width * Height;
        pDst = pRgb;
        pSrc = (sbyte*)pYV12b;
        pU = pYV12b + YSize;
        pV = pYV12b + YSize + YSize / 4;
        int dOffset;
        int sOffset;
        int hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {
            do
            {
                j = 0;
                if (0 < Width)
                {
                    do
                    {
                        k = j / 2;
                        pSrcU = (sbyte)pU[k];
                        pSrcX = pSrc;
                        pSrcV = (sbyte)pV[k];
                        temp = (double)(int)pSrcX[0] + 112.0;
                        pSrcX += 1;
                        temp *= 1.164;
                        g = (int)(pSrcU * 2.018 + temp);
                        if (g < 0)
                        {
                            g = 0;
                        }
                        else
                        {
                            int cx;

                            if (g <= 255)
                            {
                                cx = g;
                            }
                            else
                            {
                                cx = 255;
                            }
                            g = cx;
                        }
                        UInt16 r2 = (byte)g;
                        r = (int)(temp - pSrcV * 0.813 - pSrcU * 0.391);

                        if (r < 0)
                        {
                            r = 0;
                        }
                        else
                        {
                            int cx;

                            if (r <= 255)
                            {
                                cx = r;
                            }
                            else
                            {
                                cx = 255;
                            }
                            r = cx;
                        }
                        int g2 = (byte)r;
                        // Keeps the top five bits of the second term; these go into bits 5..9 of
                        // the word.
                        g2 = g2>>3;
                        b = (int)(pSrcV * 1.596 + temp);
                        if (b < 0)
                        {
                            b = 0;
                        }
                        else
                        {
                            int cx;

                            if (b <= 255)
                            {
                                cx = b;
                            }
                            else
                            {
                                cx = 255;
                            }
                            b = cx;
                        }

                        // r2 keeps the top five bits of the first term for bits 0..4. In the
                        // store, the third term is shifted left by 7 and masked with 0xfc00, which
                        // leaves its top five bits in bits 10..14 and bit 15 clear, because an
                        // 8-bit value shifted by 7 never reaches bit 15. All three terms at 255
                        // give 0x7C00 | 0x03E0 | 0x001F = 0x7FFF.
                        r2 = (UInt16)(r2 >> 3);



                        ((UInt16*)pDst)[0] = (UInt16)(((byte)b<<7) & 0xfc00 | g2<<5 | r2);
                        pDst += 2;
                        pSrc = pSrcX; 
                        ++j;
                    }
                    while (j < Width);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pU = hWidth + pU;
                    pV = hWidth + pV;
                }
            }
            while (i < Height);
        }
    }

    /// <summary>
    /// Unsigned counterpart of ConvertYv12bToRgb32: it subtracts 128 from each chroma sample and 16
    /// from luma, then applies the same coefficients, byte order and row stepping. Luma 235 with
    /// both chroma samples at 128 gives temp 219 * 1.164 = 254.916, so all three bytes are 254;
    /// luma 16 gives 0.
    /// </summary>
    unsafe static internal void YV12toRgb32(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        int i;
        int j;

        int b;
        int g;
        int r;
        double temp;
        int k;
        byte* pSrcX;
        double pSrcU;
        double pSrcV;
        byte* pDst;
        byte* pSrc;
        byte* pU;
        byte* pV;
        int YSize = Width * Height;
        pDst = pRgb;
        pSrc = pYV12;
        pU = pYV12 + YSize;
        pV = pYV12 + YSize + YSize / 4;
        int dOffset;
        int sOffset;
        int hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {
            do
            {
                j = 0;
                if (0 < Width)
                {
                    do
                    {
                        k = j / 2;
                        // Centres the unsigned chroma on zero, so 128 contributes nothing to any
                        // channel.
                        pSrcU = pU[k] - 128;
                        pSrcX = pSrc;
                        pSrcV = (double)pV[k] - 128.0;
                        temp = (double)(int)pSrcX[0] - 16.0;
                        pSrcX += 1;
                        temp *= 1.164;
                        g = (int)(pSrcU * 2.018 + temp);
                        if (g < 0)
                        {
                            g = 0;
                        }
                        else
                        {
                            int cx;

                            if (g <= 255)
                            {
                                cx = g;
                            }
                            else
                            {
                                cx = 255;
                            }
                            g = cx;
                        }
                        byte r2 = (byte)g;
                        r = (int)(temp - pSrcV * 0.813 - pSrcU * 0.391);

                        if (r < 0)
                        {
                            r = 0;
                        }
                        else
                        {
                            int cx;

                            if (r <= 255)
                            {
                                cx = r;
                            }
                            else
                            {
                                cx = 255;
                            }
                            r = cx;
                        }
                        byte g2 = (byte)r;
                        b = (int)(pSrcV * 1.596 + temp);
                        if (b < 0)
                        {
                            b = 0;
                        }
                        else
                        {
                            int cx;

                            if (b <= 255)
                            {
                                cx = b;
                            }
                            else
                            {
                                cx = 255;
                            }
                            b = cx;
                        }
                        pDst[0] = r2;
                        pDst += 1;
                        pDst[0] = g2;
                        pDst += 1;
                        pDst[0] = (byte)b;
                        pDst += 1;
                        pDst[0] = 0;
                        pDst += 1;
                        pSrc = pSrcX;
                        ++j;
                    }
                    while (j < Width);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pU = hWidth + pU;
                    pV = hWidth + pV;
                }
            }
            while (i < Height);
        }
    }

    unsafe static internal void YV12toRgb24(byte* pRgb, byte* pYV12, Int32 Width, Int32 Height)
    {
        IppYV12toRgb24(pRgb, pYV12, Width, Height);
    }

    unsafe static internal void YV12toRgb24Reverse(byte* pRgb, byte* pYV12, Int32 Width, Int32 Height)
    {
        // Takes the same arguments as YV12toRgb24 and differs only in the routine it calls.
        IppYV12toRgb24Reverse(pRgb, pYV12, Width, Height);

    }

    /// <summary>
    /// Unsigned counterpart of ConvertYv12bToRgb16, with the same 5-5-5 packing and bit 15 left
    /// clear; it writes two bytes per pixel.
    /// </summary>
    unsafe static internal void YV12toRgb16(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        int i;
        int j;

        int b;
        int g;
        int r;
        double temp;
        int k;
        byte* pSrcX;
        double pSrcU;
        double pSrcV;
        byte* pDst;
        byte* pSrc;
        byte* pU;
        byte* pV;
        int YSize = Width * Height;
        pDst = pRgb;
        pSrc = pYV12;
        pU = pYV12 + YSize;
        pV = pYV12 + YSize + YSize / 4;
        int dOffset;
        int sOffset;
        int hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {
            do
            {
                j = 0;
                if (0 < Width)
                {
                    do
                    {
                        k = j / 2;
                        pSrcU = pU[k] - 128;
                        pSrcX = pSrc;
                        pSrcV = (double)pV[k] - 128.0;
                        temp = (double)(int)pSrcX[0] - 16.0;
                        pSrcX += 1;
                        temp *= 1.164;
                        g = (int)(pSrcU * 2.018 + temp);
                        if (g < 0)
                        {
                            g = 0;
                        }
                        else
                        {
                            int cx;

                            if (g <= 255)
                            {
                                cx = g;
                            }
                            else
                            {
                                cx = 255;
                            }
                            g = cx;
                        }
                        UInt16 r2 = (byte)g;
                        r = (int)(temp - pSrcV * 0.813 - pSrcU * 0.391);

                        if (r < 0)
                        {
                            r = 0;
                        }
                        else
                        {
                            int cx;

                            if (r <= 255)
                            {
                                cx = r;
                            }
                            else
                            {
                                cx = 255;
                            }
                            r = cx;
                        }
                        int g2 = (byte)r;
                        g2 = g2 >> 3;
                        b = (int)(pSrcV * 1.596 + temp);
                        if (b < 0)
                        {
                            b = 0;
                        }
                        else
                        {
                            int cx;

                            if (b <= 255)
                            {
                                cx = b;
                            }
                            else
                            {
                                cx = 255;
                            }
                            b = cx;
                        }

                        // As in the signed version, the first term fills bits 0..4, the second
                        // bits 5..9 and the third bits 10..14.
                        r2 = (UInt16)(r2 >> 3);



                        ((UInt16*)pDst)[0] = (UInt16)(((byte)b << 7) & 0xfc00 | g2 << 5 | r2);
                        pDst += 2;
                        pSrc = pSrcX;
                        ++j;
                    }
                    while (j < Width);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pU = hWidth + pU;
                    pV = hWidth + pV;
                }
            }
            while (i < Height);
        }
    }

    unsafe static internal void YV16toRgb24(byte* pRgb, byte* pYV16, Int32 Width, Int32 Height)
    {
       // Forwards unchanged; the four-byte YV16 input here differs from the 4:2:0 layout walked by
       // the hand-written loops in this file.
       IppYV16toRgb24(pRgb, pYV16, Width, Height);
     }

    unsafe static internal void YV16toRgb24Reverse(byte* pRgb, byte* pYV16, Int32 Width, Int32 Height)
    {
          IppYV16toRgb24Reverse(pRgb, pYV16, Width, Height);

    }


    /*image processing*/

    unsafe static internal Boolean YV12BHighlightZone(byte* pYV12B, uint dwWidth, uint dwHeight, int x1, int y1, int x2, int y2)
    {
        // Draws a rectangle outline into the luma plane of the signed frame. It returns false
        // without writing when either dimension is zero or the buffer is null, and true otherwise.
        int i;
        int j;
        int temp;
        if ((0 == dwWidth) || (0 == dwHeight))
        {
            return false;
        }
        if (null == pYV12B)
        {
            return false;
        }
        // Swapping puts the corners in order, so callers may pass them in any order and the edge
        // tests below can rely on x1 <= x2 and y1 <= y2.
        if (x2 < x1)
        {
            temp = x1;
            x1 = x2;
            x2 = temp;
        }

        if (y2 < y1)
        {
            temp = y1;
            y1 = y2;
            y2 = temp;
        }
        // Only the first dwWidth * dwHeight bytes are visited, so the chroma planes keep their
        // values.
        sbyte* p = (sbyte*)pYV12B;

        j = 0;
        if (0 < dwHeight)
        {
            do
            {
                i = 0;
                if (0 < dwWidth)
                {
                    do
                    {
                        // Edges get -127, which is near the darkest signed luma. Branches are
                        // tested in order, so where the dark and bright outlines meet, the dark
                        // value wins. Only in-frame positions are visited, so any part of the
                        // rectangle lying outside the frame is simply not drawn.
                        if (i == x1 && j >= y1 && j <= y2)
                        {
                            p[i] = (sbyte)-127;
                        }
                        else if (i == x2 && j >= y1 && j <= y2)
                        {
                            p[i] = (sbyte)-127;
                        }
                        else if (j == y1 && i >= x1 && i <= x2)
                        {
                            p[i] = (sbyte)-127;
                        }
                        else if (j == y2 && i >= x1 && i <= x2)
                        {
                            p[i] = (sbyte)-127;
                        }
                        else if (i == x1 + 1 && j >= y1 + 1 && j <= y2 + 1)
                        {
                            p[i] = (sbyte)0x7f;
                        }
                        else if (i == x2 + 1 && j >= y1 + 1 && j <= y2 + 1)
                        {
                            p[i] = (sbyte)0x7f;
                        }
                        else if (j == y1 + 1 && i >= x1 + 1 && i <= x2 + 1)
                        {
                            p[i] = (sbyte)0x7f;
                        }
                        else if (j == y2 + 1 && i >= x1 + 1 && i <= x2 + 1)
                        {
                            p[i] = (sbyte)0x7f;
                        }
                        ++i;
                    }
                    while (i < dwWidth);
                }
                ++j;
                // Adding dwWidth moves p to the start of the next luma row.
                p = dwWidth + p;
            }
            while (j < dwHeight);
        }
        return true;
    }

    /// <summary>
    /// Paints two vertical bars at 0x7f into the signed luma plane, each four columns wide and 20
    /// rows tall starting at row 4. Only zero sizes and null are checked, so the frame must be at
    /// least 20 wide and 24 tall for every write to stay inside the luma plane.
    /// </summary>
    unsafe static internal Boolean YV12BDrawPauseIcon(byte* pYV12B, uint dwWidth, uint dwHeight)
    {
        uint i;
        uint j;
        if ((0 == dwWidth) || (0 == dwHeight))
        {
            return false;
        }
        if (null == pYV12B)
        {
            return false;
        }

        // The start offset is row 4, column 6, so the first bar covers columns 6..9 and rows
        // 4..23.
        sbyte* p = (sbyte*)(pYV12B + dwWidth * 4+6);

        for (j = 0; j < 4; j++)
        {
            sbyte* p1 = p;


            for (i = 0; i < 20; ++i)
            {
                p1[0] = (sbyte)0x7f;
                // Each step of dwWidth moves one row down; after 20 rows the outer loop moves the
                // starting pointer one column right.
                p1 = dwWidth + p1;
            }
            p = p + 1;

        }





        // The second bar starts at column 16, leaving columns 10..15 untouched as the gap between
        // the bars.
        p = (sbyte*)(pYV12B + dwWidth * 4 + 16);

        for (j = 0; j < 4; j++)
        {
            sbyte* p1 = p;


            for (i = 0; i < 20; ++i)
            {
                p1[0] = (sbyte)0x7f;
                p1 = dwWidth + p1;
            }
            p = p + 1;

        }





        return true;
    }

    /// <summary>
    /// Copies each three-byte pixel in its existing order and appends a zero byte, so the
    /// destination needs nWidth * nHeight * 4 bytes. The size check matters because the do-while
    /// tests its counter only after a pass.
    /// </summary>
    unsafe static internal void Rgb24toRgb32(byte* pRGB32, byte* pRGB24, int nWidth, int nHeight)
    {
        int j;
        int size;
        UInt16 tmp;
        size = nWidth * nHeight;
        if (0 < size)
        {
            j = size;
            do
            {
                pRGB32[0] = pRGB24[0];
                pRGB32 += 1;
                pRGB24 += 1;
                pRGB32[0] = pRGB24[0];
                pRGB32 += 1;
                pRGB24 += 1;
                pRGB32[0] = pRGB24[0];
                pRGB32 += 1;
                pRGB24 += 1;
                pRGB32[0] = (byte)0;
                pRGB32 += 1;
                j = j - 1;
            }
            while (j != 0);
        }
    }

    /// <summary>
    /// Reads four bytes per pixel and writes the first three, so the destination needs nWidth *
    /// nHeight * 3 bytes.
    /// </summary>
    unsafe static internal void Rgb32toRgb24(byte* pRGB24, byte* pRGB32, int nWidth, int nHeight)
    {
        int j;
        int size;
        UInt16 tmp;
        size = nWidth * nHeight;
        if (0 < size)
        {
            j = size;
            do
            {
                pRGB24[0] = pRGB32[0];
                pRGB32 += 1;
                pRGB24 += 1;
                pRGB24[0] = pRGB32[0];
                pRGB32 += 1;
                pRGB24 += 1;
                pRGB24[0] = pRGB32[0];
                pRGB24 += 1;
                // Steps two bytes to move past the last copied byte and skip the fourth source
                // byte.
                pRGB32 += 2;

                j = j - 1;
            }
            while (j != 0);
        }
    }

    /// <summary>
    /// Unpacks the 5-5-5 word written by Rgb24toRgb16a: bits 0..4 become the first byte, 5..9 the
    /// second and 10..14 the third. Each is placed in the top five bits with the low three zero, so
    /// 255 packed and unpacked returns 248.
    /// </summary>
    unsafe static internal void Rgb16atoRgb24(byte* pRGB24, byte* pRGB16, int nWidth, int nHeight)
    {
        int k;
        int size;
        UInt16* pX;
        Int16 m;
        size = nWidth * nHeight;
        pX =(UInt16*) pRGB16;
        if (0 < size)
        {
            k = size;
            do
            {
                // m is signed, so m >> 7 fills from bit 15. The byte cast and the 0xf8 mask keep
                // only bits 10..14 of the word, so bit 15 never reaches the output; 0x7FFF unpacks
                // to 0xF8, 0xF8, 0xF8.
                m = (Int16)pX[0];
                pX += 1;
                pRGB24[0] = (byte)(((m << 3)) & 0xf8);
                pRGB24 += 1;
                pRGB24[0] = (byte)((byte)(m >> 2) & 0xf8);
                pRGB24 += 1;
                pRGB24[0] = (byte)((byte)(m >> 7) & 0xf8);
                pRGB24 += 1;

                k = k - 1;
            }
            while (k != 0);
        }
    }

    /// <summary>
    /// Same unpacking as Rgb16atoRgb24 plus a zero fourth byte, so the destination needs four bytes
    /// per pixel.
    /// </summary>
    unsafe static internal void Rgb16atoRgb32(byte* pRGB32, byte* pRGB16, int nWidth, int nHeight)
    {
        int j;
        int size;
        UInt16* pX;
        Int16 m;
        size = nWidth * nHeight;
        pX = (UInt16*)pRGB16;
        if (0 < size)
        {
            j = size;
            do
            {
                m = (Int16)pX[0];
                pX += 1;
                pRGB32[0] = (byte)(((m << 3)) & 0xf8);
                pRGB32 += 1;
                pRGB32[0] = (byte)((byte)(m >> 2) & 0xf8);
                pRGB32 += 1;
                pRGB32[0] = (byte)((byte)(m >> 7) & 0xf8);
                pRGB32 += 1;
                pRGB32[0] = (byte)0;
                pRGB32 += 1;

                j = j - 1;
            }
            while (j != 0);
        }
    }

    /// <summary>
    /// Packs three bytes per pixel into one 16-bit word at shifts 0, 5 and 10. Each component
    /// keeps its top five bits, so the fields stay separate for any input 0..255.
    /// </summary>
    unsafe static internal void Rgb24toRgb16a(byte* pRGB16, byte* pRGB24, int nWidth, int nHeight)
    {
        int j;
        int size1;
        Int32 tmp;
        Int32 b;
        Int32 g;
        UInt16* pX;
        size1 = nWidth * nHeight;
        pX = (UInt16*)pRGB16;
        if (0 < size1)
        {
            j = size1;
            do
            {
                // Worked case: the bytes 200, 100 and 50 keep 25, 12 and 6. The word is 6 << 10 |
                // 12 << 5 | 25 = 0x1999, with bit 15 clear. The first byte lands in bits 0..4,
                // which Rgb16atoRgb24 turns back into the first byte.
                tmp = pRGB24[0];
                pRGB24 += 1;
                b = tmp;
                tmp = pRGB24[0];
                pRGB24 += 1;
                g = tmp;
                tmp = pRGB24[0];
                pRGB24 += 1;

                pX[0] = (UInt16)(((Int16)(tmp >> 3) << 10) | ((Int16)(g >> 3) << 5) | ((Int16)(b >> 3)));
                pX += 1;
                j = j - 1;
            }
            while (j != 0);
        }
    }

    /// <summary>
    /// Packs the same way as Rgb24toRgb16a but reads four-byte pixels, so the source needs nWidth *
    /// nHeight * 4 bytes.
    /// </summary>
    unsafe static internal void Rgb32toRgb16a(byte* pRGB16, byte* pRGB32, int nWidth, int nHeight)
    {
        int j;
        int size1;
        Int32 tmp;
        Int32 b;
        Int32 g;
        UInt16* pX;
        size1 = nWidth * nHeight;
        pX = (UInt16*)pRGB16;
        if (0 < size1)
        {
            j = size1;
            do
            {
                tmp = pRGB32[0];
                pRGB32 += 1;
                b = tmp;
                tmp = pRGB32[0];
                pRGB32 += 1;
                g = tmp;
                tmp = pRGB32[0];
                // Stepping by two moves past the third byte and skips the fourth byte of the
                // source pixel.
                pRGB32 += 2;

                pX[0] = (UInt16)(((Int16)(tmp >> 3) << 10) | ((Int16)(g >> 3) << 5) | (Int16)(b >> 3));
                pX += 1;
                j = j - 1;
            }
            while (j != 0);
        }
    }

    unsafe static internal void Bgr24toRgb24(byte* pRGB24, byte* pBGR24, int nWidth, int nHeight)
    {
        // Passes pRGB24 first and pBGR24 second, with both dimensions unchanged.
        ippRgb24ToBgr24(pRGB24, pBGR24, nWidth, nHeight);
    }

    unsafe static internal void Bgr24toRgb24(byte* pImg, int nWidth, int nHeight)
    {
        // This overload takes a single buffer and hands only that buffer and the dimensions to
        // ippBgr24ToRgb24.
        ippBgr24ToRgb24( pImg, nWidth, nHeight);
    }


    /// <summary>
    /// Interleaves a planar frame into four bytes per two pixels: luma, first-plane chroma, luma,
    /// second-plane chroma. pU starts at the frame start and walks the luma plane. pV and pY walk
    /// the second chroma plane. Output rows are written back to back at 2 * Width bytes each.
    /// </summary>
    unsafe static internal void ConvertYv12ToYuy2(byte* pYUY2, byte* pYV12, int Width, int Height,int Pitch)
    {

        byte* pU = pYV12;
        byte* pV;
        byte* pm;
        byte* pvx;

        int i;
        int j;
        int hWidth;

        int YSize = Width * Height;
        pm = pYV12 + YSize;
        pvx = pYV12 + YSize + YSize / 4;
        pV = pvx;
        hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {

            // The offset is minus YSize / 4, so pY[l] reads the first chroma plane at the same
            // column pY reads in the second. With width 4 and height 2, the planes start at 8 and
            // 10, so l is -2.
            int sOffset = (int)(pm - pvx);

            do
            {
                if (0 < hWidth)
                {
                    // pY restarts from pV on each row, and pV moves only after every second row,
                    // so each pair of output rows repeats the same chroma.
                    byte* pY = pV;
                    int l = sOffset;

                    j = hWidth;

                    do
                    {
                        //YUYV

                        pYUY2[0] = (byte)pU[0];
                        pYUY2 += 1;
                        pU += 1;
                        pYUY2[0] = (byte)pY[l];
                        pYUY2 += 1;
                        pYUY2[0] = (byte)pU[0];
                        pYUY2 += 1;
                        pU += 1;
                        pYUY2[0] = (byte)pY[0];
                        pYUY2 += 1;
                        pY += 1;
                        j = j - 1;
                    }
                    while (j != 0);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pV = hWidth + pV;
                }
            }
            while (i < Height);
        }

    }

    /// <summary>
    /// Splits packed four-bytes-per-two-pixels input back into planes, using the same pointer roles
    /// as ConvertYv12ToYuy2. Every row writes chroma, but the chroma row pointer moves only after
    /// every second row. The second row of each pair therefore overwrites the first, so stored
    /// chroma comes from rows 1, 3, 5 and so on.
    /// </summary>
    unsafe static internal void ConvertYuy2ToYv12(byte* pYV12, byte* pYUY2, int Width, int Height)
    { 
        byte* pU = pYV12;
        byte* pV;
        byte* pm;
        byte* pvx;

        int i;
        int j;
        int hWidth;

        int YSize = Width * Height;
        pm = pYV12 + YSize;
        pvx = pYV12 + YSize + YSize / 4;
        pV = pvx;
        hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {

            int sOffset = (int)(pm - pvx);

            do
            {
                if (0 < hWidth)
                {

                    byte* pY = pV;

                    int l = sOffset;

                    j = hWidth;
                    do
                    {


                        pU[0] = (byte)pYUY2[0];
                        pYUY2 += 1;

                        pU += 1;

                        // The negative offset sends the second byte of each group to the first
                        // chroma plane and the fourth byte to the second.
                        pY[l] = (byte)pYUY2[0];
                        pYUY2 += 1;

                        pU[0] = (byte)pYUY2[0];
                        pYUY2 += 1;
                        pU += 1;

                        pY[0] = (byte)pYUY2[0];
                        pYUY2 += 1;
                        pY += 1;
                        j = j - 1;
                    }
                    while (j != 0);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pV = hWidth + pV;
                }
            }
            while (i < Height);
        }

    }


    /// <summary>
    /// Produces the same layout as ConvertYv12ToYuy2 from the signed frame by adding 0x80 to each
    /// sample. The sum is cast back to a byte, so -128 becomes 0, 0 becomes 128 and 127 becomes
    /// 255.
    /// </summary>
    unsafe static internal void ConvertYv12bToYuy2(byte* pYUY2, byte* pYV12b, int Width, int Height, int Pitch)
    {
        sbyte* pU = (sbyte*)pYV12b;
        sbyte* pV;
        sbyte* pm;
        byte* pvx;

        int i;
        int j;
        int hWidth;

        int YSize = Width * Height;
        pm = (sbyte*)(pYV12b + YSize);
        pvx = pYV12b + YSize + YSize / 4;
        pV = (sbyte*)(pvx);
        hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {

            int sOffset = (int)((byte*)pm - pvx);

            do
            {
                if (0 < hWidth)
                {

                    sbyte* py = pV;
                    int l = sOffset;

                    j = hWidth;
                    do
                    {
                        //YUYV

                        ((sbyte*)pYUY2)[0] = (sbyte)(pU[0]+0x80);
                        pYUY2 += 1;
                        pU += 1;
                        ((sbyte*)pYUY2)[0] = (sbyte)(py[l] + 0x80);
                        pYUY2 += 1;
                        ((sbyte*)pYUY2)[0] = (sbyte)(pU[0] + 0x80);
                        pYUY2 += 1;
                        pU += 1;
                        ((sbyte*)pYUY2)[0] = (sbyte)(py[0] + 0x80);
                        pYUY2 += 1;
                        py += 1;
                        j = j - 1;
                    }
                    while (j != 0);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pV = hWidth + pV;
                }
            }
            while (i < Height);
        }

    }

    /// <summary>
    /// Writes three bytes per pixel from the signed frame: luma, first-plane chroma, second-plane
    /// chroma, each with 0x80 added. Both pixels of a pair repeat the same chroma, so the
    /// destination needs Width * Height * 3 bytes. pV walks the luma plane here, and pU and py walk
    /// the second chroma plane.
    /// </summary>
    unsafe static internal void ConvertYv12bToYuv1(byte* pYUV1, byte* pYV12b, int Width, int Height, int Pitch)
    {
        sbyte* pU;
        sbyte* pV = (sbyte*)pYV12b;

        sbyte* pm;
        byte* pvx;

        int i;
        int j;
        int hWidth;

        int YSize = Width * Height;
        pm = (sbyte*)(pYV12b + YSize);
        pvx = pYV12b + YSize + YSize / 4;
        pU = (sbyte*)(pvx);
        hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {

            // As in the YUY2 converters, the negative offset lets py[l] reach the first chroma
            // plane at py's column.
            int sOffset = (int)((byte*)pm - pvx);

            do
            {
                if (0 < hWidth)
                {

                    sbyte* py = pU;
                    int l = sOffset;

                    j = hWidth;
                    do
                    {
                        ((sbyte*)pYUV1)[0] = (sbyte)(pV[0] + 0x80);
                        pYUV1 += 1;
                        pV += 1;
                        ((sbyte*)pYUV1)[0] = (sbyte)(py[l] + 0x80);
                        pYUV1 += 1;
                        ((sbyte*)pYUV1)[0] = (sbyte)(py[0] + 0x80);
                        pYUV1 += 1;

                        ((sbyte*)pYUV1)[0] = (sbyte)(pV[0] + 0x80);
                        pYUV1 += 1;
                        pV += 1;
                        ((sbyte*)pYUV1)[0] = (sbyte)(py[l] + 0x80);
                        pYUV1 += 1;
                        ((sbyte*)pYUV1)[0] = (sbyte)(py[0] + 0x80);
                        pYUV1 += 1;

                        py += 1;
                        j = j - 1;
                    }
                    while (j != 0);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pU = hWidth + pU;
                }
            }
            while (i < Height);
        }

    }

    /// <summary>
    /// Reverses ConvertYv12bToYuv1 by subtracting 0x80 from each byte. Only the first pixel's
    /// chroma in each six-byte group is kept, and the second row of each row pair overwrites the
    /// first row's chroma.
    /// </summary>
    unsafe static internal void ConvertYuv1ToYv12b(byte* pYV12b, byte* pYUV1, int Width, int Height)
    {
        sbyte* pm;
        byte* pvx;

        sbyte* pU = (sbyte*)pYV12b;
        sbyte* pV;
        int i;
        int j;
        int hWidth;

        int YSize = Width * Height;
        pm = (sbyte*)(pYV12b + YSize);
        pvx = pYV12b + YSize + YSize / 4;
        pV = (sbyte*)(pvx);
        hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {

            int sOffset = (int)((byte*)pm - pvx);

            do
            {
                if (0 < hWidth)
                {

                    sbyte* py = pV;
                    int l = sOffset;

                    j = hWidth;
                    do
                    {
                        ((sbyte*)pU)[0] = (sbyte)(pYUV1[0]-0x80);
                        pYUV1 += 1;
                        pU += 1;
                        ((sbyte*)py)[l] = (sbyte)(pYUV1[0] - 0x80);
                        pYUV1 += 1;
                        ((sbyte*)py)[0] = (sbyte)(pYUV1[0] - 0x80);
                        pYUV1 += 1;


                        ((sbyte*)pU)[0] = (sbyte)(pYUV1[0] - 0x80);
                        pU += 1;
                        // After the second luma byte at offset 3, stepping three moves past that
                        // pixel's two chroma bytes to offset 6, the next group's first byte.
                        pYUV1 += 3;
                        py += 1;
                        j = j - 1;
                    }
                    while (j != 0);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pV = hWidth + pV;
                }
            }
            while (i < Height);
        }

    }

    /// <summary>
    /// Unsigned counterpart of ConvertYv12bToYuv1: it copies samples without an offset into the
    /// same luma, first-chroma, second-chroma order, three bytes per pixel.
    /// </summary>
    unsafe static internal void ConvertYv12ToYuv1(byte* pYUV1, byte* pYV12, int Width, int Height, int Pitch)
    {
        byte* pU;
        byte* pV=pYV12;

        byte* pm;
        byte* pvx;

        int i;
        int j;
        int hWidth;

        int YSize = Width * Height;
        pm = (pYV12 + YSize);
        pvx = pYV12 + YSize + YSize / 4;
        pU = (byte*)(pvx);
        hWidth = Width / 2;
        i = 0;

        if (0 < Height)
        {

            int sOffset = (int)(pm - pvx);

            do
            {
                if (0 < hWidth)
                {

                    byte* py = pU;
                    int l = sOffset;

                    j = hWidth;
                    do
                    {
                        pYUV1[0] = (byte)(pV[0]);
                        pYUV1 += 1;
                        pV += 1;
                        pYUV1[0] = (byte)(py[l]);
                        pYUV1 += 1;
                        pYUV1[0] = (byte)(py[0]);
                        pYUV1 += 1;

                        pYUV1[0] = (byte)(pV[0] );
                        pYUV1 += 1;
                        pV += 1;
                        pYUV1[0] = (byte)(py[l] );
                        pYUV1 += 1;
                        pYUV1[0] = (byte)(py[0] );
                        pYUV1 += 1;

                        // py advances once per two pixels, matching one chroma sample per
                        // horizontal pair, while pV has already advanced twice through luma.
                        py += 1;
                        j = j - 1;
                    }
                    while (j != 0);
                }
                ++i;
                if (i % 2 == 0)
                {
                    pU = hWidth + pU;
                }
            }
            while (i < Height);
        }

    }





}
