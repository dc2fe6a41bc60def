/*
 * Draws one-pixel and two-pixel rectangle outlines and straight lines directly into raw pixel
 * memory, and hands scaling and red/blue channel swapping to the ipp* routines. Most drawing is
 * into packed 24-bit buffers: three bytes per pixel in blue, green, red order, with each row
 * exactly width*3 bytes. Frames can be scaled, with the scale factors computed as output size over
 * input size. A list of object elements is guarded by the handle in m_hListMutex, and every
 * successful wait must be matched by one ReleaseSemaphore call. Its nodes are 20-byte blocks
 * holding the next pointer at offset 0, the previous pointer at 4 and the element at 8. Calls to
 * the video display system go through only when m_bInit is nonzero.
 */
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// Draws the four one-pixel edges of the box from (x1,y1) to (x2,y2), corners included. Each
    /// edge is drawn only when its fixed column or row lies inside the image, and its span is cut
    /// to the image. With bCanBeOutside true, a 640x480 image and the box (-10,5,700,500), only the
    /// top row y=5 is drawn, across columns 0 to 639. With bCanBeOutside false the same box is
    /// first pulled to (0,5,639,479), so all four edges appear on the image border.
    /// </summary>
    static unsafe internal void DrawThinRectInRGB24(byte* pRgb, int width, int height, int x1, int y1, int x2, int y2, byte r, byte g, byte b, bool bCanBeOutside)
    {
        // Pulls every coordinate into 0..width-1 or 0..height-1, so no edge is skipped for lying
        // outside. The box must still satisfy x1<=x2 and y1<=y2, or the spans below are empty.
        if (bCanBeOutside == false)
        {
            x1 = (x1 >= 0) ? x1 : 0;
            y1 = (y1 >= 0) ? y1 : 0;
            if (x2 >= width) x2 = width - 1;
            if (y2 >= height) y2 = height - 1;
            x2 = (x2 >= 0) ? x2 : 0;
            y2 = (y2 >= 0) ? y2 : 0;
            if (x1 >= width) x1 = width - 1;
            if (y1 >= height) y1 = height - 1;
        }

        int nIdx;
        nIdx = y1;
        int yy2;
        yy2 = y2;
        byte* pDstRGB = null;
        // Left edge: column x1, rows from max(y1,0) to min(y2,height-1). If y1 is greater than the
        // clamped y2, the loop does not run.
        if (x1 >= 0 && x1 < width)
        {
            nIdx = (nIdx >= 0) ? nIdx : 0;
            if (y2 >= height) yy2 = height - 1;
            // Row n starts n*width*3 bytes into the buffer; there is no stride parameter, so rows
            // must not be padded.
            pDstRGB = pRgb + (nIdx * width * 3);
            while (nIdx <= yy2)
            {
                // Each pass moves x1*3 bytes to the pixel and then (width-x1)*3 bytes, one full
                // row in total, so the pointer lands at the start of the next row. For example,
                // width 640 and x1 10 give 30 + 1890 = 1920 bytes.
                pDstRGB += (x1 * 3);

                pDstRGB[0] = b;
                pDstRGB[1] = g;
                pDstRGB[2] = r;

                pDstRGB += ((width - x1) * 3);
                ++nIdx;
            }
        }

        int xx2;
        // Despite its name, xx2 holds the last row of the right edge, which is y2 cut to height-1.
        xx2 = y2;
        nIdx = y1;
        if (x2 >= 0 && x2 < width) 
        {
            nIdx = (nIdx >= 0) ? nIdx : 0;
            if (y2 >= height) xx2 = height - 1;
            pDstRGB = pRgb + (nIdx * width * 3);
            while (nIdx <= xx2)
            {
                pDstRGB += (x2 * 3);

                pDstRGB[0] = b;
                pDstRGB[1] = g;
                pDstRGB[2] = r;

                pDstRGB += ((width - x2) * 3);
                ++nIdx;
            }
        }

        // The top and bottom rows span columns max(x1,0) to min(x2,width-1) and rewrite the corner
        // pixels already set by the vertical edges, using the same colour.
        int xx3;
        xx3 = x2;
        nIdx = x1;
        if (y1 >= 0 && y1 < height)
        {
            nIdx = (nIdx >= 0) ? nIdx : 0;
            if (x2 >= width) xx3 = width - 1;
            // The pointer starts at pixel (nIdx, y1), and three consecutive byte writes per column
            // then walk right along the row.
            pDstRGB = pRgb + (((width * y1) + nIdx) * 3);
            while (nIdx <= xx3)
            {
                *pDstRGB = b; ++pDstRGB;
                *pDstRGB = g; ++pDstRGB;
                *pDstRGB = r; ++pDstRGB;
                ++nIdx;
            }
        }
        int xx4;
        xx4 = x2;
        nIdx = x1;
        // The bottom edge is skipped entirely when y2 is outside 0..height-1, which happens only
        // when bCanBeOutside is true.
        if (y2 >= 0 && y2 < height)
        {
            nIdx = (nIdx >= 0) ? nIdx : 0;
            if (x2 >= width) xx4 = width - 1;
            pDstRGB = pRgb + (((width * y2) + nIdx) * 3);
            while (nIdx <= xx4)
            {
                *pDstRGB = b; ++pDstRGB;
                *pDstRGB = g; ++pDstRGB;
                *pDstRGB = r; ++pDstRGB;
                ++nIdx;
            }
        }
    }
    /// <summary>
    /// Draws a two-pixel-thick outline: columns x1, x1+1, x2-1 and x2, and rows y1, y1+1, y2-1 and
    /// y2, each drawn only when inside the image. For the box (10,20,100,80) that gives columns 10,
    /// 11, 99 and 100 and rows 20, 21, 79 and 80. The clamping step and the edge loops follow the
    /// same rules as DrawThinRectInRGB24.
    /// </summary>
    static unsafe internal void DrawDoubleThinRectInRGB24(byte* pRgb, int width, int height, int x1, int y1, int x2, int y2, byte r, byte g, byte b, bool bCanBeOutside)
    {
        if (bCanBeOutside == false)
        {
            x1 = (x1 >= 0) ? x1 : 0;
            y1 = (y1 >= 0) ? y1 : 0;
            if (x2 >= width) x2 = width - 1; 
            if (y2 >= height) y2 = height - 1;
            x2 = (x2 >= 0) ? x2 : 0;
            y2 = (y2 >= 0) ? y2 : 0;
            if (x1 >= width) x1 = width - 1;
            if (y1 >= height) y1 = height - 1;
        }

		byte* pDstRGB;
		int nIdx;

		nIdx = y1;
        int yy2;
        yy2 = y2;
        // yy2 is cut to height-1 here and again before each later column; every block derives it
        // from the same y2, so the value stays the same.
        if (x1 >= 0 && x1 < width)
        {
            nIdx = (nIdx >= 0) ? nIdx : 0;
            if (y2 >= height) yy2 = height - 1;
            pDstRGB = pRgb + (nIdx * width * 3);
            while (nIdx <= yy2)
            {
                pDstRGB += (x1*3);

				pDstRGB[0] = b;
				pDstRGB[1] = g;
				pDstRGB[2] = r;

				pDstRGB += ((width-x1)*3);
                ++nIdx;
			}
		}

		nIdx = y1;
        // The inner left column is checked on its own, because clamping may leave x1 at width-1;
        // x1+1 is then equal to width and that column is skipped.
        int x1Plus1 = x1 + 1;
        if (x1Plus1 >= 0 && x1Plus1 < width) 
		{
            nIdx = (nIdx >= 0) ? nIdx : 0;
            if (y2 >= height) yy2 = height - 1;
            pDstRGB = pRgb + (nIdx * width * 3);
            while (nIdx <= yy2)
            {
                pDstRGB += (x1Plus1 * 3);

				pDstRGB[0] = b;
				pDstRGB[1] = g;
				pDstRGB[2] = r;

                pDstRGB += ((width - x1Plus1) * 3);
                ++nIdx;
			}
		}

		nIdx = y1;
		if (x2 >= 0 && x2 < width) 
		{
            nIdx = (nIdx >= 0) ? nIdx : 0;
            if (y2 >= height) yy2 = height - 1;
            pDstRGB = pRgb + (nIdx * width * 3);
            while (nIdx <= yy2)
            {
                pDstRGB += (x2 * 3);

				pDstRGB[0] = b;
				pDstRGB[1] = g;
				pDstRGB[2] = r;

				pDstRGB += ((width-x2)*3);
                ++nIdx;
			}
		}

        nIdx = y1;
        int x2Minus1;
        x2Minus1 = x2 - 1;
        if (x2Minus1 >= 0 && x2Minus1 < width)
        {
            nIdx = (nIdx >= 0) ? nIdx : 0;
            if (y2 >= height) yy2 = height - 1;
            // This block points straight at pixel (x2-1, first row) and steps width*3 bytes per
            // row. That has the same effect as the two-step advance used in the other columns.
            pDstRGB = pRgb + ((nIdx * width) + x2Minus1) * 3;
            while (nIdx <= yy2)
            {
                pDstRGB[0] = b;
                pDstRGB[1] = g;
                pDstRGB[2] = r;
                pDstRGB += width * 3;
                ++nIdx;
            }
        }

        // i1 and i2 are reset before each row block, because every loop consumes i2 while i1 may
        // have been cut to width-1.
        int i1, i2;
        i1 = x2;
        i2 = x1;
        if (y1 >= 0 && y1 < height)
        {
            i2 = (i2 >= 0) ? i2 : 0;
            if (x2 >= width) i1 = width - 1;
            pDstRGB = pRgb + (((width * y1) + i2) * 3);
            while (i2 <= i1)
            {
                *pDstRGB = b; ++pDstRGB;
                *pDstRGB = g; ++pDstRGB;
                *pDstRGB = r; ++pDstRGB;
                ++i2;
            }
        }

        i1 = x2;
        i2 = x1;
        // The inner top row y1+1 is drawn only if it lies inside the image, for example not when
        // y1 was clamped to height-1.
        int y1Plus1 = y1 + 1;
        if (y1Plus1 >= 0 && y1Plus1 < height)
        {
            i2 = (i2 >= 0) ? i2 : 0;
            if (x2 >= width) i1 = width - 1;
            pDstRGB = pRgb + (((width * y1Plus1) + i2) * 3);
            while (i2 <= i1)
            {
                *pDstRGB = b; ++pDstRGB;
                *pDstRGB = g; ++pDstRGB;
                *pDstRGB = r; ++pDstRGB;
                ++i2;
            }
        }

        i1 = x2;
        i2 = x1;
        if (y2 >= 0 && y2 < height)
        {
            i2 = (i2 >= 0) ? i2 : 0;
            if (x2 >= width) i1 = width - 1;
            pDstRGB = pRgb + (((width * y2) + i2) * 3);
            while (i2 <= i1)
            {
                *pDstRGB = b; ++pDstRGB;
                *pDstRGB = g; ++pDstRGB;
                *pDstRGB = r; ++pDstRGB;
                ++i2;
            }
        }

        // The inner bottom row y2-1 is drawn through the clamping overload of
        // DrawHorizontalLineRGB24. That overload skips the row if it is outside the image and cuts
        // x1..x2 to it.
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y2-1, r, g, b);
    }    
    /// <summary>
    /// Writes nNewX into column nLineX of every row of a plane with one byte per pixel, width bytes
    /// per row and height rows.
    /// </summary>
    static unsafe internal void DrawVerticalLineGS(byte* pYuv, int width, int height, int nLineX, byte nNewX)
    {
        // After this line, width holds the bytes left in a row after the column. Advancing nLineX
        // bytes and then that remainder moves exactly one row per pass.
        width -= nLineX;
        for (int i = 0; i < height; ++i)
        {
            pYuv += nLineX;
            pYuv[0] = nNewX;
            pYuv += width;
        }
    }
    /// <summary>
    /// Colours column nLineX across all height rows of a packed 24-bit buffer. nLineX is not
    /// range-checked, so it must be a column of the image.
    /// </summary>
    static unsafe internal void DrawVerticalLineRGB24(byte* pRgb, int width, int height, int nLineX, byte nNewR, byte nNewG, byte nNewB)
    {
        int nPartY;
        // nPartY is the byte offset of the column within a row, and width becomes the bytes from
        // that pixel to the next row's start. Their sum, width*3, is one row.
        nPartY = nLineX*3;
        width -= nLineX;
        width *= 3;

        for (int i=0; i < height; ++i)
        {
            pRgb += nPartY;

            pRgb[0] = nNewB;
            pRgb[1] = nNewG;
            pRgb[2] = nNewR;

            pRgb += width;
        }
    }
    /// <summary>
    /// Colours column nLineX from row nLineY1 to row nLineY2. Nothing is drawn if the column is
    /// outside the image or the rows, once cut to 0..height-1, form an empty range.
    /// </summary>
    static unsafe internal void DrawVerticalLineRGB24(byte* pRgb, int width, int height, int nLineX, int nLineY1, int nLineY2, byte nNewR, byte nNewG, byte nNewB)
    {
        int i;

        if (nLineX >= 0 && nLineX < width)
        {
            nLineY1 = (nLineY1 >= 0) ? nLineY1 : 0;
            if (nLineY2 >= height) nLineY2 = height - 1;
            // The pointer is moved to the first row before the range test; when the range is
            // empty, the moved pointer is not used.
            pRgb = pRgb + (width * nLineY1 * 3);
            if (nLineY1 <= nLineY2)
            {
                int nPartY;
                nPartY = nLineX*3;
                width -= nLineX;
                width *= 3;

                for (i=nLineY1; i <= nLineY2; ++i)
                {
                    pRgb += nPartY;

                    pRgb[0] = nNewB;
                    pRgb[1] = nNewG;
                    pRgb[2] = nNewR;

                    pRgb += width;
                }
            }
        }
    }
    /// <summary>
    /// Fills row nLineY entirely with one colour. nLineY is not checked against height, so it must
    /// be a row of the image.
    /// </summary>
    static unsafe internal void DrawHorizontalLineRGB24(byte* pRgb, int width, int height, int nLineY, byte nNewR, byte nNewG, byte nNewB)
    {
        // The row's first byte is width*nLineY*3 bytes in, and the loop then writes width pixels
        // of three bytes each.
        pRgb = pRgb + (width * nLineY * 3);

        for (int i = 0; i < width; ++i)
        {
            *pRgb = nNewB; ++pRgb;
            *pRgb = nNewG; ++pRgb;
            *pRgb = nNewR; ++pRgb;
        }
    }
    /// <summary>
    /// Colours row nLineY from column nLineX1 to nLineX2 after cutting the columns to 0..width-1. A
    /// row outside the image, or an empty column range, draws nothing.
    /// </summary>
    static unsafe internal void DrawHorizontalLineRGB24(byte* pRgb, int width, int height, int nLineX1, int nLineX2, int nLineY, byte nNewR, byte nNewG, byte nNewB)
    {
        int i;
        if (nLineY >= 0 && nLineY < height)
        {
            nLineX1 = (nLineX1 >= 0) ? nLineX1 : 0;
            if (nLineX2 >= width) nLineX2 = width - 1;
            pRgb = pRgb + ((width*nLineY + nLineX1) * 3);
            if (nLineX1 <= nLineX2)
            {
                for (i = nLineX1; i <= nLineX2; ++i)
                {
                    *pRgb = nNewB; ++pRgb;
                    *pRgb = nNewG; ++pRgb;
                    *pRgb = nNewR; ++pRgb;
                }
            }
        }
    }
    /// <summary>
    /// The scale factors are output size over input size as doubles, so 320x240 to 640x480 passes
    /// 2.0 and 2.0. A zero input width or height gives an infinite or NaN factor rather than an
    /// exception.
    /// </summary>
    static unsafe internal void ResizeYV12(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
    {
        ippResizeYV12(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth/nInWidth, (double)nOutHeight/nInHeight);
    }
    static unsafe internal void ResizeYV12b(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
    {
        ippResizeYV12b(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth/nInWidth, (double)nOutHeight/nInHeight);
    }
    static unsafe internal void ResizeRgb24(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
    {
        ippResizeRgb24(pOut, pIn, nInWidth, nInHeight, (double)nOutWidth/nInWidth, (double)nOutHeight/nInHeight);
    }
    /// <summary>
    /// Scales the whole 480x360 image by 4/3 on both axes into 640x480, without cutting any region
    /// away.
    /// </summary>
    static unsafe internal void CropRGB24_480x360to640x480(byte* pIn, byte* pOut)
    {
        ResizeRgb24(pIn, 480, 360, pOut, 640, 480);
    }
    /// <summary>
    /// The factors differ here: 640/480 = 1.333 horizontally and 240/360 = 0.667 vertically, so the
    /// image is stretched wide and squashed to half height.
    /// </summary>
    static unsafe internal void CropRGB24_480x360to640x240(byte* pIn, byte* pOut)
    {
        ResizeRgb24(pIn, 480, 360, pOut, 640, 240);
    }
    /// <summary>
    /// Scales 240x180 by 4/3 on both axes into 320x240.
    /// </summary>
    static unsafe internal void CropRGB24_240x180to320x240(byte* pIn, byte* pOut)
    {
        ResizeRgb24(pIn, 240, 180, pOut, 320, 240);
    }
    /// <summary>
    /// Exchanging the first and third byte of each pixel is the same operation in either direction.
    /// The call therefore goes to ippRgb24ToBgr24 with the arguments in the same order.
    /// </summary>
    static unsafe internal void ippBgr24ToRgb24(byte* pRgb, byte* pBgr, int Width, int Height)
    {
        ippRgb24ToBgr24(pRgb, pBgr, Width, Height);
    }

    /// <summary>
    /// Rounds both sizes up, one step at a time, to the nearest value that is a multiple of 8 and
    /// whose half is also a multiple of 8, which means a multiple of 16. For example, a width of
    /// 100 becomes 112: 104 fails because 52%8 is 4. Values already valid are left unchanged.
    /// </summary>
    static unsafe internal void ValidateCodecSize(int* nCodecWidth, int* nCodecHeight)
    {
        int nWidth = *nCodecWidth;
        int nHeight = *nCodecHeight;
        while (true)
        {
            // The second test keeps half the size, as used for planes subsampled by two, a
            // multiple of 8 as well. Each loop ends within 15 steps.
            if ((nWidth % 8) == 0 && (nWidth >> 1) % 8 == 0) break;
            nWidth += 1;
        }
        while (true)
        {
            if ((nHeight % 8) == 0 && (nHeight >> 1) % 8 == 0) break;
            nHeight += 1;
        }
        *nCodecWidth = nWidth;
        *nCodecHeight = nHeight;
    }
    /// <summary>
    /// Writes 0 if *nValue is negative and *nMax if it is above *nMax, and otherwise leaves it
    /// alone. A value between 0 and a negative *nMax is replaced by that negative maximum.
    /// </summary>
    static unsafe internal void ClampValue(int* nValue, int* nMax)
    {
        int nTypedValue = *nValue;
        if (nTypedValue < 0)
            *nValue = 0;
        else 
        {
            int nTmp = *nMax;
            if (nTypedValue > nTmp) *nValue = nTmp;
        }
    }
    static unsafe internal stObjectsListV001* InitObjectsList(stObjectsListV001* b)
    {
        // The list sits 4 bytes into the structure, and the 4 bytes before it are not touched. Two
        // 32-bit words are zeroed first, then the pointer returned by ade is stored into the first
        // word.
        std.dv* pObjects = (std.dv*)((byte*)b + 4);
        *(int*)pObjects = 0;
        *(int*)((byte*)pObjects + 4) = 0;
        *(std.dy**)pObjects = ade((std.ea*)pObjects, 0u, (std.dy*)null);
        return b;
    }
    /// <summary>
    /// Waits without a time limit (0xFFFFFFFF). It returns true only when the wait result is 0; on
    /// false the caller holds nothing and must not call UnlockObjectList.
    /// </summary>
    static unsafe internal bool LockObjectList(CDorrezoObjectList* b)
    {
        return WaitForSingleObject(b->m_hListMutex, 4294967295u) == 0u;
    }
    /// <summary>
    /// Gives one count back through ReleaseSemaphore, so it must be called exactly once per
    /// successful LockObjectList.
    /// </summary>
    static unsafe internal void UnlockObjectList(CDorrezoObjectList* b)
    {
        ReleaseSemaphore(b->m_hListMutex, 1, null);
    }
    /// <summary>
    /// Returns the byte in m_bInit, read under the lock, as the element count. A failed wait also
    /// returns 0, so 0 does not prove that the list is empty.
    /// </summary>
    static unsafe internal int GetObjectCount(CDorrezoObjectList* b)
    {
        uint num = WaitForSingleObject(b->m_hListMutex, 4294967295u);
        if (num != 0) return 0;
        else
        {
            byte num2 = b->m_bInit;
            ReleaseSemaphore(b->m_hListMutex, 1, null);
            return (int)num2;
        }
    }
    /// <summary>
    /// Runs entirely under the list lock; if the wait fails, pList is left as it was.
    /// </summary>
    static unsafe internal void GetObjectsList(CDorrezoObjectList* b, stObjectsListV001* pList)
    {
        uint num = WaitForSingleObject(b->m_hListMutex, 4294967295u);
        if (num == 0u)
        {
            stObjectsListV001* value = pList;
            ((stObjectsListV001*)value)->m_Count = b->m_bInit;
            // The destination list is passed to abv first. abq, with destination and source, runs
            // only when m_bInit is nonzero, so m_Count and the copied list are taken within the
            // same locked section.
            abv((std.dv*)&(((stObjectsListV001*)value)->m_Objects));
            if (b->m_bInit > 0u)
                abq((std.dv*)&(((stObjectsListV001*)value)->m_Objects), (std.dv*)&(b->m_Objects));
            ReleaseSemaphore(b->m_hListMutex, 1, null);
        }
    }
    /// <summary>
    /// Types 0, 1, 2, 5, 6, 7 and 8 give false; every other byte value, such as 3, 4 or 9, gives
    /// true.
    /// </summary>
    static unsafe internal bool IsObjectTypeAllowed(CDorrezoObjectList* b, byte nObjType)
    {
        bool result = true;
        switch (nObjType)
        {
            case 0:
            case 1:
            case 2:
            case 5:
            case 6:
            case 7:
            case 8:
                result = false;
                break;
        }
        return result;
    }
    /// <summary>
    /// Maps the element's box from an nSrcWidth x nSrcHeight frame to 640x480 using integer
    /// arithmetic that truncates. From 320x240, XMin 100 becomes 100*640/320 = 200 and YMin 50
    /// becomes 50*480/240 = 100. A source width or height of zero makes the division throw
    /// DivideByZeroException.
    /// </summary>
    static unsafe internal void ScaleElementTo640x480(stObjectElement* pElement, int nSrcWidth, int nSrcHeight)
    {
        // The sizes are narrowed to short before dividing, while the products are computed in int,
        // so a coordinate of 100 times 640 does not overflow.
        short pos = (short)nSrcWidth;
        short neg = (short)nSrcHeight;
        ((stObjectElement*)pElement)->m_XMin = (short)(((stObjectElement*)pElement)->m_XMin * 640 / pos);
        ((stObjectElement*)pElement)->m_YMin = (short)(((stObjectElement*)pElement)->m_YMin * 480 / neg);
        ((stObjectElement*)pElement)->m_XMax = (short)(((stObjectElement*)pElement)->m_XMax * 640 / pos);
        ((stObjectElement*)pElement)->m_YMax = (short)(((stObjectElement*)pElement)->m_YMax * 480 / neg);
    }
    /// <summary>
    /// abn runs before abm, which receives false.
    /// </summary>
    static unsafe internal void ResetObjectList(CDorrezoObjectList* b)
    {
        abn(b);
        abm(b, false);
    }
    /// <summary>
    /// Same layout as the list inside InitObjectsList, but starting at b itself: two zeroed words,
    /// then ade's result in the first.
    /// </summary>
    static unsafe internal std.dv* InitList(std.dv* b)
    {
        *(int*)b = 0;
        *(int*)((byte*)b + 4) = 0;
        *(std.dy**)b = ade((std.ea*)b, 0u, (std.dy*)null);
        return b;
    }
    static unsafe internal std.du* ListBegin(std.dv* b, std.du* d)
    {
        // The list's first field is its head node (see the constructor above); the first element
        // is the node after it, and the head itself is the end.
        d->@_Ptr = (std.dy*)(*b).@_Myfirst->@_Next;
        return d;
    }
    static unsafe internal std.du* InitIterator(std.du* b)
    {
        b->@_Ptr = ((std.dy*)null);
        return b;
    }
    static unsafe internal stObjectElement* GetIteratorValue(std.du* b)
    {
        // The element sits 8 bytes into the node, after the next pointer at offset 0 and the
        // previous pointer at offset 4.
        return (stObjectElement*)(*(byte**)b + 8);
    }
    /// <summary>
    /// Compares only the first 32-bit word of each iterator, which is its node pointer when
    /// pointers are 4 bytes wide.
    /// </summary>
    static unsafe internal bool IteratorsNotEqual(std.ds* b, std.ds* _Right)
    {
        return (!(*((int*)b) == *((int*)_Right)));
    }
    static unsafe internal void FreeListHead(std.dw* b)
    {
        delete(*(void**)b);
    }
    static unsafe internal std.ds* ListBegin(std.dv* b, std.ds* d)
    {
        // The list's first field is its head node (see the constructor above); the first element
        // is the node after it, and the head itself is the end.
        d->@_Ptr = (std.dy*)(*b).@_Myfirst->@_Next;
        return d;
    }
    /// <summary>
    /// Iteration stops when an iterator reaches this head pointer; compare with IteratorsEqual or
    /// IteratorsNotEqual.
    /// </summary>
    static unsafe internal std.dx* ListEnd(std.dv* b, std.dx* d)
    {
        d->@_Ptr = (*b).@_Myfirst;
        return d;
    }
    static unsafe internal void DestroyList(std.dv* b)
    {
        abv(b);
    }
    static unsafe internal std.dw* InitListBase(std.dw* b, std.dz* _Al)
    {
        *(int*)b = 0;
        *(int*)((byte*)b + 4) = 0;
        *(std.dy**)b = ade((std.ea*)b, 0u, (std.dy*)null);
        return b;
    }
    static unsafe internal void FreeNode(std.dw* b, std.dy* _Pnode)
    {
        delete(_Pnode);
    }
    static unsafe internal std.dz* InitAllocator(std.dz* b)
    {
        return b;
    }
    static unsafe internal void FreeListHead(std.ea* b)
    {
        delete(*(void**)b);
    }
    static unsafe internal void DestroyAllocator(std.ea* b, std.eb* A_0)
    {
    }
    static unsafe internal std.eb* GetAllocator(std.ea* b, std.eb* _Al)
    {
        return _Al;
    }
    /// <summary>
    /// The next-node pointer is the node's first field, so the node address itself is the slot to
    /// read or write.
    /// </summary>
    static unsafe internal std.dy** NextNodeRef(std.dy* _Pnode)
    {
        return ((std.dy**)_Pnode);
    }
    /// <summary>
    /// The previous-node pointer is the second 4-byte field.
    /// </summary>
    static unsafe internal std.dy** PrevNodeRef(std.dy* _Pnode)
    {
        return ((std.dy**)((byte*)_Pnode + 4));
    }
    static unsafe internal std.du* InitIterator(std.du* b, std.dy* _Pnode, std.ec* _Plist)
    {
        ((std.du*)b)->@_Ptr = _Pnode;
        return b;
    }
    static unsafe internal std.ds* InitIterator(std.ds* b)
    {
        (*((std.ds*)b)).@_Ptr = ((std.dy*)null);
        return b;
    }
    static unsafe internal stObjectElement* GetIteratorValue(std.ds* b)
    {
        return (stObjectElement*)(*(byte**)b + 8);
    }
	static unsafe internal bool IteratorsEqual(std.ds* b, std.ds* _Right)
	{
		return ((*((int*)b) == *((int*)_Right)));
	}
    static unsafe internal std.ea* InitListBase(std.ea* b, std.dz* A_0)
    {
        *(int*)b = 0;
        *(int*)((byte*)b + 4) = 0;
        *(std.dy**)b = ade(b, 0u, (std.dy*)null);
        return b;
    }
    static unsafe internal void FreeNode(std.ea* b, std.dy* _Pnode)
    {
        delete(_Pnode);
    }
    static unsafe internal std.eb* InitAllocator(std.eb* b)
    {
        return b;
    }
    static unsafe internal void Deallocate(std.eb* b, std.dy* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }
    /// <summary>
    /// With 20 bytes per node, as allocated below, 12 bytes remain after the two links for the
    /// element.
    /// </summary>
    static unsafe internal stObjectElement* NodeValue(std.dy* _Pnode)
    {
        return (stObjectElement*)((byte*)_Pnode + 8);
    }
    static unsafe internal std.ds* InitIterator(std.ds* b, std.dy* _Pnode, std.ec* _Plist)
    {
        ((std.ds*)b)->@_Ptr = _Pnode;
        return b;
    }
    static unsafe internal std.dt* InitIterator(std.dt* b)
    {
        (*((std.dt*)b)).@_Ptr = ((std.dy*)null);
        return b;
    }
    static unsafe internal std.dy* GetNodePointer(std.dt* b)
    {
        return (*((std.dt*)b)).@_Ptr;
    }
    static unsafe internal std.dx* InitIterator(std.dx* b, std.dy* _Pnode, std.ec* _Plist)
    {
        ((std.dx*)b)->@_Ptr = _Pnode;
        return b;
    }    
    static unsafe internal std.dy* BuyHeadNode(std.ea* b)
    {
        return ade(b, 0u, ((std.dy*)null));
    }
    static unsafe internal std.ed* InitAllocator(std.ed* b)
    {
        return b;
    }
    static unsafe internal void Deallocate(std.ed* b, std.dy* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }
    static unsafe internal std.ec* InitNodeRange(std.ec* b)
    {
        (*((std.ec*)b)).@_Myfirst = ((std.dy**)null);
        (*((std.ec*)b)).@_Mylast = ((std.dy**)null);
        return b;
    }
    static unsafe internal std.dt* InitIterator(std.dt* b, std.dy* _Pnode, std.ec* _Plist)
    {
        ((std.dt*)b)->@_Ptr = _Pnode;
        return b;
    }
    /// <summary>
    /// Allocates _Count nodes of 20 bytes each. A count of 0 returns null without calling apg; a
    /// failed or refused allocation calls apg and then returns null.
    /// </summary>
    static unsafe internal std.dy* Allocate(std.eb* b, uint _Count)
    {
        void* pTmp;
        pTmp = null;
        if (_Count != 0u)
        {
            // 0x0CCCCCCC (214748364) is the largest count whose 20-byte total still fits in a
            // uint: 214748364*20 = 4294967280. Larger counts skip @new, so pTmp stays null.
            if (_Count <= 0x0CCCCCCCu)
                pTmp = @new(_Count * 20u);
            if (pTmp == null)
            {
                apg();
                return null;
            }
        }

        return (std.dy*)pTmp;
    }
    static unsafe internal std.dy* Allocate(std.ed* b, uint _Count)
    {
        void* pVoid;
        pVoid = null;
        if (_Count != 0u)
        {
            if (_Count <= 0x0CCCCCCCu)
                pVoid = @new(_Count * 20u);
            if (pVoid == null)
            {
                apg();
                return null;
            }
        }

        return (std.dy*)pVoid;
    }
    /// <summary>
    /// Always false, and AllocatorsEqual always true, so any two allocators of this kind are
    /// treated as interchangeable.
    /// </summary>
    static unsafe internal bool AllocatorsNotEqual(std.eb* _Left, std.eb* _Right)
    {
        return 0 != 0;
    }
    static unsafe internal std.dy** PassNodeRef(std.dy** _Val)
    {
        return _Val;
    }
    static unsafe internal void DestroyNodeRef(std.eb* b, std.dy** _Ptr)
    {
    }
    static unsafe internal stObjectElement* PassElement(stObjectElement* _Val)
    {
        return _Val;
    }
    static unsafe internal void DestroyElement(std.eb* b, stObjectElement* _Ptr)
    {
    }
    /// <summary>
    /// Copies the node pointer from *d into the slot at _Ptr when that slot is not null. flag is
    /// set only after the copy, so the finally block runs delete only if the copy threw.
    /// </summary>
    static unsafe internal void ConstructNodeRef(std.eb* b, std.dy** _Ptr, std.dy** d)
    {
        std.dy** pointer;
        pointer = _Ptr;
        bool flag;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *d;
            }
            flag = true;
        }
        finally
        {
            switch (flag)
            {
                case false:
                    {
                        delete(pointer, _Ptr);
                        break;
                    }
            }
        }
    }
    static unsafe internal std.dy* AllocateNodes(uint _Count, std.dy* __unnamed001)
    {
        void* intPointer;
        intPointer = null;
        if (_Count != 0u)
        {
            if (_Count <= 0x0CCCCCCCu)
                intPointer = @new(_Count * 20u);
            if (intPointer == null)
            {
                apg();
                return null;
            }
        }

        return (std.dy*)intPointer;
    }
    /// <summary>
    /// Matches the 0x0CCCCCCC limit that Allocate enforces for 20-byte nodes.
    /// </summary>
    static unsafe internal uint MaxSize(std.dv* b)
    {
        return 0x0CCCCCCCu;
    }
    static unsafe internal uint MaxSize(std.eb* b)
    {
        return 0x0CCCCCCCu;
    }
    static unsafe internal uint AllocatorMaxSize(std.ed* _Al)
    {
        return 0x0CCCCCCCu;
    }
    static unsafe internal uint MaxSize(std.ed* b)
    {
        return 0x0CCCCCCCu;
    }
    static unsafe internal bool AllocatorsEqual(std.eb* _Left, std.eb* _Right)
    {
        return 1 != 0;
    }
    static unsafe internal stObjectElement* ForwardElement(stObjectElement* _Arg)
    {
        return _Arg;
    }
    static unsafe internal void TraitsDestroyNodeRef(std.ed* _Al, std.dy** _Ptr)
    {
    }
    static unsafe internal void TraitsDestroyElement(std.ed* _Al, stObjectElement* _Ptr)
    {
    }
    static unsafe internal std.dy** ForwardNodeRef(std.dy** _Arg)
    {
        return _Arg;
    }
    static unsafe internal void TraitsConstructNodeRef(std.ed* _Al, std.dy** _Ptr, std.dy** b)
    {
        std.dy** pointer;
        pointer = _Ptr;
        bool flag;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *b;
            }
            flag = true;
        }
        finally
        {
            switch (flag)
            {
                case false:
                    {
                        delete(pointer, _Ptr);
                        break;
                    }
            }
        }
    }
    static unsafe internal std.ed* InitAllocator(std.ed* b, std.ed* A_0)
    {
        return b;
    }
    static unsafe internal bool AllocatorsEqual(std.ed* A_0, std.ed* A_1)
    {
        return 1 != 0;
    }
    static unsafe internal void DestroyNodeRef(std.ed* b, std.dy** _Ptr)
    {
    }
    static unsafe internal void DestroyElement(std.ed* b, stObjectElement* _Ptr)
    {
    }
    static unsafe internal void ConstructNodeRef(std.ed* b, std.dy** _Ptr, std.dy** d)
    {
        std.dy** pointer;
        pointer = _Ptr;
        bool flag;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *d;
            }
            flag = true;
        }
        finally
        {
            switch (flag)
            {
                case false:
                    {
                        delete(pointer, _Ptr);
                        break;
                    }
            }
        }
    }
    /// <summary>
    /// Both FILETIME values sit 240 bytes into CDorrezoTime. The result is -1, 0 or 1, as returned
    /// by CompareFileTime.
    /// </summary>
    static unsafe internal int CompareTime(CDorrezoTime* b, CDorrezoTime* pDorrezoTime)
    {
        // -1 means b's time is earlier than pDorrezoTime's, and 1 means later.
        return CompareFileTime((_FILETIME*)((byte*)b + 240), (_FILETIME*)((byte*)pDorrezoTime + 240));
    }
    /// <summary>
    /// Returns 0 without calling VVDSCreateWindow while m_bInit is zero; otherwise it returns that
    /// call's result for the handle m_hVideoDisplay.
    /// </summary>
    static unsafe internal int CreateVideoWindow(CVideoDisplaySystem* b, HWND__* hParentWnd, int nWndX, int nWndY, int nWndW, int nWndH)
    {
        int result;
        if (b->m_bInit == 0)
            result = 0;
        else
            result = VVDSCreateWindow(b->m_hVideoDisplay, (HWND__*)hParentWnd, nWndX, nWndY, nWndW, nWndH);

        return result;
    }
    /// <summary>
    /// As with the other display calls below, false can mean either that the system is
    /// uninitialised (m_bInit zero) or that the VVDS call itself returned false.
    /// </summary>
    static unsafe internal bool EnableHardwareAcceleration(CVideoDisplaySystem* b, bool bEnable)
    {
        bool result;
        if (b->m_bInit == 0)
            result = false;
        else
            result = VVDSEnableHardwareAcceleration(b->m_hVideoDisplay, bEnable);

        return result;
    }
    static unsafe internal bool IsDirectDrawAvailable(CVideoDisplaySystem* b)
    {
        bool result;
        if (b->m_bInit == 0)
            result = false;
        else
            result = VVDSIsDirectDrawAvailable(b->m_hVideoDisplay);

        return result;
    }
    static unsafe internal bool EnableSkipFrameWhenClipping(CVideoDisplaySystem* b, bool bEnable)
    {
        bool result;
        if (b->m_bInit == 0)
            result = false;
        else
            result = VVDSEnableSkipFrameWhenClipping(b->m_hVideoDisplay, bEnable);

        return result;
    }
    /// <summary>
    /// Forwards both flags unchanged; the call is skipped and false returned while m_bInit is zero.
    /// </summary>
    static unsafe internal bool SetDrawMode(CVideoDisplaySystem* b, bool bMaxSize, bool bKeepRatio)
    {
        bool result;
        if (b->m_bInit == 0)
            result = false;
        else
            result = VVDSSetDrawMode(b->m_hVideoDisplay, bMaxSize, bKeepRatio);

        return result;
    }
}
