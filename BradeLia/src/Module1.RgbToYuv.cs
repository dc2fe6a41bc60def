unsafe partial class Module1
{
    /// <summary>
    /// Converts a 32-bit image, stored bottom row first with bytes in B, G, R, x order, into three
    /// separate planes. The y plane gets one byte per pixel. The u and v planes each get one byte
    /// for the top-left pixel of each 2x2 block, so each receives ceil(width/2)*ceil(height/2)
    /// bytes. Every stored value is the looked-up table value minus 128, kept as a signed byte. The
    /// caller owns all buffers and pTable, and no pointer or size is checked.
    /// </summary>
    internal static void Rgb32toYV12bConversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        // Row counter, counting rows already converted rather than the row's position in memory.
        int R;
        int j;
        int r;
        int g;
        int b;
        int vvalue;
        // Bytes to rewind after each row. The inner loop has already moved one row (width*4)
        // forward, so subtracting two rows lands on the start of the row above.
        uint jinc;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;
        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;

        ////init pointers
        pr_tab = pTable;
        // pTable is read as nine consecutive 256-entry weight tables, each indexed directly by an
        // 8-bit channel value: r, g, b weights for luma, then for u, then for v.
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;

        // The final lookup tables follow at entry 2304. Each lookup pointer sits 320 entries past
        // the start of its region, so a quotient sum/32768 as low as -320 still reads inside the
        // table. The u and v lookups sit 1024 and 2048 entries past the y lookup.
        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Start at the last row in memory. For width 4 and height 3 that is byte offset 2*4*4 =
        // 32. Rows are read bottom to top, so output row 0 comes from the last source row, and
        // each row is taken to be exactly width*4 bytes with no padding.
        rgb = rgb + (height - 1) * width * 4;

        jinc = (uint)width * 8;
        for (R = 0; R < height; R++)
        {
            for (j = 0; j < width; j++)
            {
                // Bytes come in B, G, R order. The fourth byte of each pixel is never read,
                // because the +2 step below skips it.
                b = *(rgb);
                ++rgb;
                g = *(rgb);
                ++rgb;
                r = *(rgb);
                rgb = rgb + 2;

                *(((sbyte*)y)) = (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) + (*(pb_tab + b))) / 32768) - 128);
                // The luma write above adds the three weights and divides by 32768, truncating
                // toward zero (40000/32768 is 1, -40000/32768 is -1). It then looks up the result
                // and subtracts 128, so a table value of 200 is stored as 72.
                ++y;

                // Chroma is sampled, not averaged. Only pixels with an even row count and an even
                // column write u and v, so for width 5 each even row emits 3 bytes (columns 0, 2,
                // 4) and odd rows emit none.
                if ((((uint)R & 1) == 0) && (((uint)j & 1) == 0))
                {
                    // The v sum is held in vvalue while u is written. Since u and v go to separate
                    // planes, the order of the two writes has no effect.
                    vvalue = *(pv_r_tab + r) + *(pv_g_tab + g) +
                                 *(pv_b_tab + b);
                    *(((sbyte*)u)) =
                        (sbyte)(*(utabptr + ((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                            (*(pu_b_tab + b))) / 32768) - 128);
                    ++u;
                    *(((sbyte*)v)) =
                        (sbyte)(*(vtabptr + vvalue / 32768) - 128);
                    ++v;
                }
            }
            // Moves from the end of the row just read back to the start of the row above. After
            // the final row the pointer lies before the image but is not read again.
            rgb -= jinc;
        }
    }


    /// <summary>
    /// Same bottom-up walk, table layout and 2x2 top-left sampling as Rgb32toYV12bConversion, but
    /// table values are stored without the 128 shift. A table value of 200 lands in the plane as
    /// the byte 200.
    /// </summary>
    internal static void Rgb32toYV12Conversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        int R;
        int j;
        int r;
        int g;
        int b;
        int vvalue;
        // Two rows of 4-byte pixels, used to step from the end of one row to the start of the row
        // above.
        uint jinc;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;
        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;

        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;

        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Points at the bottom row. For width 640 and height 480 that is 479*640*4 = 1,226,240
        // bytes in.
        rgb = rgb + (height - 1) * width * 4;

        jinc = (uint)width * 8;
        for (R = 0; R < height; R++)
        {
            for (j = 0; j < width; j++)
            {
                b = *(rgb);
                ++rgb;
                g = *(rgb);
                ++rgb;
                r = *(rgb);
                rgb = rgb + 2;

                *(((sbyte*)y)) = (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) + (*(pb_tab + b))) / 32768));
                // In the default unchecked context the sbyte cast keeps the low 8 bits of the
                // looked-up value, so the byte pattern written matches the value whenever it lies
                // in 0..255.
                ++y;

                // The uint casts do not change the parity test, because R and j only count upward
                // from zero.
                if ((((uint)R & 1) == 0) && (((uint)j & 1) == 0))
                {
                    vvalue = *(pv_r_tab + r) + *(pv_g_tab + g) +
                                 *(pv_b_tab + b);
                    *(((sbyte*)u)) =
                        (sbyte)(*(utabptr + ((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                            (*(pu_b_tab + b))) / 32768));
                    ++u;
                    *(((sbyte*)v)) =
                        (sbyte)(*(vtabptr + vvalue / 32768));
                    ++v;
                }
            }
            // Same rewind as in the b variant: width*8 bytes is the row just consumed plus the row
            // above.
            rgb -= jinc;
        }
    }

    /// <summary>
    /// Reads a 16-bit image, two bytes per pixel and bottom row first, unpacks each pixel to 8-bit
    /// r, g, b, and then fills the y, u and v planes as Rgb32toYV12Conversion does, without the 128
    /// shift.
    /// </summary>
    internal static void Rgb16toYV12Conversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        ushort* rgb16;
        int i;
        int j;
        int r;
        int g;
        int b;
        // Holds one packed 16-bit pixel; its three 5-bit fields are split out below.
        ushort value;
        int tmp;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;
        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;
        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;
        // Same nine weight tables and three offset lookups as the 32-bit converters, so one pTable
        // serves every method in this class.
        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Source rows are width*2 bytes. For width 320 and height 240 the start is 239*640 =
        // 152,960 bytes in; the pointer is then reinterpreted as ushort so each step moves one
        // pixel.
        rgb16 = (ushort*)(rgb + (height - 1) * width * 2);
        ////*2 - ushort is 16bpp
        for (i = 0; i < height; i++)
        {
            for (j = 0; j < width; j++)
            {
                value = *(rgb16);
                // Unpacks 5 bits per channel: bits 0-4 blue, 5-9 green and 10-14 red, each moved
                // to the top of a byte with the low 3 bits zero, while bit 15 is ignored. For
                // 0x7FFF all three become 248, so only multiples of 8 up to 248 ever index the
                // tables.
                b = (value & 0x1f) << 3;
                g = (value >> (5 - 3)) & 0xf8;
                r = (value >> (10 - 3)) & 0xf8;
                rgb16 = rgb16 + 1;


                *(((sbyte*)y)) = (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) + (*(pb_tab + b))) / 32768));
                ++y;

                // Same top-left sampling of each 2x2 block as the 32-bit versions, giving
                // ceil(width/2) u and v bytes on each even row.
                if (((i & 1) == 0) && ((j & 1) == 0))
                {
                    // tmp carries the v weight sum, which is divided by 32768 and looked up after
                    // u is written.
                    tmp = *(pv_r_tab + r) + (*(pv_g_tab + g)) + (*(pv_b_tab + b));
                    *(((sbyte*)u)) =
                        (sbyte)(*(utabptr + ((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                            (*(pu_b_tab + b))) / 32768));
                    ++u;

                    *(((sbyte*)v)) =
                        (sbyte)(*(vtabptr + tmp / 32768));
                    ++v;

                }
                ////			every 2 pixels
            }
            // The row consumed width*2 bytes, so stepping back width*4 bytes lands on the start of
            // the row above. The byte* cast makes the subtraction count bytes rather than ushorts.
            rgb16 = (ushort*)((byte*)rgb16 - (width * 2 * 2));
        }
    }


    /// <summary>
    /// 16-bit counterpart of Rgb32toYV12bConversion. Pixels are unpacked as in
    /// Rgb16toYV12Conversion, and 128 is subtracted from every y, u and v value before it is stored
    /// as a signed byte.
    /// </summary>
    internal static void Rgb16toYV12bConversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        ushort* rgb16;
        int i;
        int j;
        int r;
        int g;
        int b;
        ushort value;
        int tmp;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;
        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;
        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;
        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Bottom row start, with two bytes per pixel and no row padding.
        rgb16 = (ushort*)(rgb + (height - 1) * width * 2);
        ////*2 - ushort is 16bpp
        for (i = 0; i < height; i++)
        {
            for (j = 0; j < width; j++)
            {
                value = *(rgb16);
                b = (value & 0x1f) << 3;
                g = (value >> (5 - 3)) & 0xf8;
                r = (value >> (10 - 3)) & 0xf8;
                rgb16 = rgb16 + 1;


                *(((sbyte*)y)) = (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) + (*(pb_tab + b))) / 32768) - 128);
                // A looked-up 16 is stored as -112 and a looked-up 235 as 107.
                ++y;

                if (((i & 1) == 0) && ((j & 1) == 0))
                {
                    tmp = *(pv_r_tab + r) + (*(pv_g_tab + g)) + (*(pv_b_tab + b));
                    *(((sbyte*)u)) =
                        (sbyte)(*(utabptr + ((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                            (*(pu_b_tab + b))) / 32768) - 128);
                    ++u;

                    *(((sbyte*)v)) =
                        (sbyte)(*(vtabptr + tmp / 32768) - 128);
                    ++v;

                }
                ////			every 2 pixels
            }
            // Rewinds two 16-bit rows in bytes, as in Rgb16toYV12Conversion.
            rgb16 = (ushort*)((byte*)rgb16 - (width * 2 * 2));
        }
    }


    /// <summary>
    /// Converts a 24-bit B, G, R image, stored bottom row first, into one interleaved buffer of
    /// four bytes per pixel pair, ordered Y0, U, Y1, V, so each row yields width*2 bytes. Unlike
    /// the YV12 methods, every row carries chroma, and each chroma byte is the average of both
    /// pixels in the pair. The loop consumes two pixels per step, so width is expected to be even.
    /// </summary>
    internal static void Rgb24toYUY2Conversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
        int R;
        int j;
        int r;
        int g;
        int b;
        int r2;
        int g2;
        int b2;
        // Reused for the u sum and then the v sum of each pair.
        int uvalue;
        // width*6 is two rows of 3-byte pixels.
        uint jinc;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;

        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;

        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;

        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Row stride is taken as exactly width*3 with no rounding, so for width 6 and height 2 the
        // last row starts at byte 18.
        rgb = rgb + (height - 1) * width * 3;

        jinc = (uint)width * 6;
        for (R = 0; R < height; R++)
        {
            for (j = 0; j < width; j += 2)
            {
                // Reads two adjacent pixels, six bytes in all, with no skipped byte between them.
                b = *(rgb);
                ++rgb;
                g = *(rgb);
                ++rgb;
                r = *(rgb);
                ++rgb;
                b2 = *(rgb);
                ++rgb;
                g2 = *(rgb);
                ++rgb;
                r2 = *(rgb);
                ++rgb;
                ////process 2
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) +
                              (*(pb_tab + b))) / 32768));
                ++yuv;
                // U for the pair sums all six weights and halves the total, then divides by 32768,
                // each step truncating. With pixel sums 50000 and 20000, the total 70000 halves to
                // 35000 and gives lookup index 1.
                uvalue = ((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                                (*(pu_b_tab + b))) +
                        ((*(pu_r_tab + r2)) + (*(pu_g_tab + g2)) +
                                (*(pu_b_tab + b2)));
                uvalue = uvalue / 2;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(utabptr + uvalue / 32768));
                ++yuv;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r2)) + (*(pg_tab + g2)) +
                              (*(pb_tab + b2))) / 32768));
                ++yuv;
                // V is averaged the same way from the v weights of both pixels and written after
                // Y1.
                uvalue = ((*(pv_r_tab + r)) + (*(pv_g_tab + g)) +
                                (*(pv_b_tab + b))) + ((*(pv_r_tab + r2)) +
                                                       (*(pv_g_tab + g2)) +
                                                       (*(pv_b_tab + b2)));
                uvalue = uvalue / 2;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(vtabptr + uvalue / 32768));
                ++yuv;
                ////process 2
            }
            // After width*3 bytes of forward movement, subtracting width*6 reaches the start of
            // the row above.
            rgb -= jinc;
        }
    }


    /// <summary>
    /// Produces the same Y0, U, Y1, V pairs with averaged chroma as Rgb24toYUY2Conversion, but
    /// reads 4-byte pixels whose fourth byte is skipped.
    /// </summary>
    internal static void Rgb32toYUY2Conversion(byte* rgb, byte* yuv,
                                           int width, int height, int* pTable)
    {
        int R;
        int j;
        int r;
        int g;
        int b;
        int r2;
        int g2;
        int b2;
        int uvalue;
        uint jinc;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;

        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;

        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;

        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Bottom row start for 4-byte pixels and unpadded rows.
        rgb = rgb + (height - 1) * width * 4;

        jinc = (uint)width * 8;
        for (R = 0; R < height; R++)
        {
            for (j = 0; j < width; j += 2)
            {
                b = *(rgb);
                ++rgb;
                g = *(rgb);
                ++rgb;
                r = *(rgb);
                // Skips the fourth byte, so the next read is the blue byte of the second pixel.
                rgb = rgb + 2;

                b2 = *(rgb);
                ++rgb;
                g2 = *(rgb);
                ++rgb;
                r2 = *(rgb);
                rgb = rgb + 2;

                ////process 2
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) +
                              (*(pb_tab + b))) / 32768));
                ++yuv;
                uvalue = ((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                                (*(pu_b_tab + b))) +
                        ((*(pu_r_tab + r2)) + (*(pu_g_tab + g2)) +
                                (*(pu_b_tab + b2)));
                // Halving before the divide by 32768 keeps the average in weight units; the single
                // lookup then covers both pixels.
                uvalue = uvalue / 2;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(utabptr + uvalue / 32768));
                ++yuv;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r2)) + (*(pg_tab + g2)) +
                              (*(pb_tab + b2))) / 32768));
                ++yuv;
                uvalue = ((*(pv_r_tab + r)) + (*(pv_g_tab + g)) +
                                (*(pv_b_tab + b))) + ((*(pv_r_tab + r2)) +
                                                       (*(pv_g_tab + g2)) +
                                                       (*(pv_b_tab + b2)));
                uvalue = uvalue / 2;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(vtabptr + uvalue / 32768));
                ++yuv;
                ////process 2
            }
            // Rewind by two 4-byte rows to the start of the row above.
            rgb -= jinc;
        }
    }


    /// <summary>
    /// 16-bit source, with each pixel unpacked as in Rgb16toYV12Conversion, written as Y0, U, Y1, V
    /// pairs with averaged chroma and no 128 shift.
    /// </summary>
    internal static void Rgb16toYUY2Conversion(byte* rgb, byte* yuv,
                                           int width, int height, int* pTable)
    {
        int j;
        int R;
        int r;
        int g;
        int b;
        int r2;
        int g2;
        int b2;
        int uvalue;
        ushort* rgb16;
        ushort value;
        ushort value2;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;

        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;

        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;

        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Bottom row start, width*2 bytes per row, read as ushort pixels.
        rgb16 = (ushort*)(rgb + (height - 1) * width * 2);

        for (R = 0; R < height; R++)
        {
            for (j = 0; j < width; j += 2)
            {
                // The two pixels of a pair are unpacked separately; each channel comes out as a
                // multiple of 8 from 0 to 248.
                value = *(rgb16);
                b = (value & 0x1f) << 3;
                g = (value >> (5 - 3)) & 0xf8;
                r = (value >> (10 - 3)) & 0xf8;
                rgb16 = rgb16 + 1;
                value2 = *(rgb16);
                b2 = (value2 & 0x1f) << 3;
                g2 = (value2 >> (5 - 3)) & 0xf8;
                r2 = (value2 >> (10 - 3)) & 0xf8;
                rgb16 = rgb16 + 1;
                ////process 2
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) +
                              (*(pb_tab + b))) / 32768));
                ++yuv;

                uvalue = ((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                                (*(pu_b_tab + b))) +
                        ((*(pu_r_tab + r2)) + (*(pu_g_tab + g2)) +
                                (*(pu_b_tab + b2)));
                // Same average-then-divide as the 24- and 32-bit YUY2 paths, so the three source
                // depths share one chroma rule.
                uvalue = uvalue / 2;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(utabptr + uvalue / 32768));
                ++yuv;

                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r2)) + (*(pg_tab + g2)) +
                              (*(pb_tab + b2))) / 32768));
                ++yuv;

                uvalue = ((*(pv_r_tab + r)) + (*(pv_g_tab + g)) +
                                (*(pv_b_tab + b))) + ((*(pv_r_tab + r2)) +
                                                       (*(pv_g_tab + g2)) +
                                                       (*(pv_b_tab + b2)));
                uvalue = uvalue / 2;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(vtabptr + uvalue / 32768));
                ++yuv;
                ////process 2
            }
            // The pair loop advanced width*2 bytes, so subtracting width*4 bytes lands on the
            // start of the row above.
            rgb16 = (ushort*)((byte*)rgb16 - (width * 2 * 2));
        }
    }


    ////RGB to UYVY conversions
    internal static void Rgb24toUYVYConversion(byte* rgb, byte* yuv,
                                           int width, int height, int* pTable)
    {
        // Rgb24toUYVYConversion averages chroma over two pixels like Rgb24toYUY2Conversion, but
        // writes each pair as U, Y0, V, Y1. The chroma sums are divided inline, halved first and
        // then divided by 32768, which is the same order as the YUY2 code, so the same inputs give
        // the same values.
        int R;
        int j;
        int r;
        int g;
        int b;
        int r2;
        int g2;
        int b2;
        uint jinc;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;

        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;


        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;

        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Bottom row start with 3-byte pixels and no padding.
        rgb = rgb + (height - 1) * width * 3;

        jinc = (uint)width * 6;
        for (R = 0; R < height; R++)
        {
            for (j = 0; j < width; j += 2)
            {
                b = *(rgb);
                ++rgb;
                g = *(rgb);
                ++rgb;
                r = *(rgb);
                ++rgb;
                b2 = *(rgb);
                ++rgb;
                g2 = *(rgb);
                ++rgb;
                r2 = *(rgb);
                ++rgb;
                ////process 2
                *(((sbyte*)yuv)) =
                    (sbyte)(*(utabptr + (((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                               (*(pu_b_tab + b))) +
                              ((*(pu_r_tab + r2)) + (*(pu_g_tab + g2)) +
                               (*(pu_b_tab + b2)))) / 2 / 32768));
                // U comes first in this layout, and both luma bytes follow a chroma byte.
                ++yuv;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) +
                              (*(pb_tab + b))) / 32768));
                ++yuv;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(vtabptr + (((*(pv_r_tab + r)) + (*(pv_g_tab + g)) +
                               (*(pv_b_tab + b))) + ((*(pv_r_tab + r2)) +
                                                     (*(pv_g_tab + g2)) +
                                                     (*(pv_b_tab + b2)))) / 2 /
                             32768));
                // V is third and Y1 is last, so the four output bytes per pair match the YUY2
                // values in a different order.
                ++yuv;

                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r2)) + (*(pg_tab + g2)) +
                              (*(pb_tab + b2))) / 32768));
                ++yuv;
                ////process 2
            }
            // Rewinds two 3-byte rows to the start of the row above.
            rgb -= jinc;
        }
    }


    ////RGB to UYVY conversions
    internal static void Rgb32toUYVYConversion(byte* rgb, byte* yuv,
                                           int width, int height, int* pTable)
    {
        // Rgb32toUYVYConversion is the 32-bit counterpart of Rgb24toUYVYConversion: the fourth
        // byte of each pixel is skipped and each pair is written as U, Y0, V, Y1.
        int R;
        int j;
        int r;
        int g;
        int b;
        int r2;
        int g2;
        int b2;
        uint jinc;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;

        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;


        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;

        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        rgb = rgb + (height - 1) * width * 4;

        // Two rows of 4-byte pixels, matching the forward movement of one row plus the row above.
        jinc = (uint)width * 8;
        for (R = 0; R < height; R++)
        {
            for (j = 0; j < width; j += 2)
            {
                b = *(rgb);
                ++rgb;
                g = *(rgb);
                ++rgb;
                r = *(rgb);
                rgb = rgb + 2;

                b2 = *(rgb);
                ++rgb;
                g2 = *(rgb);
                ++rgb;
                r2 = *(rgb);
                // After this step the pointer sits on the next pair, or on the end of the row
                // after the last pair.
                rgb = rgb + 2;

                ////process 2
                *(((sbyte*)yuv)) =
                    (sbyte)(*(utabptr + (((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                               (*(pu_b_tab + b))) +
                              ((*(pu_r_tab + r2)) + (*(pu_g_tab + g2)) +
                               (*(pu_b_tab + b2)))) / 2 / 32768));
                ++yuv;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) +
                              (*(pb_tab + b))) / 32768));
                ++yuv;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(vtabptr + (((*(pv_r_tab + r)) + (*(pv_g_tab + g)) +
                               (*(pv_b_tab + b))) + ((*(pv_r_tab + r2)) +
                                                     (*(pv_g_tab + g2)) +
                                                     (*(pv_b_tab + b2)))) / 2 /
                             32768));
                ++yuv;

                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r2)) + (*(pg_tab + g2)) +
                              (*(pb_tab + b2))) / 32768));
                ++yuv;
                ////process 2
            }
            // Moves up one row in memory for the next output row.
            rgb -= jinc;
        }
    }


    ////RGB to UYVY conversions
    internal static void Rgb16toUYVYConversion(byte* rgb, byte* yuv,
                                           int width, int height, int* pTable)
    {
        // Rgb16toUYVYConversion is the 16-bit counterpart: each pixel is unpacked like in
        // Rgb16toYUY2Conversion, and each pair is written as U, Y0, V, Y1 with averaged chroma.
        int j;
        int R;
        int r;
        int g;
        int b;
        int r2;
        int g2;
        int b2;
        ushort* rgb16;
        ushort value;
        ushort value2;
        int* ytabptr;
        int* utabptr;
        int* vtabptr;

        int* pr_tab;
        int* pg_tab;
        int* pb_tab;
        int* pu_r_tab;
        int* pu_g_tab;
        int* pu_b_tab;
        int* pv_r_tab;
        int* pv_g_tab;
        int* pv_b_tab;
        int* py_tab;

        ////init pointers
        pr_tab = pTable;
        pg_tab = pTable + 256;
        pb_tab = pTable + 512;
        pu_r_tab = pTable + 768;
        pu_g_tab = pTable + 1024;
        pu_b_tab = pTable + 1280;
        pv_r_tab = pTable + 1536;
        pv_g_tab = pTable + 1792;
        pv_b_tab = pTable + 2048;

        py_tab = pTable + 2304;
        ytabptr = py_tab + 320;
        utabptr = py_tab + 1024 + 320;
        vtabptr = py_tab + 2048 + 320;

        // Bottom row start for 2-byte pixels, read as ushort.
        rgb16 = (ushort*)(rgb + (height - 1) * width * 2);

        for (R = 0; R < height; R++)
        {
            for (j = 0; j < width; j += 2)
            {
                // Blue is in the low five bits, green and red above it, and bit 15 is dropped, as
                // in the other 16-bit converters.
                value = *(rgb16);
                b = (value & 0x1f) << 3;
                g = (value >> (5 - 3)) & 0xf8;
                r = (value >> (10 - 3)) & 0xf8;
                rgb16 = rgb16 + 1;
                value2 = *(rgb16);
                b2 = (value2 & 0x1f) << 3;
                g2 = (value2 >> (5 - 3)) & 0xf8;
                r2 = (value2 >> (10 - 3)) & 0xf8;
                rgb16 = rgb16 + 1;
                ////process 2
                *(((sbyte*)yuv)) =
                    (sbyte)(*(utabptr + (((*(pu_r_tab + r)) + (*(pu_g_tab + g)) +
                               (*(pu_b_tab + b))) + ((*(pu_r_tab + r2)) +
                                                     (*(pu_g_tab + g2)) +
                                                     (*(pu_b_tab + b2)))) / 2 /
                             32768));
                ++yuv;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r)) + (*(pg_tab + g)) +
                              (*(pb_tab + b))) / 32768));
                ++yuv;


                *(((sbyte*)yuv)) =
                    (sbyte)(*(vtabptr + (((*(pv_r_tab + r)) + (*(pv_g_tab + g)) +
                               (*(pv_b_tab + b))) +
                              ((*(pv_r_tab + r2)) + (*(pv_g_tab + g2)) +
                               (*(pv_b_tab + b2)))) / 2 / 32768));
                ++yuv;
                *(((sbyte*)yuv)) =
                    (sbyte)(*(ytabptr + ((*(pr_tab + r2)) + (*(pg_tab + g2)) +
                              (*(pb_tab + b2))) / 32768));
                ++yuv;


                ////process 2
            }
            // Rewinds width*4 bytes, counted through a byte* cast, to reach the start of the row
            // above.
            rgb16 = (ushort*)((byte*)rgb16 - (width * 2 * 2));
        }
    }

    ////YUV to $ RGB conversions
    internal static void YV12btoRgb24Grayscale(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        // YV12btoRgb24Grayscale builds a 24-bit gray image from the luma plane alone, in the
        // shifted form written by the b converters. Each signed luma byte gives one value that is
        // copied into all three bytes of the output pixel. Rows are walked top to bottom with no
        // flip and no padding, and the chroma data is never read.
        sbyte* pYPlane;

        ////// Set pointers for YV12 planes
        pYPlane = (sbyte*)pYV12b;

        int col;
        int row;
        byte clampValue;

        int temp;
        for (row = 0; row < Height; row++)
        {
            for (col = 0; col < Width; col++)
            {
                // Adding 112 to the signed byte equals subtracting 16 from the value before its
                // 128 shift. A stored -28 (unshifted 100) gives 84*1.164 = 97.776, truncated to
                // 97; a stored -128 gives -18.6, truncated to -18 and clamped below.
                temp = (int)((*pYPlane + 112) * 1.164);

                // Clamping keeps the byte cast from wrapping: a stored 127 gives 239*1.164 =
                // 278.2, which is written as 255.
                if (temp < 0)
                    temp = 0;
                else if (temp > 255)
                    temp = 255;

                clampValue = (byte)temp;

                *pRgb = clampValue;
                // The same gray value goes into all three bytes, so the channel order of the
                // output does not matter.
                pRgb[1] = clampValue;
                pRgb[2] = clampValue;
                // Each output pixel is 3 bytes, so pRgb ends Width*Height*3 bytes past where it
                // began.
                pRgb += 3;
                pYPlane++;
            }		////col-for
        }		////row-for
    }


    /// <summary>
    /// YV12toRgb24Grayscale is the counterpart for the unshifted form: it reads luma as plain bytes
    /// and subtracts 16 before scaling, and otherwise works like YV12btoRgb24Grayscale.
    /// </summary>
    internal static void YV12toRgb24Grayscale(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        byte* pYPlane;

        ////// Set pointers for YV12 planes
        pYPlane = pYV12;

        int col;
        int row;
        byte clampValue;

        int temp;
        for (row = 0; row < Height; row++)
        {
            for (col = 0; col < Width; col++)
            {
                // Luma 16 maps to 0, and 235 maps to 219*1.164 = 254.9, truncated to 254. Inputs
                // below 16 go negative and are clamped to 0.
                temp = (int)((*pYPlane - 16) * 1.164);

                if (temp < 0)
                    temp = 0;
                else if (temp > 255)
                    temp = 255;

                clampValue = (byte)temp;

                *pRgb = clampValue;
                pRgb[1] = clampValue;
                pRgb[2] = clampValue;
                pRgb += 3;
                // Only Width*Height luma bytes are read, so the buffer may hold chroma after them
                // without it being touched.
                pYPlane++;
            }		////col-for
        }		////row-for
    }

}
