internal partial class Module1 {
    /// <summary>
    /// Converts a signed planar buffer into unsigned packed bytes and flips it vertically. Output
    /// row 0 comes from the last luma row and the last chroma rows, and each later output row moves
    /// one luma row up. Every 4-byte group is luma, first-plane chroma, luma, second-plane chroma.
    /// Each byte is shifted by +128, so a stored -128..127 becomes 0..255. Output is written
    /// contiguously at Width*2 bytes per row.
    /// </summary>
    internal static unsafe void YV12btoYUY2Reverse(byte* pYUY2, byte* pYV12b, int Width, int Height, int Pitch) {
        int nHalfWidth = Width / 2;
        int nSize = Width * Height;
        // Starts at the beginning of the last luma row. The inner loop moves it forward one full
        // row, so the end of each row steps back two rows to reach the row above.
        sbyte* pY = (sbyte*)(pYV12b + (Height - 1) * Width);
        // Points at the last row of the second chroma plane, which begins at nSize + nSize/4 and
        // ends at nSize*3/2. For Width 4, Height 2: nSize is 8, so this is 12 - 2 = 10, the start
        // of that plane's only row.
        sbyte* pPlane2 = (sbyte*)(pYV12b + (nSize / 2 - nHalfWidth + nSize));
        // Moving back nSize/4 bytes lands on the matching last row of the first chroma plane; in
        // the example above, 10 - 2 = 8.
        sbyte* pPlane1 = pPlane2 + (nSize / 4 - nSize / 2);
        for (int row = 0; row < Height; row++) {
            sbyte* p1 = pPlane1;
            sbyte* p2 = pPlane2;
            for (int col = 0; col < nHalfWidth; col++) {
                *pYUY2++ = (byte)(*pY++ + 128);
                *pYUY2++ = (byte)(*p1++ + 128);
                *pYUY2++ = (byte)(*pY++ + 128);
                *pYUY2++ = (byte)(*p2++ + 128);
            }
            // Each chroma row serves two output rows. Both chroma pointers step back one chroma
            // row only after odd rows (1, 3, 5...), so rows 0 and 1 read the same chroma row.
            if ((row + 1) % 2 == 0) {
                pPlane2 -= nHalfWidth;
                pPlane1 -= nHalfWidth;
            }
            pY -= Width * 2;
        }
    }

    /// <summary>
    /// Passes its arguments straight to ippFlipYV12 in the same order, output buffer first.
    /// </summary>
    internal static unsafe void YV12btoYV12bReverse(byte* pOut, byte* pIn, int Width, int Height) {
        ippFlipYV12(pOut, pIn, Width, Height);
    }

    /// <summary>
    /// Forwards to IppYUY2toYV12b with the destination first, matching this method's own parameter
    /// order.
    /// </summary>
    internal static unsafe void YUY2toYV12b(byte* pYV12b, byte* pYUY2, int Width, int Height) {
        IppYUY2toYV12b(pYV12b, pYUY2, Width, Height);
    }

    /// <summary>
    /// Interleaves unsigned planar data into packed 4-byte groups of first-plane chroma, luma,
    /// second-plane chroma, luma, with one group per two pixels. Planes are read at offsets 0,
    /// nSize and nSize*5/4. For Width 4, Height 4 that is 0, 16 and 20, and each chroma plane has
    /// two rows of 2 bytes.
    /// </summary>
    internal static unsafe void YV12toUYVY(byte* pUYVY, byte* pYV12, int Width, int Height, int Pitch) {
        int nSize = Width * Height;
        int nHalfWidth = Width / 2;
        byte* pY = pYV12;
        byte* pPlane1 = pYV12 + nSize;
        byte* pPlane2 = pYV12 + (nSize / 4 + nSize);
        // The luma pointer runs on across rows without reset, while p1 and p2 restart at the
        // current chroma row for every output row.
        for (int row = 0; row < Height; row++) {
            byte* p1 = pPlane1;
            byte* p2 = pPlane2;
            for (int col = 0; col < nHalfWidth; col++) {
                *pUYVY++ = *p1++;
                *pUYVY++ = *pY++;
                *pUYVY++ = *p2++;
                *pUYVY++ = *pY++;
            }
            // Chroma moves down one row only after each odd row, so in the example rows 0 and 1
            // both read bytes 16..17 and rows 2 and 3 read 18..19.
            if ((row + 1) % 2 == 0) {
                pPlane1 += nHalfWidth;
                pPlane2 += nHalfWidth;
            }
        }
    }

    /// <summary>
    /// Reverses YV12toUYVY: each packed group is split back into two luma bytes and one sample for
    /// each chroma plane. Both rows of a pair write into the same chroma row, so the second row's
    /// chroma overwrites the first row's and is what remains.
    /// </summary>
    internal static unsafe void UYVYtoYV12(byte* pYV12, byte* pUYVY, int Width, int Height) {
        int nSize = Width * Height;
        int nHalfWidth = Width / 2;
        byte* pY = pYV12;
        byte* pPlane1 = pYV12 + nSize;
        byte* pPlane2 = pYV12 + (nSize / 4 + nSize);
        for (int row = 0; row < Height; row++) {
            byte* p1 = pPlane1;
            byte* p2 = pPlane2;
            for (int col = 0; col < nHalfWidth; col++) {
                *p1++ = *pUYVY++;
                *pY++ = *pUYVY++;
                *p2++ = *pUYVY++;
                *pY++ = *pUYVY++;
            }
            // Advancing only after odd rows is what makes each row pair share, and overwrite, a
            // single chroma row.
            if ((row + 1) % 2 == 0) {
                pPlane1 += nHalfWidth;
                pPlane2 += nHalfWidth;
            }
        }
    }

    /// <summary>
    /// Walks the layout the same way as YV12toUYVY, but the planes hold signed bytes. Each sample
    /// gets +128 on the way out, so -128 becomes 0 and 127 becomes 255.
    /// </summary>
    internal static unsafe void YV12btoUYVY(byte* pUYVY, byte* pYV12b, int Width, int Height, int Pitch) {
        int nSize = Width * Height;
        int nHalfWidth = Width / 2;
        sbyte* pY = (sbyte*)pYV12b;
        sbyte* pPlane1 = (sbyte*)(pYV12b + nSize);
        sbyte* pPlane2 = (sbyte*)(pYV12b + (nSize / 4 + nSize));
        for (int row = 0; row < Height; row++) {
            sbyte* p1 = pPlane1;
            sbyte* p2 = pPlane2;
            for (int col = 0; col < nHalfWidth; col++) {
                *pUYVY++ = (byte)(*p1++ + 128);
                *pUYVY++ = (byte)(*pY++ + 128);
                *pUYVY++ = (byte)(*p2++ + 128);
                *pUYVY++ = (byte)(*pY++ + 128);
            }
            if ((row + 1) % 2 == 0) {
                pPlane1 += nHalfWidth;
                pPlane2 += nHalfWidth;
            }
        }
    }

    /// <summary>
    /// Reverses YV12btoUYVY: 128 is subtracted from each packed byte, which is then stored as a
    /// signed byte, so 0 becomes -128 and 255 becomes 127. As in UYVYtoYV12, the second row of each
    /// pair leaves its chroma in the shared chroma row.
    /// </summary>
    internal static unsafe void UYVYtoYV12b(byte* pYV12b, byte* pUYVY, int Width, int Height) {
        int nSize = Width * Height;
        int nHalfWidth = Width / 2;
        sbyte* pY = (sbyte*)pYV12b;
        sbyte* pPlane1 = (sbyte*)(pYV12b + nSize);
        sbyte* pPlane2 = (sbyte*)(pYV12b + (nSize / 4 + nSize));
        for (int row = 0; row < Height; row++) {
            sbyte* p1 = pPlane1;
            sbyte* p2 = pPlane2;
            for (int col = 0; col < nHalfWidth; col++) {
                *p1++ = (sbyte)(*pUYVY++ - 128);
                *pY++ = (sbyte)(*pUYVY++ - 128);
                *p2++ = (sbyte)(*pUYVY++ - 128);
                *pY++ = (sbyte)(*pUYVY++ - 128);
            }
            if ((row + 1) % 2 == 0) {
                pPlane1 += nHalfWidth;
                pPlane2 += nHalfWidth;
            }
        }
    }

    /// <summary>
    /// The callee takes the output buffer first, while this method takes the source first. Both
    /// scale factors are 0.5.
    /// </summary>
    internal static unsafe void Downsample2(byte* pYV12b, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseUV) {
        ippResizeYV12b(pOutBuffer, pYV12b, Width, Height, 0.5, 0.5);
    }

    /// <summary>
    /// Same call as Downsample2, except the second factor is 1, so only one axis is halved.
    /// </summary>
    internal static unsafe void Downsample21(byte* pYV12b, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseUV) {
        ippResizeYV12b(pOutBuffer, pYV12b, Width, Height, 0.5, 1d);
    }

    /// <summary>
    /// Unsigned-plane counterpart of Downsample2: calls ippResizeYV12 with both factors 0.5, output
    /// buffer first.
    /// </summary>
    internal static unsafe void YV12Downsample2(byte* pYV12, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseUV) {
        ippResizeYV12(pOutBuffer, pYV12, Width, Height, 0.5, 0.5);
    }

    /// <summary>
    /// Unsigned-plane counterpart of Downsample21, with factors 0.5 and 1.
    /// </summary>
    internal static unsafe void YV12Downsample21(byte* pYV12, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseUV) {
        ippResizeYV12(pOutBuffer, pYV12, Width, Height, 0.5, 1d);
    }

    /// <summary>
    /// Halves the width of a packed 3-byte-per-pixel image by averaging each horizontal pair of
    /// pixels channel by channel. Input and output are walked contiguously with no padding: Width*3
    /// bytes in and (Width/2)*3 bytes out per row.
    /// </summary>
    internal static unsafe void Rgb24Downsample21(byte* pRgb24, byte* pOutBuffer, int Width, int Height) {
        int nHalfWidth = Width / 2;
        for (int row = 0; row < Height; row++) {
            for (int col = 0; col < nHalfWidth; col++) {
                int first = *pRgb24++;
                int second = *pRgb24++;
                int third = *pRgb24++;
                // Sums, then shifts right by one, which truncates: channel values 10 and 13 give
                // 23 >> 1 = 11. The sum of two bytes fits easily in an int.
                first = (*pRgb24++ + first) >> 1;
                second = (*pRgb24++ + second) >> 1;
                third = (*pRgb24++ + third) >> 1;
                *pOutBuffer++ = (byte)first;
                *pOutBuffer++ = (byte)second;
                *pOutBuffer++ = (byte)third;
            }
        }
    }

    /// <summary>
    /// Swaps the two bytes in each half of every 4-byte group, so byte order 0,1,2,3 becomes
    /// 1,0,3,2. Source and destination must be separate buffers, because output byte 0 is written
    /// before input byte 0 is read.
    /// </summary>
    internal static unsafe void YUY2toUYVY(byte* pUYVY, byte* pYUY2, int Width, int Height) {
        int nHalfWidth = Width / 2;
        for (int row = 0; row < Height; row++) {
            for (int col = 0; col < nHalfWidth; col++) {
                pUYVY[0] = pYUY2[1];
                pUYVY[1] = pYUY2[0];
                pUYVY[2] = pYUY2[3];
                pUYVY[3] = pYUY2[2];
                pYUY2 += 4;
                pUYVY += 4;
            }
        }
    }

    /// <summary>
    /// Performs the same pairwise byte swap as YUY2toUYVY, so running one after the other restores
    /// the original bytes. The same rule against overlapping buffers applies.
    /// </summary>
    internal static unsafe void UYVYtoYUY2(byte* pYUY2, byte* pUYVY, int Width, int Height) {
        int nHalfWidth = Width / 2;
        for (int row = 0; row < Height; row++) {
            for (int col = 0; col < nHalfWidth; col++) {
                pYUY2[0] = pUYVY[1];
                pYUY2[1] = pUYVY[0];
                pYUY2[2] = pUYVY[3];
                pYUY2[3] = pUYVY[2];
                pYUY2 += 4;
                pUYVY += 4;
            }
        }
    }

    // conversion yuv to rgb
    internal static unsafe void CreateYuvtoRgbConversionTable(int* pTable)
    {
        // Fills five consecutive blocks of 256 ints, so pTable must hold at least 1280 ints. Block
        // 0 is indexed by luma. In YUVRGBConversionV3, blocks 1 and 2 are indexed by the u sample
        // and blocks 3 and 4 by the v sample.
        int i, j, k, l, m;
        int* pU, pUG, pVG, pV;

        pU = pTable + 1 * 256;
        pUG = pTable + 2 * 256;
        pVG = pTable + 3 * 256;
        pV = pTable + 4 * 256;

        m = 0;
        do
        {
            // Removes the 16 offset and scales by 1.164. The int cast truncates toward zero, so
            // index 0 gives -18.624 → -18 and index 255 gives 278.196 → 278.
            pTable[m] = (int)((m - 16) * 1.164);
            m++;
        } while (m < 256);

        l = 0;
        do
        {
            // Blue term of the u sample, centred on 128: index 0 gives -258.304 → -258, and index
            // 128 gives 0.
            pU[l] = (int)((l - 128d) * 2.018);
            l++;
        } while (l < 256);

        k = 0;
        do
        {
            // The green terms are stored positive here and subtracted by the reader: index 255
            // gives 127*0.391 = 49.657 → 49.
            pUG[k] = (int)((k - 128d) * 0.391);
            k++;
        } while (k < 256);

        j = 0;
        do
        {
            pVG[j] = (int)((j - 128d) * 0.813);
            j++;
        } while (j < 256);

        i = 0;
        do
        {
            // Red term of the v sample: index 255 gives 127*1.596 = 202.692 → 202.
            pV[i] = (int)((i - 128d) * 1.596);
            i++;
        } while (i < 256);
    }

    internal static unsafe void YV12btoRgb32Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pUb;

        // Splits the single planar buffer into its three planes: luma at 0, the first chroma plane
        // at nSize and the second at nSize + nSize/4, with each chroma plane a quarter of the luma
        // size. For 320x240 the offsets are 0, 76800 and 96000. The table is forwarded unchanged,
        // and the output is addressed as one uint per pixel.
        nSize = Width * Height;
        pUb = pYV12b + nSize;
        YV12btoRgb32Conversion(pYV12b, pUb, pUb + nSize / 4, Width, Height, (uint*)pRgb, pTable);
    }

    internal static unsafe void YV12btoRgb24Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pUb;

        // Same plane split as YV12btoRgb32Ex; the output stays a byte pointer for the
        // 3-byte-per-pixel converter.
        nSize = Width * Height;
        pUb = pYV12b + nSize;
        YV12btoRgb24Conversion(pYV12b, pUb, pUb + nSize / 4, Width, Height, pRgb, pTable);
    }

    internal static unsafe void YV12btoRgb16Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pUb;

        // Same plane split, for the 16-bit output converter.
        nSize = Width * Height;
        pUb = pYV12b + nSize;
        YV12btoRgb16Conversion(pYV12b, pUb, pUb + nSize / 4, Width, Height, pRgb, pTable);
    }

    internal static unsafe void YV12toRgb32Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pU;

        // Unsigned-plane variant with an identical split; only the callee differs.
        nSize = Width * Height;
        pU = pYV12 + nSize;
        YV12toRgb32Conversion(pYV12, pU, pU + nSize / 4, Width, Height, (uint*)pRgb, pTable);
    }

    internal static unsafe void YV12toRgb24Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
    {
        // Hands the whole buffer and the dimensions to IppYV12toRgb24. Unlike its siblings, it
        // does no plane split here.
        IppYV12toRgb24(pRgb, pYV12, Width, Height);
    }

    internal static unsafe void YV12toRgb16Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pU;

        nSize = Width * Height;
        pU = pYV12 + nSize;
        YV12toRgb16Conversion(pYV12, pU, pU + nSize / 4, Width, Height, pRgb, pTable);
    }

    internal static unsafe void YUY2toRgb32Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        // Packed input needs no plane split. The callee takes the source first and the output
        // second, the reverse of this method's parameter order.
        YUY2toRgb32Conversion(pYUY2, Width, Height, (uint*)pRgb, pTable);
    }

    internal static unsafe void YUY2toRgb24Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        YUY2toRgb24Conversion(pYUY2, Width, Height, pRgb, pTable);
    }

    internal static unsafe void YUY2toRgb16Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        YUY2toRgb16Conversion(pYUY2, Width, Height, pRgb, pTable);
    }

    internal static unsafe void UYVYtoRgb32Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        // Uses the same source-first reversal of arguments as the YUY2 wrappers.
        UYVYtoRgb32Conversion(pUYVY, Width, Height, (uint*)pRgb, pTable);
    }

    internal static unsafe void UYVYtoRgb24Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        UYVYtoRgb24Conversion(pUYVY, Width, Height, pRgb, pTable);
    }

    internal static unsafe void UYVYtoRgb16Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        UYVYtoRgb16Conversion(pUYVY, Width, Height, pRgb, pTable);
    }

    // conversion rgb to yuv
    internal static unsafe void Rgb24toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
    {
        // Forwards to IppRgb24toYV12 with the destination first, the same order as this method.
        IppRgb24toYV12(pYV12, pRgb, Width, Height);
    }

    internal static unsafe void Rgb24toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
    {
        IppRgb24toYV12b(pYV12b, pRgb, Width, Height);
    }

    internal static unsafe void Bgr24toYV12bEx(byte* pYV12b, byte* pBgr, int Width, int Height, int* pTable)
    {
        IppBgr24toYV12b(pYV12b, pBgr, Width, Height);
    }

    internal static unsafe void Rgb32toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pV, pU;

        nSize = Width * Height;
        // Computes the two chroma plane starts with the same quarter-size layout the YUV-to-RGB
        // wrappers use. It then passes the source, luma, both chroma planes and the table to the
        // converter, in that order.
        pU = pYV12 + nSize;
        pV = pU + nSize / 4;
        Rgb32toYV12Conversion(pRgb, pYV12, pU, pV, Width, Height, pTable);
    }

    internal static unsafe void Rgb32toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pUb, pVb;

        nSize = Width * Height;
        // Same split, for the signed-plane destination.
        pUb = pYV12b + nSize;
        pVb = pUb + nSize / 4;
        Rgb32toYV12bConversion(pRgb, pYV12b, pUb, pVb, Width, Height, pTable);
    }

    internal static unsafe void Rgb16toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pV, pU;

        nSize = Width * Height;
        pU = pYV12 + nSize;
        pV = pU + nSize / 4;
        Rgb16toYV12Conversion(pRgb, pYV12, pU, pV, Width, Height, pTable);
    }

    internal static unsafe void Rgb16toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
    {
        int nSize;
        byte* pUb, pVb;

        nSize = Width * Height;
        pUb = pYV12b + nSize;
        pVb = pUb + nSize / 4;
        Rgb16toYV12bConversion(pRgb, pYV12b, pUb, pVb, Width, Height, pTable);
    }

    internal static unsafe void Rgb24toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
    {
        // The callee takes the source first, the reverse of this wrapper's parameters; packed
        // output needs no plane pointers.
        Rgb24toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
    }

    internal static unsafe void Rgb32toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb32toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
    }

    internal static unsafe void Rgb16toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb16toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
    }

    internal static unsafe void Rgb24toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
    {
        // Same source-first reversal, for UYVY output.
        Rgb24toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
    }

    internal static unsafe void Rgb32toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb32toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
    }

    internal static unsafe void Rgb16toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb16toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
    }

    // C# implementation of yuv to rgb conversion
    internal static unsafe void YUVRGBConversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb)
    {
        // Converts three signed planes into one 32-bit pixel per luma sample, in floating point.
        // Each stored byte is read as signed and shifted by +128, then the 1.164, 1.596, 0.391,
        // 0.813 and 2.018 factors are applied.
        double b, g, r;
        int ix;
        int i = 0;
        if (0 < height)
        {
            uint* pOut;
            int i1;
            byte* input1;
            int nHalfWidth;
            byte* pY = y;
            uint* pPic1 = rgb;
            nHalfWidth = width >> 1;
            ix = 0;
            do
            {
                ix = 0;
                if (0 < width)
                {
                    // The chroma row for luma row i is i/2, and each chroma row is nHalfWidth
                    // wide. Adding ix/2 then shares one chroma sample across a 2x2 block: for
                    // width 8 at row 3, column 5, the index is 1*4 + 2 = 6.
                    i1 = (i >> 1) * nHalfWidth;
                    input1 = pY;
                    pOut = pPic1;
                    do
                    {
                        int hw = i1 + (ix >> 1);
                        // Reading through sbyte and adding 128 turns a stored -128..127 into
                        // 0..255, the unsigned range the formulas expect.
                        int y1 = (sbyte)*input1 + 128;
                        int u1 = (sbyte)*(u + hw) + 128;
                        // The +128 and -128 cancel, so v1 is already the offset from neutral
                        // chroma, like uOffset below.
                        double v1 = (sbyte)*(v + hw) + 128 - 128;
                        double yScaled = (y1 - 16) * 1.164;
                        double uOffset = u1 - 128;
                        r = v1 * 1.596 + yScaled;
                        g = yScaled - uOffset * 0.391 - v1 * 0.813;
                        b = uOffset * 2.018 + yScaled;
                        // Clamping to 0..255 comes before the +0.5 rounding in the packing step.
                        // Packing puts red in bits 16-23, green in 8-15 and blue in 0-7, and
                        // leaves the top byte zero. Signed luma 107 (y1 235) with neutral chroma
                        // gives 254.916 per channel, which packs as 255.
                        if (r < 0)
                        {
                            r = 0;
                        }
                        if (g < 0)
                        {
                            g = 0;
                        }
                        if (b < 0)
                        {
                            b = 0;
                        }
                        if (r > 255)
                        {
                            r = 255;
                        }
                        if (g > 255)
                        {
                            g = 255;
                        }
                        if (b > 255)
                        {
                            b = 255;
                        }
                        *pOut = ((((uint)(r + 0.5 ) << 8) | (uint)(g + (double)0.5 )) << 8) | (uint)(b + 0.5 );
                        ix++;
                        input1++;
                        pOut++;
                    } while (ix < width);
                }
                i++;
                // Both row pointers advance by width elements, so rows are contiguous with no
                // pitch: width bytes of luma and width uints of output.
                pY = width + pY;
                pPic1 = width + pPic1;
            } while (i < height);
        }
    }

    // C# implementation of rgb to yuv conversion
    internal static unsafe void RGBYUVConversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height)
    {
        // Converts 3-byte pixels into three unsigned planes using the limited-range BT.601
        // factors. Luma is produced for every pixel, chroma only once per 2x2 block. Each output
        // pointer advances one byte per value written, so callers pass the plane starts and the
        // pointers walk them linearly.
        double r, g, b, u1, v1, y1;
        int ix;
        int i;

        i = 0;
        if (0 < height)
        {
            do
            {
                ix = 0;
                if (0 < width)
                {
                    uint iupd_UV;
                    iupd_UV = (uint)(i & 1);
                    do
                    {
                        int r1, g1, b1;
                        // Within each pixel, the bytes are taken in blue, green, red order.
                        b1 = *rgb;
                        rgb++;
                        g1 = *rgb;
                        rgb++;
                        r1 = *rgb;
                        rgb++;
                        b = b1;
                        g = g1;
                        r = r1;
                        // White (255,255,255) gives 255*0.859 + 16 = 235.045, stored as 235; black
                        // gives 16.
                        y1 = r*0.257 + g*0.504 + b*0.098 + 16;
                        if (y1 < 0)
                        {
                            y1 = 0;
                        }
                        else if (y1 > 255)
                        {
                            y1 = 255;
                        }
                        *y = (byte)(((uint)(y1 + 0.5)) & 0xffu);
                        y++;
                        // Chroma comes only from the pixel at each even row and even column, the
                        // top-left of its 2x2 block, with no averaging of neighbours.
                        if (iupd_UV == 0 && (ix & 1) == 0)
                        {
                            // For white, u1 = 255*0.439 - 255*(0.148 + 0.291) + 128 = 128 exactly.
                            // v1 also lands on 128, because each set of chroma factors sums to
                            // zero.
                            u1 = b*0.439 - (r*0.148 + g*0.291) + 128;
                            v1 = r*0.439 - g*0.368 - b*0.071 + 128;
                            if (u1 < 0)
                            {
                                u1 = 0;
                            }
                            if (v1 < 0)
                            {
                                v1 = 0;
                            }
                            if (u1 > 255)
                            {
                                u1 = 255;
                            }
                            if (v1 > 255)
                            {
                                v1 = 255;
                            }
                            *u = (byte)(((uint)(u1 + (double)0.5)) & 0xffu);
                            u++;
                            *v = (byte)(((uint)(v1 + (double)0.5)) & 0xffu);
                            v++;
                        }
                        ix++;
                    } while (ix < width);
                }
                i++;
            } while (i < height);
        }
    }

    // optimized version of yuv to rgb conversion
    internal static unsafe void YUVRGBConversionV2(byte* y, byte* u, byte* v, int width, int height, uint* rgb)
    {
        // Integer fixed-point version of YUVRGBConversion, with the same sampling, row layout and
        // packing. Every factor is scaled by 32768: 38142 for 1.164, 52298 for 1.596, 12812 for
        // 0.391, 26640 for 0.813 and 66126 for 2.018.
        int b, g, r;
        int ix;
        int i = 0;
        if (0 < height)
        {
            uint* pOut;
            int i1;
            byte* pYorg;
            int nHalfWidth;
            byte* pY = y;
            uint* pPic1 = rgb;
            nHalfWidth = width >> 1;
            ix = 0;
            do
            {
                ix = 0;
                if (0 < width)
                {
                    i1 = (i >> 1) * nHalfWidth;
                    pYorg = pY;
                    pOut = pPic1;
                    do
                    {
                        int hw = i1 + (ix >> 1);
                        int y11 = (sbyte)*pYorg + 128;
                        int u11 = (sbyte)*(u + hw) + 128;
                        int v11 = (sbyte)*(v + hw) + 128;
                        int YTMP = y11 * 38142;
                        // The constant folds in the offsets: 16*38142 + 128*52298 = 7304416, minus
                        // 16384 (half of 32768) for rounding, gives 7288032. For y11 235 and v11
                        // 128 this is 8369482 / 32768 → 255. Negative sums truncate toward zero,
                        // then clamp to 0.
                        r = (YTMP + v11 * 52298 - 7288032) / 32768;
                        // The green constant subtracts 16*38142, adds back 128*(12812 + 26640),
                        // and adds 16384, giving 4455968. Blue's 9058016 is 16*38142 + 128*66126 -
                        // 16384.
                        g = (YTMP + (u11 * -12812 - v11 * 26640) + 4455968) / 32768;
                        b = (YTMP + u11 * 66126 - 9058016) / 32768;
                        if (r < 0)
                        {
                            r = 0;
                        }
                        if (g < 0)
                        {
                            g = 0;
                        }
                        if (b < 0)
                        {
                            b = 0;
                        }
                        if (r > 255)
                        {
                            r = 255;
                        }
                        if (g > 255)
                        {
                            g = 255;
                        }
                        if (b > 255)
                        {
                            b = 255;
                        }
                        // u11 and v11 are reused as scratch to build the 0x00RRGGBB value, the
                        // same layout YUVRGBConversion produces.
                        u11 = ((r << 8) | g);
                        v11 = (u11 << 8) | b;
                        ix++;
                        *pOut = (uint)v11;
                        pYorg++;
                        pOut++;
                    } while (ix < width);
                }
                i++;
                pY = width + pY;
                pPic1 = width + pPic1;
            } while (i < height);
        }
    }

    // optimized version of rgb to yuv conversion
    internal static unsafe void RGBYUVConversionV2(byte* rgb, byte* y, byte* u, byte* v, int width, int height)
    {
        // Integer version of RGBYUVConversion, with the same blue-green-red input order and 2x2
        // chroma sampling. Factors are scaled by 32768, and 0x4000 (half of 32768) is added before
        // dividing so positive results round to nearest. After clamping, values are stored
        // straight as bytes.
        int r, g, b, u1, v1, y1;
        int ix;
        int i;

        i = 0;
        if (0 < height)
        {
            do
            {
                ix = 0;
                if (0 < width)
                {
                    uint iupd_UV;
                    iupd_UV = (uint)(i & 1);
                    do
                    {
                        int r1, g1, b1;
                        b1 = *rgb;
                        rgb++;
                        g1 = *rgb;
                        rgb++;
                        r1 = *rgb;
                        rgb++;
                        b = b1;
                        g = g1;
                        r = r1;
                        // White gives (255*28147 + 16384) / 32768 = 219, plus 16 is 235, matching
                        // the floating-point version.
                        y1 = (b*3211 + g*16515 + r*8421 + 0x4000) / 32768 + 16;
                        if (y1 < 0)
                        {
                            y1 = 0;
                        }
                        else if (y1 > 255)
                        {
                            y1 = 255;
                        }
                        *y = (byte)(y1);
                        y++;
                        if (iupd_UV == 0 && (ix & 1) == 0)
                        {
                            // Integer division truncates toward zero, so a negative numerator does
                            // not round to nearest. Pure green (0,255,0) gives u1 = -2415041 /
                            // 32768 → -73, plus 128 is 55, where RGBYUVConversion yields 54.
                            u1 = (b*14385 - g*9535 - r*4850 + 0x4000) / 32768 + 128;
                            v1 = (r*14385 - g*12059 - b*2327 + 0x4000) / 32768 + 128;
                            if (u1 < 0)
                            {
                                u1 = 0;
                            }
                            if (v1 < 0)
                            {
                                v1 = 0;
                            }
                            if (u1 > 255)
                            {
                                u1 = 255;
                            }
                            if (v1 > 255)
                            {
                                v1 = 255;
                            }
                            *u = (byte)(u1);
                            u++;
                            *v = (byte)(v1);
                            v++;
                        }
                        ix++;
                    } while (ix < width);
                }
                i++;
            } while (i < height);
        }
        return;
    }

    internal static unsafe void YUVRGBConversionV3(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
    {
        // Table-driven version of the YUV-to-RGB walk, with sampling, row layout and packing
        // matching YUVRGBConversion. The table must come from CreateYuvtoRgbConversionTable, since
        // its five 256-entry blocks are read at the same offsets, and each term is a lookup
        // instead of a multiply.
        int r, g, b;
        int ix, i;
        uint* pOut;
        int i1;
        byte* input1;
        byte* pY;
        uint* pPic1;
        int *pU;
        int *pV;
        int *pVG;
        int *pUG;

        // Block order must match the table builder: luma at 0, then the u blue term, the u green
        // term, the v green term and the v red term.
        pU = pTable + 1 * 256;
        pUG = pTable + 2 * 256;
        pVG = pTable + 3 * 256;
        pV = pTable + 4 * 256;

        i = 0;
        if (0 < height)
        {
            pY = y;
            pPic1 = rgb;
            do
            {
                ix = 0;
                if (0 < width)
                {
                    i1 = (i >> 1) * (width >> 1);
                    input1 = pY;
                    pOut = pPic1;
                    do
                    {
                        int hw = i1 + (ix >> 1);
                        // The sbyte read plus 128 keeps every index in 0..255, inside its
                        // 256-entry block.
                        int y1 = (sbyte)*input1 + 128;
                        int u1 = (sbyte)*(u + hw) + 128;
                        int v1 = (sbyte)*(v + hw) + 128;
                        // Table entries are already truncated and no rounding is added, so results
                        // can be one lower than the floating-point version. y1 235 with neutral
                        // chroma gives pTable[235] = 254, where YUVRGBConversion gives 255.
                        int YTMP = pTable[y1];
                        r = pV[v1] + YTMP;
                        // The green terms from both blocks are subtracted from luma here.
                        g = YTMP - pUG[u1] - pVG[v1];
                        b = pU[u1] + YTMP;
                        // Clamping is still needed because table sums can fall below 0 or exceed
                        // 255: y1 255 with v1 255 gives a red of 278 + 202.
                        if (r < 0)
                        {
                            r = 0;
                        }
                        if (g < 0)
                        {
                            g = 0;
                        }
                        if (b < 0)
                        {
                            b = 0;
                        }
                        if (r > 255)
                        {
                            r = 255;
                        }
                        if (g > 255)
                        {
                            g = 255;
                        }
                        if (b > 255)
                        {
                            b = 255;
                        }
                        *pOut = (uint)((((r << 8) | g) << 8) | b);
                        ix++;
                        input1++;
                        pOut++;
                    } while (ix < width);
                }
                i++;
                // Rows are contiguous with no pitch: width bytes of luma and width uints of output
                // per row.
                pY = width + pY;
                pPic1 = width + pPic1;
            } while (i < height);
        }
    }
}
