/* Stands in for the four kernel32 calls through which Teldalia.Common's DynamicLibraryLoader loads
 * a native library (Win32/API.cs: LoadLibraryEx, GetProcAddress, FreeLibrary, SetDllDirectory),
 * on the C library's dynamic loader; Teldalia.Common.dll.config maps them here under Mono. */
#include <dlfcn.h>

void *LoadLibraryEx(const char *fileName, void *file, unsigned int flags)
{
    (void)file; (void)flags;
    /* as kernel32: no file, no module (dlopen would hand back the program itself) */
    return fileName ? dlopen(fileName, RTLD_NOW | RTLD_LOCAL) : 0;
}

void *GetProcAddress(void *module, const char *procName)
{
    /* as kernel32: no module, no procedure (dlsym would search every loaded library) */
    return module ? dlsym(module, procName) : 0;
}

int FreeLibrary(void *module)
{
    return module && dlclose(module) == 0;
}

/* The library's folder is searched by the full path the loader gives. */
int SetDllDirectory(const char *pathName)
{
    (void)pathName;
    return 1;
}
