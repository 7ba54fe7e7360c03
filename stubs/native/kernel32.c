/* Stand-in for kernel32.dll, which Linux lacks: OutputDebugString writes the text to stderr. The program's DllImports
   use the default (ANSI) character set, which Mono passes as UTF-8 under the plain name or its A form. */
#include <stdio.h>

void OutputDebugStringA(const char *text)
{
    fprintf(stderr, "%s\n", text ? text : "");
}

void OutputDebugString(const char *text)
{
    OutputDebugStringA(text);
}
