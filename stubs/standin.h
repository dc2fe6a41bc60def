/* Stand-in for the Windows side of the suite (user32, kernel32, the C runtime, the video SDK).
   Shared declarations of the one native stand-in library built from this folder. */
#ifndef STANDIN_H
#define STANDIN_H
#include <stdint.h>
#include <stddef.h>
typedef uint16_t WCHAR16;   /* Windows wchar_t is 16 bits */
#endif
