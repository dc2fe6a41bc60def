/*
 * Converts bottom-up RGB bitmaps in 16-bit (5-5-5), 24-bit and 32-bit layouts into YUV, and turns
 * a Y plane back into grayscale 24-bit RGB. The YUV output is either planar, with separate Y, U
 * and V buffers, or packed as YUY2 or UYVY. Each RGB converter slices the caller's pTable into
 * nine 256-entry per-channel tables followed by a clip region. For each component it adds three
 * table entries, divides by 32768 and reads the clip table at that index. The source is walked
 * from its last row upward while output is written forward, so output rows come out top-down.
 * Methods whose names end in b store every sample minus 128, and YV12btoRgb24Grayscale reads such
 * a Y plane back.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using GalraRo;
 
partial class Module1
{
    
    /// <summary>
    /// Writes a full-resolution Y plane and quarter-resolution U and V planes from 32-bit pixels.
    /// Each stored byte is shifted down by 128, so it reads back as a signed value. y needs
    /// width*height bytes, and u and v each need one byte per even column of each even row.
    /// </summary>
    unsafe internal static void Rgb32toYV12bConversion(byte* rgb, byte* y, byte* u, byte* v, Int32 width, Int32 height, Int32* pTable)
    {
        int iW, iH;
        int regB, regG, regR;
        // pTable layout: entries 0-767 are the Y contributions of R, G and B, 768-1535 the U ones,
        // and 1536-2303 the V ones, each indexed by an 8-bit channel value. The clip region starts
        // at entry 2304.
        Int32* pY_R = pTable;
        Int32* pY_G = pTable + 256;
        Int32* pY_B = pTable + 512;
        Int32* pU_R = pTable + 768;
        Int32* pU_G = pTable + 1024;
        Int32* pU_B = pTable + 1280;
        Int32* pV_R = pTable + 1536;
        Int32* pV_G = pTable + 1792;
        Int32* pV_B = pTable + 2048;
        Int32* pClip = pTable + 2304;
        // Each clip pointer sits 320 entries past the start of its area, so a scaled sum as low as
        // -320 still indexes inside the clip region. U's clip starts 1024 entries after Y's, and
        // V's starts 1024 entries after U's.
        Int32* pYClip = pClip + 320;
        Int32* pUClip = pClip + 1024 + 320;
        Int32* pVClip = pClip + 1024 + 1344;

        // Start at the last line, the bitmap is stored bottom-up
        rgb += (height - 1) * width * 4;
        // iH counts output rows from the top, so the source row being read is height-1-iH.
        for (iH = 0; iH < height; iH++)
        {
            // Chroma is sampled only on even output rows; for height 5, rows 0, 2 and 4 contribute
            // U and V bytes.
            uint oddLine = (uint)(iH & 1);
            for (iW = 0; iW < width; iW++)
            {
                // Each 32-bit pixel is stored as B, G, R and a fourth byte that is skipped: after
                // reading R at offset 2, the pointer moves 2 more to reach the next pixel.
                regB = *rgb++;
                regG = *rgb++;
                regR = *rgb;
                rgb += 2;
                *y++ = (byte)(pYClip[(pY_G[regG] + pY_B[regB] + pY_R[regR]) / 32768] - 128);
                // U and V take the value of the single pixel at each even row and even column, not
                // an average of the 2x2 block. For width 6 that is columns 0, 2 and 4, giving
                // three bytes per plane for each kept row.
                if (oddLine == 0 && (iW & 1) == 0)
                {
                    int sumV = pV_R[regR] + pV_G[regG] + pV_B[regB];
                    *u++ = (byte)(pUClip[(pU_R[regR] + pU_G[regG] + pU_B[regB]) / 32768] - 128);
                    *v++ = (byte)(pVClip[sumV / 32768] - 128);
                }
            }
            // The column loop advanced rgb by width*4, so stepping back width*8 lands on the start
            // of the row above it in memory. Rows are taken as packed with a stride of exactly
            // width*4 bytes.
            rgb -= width * 8;
        }
    }
    /// <summary>
    /// Same walk, table lookups and 2x2 sampling as Rgb32toYV12bConversion, but the clip-table
    /// values are stored unshifted as unsigned bytes.
    /// </summary>
    unsafe internal static void Rgb32toYV12Conversion(byte* rgb, byte* y, byte* u, byte* v, Int32 width, Int32 height, Int32* pTable)
    {  
        int iW, iH;
        int regB, regG, regR;
        Int32* pY_R = pTable;
        Int32* pY_G = pTable + 256;
        Int32* pY_B = pTable + 512;
        Int32* pU_R = pTable + 768;
        Int32* pU_G = pTable + 1024;
        Int32* pU_B = pTable + 1280;
        Int32* pV_R = pTable + 1536;
        Int32* pV_G = pTable + 1792;
        Int32* pV_B = pTable + 2048;
        Int32* pClip = pTable + 2304;
        Int32* pYClip = pClip + 320;
        Int32* pUClip = pClip + 1024 + 320;
        Int32* pVClip = pClip + 1024 + 1344;

        // Start at the last line, the bitmap is stored bottom-up
        rgb += (height - 1) * width * 4;
        for (iH = 0; iH < height; iH++)
        {
            // Even rows feed the chroma planes, so u and v advance only on those rows and only at
            // even columns.
            uint oddLine = (uint)(iH & 1);
            for (iW = 0; iW < width; iW++)
            {
                regB = *rgb++;
                regG = *rgb++;
                regR = *rgb;
                rgb += 2;
                *y++ = (byte)pYClip[(pY_G[regG] + pY_B[regB] + pY_R[regR]) / 32768];
                if (oddLine == 0 && (iW & 1) == 0)
                {
                    int sumV = pV_R[regR] + pV_G[regG] + pV_B[regB];
                    *u++ = (byte)pUClip[(pU_R[regR] + pU_G[regG] + pU_B[regB]) / 32768];
                    *v++ = (byte)pVClip[sumV / 32768];
                }
            }
            rgb -= width * 8;
        }
    }
    /// <summary>
    /// Planar conversion from 16-bit pixels, using the same plane layout, sampling and unshifted
    /// output as Rgb32toYV12Conversion.
    /// </summary>
    unsafe internal static void Rgb16toYV12Conversion(byte* rgb, byte* y, byte* u, byte* v, Int32 width, Int32 height, Int32* pTable)
    {
            ushort* pRgb;
            ushort data;
            int iW, iH;
            int regB, regG, regR;
            Int32* pY_R = pTable;
            Int32* pY_G = pTable + 256;
            Int32* pY_B = pTable + 512;
            Int32* pU_R = pTable + 768;
            Int32* pU_G = pTable + 1024;
            Int32* pU_B = pTable + 1280;
            Int32* pV_R = pTable + 1536;
            Int32* pV_G = pTable + 1792;
            Int32* pV_B = pTable + 2048;
            Int32* pClip = pTable + 2304;
            Int32* pYClip = pClip + 320;
            Int32* pUClip = pClip + 1024 + 320;
            Int32* pVClip = pClip + 1024 + 1344;

            // Start at the last line, the bitmap is stored bottom-up
            pRgb = (ushort*)(rgb + (height - 1) * width * 2);
            for (iH = 0; iH < height; iH++)
            {
                uint oddLine = (uint)(iH & 1);
                for (iW = 0; iW < width; iW++)
                {
                    // One 16-bit pixel per column; the ushort pointer advances by one element,
                    // which is 2 bytes.
                    data = *pRgb++;
                    // Each channel is 5 bits: blue in bits 0-4, green in 5-9 and red in 10-14,
                    // with bit 15 ignored. Each channel is moved into the top of an 8-bit value
                    // with the low 3 bits zero, so indexes run from 0 to 248. For example, 0x7FFF
                    // gives 248 for all three channels, and 0x001F gives blue 248 with green and
                    // red 0.
                    regB = (data & 31) << 3;
                    regG = (data >> 2) & 248;
                    regR = (data >> 7) & 248;
                    *y++ = (byte)pYClip[(pY_G[regG] + pY_B[regB] + pY_R[regR]) / 32768];
                    if (oddLine == 0 && (iW & 1) == 0)
                    {
                        int sumV = pV_R[regR] + pV_G[regG] + pV_B[regB];
                        *u++ = (byte)pUClip[(pU_R[regR] + pU_G[regG] + pU_B[regB]) / 32768];
                        *v++ = (byte)pVClip[sumV / 32768];
                    }
                }
                // After moving forward width pixels, subtracting width*2 ushorts reaches the start
                // of the previous row, a row being width*2 bytes.
                pRgb -= width * 2;
            }
    }
    /// <summary>
    /// Signed-offset counterpart of Rgb16toYV12Conversion: every Y, U and V byte is the clipped
    /// value minus 128.
    /// </summary>
    unsafe internal static void Rgb16toYV12bConversion(byte* rgb, byte* y, byte* u, byte* v, Int32 width, Int32 height, Int32* pTable)
    {
            ushort* pRgb;
            ushort data;
            int iW, iH;
            int regB, regG, regR;
            Int32* pY_R = pTable;
            Int32* pY_G = pTable + 256;
            Int32* pY_B = pTable + 512;
            Int32* pU_R = pTable + 768;
            Int32* pU_G = pTable + 1024;
            Int32* pU_B = pTable + 1280;
            Int32* pV_R = pTable + 1536;
            Int32* pV_G = pTable + 1792;
            Int32* pV_B = pTable + 2048;
            Int32* pClip = pTable + 2304;
            Int32* pYClip = pClip + 320;
            Int32* pUClip = pClip + 1024 + 320;
            Int32* pVClip = pClip + 1024 + 1344;

            // Start at the last line, the bitmap is stored bottom-up
            pRgb = (ushort*)(rgb + (height - 1) * width * 2);
            for (iH = 0; iH < height; iH++)
            {
                uint oddLine = (uint)(iH & 1);
                for (iW = 0; iW < width; iW++)
                {
                    data = *pRgb++;
                    regB = (data & 31) << 3;
                    regG = (data >> 2) & 248;
                    regR = (data >> 7) & 248;
                    *y++ = (byte)(pYClip[(pY_G[regG] + pY_B[regB] + pY_R[regR]) / 32768] - 128);
                    if (oddLine == 0 && (iW & 1) == 0)
                    {
                        int sumV = pV_R[regR] + pV_G[regG] + pV_B[regB];
                        *u++ = (byte)(pUClip[(pU_R[regR] + pU_G[regG] + pU_B[regB]) / 32768] - 128);
                        *v++ = (byte)(pVClip[sumV / 32768] - 128);
                    }
                }
                pRgb -= width * 2;
            }
    }
    /// <summary>
    /// Packs each pair of 24-bit pixels into the four bytes Y0 U Y1 V, so the output holds width*2
    /// bytes per row and each pair shares one U and one V.
    /// </summary>
    unsafe internal static void Rgb24toYUY2Conversion(byte* rgb, byte* yuv, Int32 width, Int32 height, Int32* pTable)
    {
        int regB0, regG0, regR0, regB1, regG1, regR1;
        Int32* pY_R = pTable;
        Int32* pY_G = pTable + 256;
        Int32* pY_B = pTable + 512;
        Int32* pU_R = pTable + 768;
        Int32* pU_G = pTable + 1024;
        Int32* pU_B = pTable + 1280;
        Int32* pV_R = pTable + 1536;
        Int32* pV_G = pTable + 1792;
        Int32* pV_B = pTable + 2048;
        Int32* pClip = pTable + 2304;
        Int32* pYClip = pClip + 320;
        Int32* pUClip = pClip + 1024 + 320;
        Int32* pVClip = pClip + 1024 + 1344;

        // Start at the last line, the bitmap is stored bottom-up
        rgb += (height - 1) * width * 3;
        // iH only counts rows here; the bottom-up order comes from the pointer arithmetic.
        for (int iH = height; iH > 0; iH--)
        {
            // U and V average the pair: both pixels' table sums are added and halved before the
            // divide by 32768. For example, sums of 65536 and 131072 give (196608/2)/32768 = 3 as
            // the clip index.
            for (int iW = 0; iW < width; iW += 2)
            {
                // Each step consumes two 3-byte pixels stored as B, G, R, so the row is taken two
                // pixels at a time.
                regB0 = *rgb++;
                regG0 = *rgb++;
                regR0 = *rgb++;
                regB1 = *rgb++;
                regG1 = *rgb++;
                regR1 = *rgb++;
                *yuv++ = (byte)pYClip[(pY_R[regR0] + pY_G[regG0] + pY_B[regB0]) / 32768];
                *yuv++ = (byte)pUClip[(pU_R[regR1] + pU_G[regG1] + pU_B[regB1] + pU_R[regR0] + pU_G[regG0] + pU_B[regB0]) / 2 / 32768];
                *yuv++ = (byte)pYClip[(pY_R[regR1] + pY_G[regG1] + pY_B[regB1]) / 32768];
                *yuv++ = (byte)pVClip[(pV_R[regR1] + pV_G[regG1] + pV_B[regB1] + pV_R[regR0] + pV_G[regG0] + pV_B[regB0]) / 2 / 32768];
            }
            // The stride is exactly width*3 bytes, so backing up width*6 returns to the start of
            // the previous row.
            rgb -= width * 6;
        }
    }
    /// <summary>
    /// 32-bit version of the YUY2 packer; each pixel's fourth byte is skipped as in
    /// Rgb32toYV12Conversion.
    /// </summary>
    unsafe internal static void Rgb32toYUY2Conversion(byte* rgb, byte* yuv, Int32 width, Int32 height, Int32* pTable)
    {
        int regB0, regG0, regR0, regB1, regG1, regR1;
        Int32* pY_R = pTable;
        Int32* pY_G = pTable + 256;
        Int32* pY_B = pTable + 512;
        Int32* pU_R = pTable + 768;
        Int32* pU_G = pTable + 1024;
        Int32* pU_B = pTable + 1280;
        Int32* pV_R = pTable + 1536;
        Int32* pV_G = pTable + 1792;
        Int32* pV_B = pTable + 2048;
        Int32* pClip = pTable + 2304;
        Int32* pYClip = pClip + 320;
        Int32* pUClip = pClip + 1024 + 320;
        Int32* pVClip = pClip + 1024 + 1344;

        // Start at the last line, the bitmap is stored bottom-up
        rgb += (height - 1) * width * 4;
        for (int iH = height; iH > 0; iH--)
        {
            for (int iW = 0; iW < width; iW += 2)
            {
                // Two 4-byte pixels are read per step, and the pointer ends at the start of the
                // next pair.
                regB0 = *rgb++;
                regG0 = *rgb++;
                regR0 = *rgb;
                rgb += 2;
                regB1 = *rgb++;
                regG1 = *rgb++;
                regR1 = *rgb;
                rgb += 2;
                *yuv++ = (byte)pYClip[(pY_R[regR0] + pY_G[regG0] + pY_B[regB0]) / 32768];
                *yuv++ = (byte)pUClip[(pU_R[regR1] + pU_G[regG1] + pU_B[regB1] + pU_R[regR0] + pU_G[regG0] + pU_B[regB0]) / 2 / 32768];
                *yuv++ = (byte)pYClip[(pY_R[regR1] + pY_G[regG1] + pY_B[regB1]) / 32768];
                *yuv++ = (byte)pVClip[(pV_R[regR1] + pV_G[regG1] + pV_B[regB1] + pV_R[regR0] + pV_G[regG0] + pV_B[regB0]) / 2 / 32768];
            }
            // Forward width*4, back width*8: the net move is one 32-bit row upward in memory.
            rgb -= width * 8;
        }
    }
    /// <summary>
    /// 16-bit version of the YUY2 packer; it unpacks each 5-5-5 pixel as Rgb16toYV12Conversion
    /// does.
    /// </summary>
    unsafe internal static void Rgb16toYUY2Conversion(byte* rgb, byte* yuv, Int32 width, Int32 height, Int32* pTable)
    {
            ushort* pRgb;
            ushort data;
            int regB0, regG0, regR0, regB1, regG1, regR1;
            Int32* pY_R = pTable;
            Int32* pY_G = pTable + 256;
            Int32* pY_B = pTable + 512;
            Int32* pU_R = pTable + 768;
            Int32* pU_G = pTable + 1024;
            Int32* pU_B = pTable + 1280;
            Int32* pV_R = pTable + 1536;
            Int32* pV_G = pTable + 1792;
            Int32* pV_B = pTable + 2048;
            Int32* pClip = pTable + 2304;
            Int32* pYClip = pClip + 320;
            Int32* pUClip = pClip + 1024 + 320;
            Int32* pVClip = pClip + 1024 + 1344;

            // Start at the last line, the bitmap is stored bottom-up
            pRgb = (ushort*)(rgb + (height - 1) * width * 2);
            for (int iH = height; iH > 0; iH--)
            {
                for (int iW = 0; iW < width; iW += 2)
                {
                    // Two pixels are read per step, one for each Y byte of the packed group.
                    data = *pRgb++;
                    regB0 = (data & 31) << 3;
                    regG0 = (data >> 2) & 248;
                    regR0 = (data >> 7) & 248;
                    data = *pRgb++;
                    regB1 = (data & 31) << 3;
                    regG1 = (data >> 2) & 248;
                    regR1 = (data >> 7) & 248;
                    *yuv++ = (byte)pYClip[(pY_R[regR0] + pY_G[regG0] + pY_B[regB0]) / 32768];
                    *yuv++ = (byte)pUClip[(pU_R[regR1] + pU_G[regG1] + pU_B[regB1] + pU_R[regR0] + pU_G[regG0] + pU_B[regB0]) / 2 / 32768];
                    *yuv++ = (byte)pYClip[(pY_R[regR1] + pY_G[regG1] + pY_B[regB1]) / 32768];
                    *yuv++ = (byte)pVClip[(pV_R[regR1] + pV_G[regG1] + pV_B[regB1] + pV_R[regR0] + pV_G[regG0] + pV_B[regB0]) / 2 / 32768];
                }
                // One row is width ushorts, so backing up width*2 ushorts undoes this row's
                // advance and moves to the previous one.
                pRgb -= width * 2;
            }
    }
    /// <summary>
    /// Same pixel pairing and chroma averaging as the YUY2 packers, but the byte order is U Y0 V
    /// Y1.
    /// </summary>
    unsafe internal static void Rgb24toUYVYConversion(byte* rgb, byte* yuv, Int32 width, Int32 height, Int32* pTable)
    {
        int regB0, regG0, regR0, regB1, regG1, regR1;
        Int32* pY_R = pTable;
        Int32* pY_G = pTable + 256;
        Int32* pY_B = pTable + 512;
        Int32* pU_R = pTable + 768;
        Int32* pU_G = pTable + 1024;
        Int32* pU_B = pTable + 1280;
        Int32* pV_R = pTable + 1536;
        Int32* pV_G = pTable + 1792;
        Int32* pV_B = pTable + 2048;
        Int32* pClip = pTable + 2304;
        Int32* pYClip = pClip + 320;
        Int32* pUClip = pClip + 1024 + 320;
        Int32* pVClip = pClip + 1024 + 1344;

        // Start at the last line, the bitmap is stored bottom-up
        rgb += (height - 1) * width * 3;
        for (int iH = height; iH > 0; iH--)
        {
            for (int iW = 0; iW < width; iW += 2)
            {
                regB0 = *rgb++;
                regG0 = *rgb++;
                regR0 = *rgb++;
                regB1 = *rgb++;
                regG1 = *rgb++;
                regR1 = *rgb++;
                *yuv++ = (byte)pUClip[(pU_R[regR0] + pU_G[regG0] + pU_B[regB0] + pU_R[regR1] + pU_G[regG1] + pU_B[regB1]) / 2 / 32768];
                *yuv++ = (byte)pYClip[(pY_G[regG0] + pY_R[regR0] + pY_B[regB0]) / 32768];
                *yuv++ = (byte)pVClip[(pV_R[regR0] + pV_G[regG0] + pV_B[regB0] + pV_R[regR1] + pV_G[regG1] + pV_B[regB1]) / 2 / 32768];
                *yuv++ = (byte)pYClip[(pY_R[regR1] + pY_G[regG1] + pY_B[regB1]) / 32768];
            }
            // The stride is taken as width*3 bytes, as in Rgb24toYUY2Conversion.
            rgb -= width * 6;
        }
    }
    /// <summary>
    /// 32-bit UYVY packer; it reads pixels as Rgb32toYUY2Conversion does and writes them in UYVY
    /// order.
    /// </summary>
    unsafe internal static void Rgb32toUYVYConversion(byte* rgb, byte* yuv, Int32 width, Int32 height, Int32* pTable)
    {
        int regB0, regG0, regR0, regB1, regG1, regR1;
        Int32* pY_R = pTable;
        Int32* pY_G = pTable + 256;
        Int32* pY_B = pTable + 512;
        Int32* pU_R = pTable + 768;
        Int32* pU_G = pTable + 1024;
        Int32* pU_B = pTable + 1280;
        Int32* pV_R = pTable + 1536;
        Int32* pV_G = pTable + 1792;
        Int32* pV_B = pTable + 2048;
        Int32* pClip = pTable + 2304;
        Int32* pYClip = pClip + 320;
        Int32* pUClip = pClip + 1024 + 320;
        Int32* pVClip = pClip + 1024 + 1344;

        // Start at the last line, the bitmap is stored bottom-up
        rgb += (height - 1) * width * 4;
        for (int iH = height; iH > 0; iH--)
        {
            for (int iW = 0; iW < width; iW += 2)
            {
                regB0 = *rgb++;
                regG0 = *rgb++;
                regR0 = *rgb;
                rgb += 2;
                regB1 = *rgb++;
                regG1 = *rgb++;
                regR1 = *rgb;
                rgb += 2;
                *yuv++ = (byte)pUClip[(pU_R[regR0] + pU_G[regG0] + pU_B[regB0] + pU_R[regR1] + pU_G[regG1] + pU_B[regB1]) / 2 / 32768];
                *yuv++ = (byte)pYClip[(pY_G[regG0] + pY_R[regR0] + pY_B[regB0]) / 32768];
                *yuv++ = (byte)pVClip[(pV_R[regR0] + pV_G[regG0] + pV_B[regB0] + pV_R[regR1] + pV_G[regG1] + pV_B[regB1]) / 2 / 32768];
                *yuv++ = (byte)pYClip[(pY_R[regR1] + pY_G[regG1] + pY_B[regB1]) / 32768];
            }
            rgb -= width * 8;
        }
    }
    /// <summary>
    /// 16-bit UYVY packer; it unpacks pixels as Rgb16toYUY2Conversion does and writes them in UYVY
    /// order.
    /// </summary>
    unsafe internal static void Rgb16toUYVYConversion(byte* rgb, byte* yuv, Int32 width, Int32 height, Int32* pTable)
    {
            ushort* pRgb;
            ushort data;
            int regB0, regG0, regR0, regB1, regG1, regR1;
            Int32* pY_R = pTable;
            Int32* pY_G = pTable + 256;
            Int32* pY_B = pTable + 512;
            Int32* pU_R = pTable + 768;
            Int32* pU_G = pTable + 1024;
            Int32* pU_B = pTable + 1280;
            Int32* pV_R = pTable + 1536;
            Int32* pV_G = pTable + 1792;
            Int32* pV_B = pTable + 2048;
            Int32* pClip = pTable + 2304;
            Int32* pYClip = pClip + 320;
            Int32* pUClip = pClip + 1024 + 320;
            Int32* pVClip = pClip + 1024 + 1344;

            // Start at the last line, the bitmap is stored bottom-up
            pRgb = (ushort*)(rgb + (height - 1) * width * 2);
            for (int iH = height; iH > 0; iH--)
            {
                for (int iW = 0; iW < width; iW += 2)
                {
                    data = *pRgb++;
                    regB0 = (data & 31) << 3;
                    regG0 = (data >> 2) & 248;
                    regR0 = (data >> 7) & 248;
                    data = *pRgb++;
                    regB1 = (data & 31) << 3;
                    regG1 = (data >> 2) & 248;
                    regR1 = (data >> 7) & 248;
                    *yuv++ = (byte)pUClip[(pU_R[regR0] + pU_G[regG0] + pU_B[regB0] + pU_R[regR1] + pU_G[regG1] + pU_B[regB1]) / 2 / 32768];
                    *yuv++ = (byte)pYClip[(pY_G[regG0] + pY_R[regR0] + pY_B[regB0]) / 32768];
                    *yuv++ = (byte)pVClip[(pV_R[regR0] + pV_G[regG0] + pV_B[regB0] + pV_R[regR1] + pV_G[regG1] + pV_B[regB1]) / 2 / 32768];
                    *yuv++ = (byte)pYClip[(pY_R[regR1] + pY_G[regG1] + pY_B[regB1]) / 32768];
                }
                pRgb -= width * 2;
            }
    }
    /// <summary>
    /// Expands the first Width*Height bytes, a Y plane stored minus 128 as by the b converters,
    /// into B, G, R triplets of equal value. pRgb needs Width*Height*3 bytes, and rows keep the Y
    /// plane's order, with no flip.
    /// </summary>
    unsafe internal static void YV12btoRgb24Grayscale(byte* pRgb, byte* pYV12b, Int32 Width, Int32 Height)
    {
        // Reading the bytes as signed recovers Y-128, so adding 112 gives Y-16. For example, Y 50
        // was stored as byte 178, which reads as -78, and -78+112 = 34 = 50-16.
        sbyte* pYV12 = (sbyte*)pYV12b;
        for (int y = Height; y > 0; y--)
        {
            for (int index = Width; index > 0; index--)
            {
                // Scales Y-16 by 1.164 and truncates toward zero; the clamp below keeps the result
                // within 0 to 255. For example, the stored byte for Y 255 gives 239*1.164 = 278.2,
                // which is clamped to 255.
                int Temp = (int)(((double)(*pYV12 + 112)) * 1.164);
                if (Temp < 0)
                {
                    Temp = 0;
                }
                else if (Temp > 255)
                {
                    Temp = 255;
                }
                byte b = (byte)Temp;

                *pRgb++ = b;  // Blue
                *pRgb++ = b;  // Green
                *pRgb++ = b;  // Red
                pYV12++;      // Pointer to Y pixel         
            }
        }
    }
    /// <summary>
    /// Unsigned counterpart of YV12btoRgb24Grayscale: it reads a plain Y plane, ignores any U and V
    /// data, and writes gray B, G, R triplets.
    /// </summary>
    unsafe internal static void YV12toRgb24Grayscale(byte* pRgb, byte* pYV12, Int32 Width, Int32 Height)
    {
        byte* y_pYV12 = (byte*)pYV12;
        for (int y = Height; y > 0; y--)
        {
            for (int index = Width; index > 0; index--)
            {
                // Y 16 maps to 0, and Y 235 gives 219*1.164 = 254.9, truncated to 254. Y 10 gives
                // -6.98, which truncates to -6 and is then clamped to 0.
                int Temp = (int)(((double)(*y_pYV12 - 16)) * 1.164);
                if (Temp < 0)
                {
                    Temp = 0;
                }
                else if (Temp > 255)
                {
                    Temp = 255;
                }

                byte b = (byte)Temp;

                *pRgb++ = b;  // Blue
                *pRgb++ = b;  // Green
                *pRgb++ = b;  // Red

                y_pYV12++;    // Pointer to Y pixel         
            }
        }
    }
}
