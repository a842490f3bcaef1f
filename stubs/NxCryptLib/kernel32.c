/* Stands in for the four kernel32 calls through which Teldalia.Common's DynamicLibraryLoader loads
 * a native library (Win32/API.cs: LoadLibraryEx, GetProcAddress, FreeLibrary, SetDllDirectory),
 * on the C library's dynamic loader; Teldalia.Common.dll.config maps them here under Mono. */
#include <dlfcn.h>

void *LoadLibraryEx(const char *fileName, void *file, unsigned int flags)
{
    (void)file; (void)flags;
    return dlopen(fileName, RTLD_NOW | RTLD_LOCAL);
}

void *GetProcAddress(void *module, const char *procName)
{
    return dlsym(module, procName);
}

int FreeLibrary(void *module)
{
    return dlclose(module) == 0;
}

/* The library's folder is searched by the full path the loader gives. */
int SetDllDirectory(const char *pathName)
{
    (void)pathName;
    return 1;
}
