/// <summary>
/// The image library's conversions that the wrappers in Module1.ImageConversion,
/// .UserPermissions, .ConversionWrappers and .ObjectOverlay call. Planar 4:2:0 frames are Y,
/// then the first and the second quarter-size chroma plane; YV12b holds the same samples less
/// 128 (signed). RGB24 is three bytes per pixel, blue first, as Windows keeps it;
/// RGB16 is 5-6-5. The int* tables of the Ex wrappers may be null and are not needed.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Limits a computed channel to 0..255, so results of the fixed-point formulas that fall
    /// outside that range saturate instead of wrapping when cast to byte.
    /// </summary>
    private static byte ClampByte(int nValue)
    {
        return (byte)(nValue < 0 ? 0 : (nValue > 255 ? 255 : nValue));
    }

    // One pixel, BT.601: y, u, v as stored (unsigned); writes b, g, r.
    private static void YuvToBgr(int y, int u, int v, byte* pOut)
    {
        // Integer BT.601 in fixed point times 256: c is luma above the black level 16, and d and e
        // are chroma centred on 128. Each sum adds 128 before the shift so that it rounds. Example
        // y=235, u=v=128: c=219, 298*219+128=65390, and >>8 gives 255 for all three channels,
        // which is white; y=16 gives 0, which is black.
        int c = y - 16, d = u - 128, e = v - 128;
        pOut[2] = ClampByte((298 * c + 409 * e + 128) >> 8);
        pOut[1] = ClampByte((298 * c - 100 * d - 208 * e + 128) >> 8);
        // Blue goes to byte 0 and red to byte 2, matching the blue-first RGB24 layout.
        pOut[0] = ClampByte((298 * c + 516 * d + 128) >> 8);
    }

    /// <summary>
    /// Reverse of YuvToBgr, reading blue first; &gt;&gt; on a negative sum rounds down. Example all
    /// 255: y=((220*255+128)&gt;&gt;8)+16=235, and u and v come to 128 because their coefficients
    /// sum to zero. Black gives 16, 128, 128.
    /// </summary>
    private static void BgrToYuv(byte* pIn, int* y, int* u, int* v)
    {
        int b = pIn[0], g = pIn[1], r = pIn[2];
        *y = ((66 * r + 129 * g + 25 * b + 128) >> 8) + 16;
        *u = ((-38 * r - 74 * g + 112 * b + 128) >> 8) + 128;
        *v = ((112 * r - 94 * g - 18 * b + 128) >> 8) + 128;
    }

    // Planar to 24-bit: nOffset is 0 for YV12, 128 for YV12b; nChromaRows 2 for 4:2:0, 1 for 4:2:2.
    private static void PlanarToRgb24(byte* pRgb, byte* pY, byte* pU, byte* pV, int Width, int Height, int nOffset, int nChromaRows, bool bReverse)
    {
        // Chroma row length in bytes, Width/2 truncated.
        int nHalf = Width / 2;
        for (int row = 0; row < Height; ++row)
        {
            // With bReverse, source row 0 is written to the last output row, which gives a
            // bottom-up image. Output rows are Width*3 bytes with no padding.
            byte* pOut = pRgb + (bReverse ? Height - 1 - row : row) * Width * 3;
            // Selects the chroma row: with nChromaRows 2, rows 2k and 2k+1 share chroma row k;
            // with 1, every row has its own. Example Width 640, row 5, 4:2:0: 5/2*320=640, so col
            // 7 reads chroma index 643.
            int nChroma = row / nChromaRows * nHalf;
            // Adding nOffset and casting to byte wraps modulo 256, which turns signed YV12b
            // samples back to unsigned: stored 0 becomes 128 and stored 128 becomes 0. With offset
            // 0 the values pass unchanged. Each pair of columns shares one chroma sample (col/2).
            for (int col = 0; col < Width; ++col, pOut += 3)
                YuvToBgr((byte)(pY[row * Width + col] + nOffset), (byte)(pU[nChroma + col / 2] + nOffset), (byte)(pV[nChroma + col / 2] + nOffset), pOut);
        }
    }

    private static void PlanarToRgb16(byte* pRgb, byte* pY, byte* pU, byte* pV, int Width, int Height, int nOffset)
    {
        // Scratch pixel reused for every pixel; the BGR triple is only packed and never written to
        // pRgb as 24-bit.
        byte* pPixel = stackalloc byte[3];
        ushort* pOut = (ushort*)pRgb;
        for (int row = 0; row < Height; ++row)
            for (int col = 0; col < Width; ++col)
            {
                // Chroma indexing is fixed at 4:2:0: one sample per 2x2 block and Width/2 samples
                // per chroma row, whatever the caller's format.
                int nChroma = row / 2 * (Width / 2) + col / 2;
                // Uses the same offset wrap as PlanarToRgb24. The packing that follows keeps the
                // top 5 bits of red at bit 11, 6 bits of green at bit 5 and 5 bits of blue, so
                // white packs to 0xFFFF. Output is top-down.
                YuvToBgr((byte)(pY[row * Width + col] + nOffset), (byte)(pU[nChroma] + nOffset), (byte)(pV[nChroma] + nOffset), pPixel);
                *pOut++ = (ushort)(((pPixel[2] >> 3) << 11) | ((pPixel[1] >> 2) << 5) | (pPixel[0] >> 3));
            }
    }

    // Packed 4:2:2 (YUY2: Y0 U Y1 V, UYVY: U Y0 V Y1) to 24 or 16 bits.
    private static void PackedToRgb(byte* pIn, int Width, int Height, byte* pRgb, bool bUyvy, bool b16)
    {
        // The scratch pixel is used only for 16-bit output.
        byte* pPixel = stackalloc byte[3];
        for (int i = 0; i < Width * Height; ++i)
        {
            // Every 4 bytes hold two pixels that share one U and V; pixel i uses group i/2, and
            // i&1 picks its luma. Example i=5 in YUY2: the group starts at byte 8 and the luma is
            // pPair[2].
            byte* pPair = pIn + (i / 2) * 4;
            // YUY2 luma sits at offsets 0 and 2 and UYVY luma at 1 and 3; the chroma is at the
            // other two offsets.
            int y = bUyvy ? pPair[1 + (i & 1) * 2] : pPair[(i & 1) * 2];
            int u = bUyvy ? pPair[0] : pPair[1], v = bUyvy ? pPair[2] : pPair[3];
            // 24-bit output goes straight to pixel i. 16-bit output goes through the scratch pixel
            // and is packed into ushort element i on the next line.
            YuvToBgr(y, u, v, b16 ? pPixel : pRgb + i * 3);
            if (b16) ((ushort*)pRgb)[i] = (ushort)(((pPixel[2] >> 3) << 11) | ((pPixel[1] >> 2) << 5) | (pPixel[0] >> 3));
        }
    }

    private static void Rgb24ToPlanar(byte* pOut, byte* pRgb, int Width, int Height, int nOffset, bool bSwap)
    {
        // Output layout is a Y plane of nSize bytes, then U and then V of nSize/4 bytes each;
        // 640x480 puts U at 307200 and V at 384000.
        int nSize = Width * Height, nHalf = Width / 2;
        byte* pU = pOut + nSize;
        byte* pV = pU + nSize / 4;
        byte* pPixel = stackalloc byte[3];
        int y, u, v;
        for (int row = 0; row < Height; ++row)
            for (int col = 0; col < Width; ++col)
            {
                byte* pIn = pRgb + (row * Width + col) * 3;
                // bSwap reads the third input byte as blue and the first as red; without it the
                // input is taken as blue first.
                pPixel[0] = bSwap ? pIn[2] : pIn[0];
                pPixel[1] = pIn[1];
                pPixel[2] = bSwap ? pIn[0] : pIn[2];
                BgrToYuv(pPixel, &y, &u, &v);
                // Subtracting nOffset and casting wraps modulo 256; with offset 128, y=16 stores
                // 144 and u=128 stores 0.
                pOut[row * Width + col] = (byte)(y - nOffset);
                // Chroma comes only from the top-left pixel of each 2x2 block (even row and
                // column); the other three pixels' chroma is dropped, not averaged.
                if ((row & 1) == 0 && (col & 1) == 0)
                {
                    pU[row / 2 * nHalf + col / 2] = (byte)(u - nOffset);
                    pV[row / 2 * nHalf + col / 2] = (byte)(v - nOffset);
                }
            }
    }

    internal static void IppYV12toRgb24(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        // U follows the Width*Height luma and is a quarter of its size, so V starts at 5/4 of it;
        // for 640x480, U is at 307200 and V at 384000.
        PlanarToRgb24(pRgb, pYV12, pYV12 + Width * Height, pYV12 + Width * Height * 5 / 4, Width, Height, 0, 2, false);
    }

    internal static void IppYV12toRgb24Reverse(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        // Same planes as IppYV12toRgb24, written bottom-up.
        PlanarToRgb24(pRgb, pYV12, pYV12 + Width * Height, pYV12 + Width * Height * 5 / 4, Width, Height, 0, 2, true);
    }

    internal static void IppYV12btoRgb24(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        // Offset 128 converts the signed samples back to unsigned before conversion.
        PlanarToRgb24(pRgb, pYV12b, pYV12b + Width * Height, pYV12b + Width * Height * 5 / 4, Width, Height, 128, 2, false);
    }

    internal static void IppYV12btoRgb24Reverse(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        PlanarToRgb24(pRgb, pYV12b, pYV12b + Width * Height, pYV12b + Width * Height * 5 / 4, Width, Height, 128, 2, true);
    }

    internal static void IppYV16toRgb24(byte* pRgb, byte* pYV16, int Width, int Height)
    {
        // YV16 chroma planes are half the luma size each, so V starts at 3/2 of it; nChromaRows 1
        // gives every row its own chroma row.
        PlanarToRgb24(pRgb, pYV16, pYV16 + Width * Height, pYV16 + Width * Height * 3 / 2, Width, Height, 0, 1, false);
    }

    internal static void IppYV16toRgb24Reverse(byte* pRgb, byte* pYV16, int Width, int Height)
    {
        PlanarToRgb24(pRgb, pYV16, pYV16 + Width * Height, pYV16 + Width * Height * 3 / 2, Width, Height, 0, 1, true);
    }

    internal static void YV12btoRgb24Conversion(byte* pY, byte* pU, byte* pV, int Width, int Height, byte* pRgb, int* pTable)
    {
        // The planes are passed separately, so they need not be contiguous.
        PlanarToRgb24(pRgb, pY, pU, pV, Width, Height, 128, 2, false);
    }

    internal static void YV12btoRgb16Conversion(byte* pY, byte* pU, byte* pV, int Width, int Height, byte* pRgb, int* pTable)
    {
        // 16-bit output, with chroma indexed as 4:2:0.
        PlanarToRgb16(pRgb, pY, pU, pV, Width, Height, 128);
    }

    internal static void YV12toRgb16Conversion(byte* pY, byte* pU, byte* pV, int Width, int Height, byte* pRgb, int* pTable)
    {
        PlanarToRgb16(pRgb, pY, pU, pV, Width, Height, 0);
    }

    internal static void YUY2toRgb24Conversion(byte* pYUY2, int Width, int Height, byte* pRgb, int* pTable)
    {
        PackedToRgb(pYUY2, Width, Height, pRgb, false, false);
    }

    internal static void YUY2toRgb16Conversion(byte* pYUY2, int Width, int Height, byte* pRgb, int* pTable)
    {
        PackedToRgb(pYUY2, Width, Height, pRgb, false, true);
    }

    internal static void UYVYtoRgb24Conversion(byte* pUYVY, int Width, int Height, byte* pRgb, int* pTable)
    {
        PackedToRgb(pUYVY, Width, Height, pRgb, true, false);
    }

    internal static void UYVYtoRgb16Conversion(byte* pUYVY, int Width, int Height, byte* pRgb, int* pTable)
    {
        PackedToRgb(pUYVY, Width, Height, pRgb, true, true);
    }

    internal static void IppRgb24toYV12(byte* pYV12, byte* pRgb, int Width, int Height)
    {
        // Without the swap, the input is read blue first.
        Rgb24ToPlanar(pYV12, pRgb, Width, Height, 0, false);
    }

    internal static void IppRgb24toYV12b(byte* pYV12b, byte* pRgb, int Width, int Height)
    {
        Rgb24ToPlanar(pYV12b, pRgb, Width, Height, 128, false);
    }

    internal static void IppBgr24toYV12b(byte* pYV12b, byte* pBgr, int Width, int Height)
    {
        // Swapped read: the input's third byte is taken as blue.
        Rgb24ToPlanar(pYV12b, pBgr, Width, Height, 128, true);
    }

    internal static void IppYUY2toYV12b(byte* pYV12b, byte* pYUY2, int Width, int Height)
    {
        // A YUY2 row is Width*2 bytes, that is nHalf groups of 4, and each group yields two luma
        // samples.
        int nSize = Width * Height, nHalf = Width / 2;
        for (int row = 0; row < Height; ++row)
            for (int col = 0; col < nHalf; ++col)
            {
                byte* pPair = pYUY2 + (row * nHalf + col) * 4;
                // Luma bytes 0 and 2 go to adjacent Y positions, shifted to signed by subtracting
                // 128 modulo 256.
                pYV12b[row * Width + col * 2] = (byte)(pPair[0] - 128);
                pYV12b[row * Width + col * 2 + 1] = (byte)(pPair[2] - 128);
                // Only even rows supply chroma, which halves it vertically for 4:2:0; the U and V
                // of odd rows are dropped.
                if ((row & 1) == 0)
                {
                    pYV12b[nSize + row / 2 * nHalf + col] = (byte)(pPair[1] - 128);
                    // The V plane starts nSize/4 bytes after U.
                    pYV12b[nSize + nSize / 4 + row / 2 * nHalf + col] = (byte)(pPair[3] - 128);
                }
            }
    }

    /// <summary>Signed YV12b to YV12, in place.</summary>
    internal static void YV12btoYV12(byte* pYuv, int nWidth, int nHeight)
    {
        // Covers Y plus two quarter planes, 3/2 of W*H bytes. Adding 128 wraps modulo 256, so
        // stored 128 (signed -128) becomes 0 and stored 0 becomes 128.
        for (int i = nWidth * nHeight * 3 / 2 - 1; i >= 0; --i) pYuv[i] = (byte)(pYuv[i] + 128);
    }

    /// <summary>4:2:2 planar to 4:2:0: luma copied, every second chroma row kept.</summary>
    internal static void ippYV16toYV12(byte* pYV12, byte* pYV16, int nWidth, int nHeight)
    {
        int nSize = nWidth * nHeight, nHalf = nWidth / 2;
        // The luma plane is identical in both formats.
        System.Buffer.MemoryCopy(pYV16, pYV12, nSize, nSize);
        // Source chroma planes are nSize/2 bytes each and destination planes nSize/4, both with
        // rows of nHalf bytes. Source row row*2 picks the even rows. Example 640x480: the second
        // plane reads from 460800+row*640 and writes to 384000+row*320.
        for (int nPlane = 0; nPlane < 2; ++nPlane)
            for (int row = 0; row < nHeight / 2; ++row)
                System.Buffer.MemoryCopy(pYV16 + nSize + nPlane * nSize / 2 + row * 2 * nHalf, pYV12 + nSize + nPlane * nSize / 4 + row * nHalf, nHalf, nHalf);
    }

    // Flips every plane of a 4:2:0 frame upside down.
    internal static void ippFlipYV12(byte* pOut, byte* pIn, int Width, int Height)
    {
        // Chroma planes are Width/2 by Height/2 at nSize and 5/4 of nSize.
        int nSize = Width * Height;
        // FlipPlane copies row by row from the opposite end, so pOut and pIn must be separate
        // buffers; for a single buffer there is the three-argument overload.
        FlipPlane(pOut, pIn, Width, Height);
        FlipPlane(pOut + nSize, pIn + nSize, Width / 2, Height / 2);
        FlipPlane(pOut + nSize * 5 / 4, pIn + nSize * 5 / 4, Width / 2, Height / 2);
    }

    // In place: rows swapped pairwise in every plane.
    internal static void ippFlipYV12(byte* pYV12, int Width, int Height)
    {
        int nSize = Width * Height;
        FlipPlaneInPlace(pYV12, Width, Height);
        FlipPlaneInPlace(pYV12 + nSize, Width / 2, Height / 2);
        FlipPlaneInPlace(pYV12 + nSize * 5 / 4, Width / 2, Height / 2);
    }

    private static void FlipPlaneInPlace(byte* pPlane, int nRowBytes, int nRows)
    {
        // Only the top half is walked, each row swapping with its mirror. An odd count leaves the
        // middle row in place: with 5 rows, 0 and 4 swap, 1 and 3 swap, and row 2 stays.
        for (int row = 0; row < nRows / 2; ++row)
            for (int k = 0; k < nRowBytes; ++k)
            {
                byte t = pPlane[row * nRowBytes + k];
                pPlane[row * nRowBytes + k] = pPlane[(nRows - 1 - row) * nRowBytes + k];
                pPlane[(nRows - 1 - row) * nRowBytes + k] = t;
            }
    }

    private static void FlipPlane(byte* pOut, byte* pIn, int nRowBytes, int nRows)
    {
        // Output row r receives input row nRows-1-r.
        for (int row = 0; row < nRows; ++row)
            System.Buffer.MemoryCopy(pIn + (nRows - 1 - row) * nRowBytes, pOut + row * nRowBytes, nRowBytes, nRowBytes);
    }

    // Nearest-pixel resize of one plane of nBytes bytes per pixel.
    private static void ResizePlane(byte* pOut, byte* pIn, int nInWidth, int nInHeight, int nOutWidth, int nOutHeight, int nBytes)
    {
        // The source position is found by truncating integer scaling: going from 640 to 320 wide,
        // output col 5 reads col 10; going from 320 to 640, col 3 reads col 1. Rows scale the same
        // way. The nBytes bytes of a pixel are copied together, so RGB triples stay intact.
        for (int row = 0; row < nOutHeight; ++row)
            for (int col = 0; col < nOutWidth; ++col)
                for (int k = 0; k < nBytes; ++k)
                    pOut[(row * nOutWidth + col) * nBytes + k] = pIn[((row * nInHeight / nOutHeight) * nInWidth + col * nInWidth / nOutWidth) * nBytes + k];
    }

    internal static void ippResizeYV12(byte* pOut, byte* pIn, int nWidth, int nHeight, double xFactor, double yFactor)
    {
        // Output sizes are truncated: 640x480 at 0.5 gives 320x240. pOut must hold 3/2 of that,
        // with chroma planes of 160x120 each.
        int nOutWidth = (int)(nWidth * xFactor), nOutHeight = (int)(nHeight * yFactor);
        int nInSize = nWidth * nHeight, nOutSize = nOutWidth * nOutHeight;
        ResizePlane(pOut, pIn, nWidth, nHeight, nOutWidth, nOutHeight, 1);
        ResizePlane(pOut + nOutSize, pIn + nInSize, nWidth / 2, nHeight / 2, nOutWidth / 2, nOutHeight / 2, 1);
        // The V plane sits at 5/4 of the output luma size, as in the YV12 layout.
        ResizePlane(pOut + nOutSize * 5 / 4, pIn + nInSize * 5 / 4, nWidth / 2, nHeight / 2, nOutWidth / 2, nOutHeight / 2, 1);
    }

    internal static void ippResizeYV12b(byte* pOut, byte* pIn, int nWidth, int nHeight, double xFactor, double yFactor)
    {
        // Nearest-pixel resizing copies sample bytes without arithmetic, so signed storage resizes
        // the same way as unsigned.
        ippResizeYV12(pOut, pIn, nWidth, nHeight, xFactor, yFactor);
    }

    internal static void ippResizeRgb24(byte* pOut, byte* pIn, int nWidth, int nHeight, double xFactor, double yFactor)
    {
        // Three bytes per pixel; the output is (int)(nWidth*xFactor) by (int)(nHeight*yFactor)
        // pixels.
        ResizePlane(pOut, pIn, nWidth, nHeight, (int)(nWidth * xFactor), (int)(nHeight * yFactor), 3);
    }

    internal static void ippRgb24ToBgr24(byte* pOut, byte* pIn, int Width, int Height)
    {
        for (int i = Width * Height - 1; i >= 0; --i)
        {
            // The first byte is saved before it is overwritten, so the swap also works when pOut
            // equals pIn. The middle byte is copied as is.
            byte b = pIn[i * 3];
            pOut[i * 3 + 1] = pIn[i * 3 + 1];
            pOut[i * 3] = pIn[i * 3 + 2];
            pOut[i * 3 + 2] = b;
        }
    }

    internal static void ippBgr24ToRgb24(byte* pImg, int Width, int Height)
    {
        // Runs in place by passing one buffer as both arguments; swapping the first and third byte
        // is its own inverse.
        ippRgb24ToBgr24(pImg, pImg, Width, Height);
    }
}
