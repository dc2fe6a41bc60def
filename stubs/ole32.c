/* Stand-in for ole32.dll: COM initialisation per thread (CoInitialize/CoUninitialize). No COM objects
   exist here, so initialising only counts: S_OK the first time on a thread, S_FALSE after that. */
#include "standin.h"

static __thread int t_com_inits;

int32_t CoInitialize(void *pvReserved)
{
    return t_com_inits++ ? 1 : 0;
}

void CoUninitialize(void)
{
    if (t_com_inits > 0)
        t_com_inits--;
}
