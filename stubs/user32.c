/* Stand-in for user32.dll: the window calls the suite makes, answered as Mono WinForms needs. */
#include "standin.h"
