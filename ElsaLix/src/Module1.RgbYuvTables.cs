/*
 * Converts between interleaved three-byte pixels, planar Y/U/V with one chroma pair per 2x2 block,
 * packed 4:2:2 YUV and 32-bit packed pixels, using fixed-point sums of lookup-table entries held
 * in a caller-supplied int buffer. CreateRgbtoYuvCoefficientTable fills that buffer for the
 * encoders: nine 256-entry product tables of 1024 bytes each, then three 1024-entry clamp runs
 * from byte 9216, so it needs at least 21504 bytes and must run before any encoder. Each converter
 * sums table entries per pixel, divides by 0x8000, and then either clamps in code or looks the
 * quotient up in a clamp or pixel table. The decoders to 32-bit pixels read the buffer through
 * byte offsets of their own, so the table they receive must follow that layout. Callers own every
 * buffer and must size it for the given width and height.
 */
using VstTools;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;

internal partial class Module1
{
    /// <summary>
    /// Encodes width x height three-byte pixels, read top-down with no row padding, into a
    /// full-size Y plane and U and V planes with one sample per 2x2 block. Rounding and clamping
    /// are done in code, using tables 0 to 8 built by CreateRgbtoYuvCoefficientTable.
    /// </summary>
    unsafe static internal void RGBYUVConversionV3(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        int cb, cb1, cb2;
        int cb3, cb4;
        int cb5, cb6, cb7;
        uint s;
        int* picTable, ip_pTG, ip_pTS, ip_pTD, iptgyg1, iptgyg2, iptgyg3, iptgyg4;

        // Each 256-entry int table takes 1024 bytes, so byte offset 1024*k becomes int offset
        // 256*k; picTable is table 1 and iptgyg4 is table 8.
        picTable = pTable + (1024 / sizeof(int));
        ip_pTG = pTable + (2048 / sizeof(int));
        ip_pTS = pTable + (3072 / sizeof(int));
        ip_pTD = pTable + (4096 / sizeof(int));
        iptgyg1 = pTable + (5120 / sizeof(int));
        iptgyg2 = pTable + (6144 / sizeof(int));
        iptgyg3 = pTable + (7168 / sizeof(int));
        iptgyg4 = pTable + (8192 / sizeof(int));

        for (cb2 = 0; cb2 < height; cb2++)
        {
            // s is 0 on even rows; chroma is written only on even rows at even columns, giving
            // ceil(width/2) samples per row over ceil(height/2) rows.
            s = (uint)(cb2 & 1);
            for (cb = 0; cb < width; cb++)
            {
                cb5 = *rgb++;
                cb6 = *rgb++;
                cb7 = *rgb++;

                // Adding 0x4000 before dividing by 0x8000 rounds positive sums to nearest; C#
                // division truncates toward zero, so negative sums round differently. Example: all
                // three bytes 255 gives 255*(8421+16515+3211) = 7177485, (7177485+16384)/32768 =
                // 219, plus 16 is 235; all bytes 0 gives 16.
                cb1 = (pTable[cb7] + picTable[cb6] + ip_pTG[cb5] + 0x4000) / 0x8000 + 0x10;
                // Clamping before the byte cast keeps out-of-range sums from wrapping.
                if (cb1 < 0)
                    cb1 = 0;
                else if (cb1 > 0xff)
                    cb1 = 0xff;

                *y++ = (byte)cb1;

                if ((s == 0) && ((cb & 1) == 0))
                {
                    // For all three bytes 255 the products cancel exactly (14385-4850-9535 = 0),
                    // so cb3 becomes 128.
                    cb3 = (ip_pTS[cb7] + ip_pTD[cb6] + iptgyg1[cb5]
                        + 0x4000) / 0x8000 + 0x80;

                    // Here 14385-12059-2327 = -1, so all-255 input sums to -255, which divides to
                    // 0 and yields 128.
                    cb4 = (iptgyg2[cb7] + iptgyg3[cb6] + iptgyg4[cb5]
                        + 0x4000) / 0x8000 + 0x80;

                    if (cb3 < 0)
                        cb3 = 0;
                    else if (cb3 > 0xff)
                        cb3 = 0xff;

                    if (cb4 < 0)
                        cb4 = 0;
                    else if (cb4 > 0xff)
                        cb4 = 0xff;

                    *u++ = (byte)cb3;
                    *v++ = (byte)cb4;
                }
            }
        }
    }

    /// <summary>
    /// Fills the buffer the encoders read. Nine tables of 256 ints at 1024-byte steps each hold i*k
    /// for i = 0..255; every loop bound is exactly 256*k, so each loop writes 256 entries, and
    /// tables 3, 4, 7 and 8 count downward to hold negative products. Three clamp runs of 1024 ints
    /// follow from byte 9216, each entry being its position plus a start offset, limited to 0..255.
    /// </summary>
    unsafe static internal void CreateRgbtoYuvCoefficientTable(int* pTable)
    {
        int cb, cb1, cb2, cb3;
        int cb4;
        int cb5;
        uint t;
        int* atgyg2, atgyg5, atgyg8;

        // Stops when cb4 reaches 8421*256 = 2155776, so indices 0..255 are written and pTable[i] =
        // i*8421.
        for (cb = 0, cb4 = 0; cb4 < 2155776; cb4 += 8421)
        {
            pTable[cb] = cb4;
            cb++;
        }

        for (cb2 = 0, cb4 = 0; cb4 < 4227840; cb4 += 16515)
        {
            pTable[(1024 / sizeof(int)) + cb2] = cb4;
            cb2++;
        }

        for (cb1 = 0, cb4 = 0; cb4 < 822016; cb4 += 3211)
        {
            pTable[(2048 / sizeof(int)) + cb1] = cb4;
            cb1++;
        }

        // Counts downward; the > test stops after 256 entries, giving table 3 entry i = -4850*i.
        for (cb3 = 0, cb4 = 0; cb4 > -1241600; cb4 -= 4850)
        {
            pTable[(3072 / sizeof(int)) + cb3] = cb4;
            cb3++;
        }

        for (cb5 = 0, cb4 = 0; cb4 > -2440960; cb4 -= 9535)
        {
            pTable[(4096 / sizeof(int)) + cb5] = cb4;
            cb5++;
        }

        for (cb3 = 0, cb4 = 0; cb4 < 3682560; cb4 += 14385)
        {
            pTable[(5120 / sizeof(int)) + cb3] = cb4;
            cb3++;
        }

        // Table 6 receives the same multiples of 14385 as table 5.
        for (cb5 = 0, cb4 = 0; cb4 < 3682560; cb4 += 14385)
        {
            pTable[(6144 / sizeof(int)) + cb5] = cb4;
            cb5++;
        }

        for (cb = 0, cb4 = 0; cb4 > -3087104; cb4 -= 12059)
        {
            pTable[(7168 / sizeof(int)) + cb] = cb4;
            cb++;
        }

        for (cb3 = 0, cb4 = 0; cb4 > -595712; cb4 -= 2327)
        {
            pTable[(8192 / sizeof(int)) + cb3] = cb4;
            cb3++;
        }

        // Clamp runs begin at int index 2304; with 1024 entries each, an index can sit well below
        // or above the 0..255 results.
        atgyg2 = (int*)(pTable + (9216 / sizeof(int)));
        // Entry j of the first run is clamp(j-304): entry 304 holds 0, entry 320 holds 16, and
        // entries from 559 on hold 255.
        cb4 = -304;
        for (t = 1024; t > 0; --t)
        {
            cb5 = (cb4 < 0) ? 0 : ((cb4 <= 0xff) ? cb4 : 0xff);

            *atgyg2 = cb5;
            cb4++;
            atgyg2++;
        }

        // The second run starts where the first ended, at byte 13312, with entry j = clamp(j-192),
        // so entry 320 holds 128.
        atgyg5 = atgyg2;
        cb4 = -192;
        for (t = 1024; t > 0; --t)
        {
            cb5 = (cb4 < 0) ? 0 : ((cb4 <= 0xff) ? cb4 : 0xff);

            *atgyg5 = cb5;
            cb4++;
            atgyg5++;
        }

        // The third run, at byte 17408, repeats the second; the buffer ends at byte 21504.
        atgyg8 = atgyg5;
        cb4 = -192;
        for (t = 1024; t > 0; --t)
        {
            cb5 = (cb4 < 0) ? 0 : ((cb4 <= 0xff) ? cb4 : 0xff);

            *atgyg8 = cb5;
            cb4++;
            atgyg8++;
        }
    }

    /// <summary>
    /// Decodes a Y plane and U, V planes with one sample per 2x2 block into width x height 32-bit
    /// pixels in the same top-down order. Each stored byte is read as signed and shifted by 0x80
    /// (byte 0x80 gives index 0, 0x7F gives 255), so the planes must hold values with the top bit
    /// flipped, as the b encoders write them.
    /// </summary>
    unsafe static internal void YUVRGBConversionV4(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
    {
        int cb, cb1, cb2, cb3;
        int cb4,cb5,cb7;
        uint* tgb, tgg, s, t;
        int* picTable, ip_pTS, ip_pTD, ip_pTG;

        picTable = pTable + (1024 / sizeof(int));
        ip_pTS = pTable + (2048 / sizeof(int));
        ip_pTD = pTable + (3072 / sizeof(int));
        ip_pTG = pTable + (4096 / sizeof(int));
        // s is byte 9216; the word tables sit at bytes 9984 (tgb), 5888 (tgg) and 14592 (t), the
        // same offsets lut2, lut1 and lut3 use in the other decoders.
        s = (uint*)((byte*)(pTable + (5120 / sizeof(int))) + (4096));
        t = (uint*)((byte*)s + (5376));
        tgb = (uint*)((byte*)s + (768));
        tgg = (uint*)((byte*)(pTable + (5120 / sizeof(int))) + (768));

        cb = 0;
        for (cb2 = 0; cb2 < height; cb2++)
        {
            for (cb3 = 0; cb3 < width; cb3++)
            {
                cb4 = (sbyte)y[cb] + 0x80;
                // Chroma index for column c and row r is c/2 + (r/2)*(width/2); with width 6,
                // pixel (3,2) uses sample 1 + 1*3 = 4. The chroma row stride is width/2 rounded
                // down.
                cb5 = ((cb3 >> 1) + (cb2 >> 1) * (width / 2));
                cb1 = (sbyte)u[cb5] + 0x80;
                cb7 = (sbyte)v[cb5] + 0x80;

                // The luma term is shared by all three lookups for this pixel.
                int cb6 = pTable[cb4];

                // Each quotient times 4 is a byte offset into a word table, and the three words
                // are ORed, so each table must set bits only in its own part of the pixel.
                // Negative quotients index words before the table base.
                rgb[cb] =
                *(uint*)(((byte*)tgb) + (((ip_pTS[cb1] + ip_pTD[cb7] + cb6) /
                0x8000) << 2)) |
                *(uint*)(((byte*)tgg) + (((picTable[cb1] + cb6) /
                0x8000) << 2)) |
                *(uint*)(((byte*)t) + (((ip_pTG[cb7] + cb6) / 0x8000) << 2));
                // cb indexes both the Y plane and the output, so neither may carry row padding.
                cb++;
            }
        }
    }

    /// <summary>
    /// Produces the same planes as RGBYUVConversionV3 but replaces the rounding bias, offsets and
    /// clamping with lookups in the clamp runs built by CreateRgbtoYuvCoefficientTable. Quotients
    /// truncate without the 0x4000 bias, so results can differ by one from V3.
    /// </summary>
    unsafe static internal void RGBYUVConversionV4(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        int cb, cb3, cb4;
        uint cb5, cb6, cb7, cb8;
        uint* tgy, tgyg1, tgyg2, tgyg3;
        int* picTable;

        // tgy is 320 words into the first clamp run, so tgy[q] = clamp(q+16); tgyg1 starts the
        // second run and tgyg2 is 320 words into it, giving clamp(q+128); tgyg3 is 1344 words past
        // tgyg1, 320 words into the third run, also clamp(q+128).
        tgy = (uint*)((byte*)(pTable + (9216 / sizeof(int))) + (1280));
        tgyg1 = (uint*)((byte*)(pTable + (9216 / sizeof(int))) + (4096));
        tgyg2 = (uint*)((byte*)tgyg1 + (1280));
        tgyg3 = (uint*)((byte*)tgyg1 + (5376));

        picTable = pTable + (1024 / sizeof(int));
        int* ip_pTG = pTable + (2048 / sizeof(int));
        int* ip_pTS = pTable + (3072 / sizeof(int));
        int* ip_pTD = pTable + (4096 / sizeof(int));
        int* iptgyg1 = pTable + (5120 / sizeof(int));
        int* iptgyg2 = pTable + (6144 / sizeof(int));
        int* iptgyg3 = pTable + (7168 / sizeof(int));
        int* iptgyg4 = pTable + (8192 / sizeof(int));

        for (cb4 = 0; cb4 < height; cb4++)
        {
            for (cb = 0; cb < width; cb++)
            {
                cb8 = (uint)(cb4 & 0x1);

                // Example: all bytes 255 gives 7177485/32768 = 219, and tgy[219] holds 235, the
                // same as V3 for this input.
                cb5 = *rgb++;
                cb6 = *rgb++;
                cb7 = *rgb++;

                *y++ = (byte)(*(uint*)(((byte*)tgy) + (((picTable[cb6] +
                    ip_pTG[cb5] + pTable[cb7]) / 0x8000) << 2)));

                if ((cb8 == 0) && ((cb & 0x1) == 0))
                {
                    // Luma quotients range 0..219 and both chroma quotients -111..111 for any
                    // input bytes, so the 320 entries below each base and 704 above cover them.
                    cb3 = (iptgyg2[cb7] + iptgyg3[cb6] + iptgyg4[cb5]);
                    *u++ = (byte)(*(uint*)(((byte*)tgyg2) + (((ip_pTS[cb7] +
                        ip_pTD[cb6] + iptgyg1[cb5]) / 0x8000) << 2)));
                    *v++ = (byte)(*(uint*)(((byte*)tgyg3) + ((cb3 / 0x8000) << 2)));
                }
            }
        }
    }

    /// <summary>
    /// Decodes signed-offset Y, U, V planes two rows at a time into 32-bit pixels written
    /// bottom-up: input row 0 lands in the last output row and row 1 in the one above. Each U, V
    /// pair feeds a 2x2 block of four pixels. The pointer stepping assumes an even width, and
    /// chroma is read continuously at width/2 samples per row pair.
    /// </summary>
    unsafe static internal void YV12btoRgb32Conversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
    {
        // sy2 reads the second row of each pair; as sbyte* its bytes are already signed, so only
        // 0x80 is added below.
        sbyte* sy2 = (sbyte*)y + width;
        // d2 starts at the last output row and d at the row above it.
        uint* d2 = (uint*)rgb + (height - 1) * width;
        uint* d = (uint*)rgb + (height - 2) * width;

        int* picTable;
        picTable = pTable + (1024 / sizeof(int));

        int* r_picTable;
        r_picTable = pTable + (2048 / sizeof(int));

        int* g_picTable;
        g_picTable = pTable + (3072 / sizeof(int));

        int* b_picTable;
        b_picTable = pTable + (4096 / sizeof(int));

        // Lookups use (sum/0x8000)*4 as a byte offset from these bases at bytes 5888, 9984 and
        // 14592.
        byte* lut1 = (byte*)pTable + 5120 + 768;
        byte* lut2 = (byte*)pTable + 5120 + 4096 + 768;
        byte* lut3 = (byte*)pTable + 5120 + 4096 + 5376;

        // Runs (height+1)/2 times; zero or negative height or width gives a counter of 0, so
        // nothing is written.
        for (uint ng2 = (height > 0) ? (uint)(height + 1) >> 1 : 0u; ng2 > 0; ng2--)
        {
            for (uint nd = (width > 0) ? (uint)(width + 1) >> 1 : 0u; nd > 0; nd--)
            {
                int nu = (sbyte)*u++ + 0x80;
                int nv = (sbyte)*v++ + 0x80;
                // Three chroma terms: one from V alone, one from U plus V, one from U alone; each
                // is added to a pixel's luma term and looked up in its own table.
                int r = b_picTable[nv];
                int b = r_picTable[nu] + g_picTable[nv];
                int g = picTable[nu];

                int ny = (sbyte)*y++ + 0x80;

                int yp = pTable[ny];

                *d2++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));

                ny = (sbyte)*y++ + 0x80;

                yp = pTable[ny];

                *d2++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));

                // The second row reuses the same chroma terms, so all four pixels of the block
                // share one U, V pair.
                ny = *sy2++ + 0x80;
                yp = pTable[ny];

                *d++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));

                ny = *sy2++ + 0x80;

                yp = pTable[ny];

                *d++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));
            }

            // With even width each output pointer has moved width pixels, to the start of the row
            // below its own; subtracting 3*width puts it two rows above where it started. Example,
            // height 4: d2 goes from row 3 to row 1, d from row 2 to row 0.
            d2 -= width * 3;
            d -= width * 3;

            // Each luma pointer has consumed one row, so adding width skips the row the other
            // pointer read.
            sy2 += width;
            y += width;
        }
    }

    /// <summary>
    /// Same as YV12btoRgb32Conversion, except the planes hold plain unsigned bytes used directly as
    /// table indices.
    /// </summary>
    unsafe static internal void YV12toRgb32Conversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
    {
        byte* sy2 = y + width;
        uint* d2 = (uint*)rgb + (height - 1) * width;
        uint* d = (uint*)rgb + (height - 2) * width;

        int* picTable;
        picTable = pTable + (1024 / sizeof(int));

        int* r_picTable;
        r_picTable = pTable + (2048 / sizeof(int));

        int* g_picTable;
        g_picTable = pTable + (3072 / sizeof(int));

        int* b_picTable;
        b_picTable = pTable + (4096 / sizeof(int));

        byte* lut1 = (byte*)pTable + 5120 + 768;
        byte* lut2 = (byte*)pTable + 5120 + 4096 + 768;
        byte* lut3 = (byte*)pTable + 5120 + 4096 + 5376;

        for (uint ng2 = (height > 0) ? (uint)(height + 1) >> 1 : 0u; ng2 > 0; ng2--)
        {
            for (uint nd = (width > 0) ? (uint)(width + 1) >> 1 : 0u; nd > 0; nd--)
            {
                int nu = *u++;
                int nv = *v++;
                int r = b_picTable[nv];
                int b = r_picTable[nu] + g_picTable[nv];
                int g = picTable[nu];

                int ny = *y++;

                int yp = pTable[ny];

                *d2++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));
                ny = *y++;

                yp = pTable[ny];

                *d2++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));

                ny = *sy2++;

                yp = pTable[ny];

                *d++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));
                ny = *sy2++;

                yp = pTable[ny];

                *d++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));
            }

            d2 -= width * 3;
            d -= width * 3;

            sy2 += width;
            y += width;
        }
    }

    /// <summary>
    /// Decodes packed data of four bytes Y0 U Y1 V per pixel pair into 32-bit pixels written
    /// bottom-up, one row per pass. Source rows are 2*width bytes with no padding, and width must
    /// be even for the row stepping.
    /// </summary>
    unsafe static internal void YUY2toRgb32Conversion(byte* yuv, int width, int height, uint* rgb, int* pTable)
    {
        uint* d2 = (uint*)rgb + (height - 1) * width;

        int* picTable;
        picTable = pTable + (1024 / sizeof(int));

        int* r_picTable;
        r_picTable = pTable + (2048 / sizeof(int));

        int* g_picTable;
        g_picTable = pTable + (3072 / sizeof(int));

        int* b_picTable;
        b_picTable = pTable + (4096 / sizeof(int));

        byte* lut1 = (byte*)pTable + 5120 + 768;
        byte* lut2 = (byte*)pTable + 5120 + 4096 + 768;
        byte* lut3 = (byte*)pTable + 5120 + 4096 + 5376;

        for (int nh = height; nh > 0; --nh)
        {
            for (uint nd = (width > 0) ? (uint)(width + 1) >> 1 : 0u; nd > 0; nd--)
            {
                int ny = (int)*yuv++;
                int nu = (int)*yuv++;
                int ny2 = (int)*yuv++;
                int nv = (int)*yuv++;

                int r = b_picTable[nv];
                int b = r_picTable[nu] + g_picTable[nv];
                int g = picTable[nu];

                int yp = pTable[ny];

                *d2++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));

                yp = pTable[ny2];

                *d2++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));
            }

            // After width pixels d2 sits at the start of the row below; subtracting 2*width moves
            // it to the row above the one just written. Example, height 2: row 1 is written first,
            // then row 0.
            d2 -= width * 2;
        }
    }

    /// <summary>
    /// Same as YUY2toRgb32Conversion, except each four-byte group is ordered U Y0 V Y1.
    /// </summary>
    unsafe static internal void UYVYtoRgb32Conversion(byte* yuv, int width, int height, uint* rgb, int* pTable)
    {
        uint* d2 = (uint*)rgb + (height - 1) * width;

        int* picTable;
        picTable = (int*)(pTable + (1024 / sizeof(int)));

        int* r_picTable;
        r_picTable = (int*)(pTable + (2048 / sizeof(int)));

        int* g_picTable;
        g_picTable = (int*)(pTable + (3072 / sizeof(int)));

        int* b_picTable;
        b_picTable = (int*)(pTable + (4096 / sizeof(int)));

        byte* lut1 = (byte*)pTable + 5120 + 768;
        byte* lut2 = (byte*)pTable + 5120 + 4096 + 768;
        byte* lut3 = (byte*)pTable + 5120 + 4096 + 5376;

        for (int nh = height; (nh > 0); nh--)
        {
            for (uint nd = (width > 0) ? (uint)(width + 1) >> 1 : 0u; nd > 0; nd--)
            {
                int nu = *yuv++;
                int ny = *yuv++;
                int nv = *yuv++;
                int ny2 = *yuv++;

                int r = b_picTable[nv];
                int b = r_picTable[nu] + g_picTable[nv];
                int g = picTable[nu];

                int yp = pTable[ny];

                *d2++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));

                yp = pTable[ny2];

                *d2++ = *(uint*)(lut1 + (((yp + g) / 0x8000) << 2)) | *(uint*)(lut2 + (((yp + b) / 0x8000) << 2)) | *(uint*)(lut3 + (((yp + r) / 0x8000) << 2));
            }

            d2 -= width * 2;
        }
    }

    /// <summary>
    /// Encodes like RGBYUVConversionV4 but reads source rows bottom-up, so the last stored row
    /// becomes row 0 of the Y plane; source rows are exactly 3*width bytes.
    /// </summary>
    unsafe static internal void Rgb24toYV12Conversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        int cb, cb1, cb3, cb4;
        uint cb5, cb6, cb7, cb8;
        uint* tgy, tgyg1, tgyg2, tgyg3;
        int* picTable, ip_pTG, ip_pTS, ip_pTD, iptgyg1, iptgyg2, iptgyg3, iptgyg4;

        // Start at the first byte of the last source row.
        rgb = (byte*)rgb + (height - 1) * width * 3;

        tgy = (uint*)((byte*)(pTable + (9216 / sizeof(int))) + (1280));
        tgyg1 = (uint*)((byte*)(pTable + (9216 / sizeof(int))) + (4096));
        tgyg2 = (uint*)((byte*)tgyg1 + (1280));
        tgyg3 = (uint*)((byte*)tgyg1 + (5376));
        // After a row is read the pointer has moved one row on, so stepping back two rows lands on
        // the row above. Example, width 4: after reading row h-1 the pointer is at byte 12*h, and
        // minus 24 gives the start of row h-2.
        cb1 = width * 3 * 2;

        picTable = pTable + (1024 / sizeof(int));
        ip_pTG = pTable + (2048 / sizeof(int));
        ip_pTS = pTable + (3072 / sizeof(int));
        ip_pTD = pTable + (4096 / sizeof(int));
        iptgyg1 = pTable + (5120 / sizeof(int));
        iptgyg2 = pTable + (6144 / sizeof(int));
        iptgyg3 = pTable + (7168 / sizeof(int));
        iptgyg4 = pTable + (8192 / sizeof(int));

        for (cb4 = 0; cb4 < height; cb4++)
        {
            for (cb = 0; cb < width; cb++)
            {
                // Parity follows the output row count, so the bottom source row, read first,
                // contributes chroma.
                cb8 = (uint)(cb4 & 0x1);

                cb5 = *rgb++;
                cb6 = *rgb++;
                cb7 = *rgb++;

                *y++ = (byte)((*(uint*)((byte*)tgy + (((picTable[cb6] +
                    ip_pTG[cb5] + pTable[cb7]) /
                    0x8000)<< 2))));

                if ((cb8 == 0) && ((cb & 0x1) == 0))
                {
                    cb3 = ((iptgyg2[cb7] + iptgyg3[cb6] + iptgyg4[cb5]));
                    *u++ = (byte)((*(uint*)((byte*)tgyg2 + (((ip_pTS[cb7] +
                        ip_pTD[cb6] + iptgyg1[cb5]) /
                        0x8000) << 2))));
                    *v++ = (byte)((*(uint*)((byte*)tgyg3 + ((cb3 / 0x8000) << 2))));
                }
            }
            rgb = rgb - cb1;
        }
    }

    /// <summary>
    /// Same as Rgb24toYV12Conversion, but each output sample has 0x80 subtracted before the byte
    /// cast, flipping its top bit: Y 235 becomes 107 and chroma 128 becomes 0. YUVRGBConversionV4
    /// and YV12btoRgb32Conversion read this form back by adding 0x80.
    /// </summary>
    unsafe static internal void Rgb24toYV12bConversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        int cb, cb1, cb3, cb4;
        uint cb5, cb6, cb7, cb8;
        uint* tgy, tgyg1, tgyg2, tgyg3;
        int* picTable, ip_pTG, ip_pTS, ip_pTD, iptgyg1, iptgyg2, iptgyg3, iptgyg4;

        rgb = (byte*)rgb + (height - 1) * width * 3;

        tgy = (uint*)((byte*)(pTable + (9216 / sizeof(int))) + (1280));
        tgyg1 = (uint*)((byte*)(pTable + (9216 / sizeof(int))) + (4096));
        tgyg2 = (uint*)((byte*)tgyg1 + (1280));
        tgyg3 = (uint*)((byte*)tgyg1 + (5376));
        cb1 = width * 3 * 2;

        picTable = pTable + (1024 / sizeof(int));
        ip_pTG = pTable + (2048 / sizeof(int));
        ip_pTS = pTable + (3072 / sizeof(int));
        ip_pTD = pTable + (4096 / sizeof(int));
        iptgyg1 = pTable + (5120 / sizeof(int));
        iptgyg2 = pTable + (6144 / sizeof(int));
        iptgyg3 = pTable + (7168 / sizeof(int));
        iptgyg4 = pTable + (8192 / sizeof(int));

        for (cb4 = 0; cb4 < height; cb4++)
        {
            for (cb = 0; cb < width; cb++)
            {
                cb8 = ((uint)cb4 & 0x1);

                cb5 = *rgb++;
                cb6 = *rgb++;
                cb7 = *rgb++;

                *y++ = (byte)((*(uint*)((byte*)tgy + (((picTable[cb6] + ip_pTG[cb5] + pTable[cb7]) / 0x8000) << 2))) - 0x80);

                // The subtraction is uint arithmetic, so table values below 0x80 wrap; the byte
                // cast keeps the low byte, so 16 becomes 0x90.
                if ((cb8 == 0) && ((cb & 0x1) == 0))
                {
                    cb3 = ((iptgyg2[cb7] + iptgyg3[cb6] + iptgyg4[cb5]));

                    *u++ = (byte)((*(uint*)((byte*)tgyg2 + (((ip_pTS[cb7] + ip_pTD[cb6] + iptgyg1[cb5]) / 0x8000) << 2))) - 0x80);

                    *v++ = (byte)((*(uint*)((byte*)tgyg3 + ((cb3 / 0x8000) << 2))) - 0x80);
                }
            }
            rgb = rgb - cb1;
        }
    }

    /// <summary>
    /// Same as Rgb24toYV12bConversion with the first and third bytes of each pixel swapped in every
    /// sum, so a pixel stored in reverse byte order gives the same Y, U and V.
    /// </summary>
    unsafe static internal void Bgr24toYV12bConversion(byte* bgr, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        int cb, cb1, cb3, cb4;
        uint cb5, cb6, cb7, cb8;
        uint* tgy, tgyg1, tgyg2, tgyg3;
        int* picTable, ip_pTG, ip_pTS, ip_pTD, iptgyg1, iptgyg2, iptgyg3, iptgyg4;

        bgr = (byte*)bgr + (height - 1) * width * 3;
        tgy = (uint*)((byte*)(pTable + (9216 / sizeof(int))) + (1280));
        tgyg1 = (uint*)((byte*)(pTable + (9216 / sizeof(int))) + (4096));
        tgyg2 = (uint*)((byte*)tgyg1 + (1280));
        tgyg3 = (uint*)((byte*)tgyg1 + (5376));
        cb1 = width * 3 * 2;

        picTable = pTable + (1024 / sizeof(int));
        ip_pTG = pTable + (2048 / sizeof(int));
        ip_pTS = pTable + (3072 / sizeof(int));
        ip_pTD = pTable + (4096 / sizeof(int));
        iptgyg1 = pTable + (5120 / sizeof(int));
        iptgyg2 = pTable + (6144 / sizeof(int));
        iptgyg3 = pTable + (7168 / sizeof(int));
        iptgyg4 = pTable + (8192 / sizeof(int));

        for (cb4 = 0; cb4 < height; cb4++)
        {
            for (cb = 0; cb < width; cb++)
            {
                cb8 = ((uint)cb4 & 0x1);

                // cb5 takes the coefficients Rgb24toYV12bConversion gives the third byte, and cb7
                // those it gives the first.
                cb5 = *bgr++;
                cb6 = *bgr++;
                cb7 = *bgr++;

                *y++ = (byte)((*(uint*)((byte*)tgy + (((picTable[cb6] + ip_pTG[cb7] + pTable[cb5]) / 0x8000) << 2))) - 0x80);

                if ((cb8 == 0) && ((cb & 0x1) == 0))
                {
                    cb3 = ((iptgyg2[cb5] + iptgyg3[cb6] + iptgyg4[cb7]));

                    *u++ = (byte)((*(uint*)((byte*)tgyg2 + (((ip_pTS[cb5] + ip_pTD[cb6] + iptgyg1[cb7]) / 0x8000) << 2))) - 0x80);

                    *v++ = (byte)((*(uint*)((byte*)tgyg3 + ((cb3 / 0x8000) << 2))) - 0x80);
                }
            }
            bgr = bgr - cb1;
        }
    }
}
