/*
 * Converts raw video frames between a planar 4:2:0 layout (Width*Height luma bytes, then two
 * chroma planes of Width*Height/4 bytes each), packed two-pixel 4:2:2 groups, and packed RGB.
 * Frames named with a trailing b keep every sample as a signed byte equal to the value minus 128,
 * so the loops here add or subtract 128 at the boundary. Many methods only work out plane start
 * offsets and pass them to conversion routines defined elsewhere in Module1. The hand-written
 * loops treat rows as tightly packed with no stride. YUVRGBConversionV3 expects a table laid out
 * as CreateYuvtoRgbConversionTable fills it.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Writes the signed planar frame upside down as packed 4-byte groups. The input pointers start
    /// at the last luma row and the last chroma rows and walk upward, while pYUY2 is written top to
    /// bottom. Example for Width 4, Height 2: nBytes is 8 and luma starts at offset 4. The chroma
    /// plane at 8 starts at 8 + 2 - 2 = 8, and the plane at 10 starts at 8 + 4 - 2 = 10.
    /// </summary>
    internal static void YV12btoYUY2Reverse(byte* pYUY2, byte* pYV12b, int Width, int Height, int Pitch)
    {
        sbyte* pYu,pYv,pYy;
        int halfWidth = Width / 2;
        int nBytes = Width * Height;
        pYy = (sbyte*)((Height - 1) * (Width) + pYV12b);
        // This is the last row of the chroma plane that starts at nBytes; that plane holds
        // nBytes/4 bytes in rows of halfWidth.
        pYu = (sbyte*)(nBytes / 4 - halfWidth + nBytes + pYV12b);
        // This is the last row of the chroma plane that begins right after the first one, at
        // nBytes + nBytes/4.
        pYv = (sbyte*)(nBytes / 2 - halfWidth + nBytes + pYV12b);
        // The inner loop moves pYy forward one row (Width bytes), so subtracting two rows lands on
        // the row above the one just read.
        int clip = Width * 2;
        int w;

        for (int h = 0; h < Height; h++)
        {
            // These are per-row cursors, so pYu and pYv stay at the row start and can be reused
            // for the next output row.
            sbyte* pU = pYu;
            sbyte* pV = pYv;
            // Each pass emits one group for two horizontally adjacent pixels sharing one chroma
            // pair. Adding 128 turns the signed samples back into unsigned bytes, e.g. -128
            // becomes 0.
            for (w = halfWidth; w > 0; w--)
            {
                *(sbyte*)(pYUY2++) = (sbyte)((*pYy) + 128);
                *(sbyte*)(pYUY2++) = (sbyte)((*pU) + 128);
                *(sbyte*)(pYUY2++) = (sbyte)((*(pYy + 1)) + 128);
                *(sbyte*)(pYUY2++) = (sbyte)((*pV) + 128);
                pU++;
                pV++;
                pYy += 2;
            }
            // Chroma rows step back only after odd h (1, 3, ...), so each chroma row feeds two
            // consecutive output rows.
            if ((h + 1) % 2 == 0)
            {
                pYu = pYu - halfWidth;
                pYv = pYv - halfWidth;
            }
            pYy = pYy - clip;
        }
    }
    internal static void YV12btoYV12bReverse(byte* pOut, byte* pIn, int Width, int Height)
    {
        ippFlipYV12(pOut,pIn,Width,Height);
    }

    internal static void YUY2toYV12b(byte* pYV12b, byte* pYUY2, int Width, int Height)
    {
        IppYUY2toYV12b(pYV12b, pYUY2, Width, Height);
    }

    /// <summary>
    /// Interleaves a planar frame into 4-byte groups: a byte from the plane at nBytes, a Y, a byte
    /// from the plane at nBytes*5/4, then a Y. Example for 320x240: nBytes is 76800, the planes
    /// start at 76800 and 96000, and cclip is -19200.
    /// </summary>
    internal static void YV12toUYVY(byte* pUYVY, byte* pYV12, int Width, int Height, int Pitch)
    {
        byte* pYo = pUYVY;
        byte* pIy = pYV12;
        byte* pIU;
        byte* pIV;
        int cclip;
        int yNum;
        int uvNum;
        int nBytes;
        byte* uvPtr;
        int h;
        int toggle;

        nBytes = Width * Height;
        pIV = pYV12 + nBytes;
        // This is computed in floating point and truncated; when nBytes is a multiple of 4 it
        // equals nBytes + nBytes/4.
        pIU = pYV12 + (int)(nBytes * (1 + (1.0 / 4)));
        uvPtr = pIU;
        uvNum = Width / 2;
        // This is the negative distance (-nBytes/4) from the second chroma plane back to the
        // first, so the single cursor pIU addresses the matching sample in both planes.
        cclip = (int)(pIV - pIU);
        h = 0;

        // toggle counts completed rows, and h is set to it at the end of each pass, so the loop
        // runs exactly Height times; e.g. Height 3 runs toggle 1, 2 and 3.
        for (toggle = 1; h < Height; toggle++)
        {
            // Rewinding to the current chroma row start is needed because the inner loop moves pIU
            // forward by uvNum.
            pIU = uvPtr;
            for (yNum = uvNum; yNum > 0; yNum--)
            {
                *(pYo++) = *(byte*)(cclip + pIU);
                *(pYo++) = *(pIy++);
                *(pYo++) = *(pIU++);
                *(pYo++) = *(pIy++);
            }
            // The shared chroma row advances only after rows 2, 4, ..., so each chroma row is read
            // for two output rows.
            if (toggle % 2 == 0)
            {
                uvPtr += uvNum;
            }

            h = toggle;
        }
    }

    /// <summary>
    /// Inverse of YV12toUYVY: each 4-byte group is split into two luma bytes and one byte for each
    /// chroma plane, using the same plane offsets and cclip trick.
    /// </summary>
    internal static void UYVYtoYV12(byte* pYV12, byte* pUYVY, int Width, int Height)
    {
        byte* pYo = pYV12;
        byte* pIU;
        byte* pIV;
        int cclip;
        int yNum;
        int uvNum;
        int nBytes;
        byte* uvPtr;
        int h;
        int toggle;

        nBytes = Width * Height;
        pIV = pYV12 + nBytes;
        pIU = pYV12 + (int)(nBytes * (1 + (1.0 / 4)));
        uvPtr = pIU;
        uvNum = Width / 2;
        cclip = (int)(pIV - pIU);
        h = 0;

        for (toggle = 1; h < Height; toggle++)
        {
            pIU = uvPtr;

            // Chroma is written on every row, but uvPtr moves on only after even toggles. The
            // second row of each pair therefore overwrites what the first stored, so the kept
            // chroma comes from rows 1, 3, ... (counting from 0). With an odd Height, the last row
            // keeps its own chroma.
            for (yNum = uvNum; yNum > 0; yNum--)
            {
                *(byte*)(cclip + pIU) = *(pUYVY++);
                *(pYo++) = *(pUYVY++);
                *(pIU++) = *(pUYVY++);
                *(pYo++) = *(pUYVY++);
            }

            if (toggle % 2 == 0)
            {
                uvPtr += uvNum;
            }

            h = toggle;
        }
    }

    /// <summary>
    /// Same walk as YV12toUYVY, but the planar input holds signed samples, so 128 is added to each
    /// output byte; e.g. a stored -128 becomes 0 and 127 becomes 255.
    /// </summary>
    internal static void YV12btoUYVY(byte* pUYVY, byte* pYV12b, int Width, int Height,
    int Pitch)
    {
        sbyte* pYo = (sbyte*)pUYVY;
        sbyte* pIy = (sbyte*)pYV12b;
        sbyte* pIU;
        sbyte* pIV;
        int cclip;
        int yNum;
        int uvNum;
        int nBytes;
        byte* uvPtr;
        int h;
        int toggle;

        nBytes = Width * Height;
        pIV = (sbyte*)(pYV12b + nBytes);
        pIU = (sbyte*)(pYV12b + (int)(nBytes * (1 + (1.0 / 4))));
        uvPtr = (byte*)pIU;
        uvNum = Width / 2;
        cclip = (int)(pIV - pIU);
        h = 0;

        for (toggle = 1; h < Height; toggle++)
        {
            pIU = (sbyte*)uvPtr;
            for (yNum = uvNum; yNum > 0; yNum--)
            {
                *(sbyte*)(pYo++) = (sbyte)((*(pIU + cclip)) + 128);
                *(sbyte*)(pYo++) = (sbyte)((*(pIy++)) + 128);
                *(sbyte*)(pYo++) = (sbyte)((*(pIU++)) + 128);
                *(sbyte*)(pYo++) = (sbyte)((*(pIy++)) + 128);
            }
            if (toggle % 2 == 0)
            {
                uvPtr = (byte*)(uvNum + uvPtr);
            }
            h = toggle;
        }
    }

    /// <summary>
    /// Signed counterpart of UYVYtoYV12: 128 is subtracted from each packed byte before it is
    /// stored, so 0 becomes -128. As there, the later row of each pair leaves its chroma in the
    /// planes.
    /// </summary>
    internal static void UYVYtoYV12b(byte* pYV12b, byte* pUYVY, int Width, int Height)
    {
        sbyte* pY = (sbyte*)pYV12b;
        sbyte* pU;
        sbyte* pV;
        int cclip;
        int yNum;
        int uvNum;
        int n;
        byte* uvP;
        int h;
        int t;

        n = Width * Height;
        pV = (sbyte*)(pYV12b + n);
        // n * 1.25 equals n + n/4 when n is a multiple of 4, which is the start of the second
        // chroma plane.
        pU = (sbyte*)(pYV12b + (int)(n * 1.25));
        uvP = (byte*)pU;
        uvNum = Width / 2;
        cclip = (int)(pV - pU);
        h = 0;

        for (t = 1; h < Height; t++)
        {
            pU = (sbyte*)uvP;
            for (yNum = uvNum; yNum > 0; yNum--)
            {
                *(sbyte*)(cclip + pU) = (sbyte)((*(pUYVY++)) - 128);
                *(pY++) = (sbyte)((*(pUYVY++)) - 128);
                *(pU++) = (sbyte)((*(pUYVY++)) - 128);
                *(pY++) = (sbyte)((*(pUYVY++)) - 128);
            }

            if (t % 2 == 0)
            {
                uvP = (byte*)(uvNum + uvP);
            }

            h = t;
        }
    }

    /// <summary>
    /// Forwards to ippResizeYV12b with both factors equal to 2.0 * 0.25 = 0.5.
    /// </summary>
    internal static void Downsample2(byte* pYV12b, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
    {
        ippResizeYV12b(pOutBuffer, pYV12b, Width, Height, 2.0 * 0.25, 2.0 * 0.25);
    }
    /// <summary>
    /// Makes the same call with factors 0.5 and 1.0.
    /// </summary>
    internal static void Downsample21(byte* pYV12b, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
    {
        ippResizeYV12b(pOutBuffer, pYV12b, Width, Height, 2.0 * 0.25, 1.0);
    }

    /// <summary>
    /// The unsigned planar variants call ippResizeYV12, this one with factors 0.5 and 0.5 and
    /// YV12Downsample21 below with 0.5 and 1.0.
    /// </summary>
    internal static void YV12Downsample2(byte* pYV12, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
    {
        ippResizeYV12(pOutBuffer, pYV12, Width, Height, 2.0 * 0.25, 2.0 * 0.25);
    }

    internal static void YV12Downsample21(byte* pYV12, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
    {
        ippResizeYV12(pOutBuffer, pYV12, Width, Height, 2.0 * 0.25, 1.0);
    }

    /// <summary>
    /// Halves the width of a packed 3-byte-per-pixel image by averaging each pair of neighbouring
    /// pixels channel by channel, keeping the row count. Input is consumed as one contiguous run of
    /// Height*halfWidth pixel pairs and output as Height*halfWidth pixels, with no row padding on
    /// either side. The sbyte casts store the low 8 bits, the same byte as the 0..255 average.
    /// </summary>
    internal static void Rgb24Downsample21(byte* pRgb24, byte* pOutBuffer, int Width, int Height)
    {
        int b,g,r;
        int halfWidth = Width / 2;

        for (int h = Height; h > 0; h--)
        {
            for (int w = halfWidth; w > 0; w--)
            {
                b = *pRgb24;
                pRgb24++;
                g = *pRgb24;
                pRgb24++;
                r = *pRgb24;
                pRgb24++;
                // The right shift truncates, e.g. 10 and 13 average to 11.
                b = (b + *pRgb24) >> 1;
                pRgb24++;
                g = (g + *pRgb24) >> 1;
                pRgb24++;
                r = (r + *pRgb24) >> 1;
                pRgb24++;
                *(sbyte*)(pOutBuffer) = (sbyte)b;
                pOutBuffer++;
                *(sbyte*)(pOutBuffer) = (sbyte)g;
                pOutBuffer++;
                *(sbyte*)(pOutBuffer) = (sbyte)r;
                pOutBuffer++;
            }
        }
    }

    /// <summary>
    /// Swaps bytes 0 and 1 and bytes 2 and 3 of each two-pixel group, turning Y0 U Y1 V into U Y0 V
    /// Y1. Height*(Width/2) groups are processed with no stride.
    /// </summary>
    internal static void YUY2toUYVY(byte* pUYVY, byte* pYUY2, int Width, int Height)
    {
        int x, y;

        int halfWidth;

        halfWidth = Width / 2;

        for (y = Height; y > 0; y--)
        {
            for (x = halfWidth; x > 0; x--)
            {
                *(pUYVY) = *(pYUY2 + 1);
                *(pUYVY + 1) = *(pYUY2);
                *(pUYVY + 2) = *(pYUY2 + 3);
                *(pUYVY + 3) = *(pYUY2 + 2);
                pYUY2 = pYUY2 + 4;
                pUYVY = pUYVY + 4;
            }
        }
    }

    /// <summary>
    /// Applies the same pairwise swap. Because the swap is its own inverse, either method run twice
    /// restores the input.
    /// </summary>
    internal static void UYVYtoYUY2(byte* pYUY2, byte* pUYVY, int Width, int Height)
    {
        int halfWidth = Width / 2;
        for (int y = Height; y > 0; y--)
        {
            for (int x = halfWidth; x > 0; x--)
            {
                *(pYUY2) = *(pUYVY + 1);
                *(pYUY2 + 1) = *(pUYVY);
                *(pYUY2 + 2) = *(pUYVY + 3);
                *(pYUY2 + 3) = *(pUYVY + 2);
                pYUY2 = pYUY2 + 4;
                pUYVY = pUYVY + 4;
            }
        }
    }

    /// <summary>
    /// Fills five consecutive 256-int tables, so pTable must hold at least 1280 ints. Entry i of
    /// the first table is (i-16)*1.164, and the tables at 256, 512, 768 and 1024 hold (i-128) times
    /// 2.018, 0.391, 0.813 and 1.596. The int cast truncates toward zero: i = 0 in the first table
    /// gives -18.624, stored as -18, and i = 255 at offset 1024 gives 202.692, stored as 202.
    /// </summary>
    internal static void CreateYuvtoRgbConversionTable(int* pTable)
    {
        int redAdd;

        int* STcpRtoYcon;
        int* STcmGtoYcon;
        int* STcmGtoYAdd;
        int* STcpBtoYcon;

        // These offsets must stay in step with YUVRGBConversionV3, which reads the same layout; go
        // by the offsets, not the pointer names.
        STcpRtoYcon = pTable + 256;
        STcmGtoYAdd = pTable + 512;
        STcmGtoYcon = pTable + 768;
        STcpBtoYcon = pTable + 1024;

        for (redAdd = 0; redAdd < 256; redAdd = redAdd + 1)
        {
            *(pTable + (redAdd)) = (int)(((redAdd - 16)) * (double)(1.164));
            *(STcpRtoYcon + (redAdd)) = (int)(((redAdd - 128)) * (double)(2.018));
            *(STcmGtoYAdd + (redAdd)) = (int)(((redAdd - 128)) * (double)(0.391));
            *(STcmGtoYcon + (redAdd)) = (int)(((redAdd - 128)) * (double)(0.813));
            *(STcpBtoYcon + (redAdd)) = (int)(((redAdd - 128)) * (double)(1.596));
        }
    }

    /// <summary>
    /// Splits the contiguous planar buffer into three plane pointers and forwards them with the
    /// table: luma at 0, the next plane at nBytes, and the last at nBytes + nBytes/4. For 640x480
    /// those offsets are 0, 307200 and 384000.
    /// </summary>
    internal static void YV12btoRgb32Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;

        nBytes = Width * Height;
        pU = (byte*)(nBytes + pYV12b);
        YV12btoRgb32Conversion(pYV12b, pU, (byte*)((nBytes / 4) + pU), Width, Height, (uint*)pRgb, pTable);
    }
    internal static void YV12btoRgb24Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;

        nBytes = Width * Height;
        pU = (byte*)(nBytes + pYV12b);
        YV12btoRgb24Conversion(pYV12b, pU, (byte*)((nBytes / 4) + pU), Width, Height, pRgb, pTable);
    }
    internal static void YV12btoRgb16Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;

        nBytes = Width * Height;
        pU = (byte*)(nBytes + pYV12b);
        YV12btoRgb16Conversion(pYV12b, pU, (byte*)((nBytes / 4) + pU), Width, Height, pRgb, pTable);
    }
    /// <summary>
    /// These are the unsigned-planar counterparts of the three methods above, using the same nBytes
    /// and nBytes/4 offsets.
    /// </summary>
    internal static void YV12toRgb32Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;

        nBytes = Width * Height;
        pU = nBytes + pYV12;
        YV12toRgb32Conversion(pYV12, pU, (byte*)((nBytes / 4) + pU), Width, Height, (uint*)pRgb, pTable);
    }
    /// <summary>
    /// Unlike the neighbouring planar wrappers, this one passes the whole buffer to IppYV12toRgb24
    /// without splitting it into planes.
    /// </summary>
    internal static void YV12toRgb24Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
    {
        IppYV12toRgb24(pRgb, pYV12, Width, Height);
    }
    internal static void YV12toRgb16Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;

        nBytes = Width * Height;
        pU = nBytes + pYV12;
        YV12toRgb16Conversion(pYV12, pU, (byte*)((nBytes / 4) + pU), Width, Height, pRgb, pTable);
    }

    /// <summary>
    /// Packed 4:2:2 input needs no plane split, so these wrappers only put the source first and
    /// cast the RGB pointer for 32-bit output.
    /// </summary>
    internal static void YUY2toRgb32Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        YUY2toRgb32Conversion(pYUY2, Width, Height, (uint*)pRgb, pTable);
    }
    internal static void YUY2toRgb24Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        YUY2toRgb24Conversion(pYUY2, Width, Height, pRgb, pTable);
    }
    internal static void YUY2toRgb16Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
    {
        YUY2toRgb16Conversion(pYUY2, Width, Height, pRgb, pTable);
    }

    internal static void UYVYtoRgb32Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        UYVYtoRgb32Conversion(pUYVY, Width, Height, (uint*)pRgb, pTable);
    }
    internal static void UYVYtoRgb24Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        UYVYtoRgb24Conversion(pUYVY, Width, Height, pRgb, pTable);
    }
    internal static void UYVYtoRgb16Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
    {
        UYVYtoRgb16Conversion(pUYVY, Width, Height, pRgb, pTable);
    }

    /// <summary>
    /// Rgb24 and Bgr24 inputs go to whole-frame routines. The 32- and 16-bit inputs below split the
    /// planar output at nBytes and nBytes + nBytes/4, as the decoding wrappers do.
    /// </summary>
    internal static void Rgb24toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
    {
        IppRgb24toYV12(pYV12, pRgb, Width, Height);
    }
    internal static void Rgb24toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
    {
        IppRgb24toYV12b(pYV12b, pRgb, Width, Height);
    }
    internal static void Bgr24toYV12bEx(byte* pYV12b, byte* pBgr, int Width, int Height, int* pTable)
    {
        IppBgr24toYV12b(pYV12b, pBgr, Width, Height);
    }
    internal static void Rgb32toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;

        nBytes = Width * Height;
        pU = (byte*)(nBytes + pYV12);
        Rgb32toYV12Conversion(pRgb, pYV12, pU, (byte*)((nBytes / 4) + pU), Width, Height, pTable);
    }
    internal static void Rgb32toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;
        nBytes = Width * Height;
        pU = (byte*)(nBytes + pYV12b);
        Rgb32toYV12bConversion(pRgb, pYV12b, pU, (byte*)((nBytes / 4) + pU), Width, Height, pTable);
    }
    internal static void Rgb16toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;

        nBytes = Width * Height;
        pU = (byte*)(nBytes + pYV12);
        Rgb16toYV12Conversion(pRgb, pYV12, pU, (byte*)((nBytes / 4) + pU), Width, Height, pTable);
    }
    internal static void Rgb16toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
    {
        byte* pU;
        int nBytes;

        nBytes = Width * Height;
        pU = (byte*)(nBytes + pYV12b);
        Rgb16toYV12bConversion(pRgb, pYV12b, pU, (byte*)((nBytes / 4) + pU), Width, Height, pTable);
    }

    /// <summary>
    /// Packed outputs need no plane offsets, so these six wrappers pass source, destination, size
    /// and table straight through.
    /// </summary>
    internal static void Rgb24toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb24toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
    }
    internal static void Rgb32toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb32toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
    }
    internal static void Rgb16toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb16toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
    }

    internal static void Rgb24toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb24toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
    }
    internal static void Rgb32toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb32toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
    }
    internal static void Rgb16toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
    {
        Rgb16toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
    }

    /// <summary>
    /// Floating-point conversion from signed planar 4:2:0 samples to one 0x00RRGGBB word per pixel,
    /// with the top byte left 0. Example: a luma whose unsigned value is 235, with both chroma at
    /// zero, gives 219*1.164 = 254.916, which rounds to 255 in all three channels.
    /// </summary>
    internal static void YUVRGBConversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb)
    {
        int cy;
        int uvIndex;
        int i;
        int j;
        double b,r,g;
        double cu, cv, luma;

        for (j = 0;j<height;j++)
        {
            for (i  = 0;i<width;i++)
            {
                // Each 2x2 block shares one chroma sample; e.g. width 8, i = 5 and j = 3 give 1*4
                // + 2 = 6.
                uvIndex = ((j >> 1) * (width / 2)) + (i >> 1);
                // Reading the byte as signed and adding 128 recovers the unsigned value, e.g. a
                // stored -128 gives 0.
                cy = (sbyte)(*y) + 128;
                // The +128 and -128 cancel, leaving the signed sample centred on zero.
                cu = ((sbyte)(*(u + uvIndex)) + 128) - 128;
                cv = ((sbyte)(*(v + uvIndex)) + 128) - 128;
                luma = (cy - 16) * 1.164;
                r = cv * 1.596 + luma;
                g = luma - cu * 0.391 - cv * 0.813;
                b = cu * 2.018 + luma;
                // Clamping before the + 0.5 lets the truncating uint cast round to nearest and
                // keeps every channel within 0..255.
                r = r < 0 ? 0 : (r > 255 ? 255 : r);
                g = g < 0 ? 0 : (g > 255 ? 255 : g);  
                b = b < 0 ? 0 : (b > 255 ? 255 : b);

                *(rgb) = ((((uint)(r + 0.5)) << 16) | ((uint)(g + 0.5) << 8) | ((uint)(b + 0.5)));
                y++;
                rgb++;
            }
        }
    }
    /// <summary>
    /// Converts 3-byte B,G,R pixels to planar 4:2:0 bytes with rounding. The sbyte casts keep the
    /// low 8 bits, so the stored bytes hold the plain 0..255 results without the 128 offset. Chroma
    /// comes from the top-left pixel of each 2x2 block, not an average, and u and v simply advance,
    /// each receiving ceil(width/2)*ceil(height/2) bytes. Example: white gives Y = 255*0.859 + 16 =
    /// 235.045, stored as 235, with both chroma exactly 128.
    /// </summary>
    internal static void RGBYUVConversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height)
    {
        double r, g, b, newy;
        int i, j;

        for (j = 0; j < height; j++)
        {
            for (i = 0; i < width; i++)
            {
                byte b1 = *(rgb++);
                byte g1 = *(rgb++);
                byte r1 = *(rgb++);
                b = b1;
                g = g1;
                r = r1;

                newy = r * 0.257 + g * 0.504 + b * 0.098 + 16;
                newy = newy < 0 ? 0 : (newy > 255 ? 255 : newy);
                *(sbyte*)(y++) = (sbyte)(((int)(newy + 0.5)) & 0xff);

                // Only even rows and even columns produce chroma.
                if (((j & 1) == 0) && ((i & 1) == 0))
                {
                    newy = b * 0.439 - (r * 0.148 + g * 0.291) + 128;
                    newy = newy < 0 ? 0 : (newy > 255 ? 255 : newy);
                    *(sbyte*)(u++) = (sbyte)(((int)(newy + 0.5)) & 0xff);

                    newy = r * 0.439 - g * 0.368 - b * 0.071 + 128;
                    newy = newy < 0 ? 0 : (newy > 255 ? 255 : newy);
                    *(sbyte*)(v++) = (sbyte)(((int)(newy + 0.5)) & 0xff);
                }
            }
        }
    }

    /// <summary>
    /// Fixed-point version of YUVRGBConversion at scale 32768, where 38142, 52298, 12812, 26640 and
    /// 66126 are the float factors times 32768. cu and cv stay in 0..255, and the 16 and 128
    /// offsets plus a rounding half of 16384 are folded into the constants. For red, 16*38142 +
    /// 128*52298 = 7304416, and subtracting 16384 gives 7288032.
    /// </summary>
    internal static void YUVRGBConversionV2(byte* y, byte* u, byte* v, int width, int height, uint* rgb)
    {
        int cy;
        int cu, cv;
        int uvIndex;
        int i;
        int j;
        int r, g, b;

        for (j = 0; j < height; j++)
        {
            for (i = 0; i < width; i++)
            {
                uvIndex = ((j >> 1) * (width / 2)) + (i >> 1);
                cy = ((sbyte)(*y) + 128) * 38142;
                cu = (sbyte)(*(u + uvIndex)) + 128;
                cv = (sbyte)(*(v + uvIndex)) + 128;
                r = cv * 52298;
                g = -cu * 12812 - cv * 26640;
                b = cu * 66126;
                // The shift is arithmetic, so negative sums floor before the clamp; the largest
                // intermediate, about 255*(38142+66126), fits easily in an int.
                r = ((cy + r - 7288032) >> 15) < 0 ? 0 : (((cy + r - 7288032) >> 15) > 255 ? 255 : ((cy + r - 7288032) >> 15));
                // Green folds in the same way: 128*(12812+26640) - 16*38142 + 16384 = 4455968.
                g = ((cy + g + 4455968) >> 15) < 0 ? 0 : (((cy + g + 4455968) >> 15) > 255 ? 255 : ((cy + g + 4455968) >> 15));
                // Blue folds in as 128*66126 + 16*38142 - 16384 = 9058016.
                b = ((cy + b - 9058016) >> 15) < 0 ? 0 : (((cy + b - 9058016) >> 15) > 255 ? 255 : ((cy + b - 9058016) >> 15));

                *rgb = (((((uint)r) << 16) | ((uint)g << 8) | ((uint)b)));
                y++;
                rgb++;
            }
        }
    }
    /// <summary>
    /// Fixed-point version of RGBYUVConversion at scale 32768, with the same B,G,R input order and
    /// top-left chroma sampling. Its coefficients are the float ones times 32768, e.g. 8421, 16515
    /// and 3211 for 0.257, 0.504 and 0.098.
    /// </summary>
    internal static void RGBYUVConversionV2(byte* rgb, byte* y, byte* u, byte* v, int width, int height)
    {
        int newy, r, g, b;
        int i, j;

        for (j = 0; j < height; j++)
        {
            for (i = 0; i < width; i++)
            {
                byte b1 = *(rgb++);
                byte g1 = *(rgb++);
                byte r1 = *(rgb++);
                b = b1;
                g = g1;
                r = r1;

                // Adding 16384 rounds before the shift; white gives (255*28147 + 16384) >> 15 =
                // 219, and adding 16 makes 235.
                newy = ((((b * 3211) + (g * 16515) + (r * 8421) + 16384) >> 15) + 16);
                newy = newy < 0 ? 0 : (newy > 255 ? 255 : newy);
                *(sbyte*)(y++) = (sbyte)(newy);

                if (((j & 1) == 0) && ((i & 1) == 0))
                {
                    // Integer division truncates toward zero, unlike the shift used for luma, so a
                    // negative chroma numerator rounds up rather than down before 128 is added.
                    newy = (((b * 14385) - (g * 9535) - (r * 4850) + 16384) / 32768) + 128;
                    newy = newy < 0 ? 0 : (newy > 255 ? 255 : newy);
                    *(sbyte*)(u++) = (sbyte)(newy);

                    newy = (((r * 14385) - (g * 12059) - (b * 2327) + 16384) / 32768) + 128;
                    newy = newy < 0 ? 0 : (newy > 255 ? 255 : newy);
                    *(sbyte*)(v++) = (sbyte)(newy);
                }
            }
        }
    }
    /// <summary>
    /// Table-driven version of YUVRGBConversion: every multiply becomes a lookup into the 1280-int
    /// layout built by CreateYuvtoRgbConversionTable, so pTable must hold at least that many ints.
    /// The table entries are already truncated, so results can differ slightly from the
    /// floating-point version, which rounds.
    /// </summary>
    internal static void YUVRGBConversionV3(byte* y, byte* u, byte* v, int width, int height, uint* rgb,int* pTable)
    {
        int cy;
        int cu, cv;
        int uvIndex;
        int i;
        int j;
        int r, g, b;

        int* STcpRtoYcon;
        int* STcmGtoYcon;
        int* STcmGtoYAdd;
        int* STcpBtoYcon;

        STcpRtoYcon = pTable + 256;
        STcmGtoYAdd = pTable + 512;
        STcmGtoYcon = pTable + 768;
        STcpBtoYcon = pTable + 1024;

        for (j = 0; j < height; j++)
        {
            for (i = 0; i < width; i++)
            {
                uvIndex = ((j >> 1) * (width / 2)) + (i >> 1);
                // Luma indexes the first table with its unsigned value, giving (value-16)*1.164
                // truncated. cu and cv index the other tables directly because those tables
                // already subtract 128.
                cy = *(pTable + ((sbyte)(*y) + 128));
                cu = (sbyte)(*(u + uvIndex)) + 128;
                cv = (sbyte)(*(v + uvIndex)) + 128;

                // Red uses the table at offset 1024, with factor 1.596, indexed by cv. Blue uses
                // the table at offset 256, with factor 2.018, indexed by cu. The sums are
                // clamped to 0..255.
                r = (*(STcpBtoYcon + cv) + cy);
                // Green subtracts the 0.391 entry for cu and the 0.813 entry for cv.
                g = (cy - *(STcmGtoYAdd + cu) - *(STcmGtoYcon + cv));
                b = (*(STcpRtoYcon + cu) + cy);
                r = r < 0 ? 0 : (r > 255 ? 255 : r);
                g = g < 0 ? 0 : (g > 255 ? 255 : g);
                b = b < 0 ? 0 : (b > 255 ? 255 : b);
    
                *rgb = (((((uint)r) << 16) | ((uint)g << 8) | ((uint)b)));
                y++;
                rgb++;
            }
        }
                    
    }
}
