/*
 * Converts whole frames between planar YUV 4:2:0, packed YUV, and 32-, 24- and 16-bit RGB, and
 * draws two overlays onto the luma plane. The planar layout is a Width×Height luma plane, then a
 * quarter-size chroma plane at offset Width*Height, then a second one at Width*Height*5/4, each
 * Width/2 samples wide. The "b" routines read or write that layout as signed bytes holding the
 * sample minus 128. Every method works only through the raw pointers it is given, with no bounds
 * checks, so the caller must size each buffer for the width and height passed. Some methods only
 * forward to ipp-prefixed helpers elsewhere in the class.
 */
using System;
using System.Runtime.InteropServices;

    partial class Module1
    {
        /// <summary>
        /// Swaps the two chroma planes in place, byte by byte, leaving luma untouched. For 4×2:
        /// sizeFrame is 8 and n is 2, so bytes 8↔10 and 9↔11 are exchanged.
        /// </summary>
        internal static unsafe void YV12toYV12c(byte* pYuv, int nWidth, int nHeight)
        {
            byte* v;
            int A_0, n;
            int sizeFrame = nWidth * nHeight; ;
            n = sizeFrame / 4;
            byte* pUV = pYuv + sizeFrame;
            byte temp;
            byte* pVU = pYuv + sizeFrame + n;
            if (0 < n)
            {
                // The distance between the two planes is always n, so each swap pairs a byte with
                // the one at the same offset in the other plane.
                int dis = (int)(pVU - pUV);
                v = pUV;
                A_0 = n;
                // The loop is do-while, so the 0 < n check above is what stops frames smaller than
                // 4 pixels from swapping one byte anyway.
                do
                {
                    temp = *v; *v = *(v + dis); *(v + dis) = temp; ++v;
                }
                while (0 < --A_0);
            }
        }

        /// <summary>
        /// Runs the same in-place chroma-plane swap as YV12toYV12c, then hands the buffer to
        /// YV12btoYV12.
        /// </summary>
        internal static unsafe void YV12btoYV12c(byte* pYuv, int nWidth, int nHeight)
        {
            byte* v;
            int A_0, n;
            int sizeFrame = nWidth * nHeight;
            n = sizeFrame / 4;
            byte* pVU = pYuv + sizeFrame;
            byte temp;
            byte* pUV = pYuv + sizeFrame + n;
            if (0 < n)
            {
                int dis = (int)(pUV - (pYuv + sizeFrame));
                v = pVU;
                A_0 = n;
                do
                {
                    temp = *v; *v = *(v + dis); *(v + dis) = temp; ++v;
                }
                while (0 < --A_0);

            }
            // The swap must come first: YV12btoYV12 then sees the buffer with its chroma planes
            // already exchanged.
            YV12btoYV12(pYuv, nWidth, nHeight);
        }
        /// <summary>
        /// Forwards to ippYV16toYV12 with the destination pointer first, as received.
        /// </summary>
        internal static unsafe void YV16toYV12(byte* pYV12, byte* pYV16, int nWidth, int nHeight)
        {
            ippYV16toYV12(pYV12, pYV16, nWidth, nHeight);
        }

        /// <summary>
        /// Forwards in place to ippFlipYV12. No separate output buffer is involved.
        /// </summary>
        internal static unsafe void YV12InlineReverse(byte* pYV12, int nWidth, int nHeight)
        {
            ippFlipYV12(pYV12, nWidth, nHeight);
        }

        /// <summary>
        /// Converts a signed planar frame to 4 bytes per pixel, writing the three clamped colour
        /// bytes and then a zero. It uses the BT.601 integer-range formulas. The plane at
        /// Width*Height acts as Cb, and the plane after it acts as Cr.
        /// </summary>
        internal static unsafe void YV12btoRgb32(byte* pRgb, byte* pYV12b, int Width, int Height)
        {
            int b, d, e, f;
            SByte* g;
            Double r;
            int t;
            SByte* u;
            SByte* v;
            int x;
            Double y, z;
            int by, fw_2;
            int kw = Width * Height;
            // g walks the Cb plane and u walks the Cr plane. Both begin at the start of their
            // chroma row 0.
            g = (SByte*)pYV12b + kw;
            u = g + kw / 4;
            // fw_2 is the length of one chroma row. It is added to g and u once for every two luma
            // rows.
            fw_2 = Width / 2;
            v = (SByte*)pYV12b;
            t = 0;
            if (0 < Height)
            {
                do
                {
                    f = 0;
                    if (0 < Width)
                    {
                        do
                        {
                            by = f >> 1;
                            // by = f >> 1 maps luma columns 2k and 2k+1 to chroma column k, so
                            // each horizontal pair shares one Cb/Cr sample.
                            z = *(g + by);
                            // Signed luma is the sample minus 128, so Y + 112 equals the unsigned
                            // sample minus 16. A stored -112, meaning 16, gives r = 0. A stored
                            // 107, meaning 235, gives r ≈ 254.9.
                            r = (*v + 112) * 1.164;
                            // This is the BT.601 blue term 1.164(Y−16) + 2.018(Cb−128). The signed
                            // Cb is already centred, so no offset is subtracted. The cast
                            // truncates toward zero before clamping.
                            e = (int)((z * 2.018) + r);
                            // The result is clamped to 0..255. For example, r = 254.9 with z = 10
                            // gives e = 275, which becomes 255. A negative e becomes 0.
                            if (e < 0)
                            {
                                e = 0;
                            }
                            else
                            {
                                var a = 255;
                                if (e <= 255)
                                {
                                    a = e;
                                }
                                e = a;
                            }
                            Byte w = (Byte)e;
                            y = *(u + by);
                            // This is the green term, which subtracts both chroma contributions.
                            // It is the second byte written for the pixel.
                            d = (int)((r - (y * 0.813)) - (z * 0.391));
                            if (d < 0)
                            {
                                d = 0;
                            }
                            else
                            {
                                var ab = 255;
                                if (d <= 255)
                                {
                                    ab = d;
                                }
                                d = ab;
                            }
                            Byte A_2 = (Byte)d;
                            // This is the red term, using the Cr sample. It is clamped like the
                            // others and written as the third byte, before the zero fourth byte.
                            b = (int)((y * 1.596) + r);
                            if (b < 0)
                            {
                                b = 0;
                            }
                            else
                            {
                                var ac = 255;
                                if (b <= 255)
                                {
                                    ac = b;
                                }
                                b = ac;
                            }
                            *pRgb = w; pRgb = pRgb + 1;
                            *pRgb = A_2; pRgb = pRgb + 1;
                            *pRgb = (Byte)b; pRgb = pRgb + 1;
                            *pRgb = 0; pRgb = pRgb + 1;
                            // Only luma advances per pixel. The luma rows are contiguous, so no
                            // per-row stride correction is needed.
                            ++v;
                        }
                        while (++f < Width);
                    }
                    // The chroma row moves only when the next row index is even. Rows 0 and 1 use
                    // chroma row 0, and rows 2 and 3 use chroma row 1.
                    x = t + 1;
                    if (x % 2 == 0)
                    {
                        g = fw_2 + g;
                        u = fw_2 + u;
                    }
                    t = x;
                }
                while (t < Height);
            }
        }

        /// <summary>
        /// Forwards to IppYV12btoRgb24, passing the arguments unchanged.
        /// </summary>
        internal static unsafe void YV12btoRgb24(byte* pRgb, byte* pYV12b, int Width, int Height)
        {
            IppYV12btoRgb24(pRgb, pYV12b, Width, Height);
        }

        /// <summary>
        /// Forwards to IppYV12btoRgb24Reverse, passing the arguments unchanged.
        /// </summary>
        internal static unsafe void YV12btoRgb24Reverse(byte* pRgb, byte* pYV12b, int Width, int Height)
        {
            IppYV12btoRgb24Reverse(pRgb, pYV12b, Width, Height);
        }

        /// <summary>
        /// Uses the same signed conversion and chroma walking as YV12btoRgb32, but packs each pixel
        /// into one 16-bit word. Bits 0–4 hold the blue term, bits 5–9 the green term, bits 10–14
        /// the red term, and bit 15 is zero.
        /// </summary>
        internal static unsafe void YV12btoRgb16(byte* pRgb, byte* pYV12b, int Width, int Height)
        {
            int b, d, e, f;
            SByte* g;
            Double r;
            int t;
            SByte* u;
            SByte* v;
            int x;
            Double y, z;
            int by, fw_2;
            int kw = Width * Height;
            g = (SByte*)pYV12b + kw;
            u = g + kw / 4;
            fw_2 = Width / 2;
            v = (SByte*)pYV12b;
            t = 0;
            if (0 < Height)
            {
                do
                {
                    f = 0;
                    if (0 < Width)
                    {
                        do
                        {
                            by = f >> 1;
                            z = *(g + by);
                            r = (*v + 112) * 1.164;
                            e = (int)((z * 2.018) + r);
                            if (e < 0)
                            {
                                e = 0;
                            }
                            else
                            {
                                var a = 255;
                                if (e <= 255)
                                {
                                    a = e;
                                }
                                e = a;
                            }
                            // Only the top 5 bits of the clamped blue value are kept, giving
                            // 0..31.
                            ushort w = (ushort)((byte)e >> 3);
                            y = *(u + by);
                            d = (int)((r - (y * 0.813)) - (z * 0.391));
                            if (d < 0)
                            {
                                d = 0;
                            }
                            else
                            {
                                var ab = 255;
                                if (d <= 255)
                                {
                                    ab = d;
                                }
                                d = ab;
                            }
                            // Green is reduced to 5 bits and shifted into bits 5–9 when packed
                            // below.
                            ushort A_2 = (ushort)((byte)d >> 3);
                            // Clamped red is packed as ((b << 7) & 0xfc00). Since b ≤ 255, this
                            // equals (b >> 3) << 10. For b = 255 it gives 0x7C00, so white packs
                            // to 0x7FFF.
                            b = (int)((y * 1.596) + r);
                            if (b < 0)
                            {
                                b = 0;
                            }
                            else
                            {
                                var ac = 255;
                                if (b <= 255)
                                {
                                    ac = b;
                                }
                                b = ac;
                            }
                            ((UInt16*)pRgb)[0] = (UInt16)((Byte)b << 7 & 0xfc00 | A_2 << 5 | w);
                            // Each pixel takes two bytes in the output, stored as a native-endian
                            // UInt16.
                            pRgb = pRgb + 2;
                            ++v;
                        }
                        while (++f < Width);
                    }
                    x = t + 1;
                    if (x % 2 == 0)
                    {
                        g = fw_2 + g;
                        u = fw_2 + u;
                    }
                    t = x;
                }
                while (t < Height);
            }
        }

        /// <summary>
        /// Converts an unsigned planar frame to 4 bytes per pixel. The formulas and the chroma walk
        /// are the same as in YV12btoRgb32, but the offsets are removed explicitly here.
        /// </summary>
        internal unsafe static void YV12toRgb32(byte* pRgb, byte* pYV12, int Width, int Height)
        {
            int b, d, e, f;
            Byte* g;
            Double r;
            int t;
            Byte* u;
            Byte* v;
            int x;
            Double y, z;
            int by, fw_2;
            int kw = Width * Height;
            g = (byte*)pYV12 + kw;
            u = g + kw / 4;
            fw_2 = Width / 2;
            v = (Byte*)pYV12;
            t = 0;
            if (0 < Height)
            {
                do
                {
                    f = 0;
                    if (0 < Width)
                    {
                        do
                        {
                            by = f >> 1;
                            // Unsigned chroma is centred by subtracting 128, so 128 means no
                            // colour.
                            z = *(g + by) - 128;
                            // Luma is shifted to the 16..235 range origin. With Y = 16 and both
                            // chroma values at 128, all three bytes are 0. With Y = 235 they are
                            // all 254.
                            r = (*v - 16) * 1.164;
                            e = (int)((z * 2.018) + r);
                            if (e < 0)
                            {
                                e = 0;
                            }
                            else
                            {
                                var a = 255;
                                if (e <= 255)
                                {
                                    a = e;
                                }
                                e = a;
                            }
                            Byte w = (Byte)e;
                            y = *(u + by) - 128;
                            d = (int)((r - (y * 0.813)) - (z * 0.391));
                            if (d < 0)
                            {
                                d = 0;
                            }
                            else
                            {
                                var ab = 255;
                                if (d <= 255)
                                {
                                    ab = d;
                                }
                                d = ab;
                            }
                            Byte A_2 = (Byte)d;
                            b = (int)((y * 1.596) + r);
                            if (b < 0)
                            {
                                b = 0;
                            }
                            else
                            {
                                var ac = 255;
                                if (b <= 255)
                                {
                                    ac = b;
                                }
                                b = ac;
                            }
                            *pRgb = w; pRgb = pRgb + 1;
                            *pRgb = A_2; pRgb = pRgb + 1;
                            *pRgb = (Byte)b; pRgb = pRgb + 1;
                            *pRgb = 0; pRgb = pRgb + 1;
                            ++v;
                        }
                        while (++f < Width);
                    }
                    // Chroma rows advance after every odd row, exactly as in the signed variant.
                    x = t + 1;
                    if (x % 2 == 0)
                    {
                        g = fw_2 + g;
                        u = fw_2 + u;
                    }
                    t = x;
                }
                while (t < Height);
            }
        }

        /// <summary>
        /// Forwards to IppYV12toRgb24, passing the arguments unchanged.
        /// </summary>
        internal static unsafe void YV12toRgb24(byte* pRgb, byte* pYV12, int Width, int Height)
        {
            IppYV12toRgb24(pRgb, pYV12, Width, Height);
        }

        /// <summary>
        /// Forwards to IppYV12toRgb24Reverse, passing the arguments unchanged.
        /// </summary>
        internal static unsafe void YV12toRgb24Reverse(byte* pRgb, byte* pYV12, int Width, int Height)
        {
            IppYV12toRgb24Reverse(pRgb, pYV12, Width, Height);
        }

        /// <summary>
        /// Converts an unsigned planar frame to the same 16-bit packing as YV12btoRgb16. It applies
        /// the unsigned offsets from YV12toRgb32.
        /// </summary>
        internal unsafe static void YV12toRgb16(byte* pRgb, byte* pYV12, int Width, int Height)
        {
            int b, d, e, f;
            Byte* g;
            Double r;
            int t;
            Byte* u;
            Byte* v;
            int x;
            Double y, z;
            int by, fw_2;
            int kw = Width * Height;
            g = pYV12 + kw;
            u = g + kw / 4;
            fw_2 = Width / 2;
            v = pYV12;
            t = 0;
            if (0 < Height)
            {
                do
                {
                    f = 0;
                    if (0 < Width)
                    {
                        do
                        {
                            by = f >> 1;
                            // Chroma is centred by -128 and luma is shifted by -16 before scaling,
                            // because these samples are unsigned.
                            z = *(g + by) - 128;
                            r = (*v - 16) * 1.164;
                            e = (int)((z * 2.018) + r);
                            if (e < 0)
                            {
                                e = 0;
                            }
                            else
                            {
                                var a = 255;
                                if (e <= 255)
                                {
                                    a = e;
                                }
                                e = a;
                            }
                            // Clamped blue is kept as its top 5 bits in bits 0–4.
                            ushort w = (ushort)((byte)e >> 3);
                            y = *(u + by) - 128;
                            d = (int)((r - (y * 0.813)) - (z * 0.391));
                            if (d < 0)
                            {
                                d = 0;
                            }
                            else
                            {
                                var ab = 255;
                                if (d <= 255)
                                {
                                    ab = d;
                                }
                                d = ab;
                            }
                            ushort A_2 = (ushort)((byte)d >> 3);
                            b = (int)((y * 1.596) + r);
                            if (b < 0)
                            {
                                b = 0;
                            }
                            else
                            {
                                var ac = 255;
                                if (b <= 255)
                                {
                                    ac = b;
                                }
                                b = ac;
                            }
                            ((UInt16*)pRgb)[0] = (UInt16)((Byte)b << 7 & 0xfc00 | A_2 << 5 | w);
                            pRgb = pRgb + 2;
                            ++v;
                        }
                        while (++f < Width);
                    }
                    x = t + 1;
                    if (x % 2 == 0)
                    {
                        g = fw_2 + g;
                        u = fw_2 + u;
                    }
                    t = x;
                }
                while (t < Height);
            }
        }

        /// <summary>
        /// Forwards to IppYV16toRgb24, passing the arguments unchanged.
        /// </summary>
        internal static unsafe void YV16toRgb24(byte* pRgb, byte* pYV16, int Width, int Height)
        {
            IppYV16toRgb24(pRgb, pYV16, Width, Height);
        }

        /// <summary>
        /// Forwards to IppYV16toRgb24Reverse, passing the arguments unchanged.
        /// </summary>
        internal static unsafe void YV16toRgb24Reverse(byte* pRgb, byte* pYV16, int Width, int Height)
        {
            IppYV16toRgb24Reverse(pRgb, pYV16, Width, Height);
        }
        //
        // This function highlights a zone by replacing the luminance values on its border
        // Input: dwWidth: width of the image – dwHeight: height of the image – ( x1, y1 ) and ( x2, y2 ) are the coordinates points of the zone
        //
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool YV12BHighlightZone(byte* pYV12B, uint dwWidth, uint dwHeight, int x1, int y1, int x2, int y2)
        {
            // The method returns false for a zero width or height, or for a null buffer. Otherwise
            // it always returns true.
            if (dwWidth != 0 && dwHeight != 0)
            {
                if (pYV12B == null)
                    return false;
                // After both swaps x1 ≤ x2 and y1 ≤ y2, so the range tests below work whichever
                // corners were passed.
                if (x2 < x1) //Dès fois que l'on ait interverti les points
                {
                    int x = x1;
                    x1 = x2; x2 = x;
                }
                if (y2 < y1) //Dès fois que l'on ait interverti les points
                {
                    int y = y1;
                    y1 = y2; y2 = y;
                }
                // A_3 points at the start of the current luma row, and only the luma plane is
                // visited. Chroma is left unchanged.
                int x_1, y_1 = 0;
                sbyte* A_3 = (sbyte*)(pYV12B);
                if (0 < (int)dwHeight)
                {
                    do
                    {
                        x_1 = 0;
                        if (0 < (int)dwWidth)
                        {
                            do
                            {
                                // Pixels on the rectangle's border get -127. Pixels on a second
                                // outline, shifted one pixel right and down, get 127, which gives
                                // a dark and light double edge. Earlier tests win. For x1=2, x2=4,
                                // y1=1, y2=3, row 2 sets x=2 and x=4 to -127, and x=3 and x=5 to
                                // 127. Coordinates outside the image simply match no pixel.
                                if (x_1 == x1 && y_1 >= y1 && y_1 <= y2)
                                    *(A_3 + x_1) = -127;
                                else if (x_1 == x2 && y_1 >= y1 && y_1 <= y2)
                                    *(A_3 + x_1) = -127;
                                else if (y_1 == y1 && x_1 >= x1 && x_1 <= x2)
                                    *(A_3 + x_1) = -127;
                                else if (y_1 == y2 && x_1 >= x1 && x_1 <= x2)
                                    *(A_3 + x_1) = -127;
                                else if (x_1 == x1 + 1 && y_1 >= y1 + 1 && y_1 <= y2 + 1)
                                    *(A_3 + x_1) = 127;
                                else if (x_1 == x2 + 1 && y_1 >= y1 + 1 && y_1 <= y2 + 1)
                                    *(A_3 + x_1) = 127;
                                else if (y_1 == y1 + 1 && x_1 >= x1 + 1 && x_1 <= x2 + 1)
                                    *(A_3 + x_1) = 127;
                                else if (y_1 == y2 + 1 && x_1 >= x1 + 1 && x_1 <= x2 + 1)
                                    *(A_3 + x_1) = 127;
                                ++x_1;
                            }
                            while (x_1 < (int)dwWidth);
                        }
                        ++y_1;
                        // The row pointer advances by the full width, matching the contiguous luma
                        // layout.
                        A_3 = (int)dwWidth + A_3;
                    }
                    while (y_1 < (int)dwHeight);
                }
                // This is reached even when no pixel matched the rectangle.
                return true;
            }
            return false;
        }

        //
        // This function draws a "Pause" icon on a frame
        //
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool YV12BDrawPauseIcon(byte* pYV12B, uint dwWidth, uint dwHeight)
        {
            // Draws two vertical bars in the luma plane. It returns false for a zero size or a
            // null buffer.
            if (dwWidth != 0 && dwHeight != 0)
            {
                if (pYV12B == null)
                    return false;
                int uiFraction;
                Byte* pImLigne, pImCol;
                uint D_0;
                int D_4;
                Byte* im, im00;
                // The first bar starts at row 4, column 6. It is 4 columns wide (columns 6–9) and
                // 20 rows tall (rows 4–23).
                im = pYV12B + dwWidth * 4 + 6;
                for (uiFraction = 1; uiFraction <= 4; uiFraction++)
                {
                    im00 = im;
                    for (D_4 = 0; D_4 < 20; D_4++)
                    {
                        *im00 = 127;
                        // Stepping by dwWidth moves down one luma row in the same column.
                        im00 = (int)(dwWidth) + (im00);
                    }
                    im = im + 1;
                }
                // The second bar starts at column 16 and covers columns 16–19 over the same rows.
                // The frame must therefore be at least 20 wide and 24 tall for all writes to stay
                // inside the luma plane.
                pImCol = pYV12B + dwWidth * 4 + 16;
                for (uiFraction = 1; uiFraction <= 4; uiFraction++)
                {
                    pImLigne = pImCol;
                    for (D_0 = 0; D_0 < 20; D_0++)
                    {
                        *pImLigne = 127;
                        pImLigne = (int)(dwWidth) + (pImLigne);
                    }
                    pImCol = pImCol + 1;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expands 3-byte pixels to 4 bytes. It copies the three bytes in order and sets the fourth
        /// to 0.
        /// </summary>
        internal static unsafe void Rgb24toRgb32(byte* pRGB32, byte* pRGB24, int nWidth, int nHeight)
        {
            int b;
            int ss = nWidth * nHeight;
            // ss is the pixel count. Zero or negative sizes write nothing, which is needed because
            // the loop below is do-while.
            if (0 < ss)
            {
                b = ss;
                do
                {
                    *pRGB32 = *pRGB24; pRGB24 = pRGB24 + 1; pRGB32 = pRGB32 + 1;
                    *pRGB32 = *pRGB24; pRGB24 = pRGB24 + 1; pRGB32 = pRGB32 + 1;
                    *pRGB32 = *pRGB24; pRGB24 = pRGB24 + 1; pRGB32 = pRGB32 + 1;
                    *pRGB32 = 0; pRGB32 = pRGB32 + 1;
                }
                while (0 < --b);
            }
        }

        /// <summary>
        /// Packs 4-byte pixels to 3 bytes by copying the first three bytes and dropping the fourth.
        /// </summary>
        internal unsafe static void Rgb32toRgb24(byte* pRGB24, byte* pRGB32, int nWidth, int nHeight)
        {
            int b;
            int ss = nWidth * nHeight;
            if (0 < ss)
            {
                b = ss;
                do
                {
                    *pRGB24 = *pRGB32; pRGB24 = pRGB24 + 1; pRGB32 = pRGB32 + 1;
                    *pRGB24 = *pRGB32; pRGB24 = pRGB24 + 1; pRGB32 = pRGB32 + 1;
                    *pRGB24 = *pRGB32; pRGB24 = pRGB24 + 1;
                    // The step of 2 skips the third byte just read and the unused fourth byte.
                    pRGB32 = pRGB32 + 2;
                }
                while (0 < --b);
            }
        }

        /// <summary>
        /// Expands each 16-bit word into three bytes. Bits 0–4, 5–9 and 10–14 each become the top 5
        /// bits of one output byte, in that order.
        /// </summary>
        internal unsafe static void Rgb16atoRgb24(byte* pRGB24, byte* pRGB16, int nWidth, int nHeight)
        {
            int a, ss = nWidth * nHeight;
            Int16 b;
            UInt16* r;
            r = (UInt16*)pRGB16;
            if (0 < ss)
            {
                a = ss;
                do
                {
                    // Bit 15 is ignored because each extraction is masked to 248. For example,
                    // 0x7C00 yields the bytes 0, 0 and 248, and the low 3 bits of every byte are
                    // always zero.
                    b = (Int16)(*r); r++;
                    *(sbyte*)pRGB24 = (SByte)(b << 3 & 248); pRGB24 = pRGB24 + 1;
                    *(sbyte*)pRGB24 = (SByte)((Byte)(b >> 2) & 248); pRGB24 = pRGB24 + 1;
                    *(sbyte*)pRGB24 = (SByte)((Byte)(b >> 7) & 248); pRGB24 = pRGB24 + 1;
                }
                while (0 < --a);
            }
        }

        /// <summary>
        /// Does the same 16-bit unpacking as Rgb16atoRgb24, but adds a zero fourth byte per pixel.
        /// </summary>
        internal unsafe static void Rgb16atoRgb32(byte* pRGB32, byte* pRGB16, int nWidth, int nHeight)
        {
            int a, ss = nWidth * nHeight;
            Int16 b;
            UInt16* r;
            r = (UInt16*)pRGB16;
            if (0 < ss)
            {
                a = ss;
                do
                {
                    b = (Int16)(*r); r++;
                    *(sbyte*)pRGB32 = (SByte)(b << 3 & 248); pRGB32 = pRGB32 + 1;
                    *(sbyte*)pRGB32 = (SByte)((Byte)(b >> 2) & 248); pRGB32 = pRGB32 + 1;
                    *(sbyte*)pRGB32 = (SByte)((Byte)(b >> 7) & 248); pRGB32 = pRGB32 + 1;
                    *(sbyte*)pRGB32 = 0; pRGB32 = pRGB32 + 1;
                }
                while (0 < --a);
            }
        }

        /// <summary>
        /// Packs 3-byte pixels into 16-bit words. The first byte goes to bits 0–4, the second to
        /// bits 5–9 and the third to bits 10–14, each keeping its top 5 bits, and bit 15 stays 0.
        /// </summary>
        internal unsafe static void Rgb24toRgb16a(byte* pRGB16, byte* pRGB24, int nWidth, int nHeight)
        {
            int b, ss = nWidth * nHeight;
            UInt16* d;
            d = (UInt16*)pRGB16;
            if (0 < ss)
            {
                b = ss;
                do
                {
                    int A_3, r_2;
                    int r_0 = (*pRGB24); pRGB24 = pRGB24 + 1;
                    r_2 = (*pRGB24); pRGB24 = pRGB24 + 1;
                    // For the bytes 255, 0 and 8, the result is 31 | 0 << 5 | 1 << 10 = 0x041F.
                    // Unpacking that word gives back 248, 0 and 8.
                    A_3 = (*pRGB24); pRGB24 = pRGB24 + 1;
                    *(Int16*)d = (Int16)((A_3 >> 3) << 10 | (r_2 >> 3) << 5 | (r_0 >> 3)); d++;
                }
                while (0 < --b);
            }
        }

        /// <summary>
        /// Uses the same 16-bit packing as Rgb24toRgb16a, but reads 4-byte pixels.
        /// </summary>
        internal unsafe static void Rgb32toRgb16a(byte* pRGB16, byte* pRGB32, int nWidth, int nHeight)
        {
            int b, ss = nWidth * nHeight;
            UInt16* d;
            d = (UInt16*)pRGB16;
            if (0 < ss)
            {
                b = ss;
                do
                {
                    int A_3, rr;
                    int r = (pRGB32[0]); pRGB32 = pRGB32 + 1;
                    rr = (pRGB32[0]); pRGB32 = pRGB32 + 1;
                    // The step of 2 skips the third byte and the fourth byte, which is not used.
                    A_3 = (pRGB32[0]); pRGB32 = pRGB32 + 2;
                    *(Int16*)d = (Int16)((A_3 >> 3) << 10 | (rr >> 3) << 5 | (r >> 3)); d++;
                }
                while (0 < --b);
            }
        }

        /// <summary>
        /// Forwards the two-buffer form to ippRgb24ToBgr24, passing the pointers in the order
        /// received.
        /// </summary>
        internal unsafe static void Bgr24toRgb24(byte* pRGB24, byte* pBGR24, int nWidth, int nHeight)
        {
            ippRgb24ToBgr24(pRGB24, pBGR24, nWidth, nHeight);
        }

        /// <summary>
        /// This overload converts in place through ippBgr24ToRgb24.
        /// </summary>
        internal unsafe static void Bgr24toRgb24(byte* pImg, int nWidth, int nHeight)
        {
            ippBgr24ToRgb24(pImg, nWidth, nHeight);
        }

        /// <summary>
        /// Interleaves planar 4:2:0 into packed 4:2:2 at 2 bytes per pixel. Each row is written
        /// contiguously at 2 × Width bytes. Every chroma sample is repeated for the two luma rows
        /// that share it.
        /// </summary>
        internal static unsafe void YV12toYUY2(byte* pYUY2, byte* pYV12, int Width, int Height, int Pitch)
        {
            Byte* py = pYV12;
            Byte* pv;
            int n, Caddr, wr_2;
            Byte* pRow;
            int wh = Width * Height;
            int rowCaddr;
            Byte* pu = pYV12 + wh;
            // pvPlane is the second chroma plane at wh*5/4. pRow tracks the current row in it.
            Byte* pvPlane = pYV12 + (wh / 4 + wh);
            pRow = pvPlane;
            wr_2 = Width / 2;
            Caddr = 0;
            if (0 < Height)
            {
                // rowCaddr is -wh/4, so pv + rowCaddr reaches the same position in the first
                // chroma plane. For 4×2 it is -2.
                rowCaddr = (int)(pu - pvPlane);
                do
                {
                    if (0 < wr_2)
                    {
                        pv = pRow;
                        n = wr_2;
                        // Each luma pair writes Y0, the first-plane chroma, Y1, then the
                        // second-plane chroma.
                        do
                        {
                            *pYUY2 = *py; pYUY2 = pYUY2 + 1; py = py + 1;
                            *pYUY2 = *(pv + rowCaddr); pYUY2 = pYUY2 + 1;
                            *pYUY2 = *py; pYUY2 = pYUY2 + 1; py = py + 1;
                            *pYUY2 = *pv; pYUY2 = pYUY2 + 1; pv = pv + 1;
                        }
                        while (0 < --n);
                    }
                    // Chroma moves to the next row only after every second luma row.
                    if (++Caddr % 2 == 0)
                    {
                        pRow = wr_2 + pRow;
                    }
                }
                while (Caddr < Height);
            }
        }

        /// <summary>
        /// Splits packed 4:2:2 back into planar 4:2:0 using the same pointer layout as YV12toYUY2,
        /// with the writes going the other way.
        /// </summary>
        internal unsafe static void YUY2toYV12(byte* pYV12, byte* pYUY2, int Width, int Height)
        {
            byte* py = pYV12;
            byte* pv;
            int n, Caddr, wr_2;
            byte* pRow;
            int wh = Width * Height;
            int rowCaddr;
            byte* pu = pYV12 + wh;
            byte* pvPlane = pYV12 + (wh / 4 + wh);
            pRow = pvPlane;
            wr_2 = Width / 2;
            Caddr = 0;
            if (0 < Height)
            {
                rowCaddr = (int)(pu - pvPlane);
                do
                {
                    if (0 < wr_2)
                    {
                        pv = pRow;
                        n = wr_2;
                        // Bytes 0 and 2 of each group go to luma, byte 1 to the first chroma plane
                        // and byte 3 to the second.
                        do
                        {
                            *py = *pYUY2; pYUY2 = pYUY2 + 1; py = py + 1;
                            *(pv + rowCaddr) = *pYUY2; pYUY2 = pYUY2 + 1;
                            *py = *pYUY2; pYUY2 = pYUY2 + 1; py = py + 1;
                            *pv = *pYUY2; pYUY2 = pYUY2 + 1; pv++;
                        }
                        while (0 < --n);
                    }
                    // Two luma rows write the same chroma row, so the odd row's values overwrite
                    // the even row's. There is no averaging.
                    if (++Caddr % 2 == 0)
                    {
                        pRow = wr_2 + pRow;
                    }
                }
                while (Caddr < Height);
            }
        }
        //
        // This function puts a matrix data into another
        //
        internal static unsafe void YV12btoYUY2(byte* pYUY2, byte* pYV12b, int Width, int Height, int Pitch)
        {
            // Interleaves a signed planar frame into the same packed 4:2:2 order as YV12toYUY2. It
            // adds 128 to every sample, so -128 becomes 0 and 127 becomes 255.
            SByte* py = (SByte*)pYV12b;
            SByte* pv;
            int n, Caddr, wr_2;
            SByte* pRow;
            int wh = Width * Height;
            int rowCaddr;
            SByte* pu = (SByte*)(pYV12b + wh);
            SByte* pvPlane = (SByte*)(pYV12b + (wh / 4 + wh));
            pRow = pvPlane;
            wr_2 = Width / 2;
            Caddr = 0;
            if (0 < Height)
            {
                // As in the unsigned version, this negative offset reaches the first chroma plane
                // from the second.
                rowCaddr = (int)(pu - pvPlane);
                do
                {
                    if (0 < wr_2)
                    {
                        pv = pRow;
                        n = wr_2;
                        do
                        {
                            *pYUY2 = (byte)(*py + 128); pYUY2 = pYUY2 + 1; py = py + 1;
                            *pYUY2 = (byte)(*(pv + rowCaddr) + 128); pYUY2 = pYUY2 + 1;
                            *pYUY2 = (byte)(*py + 128); pYUY2 = pYUY2 + 1; py = py + 1;
                            *pYUY2 = (byte)(*pv + 128); pYUY2 = pYUY2 + 1; pv = pv + 1;
                        }
                        while (0 < --n);
                    }
                    if (++Caddr % 2 == 0)
                    {
                        pRow = wr_2 + pRow;
                    }
                }
                while (Caddr < Height);
            }
        }
        //
        // This writes a YV12-formated image to a YUV1-formated memory stream
        //
        internal static unsafe void YV12btoYUV1(byte* pYUV1, byte* pYV12b, int Width, int Height, int Pitch)
        {
            // Expands a signed planar frame to 3 bytes per pixel: luma, first-plane chroma and
            // second-plane chroma. It adds 128 to each. The shared chroma pair is repeated for
            // both pixels of a pair and for both rows.
            SByte* py = (SByte*)pYV12b;
            SByte* pv;
            int n, Caddr, wr_2;
            SByte* pRow;
            int wh = Width * Height;
            int rowCaddr;
            SByte* pu = (SByte*)(pYV12b + wh);
            SByte* pvPlane = (SByte*)(pYV12b + (wh / 4 + wh));
            pRow = pvPlane;
            wr_2 = Width / 2;
            Caddr = 0;
            if (0 < Height)
            {
                rowCaddr = (int)(pu - pvPlane);
                do
                {
                    if (0 < wr_2)
                    {
                        pv = pRow;
                        n = wr_2;
                        // Six bytes are written per luma pair: Y0, C1, C2, Y1, C1, C2.
                        do
                        {
                            *pYUV1 = (byte)(*py + 128); pYUV1 = pYUV1 + 1; py = py + 1;
                            *pYUV1 = (byte)(*(pv + rowCaddr) + 128); pYUV1 = pYUV1 + 1;
                            *pYUV1 = (byte)(*pv + 128); pYUV1 = pYUV1 + 1;
                            *pYUV1 = (byte)(*py + 128); pYUV1 = pYUV1 + 1; py = py + 1;
                            *pYUV1 = (byte)(*(pv + rowCaddr) + 128); pYUV1 = pYUV1 + 1;
                            *pYUV1 = (byte)(*pv + 128); pYUV1 = pYUV1 + 1; pv = pv + 1;
                        }
                        while (0 < --n);
                    }
                    if (++Caddr % 2 == 0)
                    {
                        pRow = wr_2 + pRow;
                    }
                }
                while (Caddr < Height);
            }
        }
        //
        // This writes a YUV1-formated memory stream to a YV12-formated image
        //
        internal static unsafe void YUV1toYV12b(byte* pYV12b, byte* pYUV1, int Width, int Height)
        {
            // Reverses YV12btoYUV1. It reads 3-byte pixels and stores each sample minus 128 as a
            // signed byte, so 0 becomes -128 and 255 becomes 127.
            SByte* py = (SByte*)pYV12b;
            SByte* pv;
            int n, Caddr, wr_2;
            SByte* pRow;
            int wh = Width * Height;
            int rowCaddr;
            SByte* pu = (SByte*)(pYV12b + wh);
            SByte* pvPlane = (SByte*)(pYV12b + (wh / 4 + wh));
            pRow = pvPlane;
            wr_2 = Width / 2;
            Caddr = 0;
            if (0 < Height)
            {
                rowCaddr = (int)(pu - pvPlane);
                do
                {
                    if (0 < wr_2)
                    {
                        pv = pRow;
                        n = wr_2;
                        // From each 6-byte pair it reads Y0, both chroma bytes and Y1. Chroma
                        // comes from the first pixel only.
                        do
                        {
                            *py = (SByte)(*pYUV1 - 128); pYUV1 = pYUV1 + 1; py = py + 1;
                            *(pv + rowCaddr) = (SByte)(*pYUV1 - 128); pYUV1 = pYUV1 + 1;
                            *pv = (SByte)(*pYUV1 - 128); pYUV1 = pYUV1 + 1;
                            *py = (SByte)(*pYUV1 - 128); py = py + 1;
                            // Moving on 3 after Y1 skips the second pixel's two chroma bytes,
                            // which consumes exactly 6 bytes per pair.
                            pYUV1 = pYUV1 + 3; pv++;
                        }
                        while (0 < --n);
                    }
                    // As in YUY2toYV12, the second row of each pair overwrites the chroma written
                    // by the first row.
                    if (++Caddr % 2 == 0)
                    {
                        pRow = wr_2 + pRow;
                    }
                }
                while (Caddr < Height);
            }
        }
        //
        // This writes a YV12-formated image to a YUV1-formated memory stream
        //
        internal static unsafe void YV12toYUV1(byte* pYUV1, byte* pYV12, int Width, int Height, int Pitch)
        {
            // Does the same 3-bytes-per-pixel expansion as YV12btoYUV1, but copies unsigned
            // samples unchanged with no 128 offset.
            byte* py = pYV12;
            byte* pv;
            int n, Caddr, wr_2;
            byte* pRow;
            int wh = Width * Height;
            int rowCaddr;
            byte* pu = pYV12 + wh;
            byte* pvPlane = pYV12 + (wh / 4 + wh);
            pRow = pvPlane;
            wr_2 = Width / 2;
            Caddr = 0;
            if (0 < Height)
            {
                rowCaddr = (int)(pu - pvPlane);
                do
                {
                    if (0 < wr_2)
                    {
                        pv = pRow;
                        n = wr_2;
                        do
                        {
                            *pYUV1 = *py; pYUV1 = pYUV1 + 1; py = py + 1;
                            *pYUV1 = *(pv + rowCaddr); pYUV1 = pYUV1 + 1;
                            *pYUV1 = *pv; pYUV1 = pYUV1 + 1;
                            *pYUV1 = *py; pYUV1 = pYUV1 + 1; py = py + 1;
                            *pYUV1 = *(pv + rowCaddr); pYUV1 = pYUV1 + 1;
                            *pYUV1 = *pv; pYUV1 = pYUV1 + 1; pv = pv + 1;
                        }
                        while (0 < --n);
                    }
                    if (++Caddr % 2 == 0)
                    {
                        pRow = wr_2 + pRow;
                    }
                }
                while (Caddr < Height);
            }
        }
    }
