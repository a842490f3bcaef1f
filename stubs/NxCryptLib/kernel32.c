/* Stands in for the four kernel32 calls through which Teldalia.Common's DynamicLibraryLoader loads
 * a native library (Win32/API.cs: LoadLibraryEx, GetProcAddress, FreeLibrary, SetDllDirectory),
 * on the C library's dynamic loader, and for the two INI file calls of Utilities.GetIniValue and
 * SetIniValue (GetPrivateProfileString, WritePrivateProfileString) on plain file reads and writes;
 * Teldalia.Common.dll.config maps them here under Mono. */
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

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

/* The Windows path as a path of this system: backslashes become slashes. */
static char *ini_path(const char *fileName)
{
    char *path = strdup(fileName), *c;
    for (c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    return path;
}

static char *ini_read(const char *path)
{
    FILE *f = fopen(path, "rb");
    long size;
    char *text;
    if (!f)
        return calloc(1, 1);
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = calloc(size + 1, 1);
    if (fread(text, 1, size, f) != (size_t)size)
        text[0] = 0;
    fclose(f);
    return text;
}

/* The line starting at line is "name=" of key (names compare without case, as Windows does). */
static int ini_is_key(const char *line, const char *key)
{
    size_t n = strlen(key);
    return strncasecmp(line, key, n) == 0 && line[n] == '=';
}

/* Finds the section's header line; *end is where the section's lines stop. */
static const char *ini_section(const char *text, const char *section, const char **end)
{
    const char *line = text, *found = 0;
    size_t n = strlen(section);
    while (*line)
    {
        const char *next = strchr(line, '\n');
        next = next ? next + 1 : line + strlen(line);
        if (*line == '[')
        {
            if (found)
            {
                *end = line;
                return found;
            }
            if (strncasecmp(line + 1, section, n) == 0 && line[n + 1] == ']')
                found = next;
        }
        line = next;
    }
    *end = line;
    return found;
}

/* Copies the key's value in the section to retVal (the default when there is none). */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *retVal, int size, const char *fileName)
{
    char *path = ini_path(fileName), *text = ini_read(path);
    const char *end, *line = ini_section(text, section, &end), *value = def ? def : "";
    size_t length;
    for (; line && line < end; line = strchr(line, '\n') ? strchr(line, '\n') + 1 : end)
    {
        if (ini_is_key(line, key))
        {
            value = line + strlen(key) + 1;
            break;
        }
    }
    length = strcspn(value, "\r\n");
    if (size <= 0)
        length = 0;
    else if ((int)length > size - 1)
        length = size - 1;
    if (size > 0)
    {
        memcpy(retVal, value, length);
        retVal[length] = 0;
    }
    free(text);
    free(path);
    return (int)length;
}

/* Sets the key's value in the section, adding the key or the section when missing. */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *fileName)
{
    char *path = ini_path(fileName), *text = ini_read(path);
    const char *end, *line = ini_section(text, section, &end), *cut = 0, *resume = 0;
    FILE *f;
    if (line)
    {
        for (; line < end; line = strchr(line, '\n') ? strchr(line, '\n') + 1 : end)
        {
            if (ini_is_key(line, key))
            {
                cut = line;
                resume = strchr(line, '\n') ? strchr(line, '\n') + 1 : end;
                break;
            }
        }
        if (!cut)
            cut = resume = end;
    }
    f = fopen(path, "wb");
    if (!f)
    {
        free(text);
        free(path);
        return 0;
    }
    if (cut)
    {
        fwrite(text, 1, cut - text, f);
        if (cut > text && cut[-1] != '\n')
            fputs("\r\n", f);
        fprintf(f, "%s=%s\r\n", key, value);
        fputs(resume, f);
    }
    else
    {
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n')
            fputs("\r\n", f);
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, value);
    }
    fclose(f);
    free(text);
    free(path);
    return 1;
}
