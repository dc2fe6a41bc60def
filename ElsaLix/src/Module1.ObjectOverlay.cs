/*
 * Draws rectangle outlines and lines straight into packed 24-bit pixel buffers, and into
 * one-byte-per-pixel buffers, and hands resizing to ipp routines with scale factors worked out
 * from the target size. Each 24-bit pixel is three bytes stored blue, green, red, and each row is
 * exactly width*3 bytes. The rectangle routines clip every edge on its own, and the double-width
 * variant reuses the clipped horizontal line routine for its last row. Object list access waits on
 * the handle stored at byte offset 28 of CVstObjectList and releases it afterwards. The rest are
 * raw pointer helpers over nodes, plus string copies and bit helpers.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{

    /// <summary>
    /// Draws a one-pixel outline from (x1,y1) to (x2,y2) inclusive, in four steps: left column,
    /// right column, top row, bottom row. Corner pixels are written twice with the same colour.
    /// When bCanBeOutside is true the corners are not moved, so an edge whose column or row lies
    /// off the image is skipped while the others are still clipped and drawn.
    /// </summary>
    internal unsafe static void DrawThinRectInRGB24(byte* pRgb, int width, int height, int x1, int y1, int x2, int y2, byte r, byte g, byte b, [MarshalAs(UnmanagedType.U1)] bool bCanBeOutside)
    {
        byte* pxl;
        int recwidth;
        int i;
        byte* endpxl;
        int left;
        int right;
        int top;
        int bottom;
        int m;
        int n;
        int x;
        int y;
        int recwidth2;
        int width0;
        int recwidth3;
        int width0_0;
        int y_0;

        // Pulls all four coordinates into the image so that every edge is drawn, at the border if
        // need be. For example, x1=-5 and x2=-3 both end up at 0, so the left and right columns
        // coincide at column 0.
        if (!bCanBeOutside)
        {
            if (x1 < 0)
            {
                x1 = 0;
            }
            if (y1 < 0)
            {
                y1 = 0;
            }
            if (x2 >= width)
            {
                x2 = width - 1;
            }
            if (y2 >= height)
            {
                y2 = height - 1;
            }
            if (x2 < 0)
            {
                x2 = 0;
            }
            if (y2 < 0)
            {
                y2 = 0;
            }
            if (x1 >= width)
            {
                x1 = width - 1;
            }
            if (y1 >= height)
            {
                y1 = height - 1;
            }

        }

        // Left edge at column x1, drawn only if that column is on the image. Its span is clipped
        // to rows 0..height-1 in top and y.
        y = y2;
        top = y1;
        if (x1 >= 0 && x1 < width)
        {
            if (top < 0)
            {
                top = 0;
            }
            if (y > height - 1)
            {
                y = height - 1;
            }

            // Points at the first byte of row top. Each pass then steps to the column, writes the
            // pixel and steps on to the start of the next row.
            i = top * width * 3;
            pxl = (byte*)(i + pRgb);
            // If top is greater than y after clipping, nothing is drawn. The do-while below would
            // otherwise run with a count of zero or less.
            if (top <= y)
            {
                // m is the column offset, and n is the bytes left in the row after the column.
                // They add up to width*3, so each pass lands exactly one row lower. For width 640
                // and x1=10, m=30 and n=1890, and 30+1890=1920.
                m = x1 * 3;
                n = (width - x1) * 3;
                recwidth = y - top + 1;
                do
                {
                    pxl = (byte*)(m + pxl);
                    pxl[0] = b;
                    pxl[1] = g;
                    pxl[2] = r;

                    pxl = (byte*)(n + pxl);
                    recwidth--;
                }
                while (recwidth != 0);
            }
        }
        // Right edge at column x2, with the same clipping and stepping as the left edge.
        y_0 = y2;
        bottom = y1;
        if (x2 >= 0 && x2 < width)
        {
            if (bottom < 0)
            {
                bottom = 0;
            }
            if (y_0 > height - 1)
            {
                y_0 = height - 1;
            }

            pxl = (byte*)(bottom * width * 3 + pRgb);
            if (bottom <= y_0)
            {
                x = x2 * 3;
                n = (width - x2) * 3;
                m = y_0 - bottom + 1;
                do
                {
                    pxl = (byte*)(x + pxl);
                    pxl[0] = b;
                    pxl[1] = g;
                    pxl[2] = r;

                    pxl = (byte*)(n + pxl);
                    m--;
                }
                while (m != 0);
            }
        }
        // Top edge on row y1, clipped to columns left..width0. When left is greater than width0
        // (for example x1 > x2) the row is skipped, while both vertical edges are still drawn.
        width0 = x2;
        left = x1;
        if (y1 >= 0 && y1 < height)
        {
            if (left < 0)
            {
                left = 0;
            }
            if (width0 > width - 1)
            {
                width0 = width - 1;
            }

            // Byte address of pixel (left, y1). Pixels here are contiguous, so the loop writes the
            // B, G and R bytes in turn.
            pxl = (byte*)((width * y1 + left) * 3 + pRgb);
            if (left <= width0)
            {
                recwidth3 = width0 - left + 1;
                do
                {
                    pxl[0] = b;
                    pxl = (byte*)(pxl + 1);

                    pxl[0] = g;
                    pxl = (byte*)(pxl + 1);

                    pxl[0] = r;
                    pxl = (byte*)(pxl + 1);
                    recwidth3--;
                }
                while (recwidth3 != 0);
            }
        }
        // Bottom edge on row y2, clipped the same way as the top edge.
        width0_0 = x2;
        right = x1;
        if (y2 >= 0 && y2 < height)
        {
            if (right < 0)
            {
                right = 0;
            }
            if (width0_0 > width - 1)
            {
                width0_0 = width - 1;
            }

            endpxl = (byte*)((width * y2 + right) * 3 + pRgb);
            if (right <= width0_0)
            {
                recwidth2 = width0_0 - right + 1;
                do
                {
                    endpxl[0] = b;
                    endpxl = (byte*)(endpxl + 1);

                    endpxl[0] = g;
                    endpxl = (byte*)(endpxl + 1);

                    endpxl[0] = r;
                    endpxl = (byte*)(endpxl + 1);
                    recwidth2--;
                }
                while (recwidth2 != 0);
            }
        }

    }


    /// <summary>
    /// Draws a two-pixel-wide outline. The left side uses columns x1 and x1+1, the right side x2
    /// and x2-1, the top rows y1 and y1+1 and the bottom rows y2 and y2-1. Each line is
    /// bounds-checked on its own, so an inner line can still be drawn when its outer neighbour is
    /// off the image.
    /// </summary>
    internal unsafe static void DrawDoubleThinRectInRGB24(byte* pRgb, int width, int height, int x1, int y1, int x2, int y2, byte r, byte g, byte b, [MarshalAs(UnmanagedType.U1)] bool bCanBeOutside)
    {
        byte* pxl;
        byte* pxl2;
        byte* endpxl;
        byte* pxl3;
        int left;
        int right;
        int top;
        int y;
        int x;
        int recwidth;
        int width0;
        int height0;
        int recwidth2;
        int width0_0;
        int recwidth3;
        int height0_1;
        int width0_1;
        int i;
        int m;
        int width0_2;
        int height0_2;
        int i_0;
        int j;
        int width0_3;
        int y_0;
        int x_0;

        // Clamping as in DrawThinRectInRGB24. The inner lines at x1+1, x2-1, y1+1 and y2-1 are
        // derived later from the clamped values and checked on their own.
        if (!bCanBeOutside)
        {
            if (x1 < 0)
            {
                x1 = 0;
            }
            if (y1 < 0)
            {
                y1 = 0;
            }
            if (x2 >= width)
            {
                x2 = width - 1;
            }
            if (y2 >= height)
            {
                y2 = height - 1;
            }
            if (x2 < 0)
            {
                x2 = 0;
            }
            if (y2 < 0)
            {
                y2 = 0;
            }
            if (x1 >= width)
            {
                x1 = width - 1;
            }
            if (y1 >= height)
            {
                y1 = height - 1;
            }

        }

        // Outer left column x1, clipped vertically to rows 0..height-1.
        y_0 = y2;
        top = y1;
        if (x1 >= 0 && x1 < width)
        {
            if (top < 0)
            {
                top = 0;
            }
            if (y_0 > height - 1)
            {
                y_0 = height - 1;
            }

            j = top * width * 3;
            pxl = (byte*)(j + pRgb);
            if (top <= y_0)
            {
                // i and i_0 add up to width*3, so each pass advances exactly one row, as in the
                // single-width version.
                i = x1 * 3;
                i_0 = (width - x1) * 3;
                height0 = y_0 - top + 1;
                do
                {
                    pxl = (byte*)(i + pxl);
                    pxl[0] = b;
                    pxl[1] = g;
                    pxl[2] = r;

                    pxl = (byte*)(i_0 + pxl);
                    height0--;
                }
                while (height0 != 0);
            }
        }
        // Inner left column x1+1. Here the variable left holds the clipped top row, not a column.
        y = y2;
        left = y1;
        m = x1 + 1;
        if (m >= 0 && m < width)
        {
            if (left < 0)
            {
                left = 0;
            }
            if (y > height - 1)
            {
                y = height - 1;
            }

            pxl2 = (byte*)(left * width * 3 + pRgb);
            if (left <= y)
            {
                x = m * 3;
                width0 = (width - m) * 3;
                height0 = y - left + 1;
                do
                {
                    pxl2 = (byte*)(x + pxl2);
                    pxl2[0] = b;
                    pxl2[1] = g;
                    pxl2[2] = r;

                    pxl2 = (byte*)(width0 + pxl2);
                    height0--;
                }
                while (height0 != 0);
            }
        }
        // Outer right column x2. In this block width0_1 holds the clipped bottom row and height0_1
        // the clipped top row.
        width0_1 = y2;
        height0_1 = y1;
        if (x2 >= 0 && x2 < width)
        {
            if (height0_1 < 0)
            {
                height0_1 = 0;
            }
            if (width0_1 > height - 1)
            {
                width0_1 = height - 1;
            }

            pxl3 = (byte*)(height0_1 * width * 3 + pRgb);
            if (height0_1 <= width0_1)
            {
                width0_2 = x2 * 3;
                height0_2 = (width - x2) * 3;
                recwidth = width0_1 - height0_1 + 1;
                do
                {
                    pxl3 = (byte*)(width0_2 + pxl3);
                    pxl3[0] = b;
                    pxl3[1] = g;
                    pxl3[2] = r;

                    pxl3 = (byte*)(height0_2 + pxl3);
                    recwidth--;
                }
                while (recwidth != 0);
            }
        }
        // Inner right column x2-1. recwidth holds the clipped top row and i_0 the clipped bottom
        // row.
        i_0 = y2;
        recwidth = y1;
        i = x2 - 1;
        if (i >= 0 && i < width)
        {
            if (recwidth < 0)
            {
                recwidth = 0;
            }
            if (i_0 > height - 1)
            {
                i_0 = height - 1;
            }

            endpxl = (byte*)(recwidth * width * 3 + pRgb);
            if (recwidth <= i_0)
            {
                m = i * 3;
                width0_1 = (width - i) * 3;
                height0_1 = i_0 - recwidth + 1;
                do
                {
                    endpxl = (byte*)(m + endpxl);
                    endpxl[0] = b;
                    endpxl[1] = g;
                    endpxl[2] = r;

                    endpxl = (byte*)(width0_1 + endpxl);
                    height0_1--;
                }
                while (height0_1 != 0);
            }
        }
        // Outer top row y1, clipped horizontally to columns right..width0.
        width0 = x2;
        right = x1;
        if (y1 >= 0 && y1 < height)
        {
            if (right < 0)
            {
                right = 0;
            }
            if (width0 > width - 1)
            {
                width0 = width - 1;
            }

            pxl = (byte*)((width * y1 + right) * 3 + pRgb);
            if (right <= width0)
            {
                recwidth3 = width0 - right + 1;
                do
                {
                    pxl[0] = b;
                    pxl = (byte*)(pxl + 1);

                    pxl[0] = g;
                    pxl = (byte*)(pxl + 1);

                    pxl[0] = r;
                    pxl = (byte*)(pxl + 1);
                    recwidth3--;
                }
                while (recwidth3 != 0);
            }
        }
        // Inner top row y1+1, skipped when it falls outside 0..height-1. This happens, for
        // example, when y1 is height-1.
        height0 = y1 + 1;
        width0_0 = x2;
        x = x1;
        if (height0 >= 0 && height0 < height)
        {
            if (x < 0)
            {
                x = 0;
            }
            if (width0_0 > width - 1)
            {
                width0_0 = width - 1;
            }

            endpxl = (byte*)((height0 * width + x) * 3 + pRgb);
            if (x <= width0_0)
            {
                recwidth2 = width0_0 - x + 1;
                do
                {
                    endpxl[0] = b;
                    endpxl = (byte*)(endpxl + 1);

                    endpxl[0] = g;
                    endpxl = (byte*)(endpxl + 1);

                    endpxl[0] = r;
                    endpxl = (byte*)(endpxl + 1);
                    recwidth2--;
                }
                while (recwidth2 != 0);
            }
        }
        // Outer bottom row y2, clipped horizontally.
        height0_2 = x2;
        x_0 = x1;
        if (y2 >= 0 && y2 < height)
        {
            if (x_0 < 0)
            {
                x_0 = 0;
            }
            if (height0_2 > width - 1)
            {
                height0_2 = width - 1;
            }

            endpxl = (byte*)((width * y2 + x_0) * 3 + pRgb);
            if (x_0 <= height0_2)
            {
                width0_3 = height0_2 - x_0 + 1;
                do
                {
                    endpxl[0] = b;
                    endpxl = (byte*)(endpxl + 1);

                    endpxl[0] = g;
                    endpxl = (byte*)(endpxl + 1);

                    endpxl[0] = r;
                    endpxl = (byte*)(endpxl + 1);
                    width0_3--;
                }
                while (width0_3 != 0);
            }
        }
        // Inner bottom row y2-1 is drawn through the clipped horizontal line routine. That routine
        // skips the row if y2-1 is off the image and clips x1..x2 to the width.
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y2 - 1, r, g, b);

    }


    /// <summary>
    /// Writes nNewX into column nLineX of every row of a one-byte-per-pixel plane. The step is
    /// nLineX to the column, then width-nLineX to the next row start, so each row advances width
    /// bytes. nLineX is not range-checked, and nothing is written when height is 0 or less.
    /// </summary>
    internal unsafe static void DrawVerticalLineGS(byte* pYuv, int width, int height, int nLineX, byte nNewX)
    {
        byte* pxl;
        int recwidth;

        if (0 < height)
        {
            recwidth = height;
            do
            {
                pxl = (byte*)(nLineX + pYuv);
                pxl[0] = nNewX;

                pYuv = (byte*)(width - nLineX + pxl);
                recwidth--;
            }
            while (recwidth != 0);
        }
        return;
    }


    /// <summary>
    /// Full-height vertical line in a 24-bit buffer. The column is not range-checked. The two
    /// offsets add up to width*3 per row, and bytes are written in B, G, R order.
    /// </summary>
    internal unsafe static void DrawVerticalLineRGB24(byte* pRgb, int width, int height, int nLineX, byte nNewR, byte nNewG, byte nNewB)
    {
        byte* pxl;
        int i;
        int width0;
        int recwidth;

        if (0 < height)
        {
            i = nLineX * 3;
            width0 = (width - nLineX) * 3;
            recwidth = height;
            do
            {
                pxl = (byte*)(i + pRgb);
                pxl[0] = nNewB;
                pxl[1] = nNewG;
                pxl[2] = nNewR;

                pRgb = (byte*)(width0 + pxl);
                recwidth--;
            }
            while (recwidth != 0);
        }
        return;
    }


    /// <summary>
    /// Vertical line from row nLineY1 to nLineY2 inclusive, clipped to the image. It does nothing
    /// when the column is off the image or when the clipped start row is greater than the clipped
    /// end row. For example, nLineY1=-4 and nLineY2=2 draw rows 0..2.
    /// </summary>
    internal unsafe static void DrawVerticalLineRGB24(byte* pRgb, int width, int height, int nLineX, int nLineY1, int nLineY2, byte nNewR, byte nNewG, byte nNewB)
    {
        byte* pxl;
        int i;
        int width0;
        int recwidth;

        if (nLineX >= 0 && nLineX < width)
        {
            if (nLineY1 < 0)
            {
                nLineY1 = 0;
            }
            if (nLineY2 >= height)
            {
                nLineY2 = height - 1;
            }

            // Moves to the start of row nLineY1. This happens after nLineY1 has been raised to at
            // least 0.
            pRgb = (byte*)(width * nLineY1 * 3 + pRgb);
            if (nLineY1 <= nLineY2)
            {
                i = nLineX * 3;
                width0 = (width - nLineX) * 3;
                recwidth = nLineY2 - nLineY1 + 1;
                do
                {
                    pxl = (byte*)(i + pRgb);
                    pxl[0] = nNewB;
                    pxl[1] = nNewG;
                    pxl[2] = nNewR;

                    pRgb = (byte*)(width0 + pxl);
                    recwidth--;
                }
                while (recwidth != 0);
            }
        }
        return;
    }


    /// <summary>
    /// Fills the whole of row nLineY with one colour. height is not read, and nLineY is used as
    /// given to compute the row offset width*nLineY*3. Nothing is written when width is 0 or less.
    /// </summary>
    internal unsafe static void DrawHorizontalLineRGB24(byte* pRgb, int width, int height, int nLineY, byte nNewR, byte nNewG, byte nNewB)
    {
        int recwidth;

        pRgb = (byte*)(width * nLineY * 3 + pRgb);
        if (0 < width)
        {
            recwidth = width;
            do
            {
                pRgb[0] = nNewB;
                pRgb = (byte*)(pRgb + 1);

                pRgb[0] = nNewG;
                pRgb = (byte*)(pRgb + 1);

                pRgb[0] = nNewR;
                pRgb = (byte*)(pRgb + 1);
                recwidth--;
            }
            while (recwidth != 0);
        }
        return;
    }


    /// <summary>
    /// Draws columns nLineX1..nLineX2 of row nLineY, clipped to the image. The row is skipped when
    /// it lies outside 0..height-1, or when nLineX1 is greater than nLineX2 after clipping.
    /// DrawDoubleThinRectInRGB24 relies on this clipping for its inner bottom row.
    /// </summary>
    internal unsafe static void DrawHorizontalLineRGB24(byte* pRgb, int width, int height, int nLineX1, int nLineX2, int nLineY, byte nNewR, byte nNewG, byte nNewB)
    {
        int recwidth;

        if (nLineY >= 0 && nLineY < height)
        {
            if (nLineX1 < 0)
            {
                nLineX1 = 0;
            }
            if (nLineX2 >= width)
            {
                nLineX2 = width - 1;
            }

            pRgb = (byte*)((width * nLineY + nLineX1) * 3 + pRgb);
            if (nLineX1 <= nLineX2)
            {
                recwidth = nLineX2 - nLineX1 + 1;
                do
                {
                    pRgb[0] = nNewB;
                    pRgb = (byte*)(pRgb + 1);

                    pRgb[0] = nNewG;
                    pRgb = (byte*)(pRgb + 1);

                    pRgb[0] = nNewR;
                    pRgb = (byte*)(pRgb + 1);
                    recwidth--;
                }
                while (recwidth != 0);
            }
        }
        return;
    }


    /// <summary>
    /// Turns the target size into separate horizontal and vertical scale factors in double
    /// precision. For example, 320x240 to 640x480 gives 2.0 and 2.0. The output pointer is passed
    /// first. A zero input width or height makes a factor infinite or NaN rather than throwing.
    /// </summary>
    internal unsafe static void ResizeYV12(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
    {
        ippResizeYV12(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth / (double)nInWidth, (double)nOutHeight / (double)nInHeight);
        return;
    }


    /// <summary>
    /// Same scale-factor computation as ResizeYV12, passed to ippResizeYV12b.
    /// </summary>
    internal unsafe static void ResizeYV12b(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
    {
        ippResizeYV12b(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth / (double)nInWidth, (double)nOutHeight / (double)nInHeight);
        return;
    }

    /// <summary>
    /// Same scale-factor computation, passed to ippResizeRgb24. For 480x360 to 640x480 both factors
    /// are 4/3.
    /// </summary>
    internal unsafe static void ResizeRgb24(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
    {
        ippResizeRgb24(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth / (double)nInWidth, (double)nOutHeight / (double)nInHeight);
        return;
    }

    /// <summary>
    /// Scales the whole 480x360 image up to 640x480 through ResizeRgb24, with no cropping step of
    /// its own.
    /// </summary>
    internal unsafe static void CropRGB24_480x360to640x480(byte* pIn, byte* pOut)
    {
        ResizeRgb24(pIn, 480, 360, pOut, 640, 480);
        return;
    }
    /// <summary>
    /// Scales 480x360 to 640x240. The horizontal factor is 4/3 and the vertical factor 2/3, so the
    /// aspect ratio changes.
    /// </summary>
    internal unsafe static void CropRGB24_480x360to640x240(byte* pIn, byte* pOut)
    {
        ResizeRgb24(pIn, 480, 360, pOut, 640, 240);
        return;
    }

    /// <summary>
    /// Scales 240x180 to 320x240. Both factors are 4/3.
    /// </summary>
    internal unsafe static void CropRGB24_240x180to320x240(byte* pIn, byte* pOut)
    {
        ResizeRgb24(pIn, 240, 180, pOut, 320, 240);
        return;
    }

    /// <summary>
    /// Forwards the same arguments, in the same order, to ippRgb24ToBgr24.
    /// </summary>
    internal unsafe static void ippBgr24ToRgb24(byte* pRgb, byte* pBgr, int Width, int Height)
    {
        ippRgb24ToBgr24(pRgb, pBgr, Width, Height);
        return;
    }


    /// <summary>
    /// Raises each dimension in place, one step at a time, until it is a multiple of 8 and half of
    /// it is also a multiple of 8. For non-negative input that means the next multiple of 16. For
    /// example, 180 becomes 192, 100 becomes 112, and 240 stays 240. Values are only ever
    /// increased.
    /// </summary>
    internal unsafe static void ValidateCodecSize(int* nCodecWidth, int* nCodecHeight)
    {
        while (true)
        {
            int nCodecWidth2 = *nCodecWidth;
            // The >>1 check rejects values such as 104, which is a multiple of 8 but whose half,
            // 52, is not.
            if (nCodecWidth2 % 8 == 0 && (nCodecWidth2 >> 1) % 8 == 0)
            {
                break;
            }
            *nCodecWidth = nCodecWidth2 + 1;
        }
        while (true)
        {
            int nCodecHeight2 = *nCodecHeight;
            if (nCodecHeight2 % 8 == 0 && (nCodecHeight2 >> 1) % 8 == 0)
            {
                break;
            }
            *nCodecHeight = nCodecHeight2 + 1;
        }
        return;
    }

    /// <summary>
    /// Clamps *nValue to the range 0..*nMax in place. The lower bound is checked first, so a
    /// negative value always becomes 0.
    /// </summary>
    internal unsafe static void ClampToMaximum(int* nValue, int* nMax)
    {
        if (*nValue < 0)
        {
            *nValue = 0;
        }
        else if (*nValue > *nMax)
        {
            *nValue = *nMax;
        }
        return;
    }

    /// <summary>
    /// Treats the bytes from offset 4 of the list as a TreeBase. It zeroes its first two ints, then
    /// stores the pointer returned by cgy into the first int. It returns the original pointer, not
    /// the inner one.
    /// </summary>
    internal unsafe static stObjectsListV001* InitObjectListStorage(stObjectsListV001* self)
    {
        stObjectsListV001* listStorage = (stObjectsListV001*)((long)self + (long)4);
        TreeBase* treeBase = (TreeBase*)listStorage;
        *(int*)treeBase = 0;
        *(int*)((long)treeBase + (long)4) = 0;
        *(int*)treeBase = (int)cgy((TreeBase*)listStorage, 0, 0);
        return self;
    }


    /// <summary>
    /// Blocks without a timeout on the handle at offset 28. It returns true only when
    /// WaitForSingleObject reports 0, and every true result must be matched by one UnlockObjectList
    /// call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryLockObjectList(CVstObjectList* self)
    {
        return WaitForSingleObject(*(int*)((long)self + (long)28), 4294967295u) == 0;
    }


    /// <summary>
    /// Releases one count on the handle at offset 28. This must follow a successful
    /// TryLockObjectList, or the count grows beyond the number of waits.
    /// </summary>
    internal unsafe static void UnlockObjectList(CVstObjectList* self)
    {
        ReleaseSemaphore(*(int*)((long)self + (long)28), 1, 0);
        return;
    }


    /// <summary>
    /// Reads the byte at offset 4 while holding the handle at offset 28. It also returns 0 if the
    /// wait fails, so a 0 result does not show whether the wait succeeded.
    /// </summary>
    internal unsafe static int GetObjectListFlag(CVstObjectList* self)
    {
        byte listFlag;

        if (WaitForSingleObject(*(int*)((long)self + (long)28), 4294967295u) != 0)
        {
            return 0;
        }
        listFlag = *(byte*)((long)self + (long)4);
        ReleaseSemaphore(*(int*)((long)self + (long)28), 1, 0);
        return listFlag;
    }


    /// <summary>
    /// Under the handle at offset 28, copies the byte at offset 4 into the first byte of pList. It
    /// then calls cfq on the container at pList+4. Only when that byte is non-zero does it call cfl
    /// with the container at self+8. If the wait fails, pList is left untouched.
    /// </summary>
    internal unsafe static void CopyObjectList(CVstObjectList* self, stObjectsListV001* pList)
    {
        if (WaitForSingleObject(*(int*)((long)self + (long)28), 4294967295u) == 0)
        {
            *(byte*)pList = *(byte*)((long)self + (long)4);
            stObjectsListV001* targetList = (stObjectsListV001*)((long)pList + (long)4);
            cfq((NodeContainer*)targetList);
            if (*(byte*)((long)self + (long)4) > 0)
            {
                cfl((NodeContainer*)targetList, (NodeContainer*)((long)self + (long)8));
            }
            ReleaseSemaphore(*(int*)((long)self + (long)28), 1, 0);
        }
        return;
    }


    /// <summary>
    /// Returns false for types 0, 1, 2, 5, 6, 7 and 8, and true for 3, 4 and every value from 9 to
    /// 255. self is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDisplayableObjectType(CVstObjectList* self, byte nObjType)
    {
        bool flag;

        flag = true;
        switch (nObjType)
        {
            case 0:
            case 1:
            case 2:
            case 5:
            case 6:
            case 7:
            case 8:
                flag = false;
                break;
            case 3:
                break;
            case 4:
                break;
        }
        return flag;
    }


    /// <summary>
    /// Rescales the four shorts at byte offsets 2 and 6 by 640/srcWidth, and those at 4 and 8 by
    /// 480/srcHeight. The arithmetic is done in int and the result is truncated back to short. For
    /// example, with a 320x240 source, 100 at offset 2 becomes 100*640/320=200. A size that
    /// truncates to 0 as a short throws DivideByZeroException.
    /// </summary>
    internal unsafe static void ScaleObjectElement(stObjectElement* pElement, int nSrcWidth, int nSrcHeight)
    {
        short srcWidth;
        short srcHeight;

        srcWidth = (short)nSrcWidth;
        srcHeight = (short)nSrcHeight;
        *(short*)((long)pElement + (long)2) = (short)(*(short*)((long)pElement + (long)2) * 640 / srcWidth);
        *(short*)((long)pElement + (long)4) = (short)(*(short*)((long)pElement + (long)4) * 480 / srcHeight);
        *(short*)((long)pElement + (long)6) = (short)(*(short*)((long)pElement + (long)6) * 640 / srcWidth);
        *(short*)((long)pElement + (long)8) = (short)(*(short*)((long)pElement + (long)8) * 480 / srcHeight);
        return;
    }


    /// <summary>
    /// Calls cfi and then cfh with false on the same list, in that order.
    /// </summary>
    internal unsafe static void ResetObjectList(CVstObjectList* self)
    {
        cfi(self);
        cfh(self, false);
        return;
    }

    /// <summary>
    /// Zeroes the first two ints of the container, then stores the pointer returned by cgy into the
    /// first int. InitNodeStorage and InitTreeBase repeat this pattern.
    /// </summary>
    internal unsafe static NodeContainer* InitNodeContainer(NodeContainer* self)
    {
        *(int*)self = 0;
        *(int*)((long)self + (long)4) = 0;
        *(int*)self = (int)cgy((TreeBase*)self, 0, 0);
        return self;
    }


    /// <summary>
    /// An iterator here is just the first int of the container, copied into result.
    /// </summary>
    internal unsafe static NodeIterator* CopyIteratorFromHead(NodeContainer* self, NodeIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }


    internal unsafe static NodeIterator* ClearIterator(NodeIterator* self)
    {
        *(int*)self = 0;
        return self;
    }


    /// <summary>
    /// The element value starts 8 bytes into the node the iterator holds. This matches
    /// NodeValuePointer and the link layout in NodeLeftLink and NodeRightLink.
    /// </summary>
    internal unsafe static stObjectElement* IteratorValuePointer(NodeIterator* self)
    {
        return (stObjectElement*)(*(int*)self + (long)8);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConstIteratorsNotEqual(ConstNodeIterator* self, ConstNodeIterator* _Right)
    {
        // True when the two iterators hold different node values, as the negation of
        // ConstIteratorsEqual.
        return ((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }


    /// <summary>
    /// Passes the first int of the storage to delete. Calling it twice on the same storage passes
    /// the same value twice.
    /// </summary>
    internal unsafe static void FreeNodeStorage(NodeStorage* self)
    {
        delete(*(int*)self);
        return;
    }


    internal unsafe static ConstNodeIterator* CopyConstIteratorFromHead(NodeContainer* self, ConstNodeIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }


    internal unsafe static NodeReference* CopyNodeReferenceFromHead(NodeContainer* self, NodeReference* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }


    internal unsafe static void ClearNodeContainer(NodeContainer* self)
    {
        cfq(self);
        return;
    }


    /// <summary>
    /// Same initialisation as InitNodeContainer. _Al is not read.
    /// </summary>
    internal unsafe static NodeStorage* InitNodeStorage(NodeStorage* self, AllocatorTag* _Al)
    {
        *(int*)self = 0;
        *(int*)((long)self + (long)4) = 0;
        *(int*)self = (int)cgy((TreeBase*)self, 0, 0);
        return self;
    }


    internal unsafe static void FreeNode(NodeStorage* self, TreeNode* _Pnode)
    {
        delete(_Pnode);
        return;
    }


    internal unsafe static AllocatorTag* AllocatorTagSelf(AllocatorTag* self)
    {
        return self;
    }

    internal unsafe static void FreeTreeRoot(TreeBase* self)
    {
        delete(*(int*)self);
        return;
    }


    /// <summary>
    /// Does nothing. The allocator holds no state to release.
    /// </summary>
    internal unsafe static void ReleaseNodeAllocator(TreeBase* self, NodeAllocator* allocator)
    {
        return;
    }


    /// <summary>
    /// Returns result unchanged. self is not read.
    /// </summary>
    internal unsafe static NodeAllocator* GetNodeAllocatorRef(TreeBase* self, NodeAllocator* result)
    {
        return result;
    }


    /// <summary>
    /// The left link is the int at offset 0 of the node, and the right link the int at offset 4.
    /// </summary>
    internal unsafe static TreeNode** NodeLeftLink(TreeNode* _Pnode)
    {
        return (TreeNode**)_Pnode;
    }


    internal unsafe static TreeNode** NodeRightLink(TreeNode* _Pnode)
    {
        return (TreeNode**)((long)_Pnode + (long)4);
    }


    /// <summary>
    /// Stores the node address as an int. _Plist is not read, so any list argument gives the same
    /// iterator.
    /// </summary>
    internal unsafe static NodeIterator* IteratorFromNode(NodeIterator* self, TreeNode* _Pnode, ListHead* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }


    internal unsafe static ConstNodeIterator* ClearConstIterator(ConstNodeIterator* self)
    {
        *(int*)self = 0;
        return self;
    }


    internal unsafe static stObjectElement* ConstIteratorValue(ConstNodeIterator* self)
    {
        return (stObjectElement*)(*(int*)self + (long)8);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConstIteratorsEqual(ConstNodeIterator* self, ConstNodeIterator* _Right)
    {
        return (byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0;
    }


    internal unsafe static TreeBase* InitTreeBase(TreeBase* self, AllocatorTag* allocator)
    {
        *(int*)self = 0;
        *(int*)((long)self + (long)4) = 0;
        *(int*)self = (int)cgy(self, 0, 0);
        return self;
    }


    internal unsafe static void FreeTreeNode(TreeBase* self, TreeNode* _Pnode)
    {
        delete(_Pnode);
        return;
    }


    internal unsafe static NodeAllocator* NodeAllocatorSelf(NodeAllocator* self)
    {
        return self;
    }

    internal unsafe static void DeallocateArray(NodeAllocator* self, TreeNode* _Ptr, uint _Count)
    {
        delete(_Ptr);
        return;
    }


    internal unsafe static stObjectElement* NodeValuePointer(TreeNode* _Pnode)
    {
        return (stObjectElement*)((long)_Pnode + (long)8);
    }


    internal unsafe static ConstNodeIterator* ConstIteratorFromNode(ConstNodeIterator* self, TreeNode* _Pnode, ListHead* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }


    internal unsafe static NodeLink* ClearNodeLink(NodeLink* self)
    {
        *(int*)self = 0;
        return self;
    }


    internal unsafe static TreeNode* GetNodeLinkTarget(NodeLink* self)
    {
        return (TreeNode*)(*(int*)self);
    }


    internal unsafe static NodeReference* NodeReferenceFromNode(NodeReference* self, TreeNode* _Pnode, ListHead* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }


    /// <summary>
    /// Returns cgy's result without storing it, unlike the Init methods above.
    /// </summary>
    internal unsafe static TreeNode* GetTreeHead(TreeBase* self)
    {
        return cgy(self, 0, 0);
    }


    internal unsafe static VectorAllocator* AllocatorAddress(VectorAllocator* self)
    {
        return self;
    }


    internal unsafe static void DeallocateNodes(VectorAllocator* self, TreeNode* _Ptr, uint count)
    {
        delete(_Ptr);
        return;
    }

    /// <summary>
    /// Zeroes the two ints of the head, without the cgy call the other initialisers make.
    /// </summary>
    internal unsafe static ListHead* InitListHead(ListHead* self)
    {
        *(int*)self = 0;
        *(int*)((long)self + (long)4) = 0;
        return self;
    }


    internal unsafe static NodeLink* NodeLinkFromNode(NodeLink* self, TreeNode* _Pnode, ListHead* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }


    internal unsafe static TreeNode* AllocateNodesByTo(NodeAllocator* self, uint _Count)
    {
        void* memory;

        memory = (void*)0;
        if (_Count != 0)
        {
            if (_Count <= 214748364)
            {
                memory = @new(_Count * 20);
            }
            if (memory == null)
            {
                ThrowBadAlloc();
                return (TreeNode*)0;
            }
        }
        return (TreeNode*)memory;
    }


    /// <summary>
    /// Same sizing rules as AllocateNodesByTo.
    /// </summary>
    internal unsafe static TreeNode* AllocateNodesByTq(VectorAllocator* self, uint _Count)
    {
        void* memory;

        memory = (void*)0;
        if (_Count != 0)
        {
            if (_Count <= 214748364)
            {
                memory = @new(_Count * 20);
            }
            if (memory == null)
            {
                ThrowBadAlloc();
                return (TreeNode*)0;
            }
        }
        return (TreeNode*)memory;
    }


    /// <summary>
    /// Always false, so nodes allocated through one NodeAllocator may be freed through another.
    /// NodeAllocatorsEqual returns the matching true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NodeAllocatorsDiffer(NodeAllocator* _Left, NodeAllocator* _Right)
    {
        return false;
    }


    internal unsafe static TreeNode** IdentityNodeLink(TreeNode** _Val)
    {
        return _Val;
    }


    internal unsafe static void ReleaseNodeLinkPointer(NodeAllocator* self, TreeNode** _Ptr)
    {
        return;
    }


    internal unsafe static stObjectElement* ElementPointerIdentity(stObjectElement* _Val)
    {
        return _Val;
    }


    internal unsafe static void ReleaseElementPointer(NodeAllocator* self, stObjectElement* _Ptr)
    {
        return;
    }


    /// <summary>
    /// Copies the int at value into *_Ptr when _Ptr is not null. Both branches set constructed, so
    /// the delete in finally runs only if an exception leaves the try before that flag is set.
    /// </summary>
    internal unsafe static void ConstructNodeLink(NodeAllocator* self, TreeNode** _Ptr, TreeNode** value)
    {
        TreeNode** originalPtr;
        bool constructed;

        originalPtr = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)value;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)originalPtr, (void*)_Ptr);
            }
        }
        return;
    }


    /// <summary>
    /// Same sizing rules as AllocateNodesByTo. hint is not read.
    /// </summary>
    internal unsafe static TreeNode* AllocateNodesRaw(uint _Count, TreeNode* hint)
    {
        void* memory;

        memory = (void*)0;
        if (_Count != 0)
        {
            if (_Count <= 214748364)
            {
                memory = @new(_Count * 20);
            }
            if (memory == null)
            {
                ThrowBadAlloc();
                return (TreeNode*)0;
            }
        }
        return (TreeNode*)memory;
    }


    /// <summary>
    /// Returns the same cap as the allocation routines use, so a count this size still fits the
    /// 20-byte-per-node multiplication.
    /// </summary>
    internal unsafe static uint MaxNodeContainerSize(NodeContainer* self)
    {
        return 214748364;
    }


    internal unsafe static uint MaxNodeAllocatorSize(NodeAllocator* self)
    {
        return 214748364;
    }


    internal unsafe static uint MaxAllocatorSize(VectorAllocator* _Al)
    {
        return 214748364;
    }


    internal unsafe static uint MaxVectorAllocatorSize(VectorAllocator* self)
    {
        return 214748364;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NodeAllocatorsEqual(NodeAllocator* _Left, NodeAllocator* _Right)
    {
        return true;
    }


    internal unsafe static stObjectElement* ElementArgIdentity(stObjectElement* _Arg)
    {
        return _Arg;
    }


    internal unsafe static void ReleaseVectorNodeLink(VectorAllocator* _Al, TreeNode** _Ptr)
    {
        return;
    }


    internal unsafe static void ReleaseVectorElement(VectorAllocator* _Al, stObjectElement* _Ptr)
    {
        return;
    }


    internal unsafe static TreeNode** IdentityNodeLinkArg(TreeNode** _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Same null check and exception-only cleanup as ConstructNodeLink.
    /// </summary>
    internal unsafe static void ConstructVectorNodeLink(VectorAllocator* _Al, TreeNode** _Ptr, TreeNode** value)
    {
        TreeNode** originalPtr;
        bool constructed;

        originalPtr = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)value;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)originalPtr, (void*)_Ptr);
            }
        }
        return;
    }


    /// <summary>
    /// Returns self without copying anything from other. The allocators carry no state.
    /// </summary>
    internal unsafe static VectorAllocator* AssignAllocator(VectorAllocator* self, VectorAllocator* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool VectorAllocatorsEqual(VectorAllocator* left, VectorAllocator* right)
    {
        return true;
    }


    internal unsafe static void DestroyVectorNodeLink(VectorAllocator* self, TreeNode** _Ptr)
    {
        return;
    }


    internal unsafe static void DestroyVectorElement(VectorAllocator* self, stObjectElement* _Ptr)
    {
        return;
    }


    /// <summary>
    /// Same null check and exception-only cleanup as ConstructNodeLink.
    /// </summary>
    internal unsafe static void ConstructVectorNodeLinkCopy(VectorAllocator* self, TreeNode** _Ptr, TreeNode** value)
    {
        TreeNode** originalPtr;
        bool constructed;

        originalPtr = _Ptr;
        constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)value;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)originalPtr, (void*)_Ptr);
            }
        }
        return;
    }


    /// <summary>
    /// Compares the FILETIME values found 240 bytes into each CVstTime. CompareFileTime returns -1,
    /// 0 or 1 for earlier, equal or later.
    /// </summary>
    internal unsafe static int CompareVstTimes(CVstTime* self, CVstTime* pVstTime)
    {
        return CompareFileTime((_FILETIME*)((byte*)self + 240), (_FILETIME*)((byte*)pVstTime + 240));
    }

    /// <summary>
    /// Converts the string from the active ANSI code page (code page 0) to UTF-16 and sends it to
    /// the debugger output. The -1 length makes both conversions include the terminator. The first
    /// call, with a null buffer, returns the needed count in characters.
    /// </summary>
    internal unsafe static void OutputDebugWideString(sbyte* pString)
    {
        char* chrPointer;
        int length;
        int byteCount;

        length = MultiByteToWideChar(0, 0, pString, -1, null, 0);
        // A count that reads as negative when viewed as unsigned gives -1, which becomes
        // 0xFFFFFFFF when cast for cvj. A failed first conversion returns 0, so byteCount is 0.
        if ((uint)length <= 2147483647)
        {
            byteCount = length * 2;
        }
        else
        {
            byteCount = -1;
        }
        // cvj receives the size in bytes, two per UTF-16 unit. The same pointer goes to cvk after
        // output.
        chrPointer = (char*)cvj((uint)byteCount);
        MultiByteToWideChar(0, 0, pString, -1, chrPointer, length);
        OutputDebugStringW(chrPointer);
        cvk(chrPointer);
        return;
    }

    /// <summary>
    /// Narrows a UTF-16 string into a byte buffer of nMaxOutBufferSize bytes by keeping the low 8
    /// bits of each unit. A null source gives an empty output when pStr is not null.
    /// </summary>
    internal unsafe static void BStrToCStr(char* pBStr, sbyte* pStr, int nMaxOutBufferSize)
    {
        short character;
        int index;
        int lastIndex;

        if (pBStr == null)
        {
            if (pStr != null)
            {
                *pStr = 0;
            }
        }
        else
        {
            index = 0;
            lastIndex = nMaxOutBufferSize - 1;
            // At most nMaxOutBufferSize-1 units are copied, stopping after the terminator is
            // copied. For example, with size 4 and source "ABCDE", A, B and C are copied, index
            // reaches 3 and pStr[3] is set to 0.
            if (0 < lastIndex)
            {
                do
                {
                    character = (short)(*(ushort*)(index * 2 + pBStr));
                    *(sbyte*)(index + pStr) = (sbyte)character;
                    if (character == 0)
                    {
                        break;
                    }
                    index = index + 1;
                }
                while (index < lastIndex);
            }
            // index equals lastIndex only when the loop ran out of room without meeting a
            // terminator, or when the buffer size is 1. A size of 0 or less writes nothing.
            if (index == lastIndex)
            {
                *(sbyte*)(index + pStr) = 0;
            }
        }
        return;
    }
    /// <summary>
    /// Copies at most nDestBufSize-1 bytes and always ends the output with a terminator when
    /// nDestBufSize is positive. With size 4 and source "hello", dest holds "hel" and 0. A size of
    /// 0 or less leaves dest untouched.
    /// </summary>
    internal unsafe static void SafeStringCopy(sbyte* strDest, sbyte* strSource, int nDestBufSize)
    {
        sbyte* pStrDestLocal;
        int idx;
        bool bDoNext;

        bDoNext = true;
        idx = 0;
        if (nDestBufSize > 0)
        {
            int nMaxCopingSize = nDestBufSize - 1;
            pStrDestLocal = strDest;
            // Stores the distance from dest to source, so a single walking pointer can address
            // both. The distance is kept in an int.
            int sourceOffset = (int)(strSource - strDest);
            while (idx < nMaxCopingSize)
            {
                sbyte character = *(sbyte*)(sourceOffset + pStrDestLocal);
                *pStrDestLocal = character;

                bDoNext = (character != 0);
                ++idx;
                ++pStrDestLocal;
                // Returns right after the source terminator has been copied, so the trailing write
                // below runs only when the limit was reached first.
                if (!bDoNext)
                {
                    return;
                }
            }
            *(sbyte*)(idx + strDest) = 0;
        }
        return;
    }

    /// <summary>
    /// Tests bit nBitPos of nVal. C# masks an int shift count to its low 5 bits, so positions 32
    /// and above wrap, and 33 tests bit 1. For example, nVal=5 gives true for position 2 and false
    /// for position 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetBitByPos(uint nVal, byte nBitPos)
    {
        bool bIsBitSet;

        bIsBitSet = (1 << (int)nBitPos & (int)nVal) != 0;
        return bIsBitSet;
    }

    /// <summary>
    /// Sets or clears one bit of *nVal in place, with the same 5-bit wrap of nBitPos. For example,
    /// with *nVal=5, turning bit 1 on gives 7, and turning bit 0 off gives 4.
    /// </summary>
    internal unsafe static void SetBitByPos(uint* nVal, byte nBitPos, [MarshalAs(UnmanagedType.U1)] bool bBitOn)
    {
        if (bBitOn)
        {
            *(int*)nVal = 1 << (int)nBitPos | *(int*)nVal;
        }
        else
        {
            *(int*)nVal = ~(1 << (int)nBitPos) & *(int*)nVal;
        }
        return;
    }
}
