/* Stand-in for advapi32.dll: event log sources (RegisterEventSourceA/DeregisterEventSource). A source is
   a handle that keeps its name; this machine has no Windows event log for it to write to. */
#include "standin.h"
#include <stdlib.h>
#include <string.h>

HANDLE RegisterEventSourceA(const char *lpUNCServerName, const char *lpSourceName)
{
    if (!lpSourceName || (lpUNCServerName && *lpUNCServerName))   /* this machine's log only */
        return NULL;
    char *name = strdup(lpSourceName);
    HANDLE h = name ? standin_handle_new(KOBJ_OTHER, name, free) : NULL;
    if (!h)
        free(name);
    return h;
}

int DeregisterEventSource(HANDLE hEventLog)
{
    return standin_handle_data(hEventLog, KOBJ_OTHER) ? CloseHandle(hEventLog) : 0;
}
