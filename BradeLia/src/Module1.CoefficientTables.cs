internal partial class Module1
{
	/// <summary>
	/// Converts packed 3-byte pixels, whose bytes are taken in blue, green, red order, into a
	/// full-size luma plane and chroma planes with one sample per 2x2 block. It rounds each
	/// weighted sum and clamps it with inline tests. pTable uses the layout
	/// CreateRgbtoYuvCoefficientTable writes, but only its nine ramps are read here. Rows are read
	/// and written in the same order.
	/// </summary>
	internal static unsafe void RGBYUVConversionV3(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
	{
		// Each segment is 256 ints (1024 bytes), one entry per 8-bit sample value. Segment 0, at
		// pTable itself, gives the luma term for red.
		int* yFromGreen = pTable + 1024 / 4;
		int* yFromBlue = pTable + 2048 / 4;
		int* uFromRed = pTable + 3072 / 4;
		int* uFromGreen = pTable + 4096 / 4;
		int* uFromBlue = pTable + 5120 / 4;
		int* vFromRed = pTable + 6144 / 4;
		int* vFromGreen = pTable + 7168 / 4;
		int* vFromBlue = pTable + 8192 / 4;
		int row = 0;
		if (0 < height)
		{
			do
			{
				int column = 0;
				if (0 < width)
				{
					uint oddRow = (uint)(row & 1);
					do
					{
						int blue = *rgb;
						rgb++;
						int green = *rgb;
						rgb++;
						int red = *rgb;
						rgb++;
						// Adding 16384 before dividing by 32768 rounds positive sums to nearest.
						// White (255,255,255) sums to 255 * 28147 = 7177485; (7177485 + 16384) /
						// 32768 = 219, plus 16 gives 235.
						int luma = (pTable[red] + (yFromGreen[green] + yFromBlue[blue]) + 16384) / 32768 + 16;
						if (luma < 0)
						{
							luma = 0;
						}
						else if (luma > 255)
						{
							luma = 255;
						}
						*y = (byte)luma;
						y++;
						// Chroma is taken from the top-left pixel of each 2x2 block, not averaged.
						// With width 6, even rows write samples for columns 0, 2 and 4, so each
						// writes 3 u and 3 v bytes. Odd rows write none.
						if (oddRow == 0u && (column & 1) == 0)
						{
							// For white the u terms cancel: -255 * (4850 + 9535) + 255 * 14385 =
							// 0, giving 128. The v sum is -255, and -255 / 32768 is 0 under
							// truncation, so v is also 128.
							int cb = (uFromBlue[blue] + (uFromRed[red] + uFromGreen[green]) + 16384) / 32768 + 128;
							int cr = (vFromBlue[blue] + (vFromRed[red] + vFromGreen[green]) + 16384) / 32768 + 128;
							if (cb < 0)
							{
								cb = 0;
							}
							if (cr < 0)
							{
								cr = 0;
							}
							if (cb > 255)
							{
								cb = 255;
							}
							if (cr > 255)
							{
								cr = 255;
							}
							*u = (byte)cb;
							u++;
							*v = (byte)cr;
							v++;
						}
						column++;
					}
					while (column < width);
				}
				row++;
			}
			while (row < height);
		}
	}

	/// <summary>
	/// Fills pTable with nine ramps of 256 ints, where entry i holds i times a fixed step; the
	/// negative steps make descending ramps. Three 1024-int clamp segments follow, so the buffer
	/// must hold 2304 + 3072 = 5376 ints (21504 bytes). The ramps are weights scaled by 32768,
	/// which the RGB-to-YUV methods divide back out.
	/// </summary>
	internal static unsafe void CreateRgbtoYuvCoefficientTable(int* pTable)
	{
		int value = 0;
		int* entry = pTable;
		do
		{
			*entry = value;
			// The loop stops after exactly 256 entries because 8421 * 256 = 2155776. Every later
			// bound is likewise its step times 256.
			value += 8421;
			entry++;
		}
		while (value < 2155776);
		value = 0;
		entry = pTable + 1024 / 4;
		do
		{
			*entry = value;
			value += 16515;
			entry++;
		}
		while (value < 4227840);
		value = 0;
		entry = pTable + 2048 / 4;
		do
		{
			*entry = value;
			value += 3211;
			entry++;
		}
		while (value < 822016);
		value = 0;
		entry = pTable + 3072 / 4;
		do
		{
			*entry = value;
			// Negative steps make the loop test flip to >, and the bound is again -(step * 256).
			value -= 4850;
			entry++;
		}
		while (value > -1241600);
		value = 0;
		entry = pTable + 4096 / 4;
		do
		{
			*entry = value;
			value -= 9535;
			entry++;
		}
		while (value > -2440960);
		value = 0;
		entry = pTable + 5120 / 4;
		do
		{
			*entry = value;
			value += 14385;
			entry++;
		}
		while (value < 3682560);
		value = 0;
		entry = pTable + 6144 / 4;
		do
		{
			*entry = value;
			value += 14385;
			entry++;
		}
		while (value < 3682560);
		value = 0;
		entry = pTable + 7168 / 4;
		do
		{
			*entry = value;
			value -= 12059;
			entry++;
		}
		while (value > -3087104);
		value = 0;
		entry = pTable + 8192 / 4;
		do
		{
			*entry = value;
			value -= 2327;
			entry++;
		}
		while (value > -595712);
		// The clamp segments begin at int offset 2304, directly after the nine ramps. Entry j
		// holds the segment's start level plus j, clamped to 0..255.
		uint* clampTable = (uint*)pTable + 9216 / 4;
		// Starting at -304 puts the value 16 at index 320, where the RGB-to-YUV luma lookups
		// point. A sum k therefore yields clamp(k + 16).
		int level = -304;
		uint* clampEntry = clampTable;
		uint count = 1024u;
		do
		{
			int clamped = level;
			if (level < 0)
			{
				clamped = 0;
			}
			else if (level > 255)
			{
				clamped = 255;
			}
			*(int*)clampEntry = clamped;
			level++;
			clampEntry++;
			count -= 1u;
		}
		while (count > 0u);
		// Both chroma segments start at -192, so index 320 of each holds 128. The span -192..831
		// around it easily covers the roughly ±111 range the chroma ramps can produce.
		level = -192;
		clampEntry = clampTable + 4096 / 4;
		count = 1024u;
		do
		{
			int clamped = level;
			if (level < 0)
			{
				clamped = 0;
			}
			else if (level > 255)
			{
				clamped = 255;
			}
			*(int*)clampEntry = clamped;
			level++;
			clampEntry++;
			count -= 1u;
		}
		while (count > 0u);
		level = -192;
		clampEntry = clampTable + 8192 / 4;
		count = 1024u;
		do
		{
			int clamped = level;
			if (level < 0)
			{
				clamped = 0;
			}
			else if (level > 255)
			{
				clamped = 255;
			}
			*(int*)clampEntry = clamped;
			level++;
			clampEntry++;
			count -= 1u;
		}
		while (count > 0u);
	}

	/// <summary>
	/// Converts a luma plane plus quarter-size chroma planes into packed 32-bit pixels, written in
	/// input order. pTable uses a different layout from the one CreateRgbtoYuvCoefficientTable
	/// builds. It has five 256-int term segments (luma, blue from u, green from u, green from v,
	/// red from v), then three lookups at int offsets 1472, 2496 and 3648, indexed by sum / 32768.
	/// </summary>
	internal static unsafe void YUVRGBConversionV4(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
	{
		int* blueFromU = pTable + 1024 / 4;
		int* greenFromU = pTable + 2048 / 4;
		int* greenFromV = pTable + 3072 / 4;
		int* redFromV = pTable + 4096 / 4;
		// The three lookup results are combined with OR, so each must occupy its own bits of the
		// packed pixel.
		uint* blueLookup = (uint*)pTable + (5120 + 768) / 4;
		uint* greenLookup = (uint*)pTable + (5120 + 4096 + 768) / 4;
		uint* redLookup = (uint*)pTable + (5120 + 4096 + 5376) / 4;
		int pixel = 0;
		int row = 0;
		if (0 < height)
		{
			do
			{
				int column = 0;
				if (0 < width)
				{
					// Each chroma row serves two luma rows. For width 6, row 3 and column 5 give
					// chromaIndex (3 >> 1) * 3 + (5 >> 1) = 5.
					int chromaRowStart = (row >> 1) * (width / 2);
					do
					{
						int chromaIndex = (column >> 1) + chromaRowStart;
						// Reading as sbyte and adding 128 flips the top bit: byte 144 reads as
						// -112 and gives index 16, while byte 16 gives 144. This undoes the -128
						// applied by the b-suffixed RGB-to-YV12 methods.
						int lumaIndex = (sbyte)y[pixel] + 128;
						int cb = (sbyte)u[chromaIndex] + 128;
						int cr = (sbyte)v[chromaIndex] + 128;
						int luma = pTable[lumaIndex];
						rgb[pixel] = greenLookup[(greenFromU[cb] + greenFromV[cr] + luma) / 32768] | blueLookup[(blueFromU[cb] + luma) / 32768] | redLookup[(redFromV[cr] + luma) / 32768];
						column++;
						pixel++;
					}
					while (column < width);
				}
				row++;
			}
			while (row < height);
		}
	}

	/// <summary>
	/// Walks and samples like RGBYUVConversionV3, but the +16 or +128 offset and the clamp come
	/// from the clamp segments instead of inline tests. There is no +16384 rounding term, and C#
	/// division truncates toward zero, so negative sums also move toward zero.
	/// </summary>
	internal static unsafe void RGBYUVConversionV4(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
	{
		int* yFromGreen = pTable + 1024 / 4;
		int* yFromBlue = pTable + 2048 / 4;
		int* uFromRed = pTable + 3072 / 4;
		int* uFromGreen = pTable + 4096 / 4;
		int* uFromBlue = pTable + 5120 / 4;
		int* vFromRed = pTable + 6144 / 4;
		int* vFromGreen = pTable + 7168 / 4;
		int* vFromBlue = pTable + 8192 / 4;
		uint* clampTable = (uint*)pTable + 9216 / 4;
		// 1280 / 4 = 320 entries into the first clamp segment, so lumaLookup[k] = clamp(k + 16).
		// White sums to 7177485, which divides to 219 and looks up 235.
		uint* lumaLookup = clampTable + 1280 / 4;
		// These point 320 entries into the second and third clamp segments, so uLookup[k] and
		// vLookup[k] are each clamp(k + 128).
		uint* uLookup = clampTable + (4096 + 1280) / 4;
		uint* vLookup = clampTable + (4096 + 5376) / 4;
		int row = 0;
		if (0 < height)
		{
			do
			{
				int column = 0;
				if (0 < width)
				{
					uint oddRow = (uint)(row & 1);
					do
					{
						int blue = *rgb;
						rgb++;
						int green = *rgb;
						rgb++;
						int red = *rgb;
						rgb++;
						*y = (byte)lumaLookup[(yFromGreen[green] + yFromBlue[blue] + pTable[red]) / 32768];
						y++;
						if (oddRow == 0u && (column & 1) == 0)
						{
							int vSum = vFromRed[red] + vFromGreen[green] + vFromBlue[blue];
							*u = (byte)uLookup[(uFromRed[red] + uFromGreen[green] + uFromBlue[blue]) / 32768];
							u++;
							*v = (byte)vLookup[vSum / 32768];
							v++;
						}
						column++;
					}
					while (column < width);
				}
				row++;
			}
			while (row < height);
		}
	}

	/// <summary>
	/// Converts a luma plane with one u,v pair per 2x2 block into packed 32-bit pixels, two rows
	/// and two columns per chroma pair. It uses the same pTable layout as YUVRGBConversionV4 and
	/// the same sbyte +128 sample mapping. Output is written bottom-up, so the first input rows
	/// fill the last output rows.
	/// </summary>
	internal static unsafe void YV12btoRgb32Conversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
	{
		int* blueFromU = pTable + 1024 / 4;
		int* greenFromU = pTable + 2048 / 4;
		int* greenFromV = pTable + 3072 / 4;
		int* redFromV = pTable + 4096 / 4;
		uint* blueLookup = (uint*)pTable + (5120 + 768) / 4;
		uint* greenLookup = (uint*)pTable + (5120 + 4096 + 768) / 4;
		uint* redLookup = (uint*)pTable + (5120 + 4096 + 5376) / 4;
		sbyte* upperLuma = (sbyte*)y;
		sbyte* lowerLuma = (sbyte*)(y + width);
		// upperRow starts on the last output row and lowerRow on the one above it.
		uint* upperRow = rgb + (height - 1) * width;
		uint* lowerRow = rgb + (height - 2) * width;
		if (0 < height)
		{
			// During a row pair the output pointers advance width entries. For width 4, upperRow
			// goes from row h-1 to the start of row h, and subtracting 12 lands on row h-3, two
			// rows higher.
			int rowPairStep = width * 3;
			// This rounds up: height 5 gives 3 row pairs and width 5 gives 3 pixel pairs.
			uint rowPairs = (uint)(((height - 1) >> 1) + 1);
			do
			{
				if (0 < width)
				{
					uint pixelPairs = (uint)(((width - 1) >> 1) + 1);
					do
					{
						// u and v advance once per pixel pair and are never rewound. The chroma
						// planes are therefore read as back-to-back rows of pixelPairs entries.
						int cb = *(sbyte*)u + 128;
						u++;
						int cr = *(sbyte*)v + 128;
						v++;
						// The chroma terms are computed once and shared by all four pixels of the
						// block; only the luma term changes between them.
						int redPart = redFromV[cr];
						int greenPart = greenFromU[cb] + greenFromV[cr];
						int bluePart = blueFromU[cb];
						int luma = pTable[*upperLuma + 128];
						upperLuma++;
						*upperRow = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						upperRow++;
						luma = pTable[*upperLuma + 128];
						upperLuma++;
						*upperRow = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						upperRow++;
						luma = pTable[*lowerLuma + 128];
						lowerLuma++;
						*lowerRow = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						lowerRow++;
						luma = pTable[*lowerLuma + 128];
						lowerLuma++;
						*lowerRow = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						lowerRow++;
						pixelPairs -= 1u;
					}
					while (pixelPairs > 0u);
				}
				upperRow -= rowPairStep;
				lowerRow -= rowPairStep;
				// The inner loop already moved upperLuma one row, onto lowerLuma's row. Adding
				// width moves each pointer two rows per pair.
				upperLuma += width;
				lowerLuma += width;
				rowPairs -= 1u;
			}
			while (rowPairs > 0u);
		}
	}

	/// <summary>
	/// Works like YV12btoRgb32Conversion, but samples are unsigned bytes used directly as table
	/// indices, with no +128 shift.
	/// </summary>
	internal static unsafe void YV12toRgb32Conversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
	{
		int* blueFromU = pTable + 1024 / 4;
		int* greenFromU = pTable + 2048 / 4;
		int* greenFromV = pTable + 3072 / 4;
		int* redFromV = pTable + 4096 / 4;
		uint* blueLookup = (uint*)pTable + (5120 + 768) / 4;
		uint* greenLookup = (uint*)pTable + (5120 + 4096 + 768) / 4;
		uint* redLookup = (uint*)pTable + (5120 + 4096 + 5376) / 4;
		byte* upperLuma = y;
		byte* lowerLuma = y + width;
		uint* upperRow = rgb + (height - 1) * width;
		uint* lowerRow = rgb + (height - 2) * width;
		if (0 < height)
		{
			int rowPairStep = width * 3;
			uint rowPairs = (uint)(((height - 1) >> 1) + 1);
			do
			{
				if (0 < width)
				{
					uint pixelPairs = (uint)(((width - 1) >> 1) + 1);
					do
					{
						int cb = *u;
						u++;
						int cr = *v;
						v++;
						int redPart = redFromV[cr];
						int greenPart = greenFromU[cb] + greenFromV[cr];
						int bluePart = blueFromU[cb];
						int luma = pTable[*upperLuma];
						upperLuma++;
						*upperRow = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						upperRow++;
						luma = pTable[*upperLuma];
						upperLuma++;
						*upperRow = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						upperRow++;
						luma = pTable[*lowerLuma];
						lowerLuma++;
						*lowerRow = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						lowerRow++;
						luma = pTable[*lowerLuma];
						lowerLuma++;
						*lowerRow = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						lowerRow++;
						pixelPairs -= 1u;
					}
					while (pixelPairs > 0u);
				}
				upperRow -= rowPairStep;
				lowerRow -= rowPairStep;
				upperLuma += width;
				lowerLuma += width;
				rowPairs -= 1u;
			}
			while (rowPairs > 0u);
		}
	}

	/// <summary>
	/// Converts packed 4:2:2 data into packed 32-bit pixels, written bottom-up. Each pixel pair
	/// takes four bytes in luma, u, luma, v order and both pixels share its chroma. The input is
	/// read straight through, so rows must be tightly packed.
	/// </summary>
	internal static unsafe void YUY2toRgb32Conversion(byte* yuv, int width, int height, uint* rgb, int* pTable)
	{
		int* blueFromU = pTable + 1024 / 4;
		int* greenFromU = pTable + 2048 / 4;
		int* greenFromV = pTable + 3072 / 4;
		int* redFromV = pTable + 4096 / 4;
		uint* blueLookup = (uint*)pTable + (5120 + 768) / 4;
		uint* greenLookup = (uint*)pTable + (5120 + 4096 + 768) / 4;
		uint* redLookup = (uint*)pTable + (5120 + 4096 + 5376) / 4;
		uint* pixelOut = rgb + (height - 1) * width;
		if (0 < height)
		{
			// After an even-width row, pixelOut has moved forward by width. Subtracting 2 * width
			// lands at the start of the row above; for width 4, it goes from row h to row h-2.
			int rowStep = width * 2;
			int rowsLeft = height;
			do
			{
				if (0 < width)
				{
					uint pixelPairs = (uint)(((width - 1) >> 1) + 1);
					do
					{
						byte firstLuma = *yuv;
						yuv++;
						byte cb = *yuv;
						yuv++;
						byte secondLuma = *yuv;
						yuv++;
						byte cr = *yuv;
						yuv++;
						int redPart = redFromV[cr];
						int greenPart = greenFromU[cb] + greenFromV[cr];
						int bluePart = blueFromU[cb];
						int luma = pTable[firstLuma];
						*pixelOut = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						pixelOut++;
						luma = pTable[secondLuma];
						*pixelOut = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						pixelOut++;
						pixelPairs -= 1u;
					}
					while (pixelPairs > 0u);
				}
				pixelOut -= rowStep;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Same as YUY2toRgb32Conversion, but each pixel pair's bytes come in u, luma, v, luma order.
	/// </summary>
	internal static unsafe void UYVYtoRgb32Conversion(byte* yuv, int width, int height, uint* rgb, int* pTable)
	{
		int* blueFromU = pTable + 1024 / 4;
		int* greenFromU = pTable + 2048 / 4;
		int* greenFromV = pTable + 3072 / 4;
		int* redFromV = pTable + 4096 / 4;
		uint* blueLookup = (uint*)pTable + (5120 + 768) / 4;
		uint* greenLookup = (uint*)pTable + (5120 + 4096 + 768) / 4;
		uint* redLookup = (uint*)pTable + (5120 + 4096 + 5376) / 4;
		uint* pixelOut = rgb + (height - 1) * width;
		if (0 < height)
		{
			int rowStep = width * 2;
			int rowsLeft = height;
			do
			{
				if (0 < width)
				{
					uint pixelPairs = (uint)(((width - 1) >> 1) + 1);
					do
					{
						byte cb = *yuv;
						yuv++;
						byte firstLuma = *yuv;
						yuv++;
						byte cr = *yuv;
						yuv++;
						byte secondLuma = *yuv;
						yuv++;
						int redPart = redFromV[cr];
						int greenPart = greenFromU[cb] + greenFromV[cr];
						int bluePart = blueFromU[cb];
						int luma = pTable[firstLuma];
						*pixelOut = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						pixelOut++;
						luma = pTable[secondLuma];
						*pixelOut = blueLookup[(luma + bluePart) / 32768] | greenLookup[(luma + greenPart) / 32768] | redLookup[(luma + redPart) / 32768];
						pixelOut++;
						pixelPairs -= 1u;
					}
					while (pixelPairs > 0u);
				}
				pixelOut -= rowStep;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Like RGBYUVConversionV4, but the source is read bottom-up, starting at its last tightly
	/// packed row of width * 3 bytes. The planes are still written top-down, so the source's last
	/// row becomes the first output row.
	/// </summary>
	internal static unsafe void Rgb24toYV12Conversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
	{
		int* yFromGreen = pTable + 1024 / 4;
		int* yFromBlue = pTable + 2048 / 4;
		int* uFromRed = pTable + 3072 / 4;
		int* uFromGreen = pTable + 4096 / 4;
		int* uFromBlue = pTable + 5120 / 4;
		int* vFromRed = pTable + 6144 / 4;
		int* vFromGreen = pTable + 7168 / 4;
		int* vFromBlue = pTable + 8192 / 4;
		uint* clampTable = (uint*)pTable + 9216 / 4;
		uint* lumaLookup = clampTable + 1280 / 4;
		uint* uLookup = clampTable + (4096 + 1280) / 4;
		uint* vLookup = clampTable + (4096 + 5376) / 4;
		rgb += (height - 1) * width * 3;
		int row = 0;
		if (0 < height)
		{
			// Reading a row moves rgb forward 3 * width bytes, so stepping back 6 * width reaches
			// the start of the previous source row.
			int rowBack = width * 6;
			do
			{
				int column = 0;
				if (0 < width)
				{
					// Chroma comes from even rows counted from the source's last row.
					uint oddRow = (uint)(row & 1);
					do
					{
						int blue = *rgb;
						rgb++;
						int green = *rgb;
						rgb++;
						int red = *rgb;
						rgb++;
						*y = (byte)lumaLookup[(yFromGreen[green] + yFromBlue[blue] + pTable[red]) / 32768];
						y++;
						if (oddRow == 0u && (column & 1) == 0)
						{
							int vSum = vFromRed[red] + vFromGreen[green] + vFromBlue[blue];
							*u = (byte)uLookup[(uFromRed[red] + uFromGreen[green] + uFromBlue[blue]) / 32768];
							u++;
							*v = (byte)vLookup[vSum / 32768];
							v++;
						}
						column++;
					}
					while (column < width);
				}
				rgb -= rowBack;
				row++;
			}
			while (row < height);
		}
	}

	/// <summary>
	/// Same as Rgb24toYV12Conversion, except that 128 is subtracted from every output byte.
	/// </summary>
	internal static unsafe void Rgb24toYV12bConversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
	{
		int* yFromGreen = pTable + 1024 / 4;
		int* yFromBlue = pTable + 2048 / 4;
		int* uFromRed = pTable + 3072 / 4;
		int* uFromGreen = pTable + 4096 / 4;
		int* uFromBlue = pTable + 5120 / 4;
		int* vFromRed = pTable + 6144 / 4;
		int* vFromGreen = pTable + 7168 / 4;
		int* vFromBlue = pTable + 8192 / 4;
		uint* clampTable = (uint*)pTable + 9216 / 4;
		uint* lumaLookup = clampTable + 1280 / 4;
		uint* uLookup = clampTable + (4096 + 1280) / 4;
		uint* vLookup = clampTable + (4096 + 5376) / 4;
		rgb += (height - 1) * width * 3;
		int row = 0;
		if (0 < height)
		{
			int rowBack = width * 6;
			do
			{
				int column = 0;
				if (0 < width)
				{
					uint oddRow = (uint)(row & 1);
					do
					{
						int blue = *rgb;
						rgb++;
						int green = *rgb;
						rgb++;
						int red = *rgb;
						rgb++;
						*y = (byte)(lumaLookup[(yFromGreen[green] + yFromBlue[blue] + pTable[red]) / 32768] - 128);
						y++;
						if (oddRow == 0u && (column & 1) == 0)
						{
							int vSum = vFromRed[red] + vFromGreen[green] + vFromBlue[blue];
							*u = (byte)(uLookup[(uFromRed[red] + uFromGreen[green] + uFromBlue[blue]) / 32768] - 128);
							u++;
							*v = (byte)(vLookup[vSum / 32768] - 128);
							v++;
						}
						column++;
					}
					while (column < width);
				}
				rgb -= rowBack;
				row++;
			}
			while (row < height);
		}
	}

	/// <summary>
	/// Same as Rgb24toYV12bConversion, except that each pixel's bytes are taken in red, green, blue
	/// order.
	/// </summary>
	internal static unsafe void Bgr24toYV12bConversion(byte* bgr, byte* y, byte* u, byte* v, int width, int height, int* pTable)
	{
		int* yFromGreen = pTable + 1024 / 4;
		int* yFromBlue = pTable + 2048 / 4;
		int* uFromRed = pTable + 3072 / 4;
		int* uFromGreen = pTable + 4096 / 4;
		int* uFromBlue = pTable + 5120 / 4;
		int* vFromRed = pTable + 6144 / 4;
		int* vFromGreen = pTable + 7168 / 4;
		int* vFromBlue = pTable + 8192 / 4;
		uint* clampTable = (uint*)pTable + 9216 / 4;
		uint* lumaLookup = clampTable + 1280 / 4;
		uint* uLookup = clampTable + (4096 + 1280) / 4;
		uint* vLookup = clampTable + (4096 + 5376) / 4;
		bgr += (height - 1) * width * 3;
		int row = 0;
		if (0 < height)
		{
			int rowBack = width * 6;
			do
			{
				int column = 0;
				if (0 < width)
				{
					uint oddRow = (uint)(row & 1);
					do
					{
						int red = *bgr;
						bgr++;
						int green = *bgr;
						bgr++;
						int blue = *bgr;
						bgr++;
						*y = (byte)(lumaLookup[(yFromGreen[green] + yFromBlue[blue] + pTable[red]) / 32768] - 128);
						y++;
						if (oddRow == 0u && (column & 1) == 0)
						{
							int vSum = vFromRed[red] + vFromGreen[green] + vFromBlue[blue];
							*u = (byte)(uLookup[(uFromRed[red] + uFromGreen[green] + uFromBlue[blue]) / 32768] - 128);
							u++;
							*v = (byte)(vLookup[vSum / 32768] - 128);
							v++;
						}
						column++;
					}
					while (column < width);
				}
				bgr -= rowBack;
				row++;
			}
			while (row < height);
		}
	}
}
