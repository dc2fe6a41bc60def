/*
 * Copies a null-terminated byte string into a sized buffer, returning zero on success and a
 * non-zero code on bad input.
 */
namespace ValroZo
{
    internal static unsafe class std
    {
        public static int strcpy_s(sbyte* pDest, uint nSize, sbyte* pSource)
        {
            if (pDest == null || nSize == 0)
                return 22;

            if (pSource == null)
            {
                *pDest = 0;
                return 22;
            }

            // If no terminator is found within nSize bytes, the destination is left empty.
            for (uint i = 0; i < nSize; i++)
            {
                pDest[i] = pSource[i];
                if (pSource[i] == 0)
                    return 0;
            }

            *pDest = 0;
            return 34;
        }
    }
}
