/*
 * Stand-in for the two Win32 profile calls of kernel32.dll that IniClassReadWrite/INI.cs makes
 * (GetPrivateProfileString, WritePrivateProfileString), which Mono on Linux does not have.
 * Loaded through the <dllmap dll="kernel32.dll" target="libkernel32.so"/> of the program's .config.
 * Plain INI files: "[section]" lines and "key=value" lines; sections and keys match regardless
 * of case. A missing file, section or key copies the default and returns its length; a write
 * creates the file, the section and the key as needed, or replaces the value.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the whole file into memory; NULL when it cannot be opened. */
static char *load(const char *fileName, long *len)
{
    FILE *f = fopen(fileName, "rb");
    char *buf;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* Walks the lines of text: returns in *secEnd the offset where the section's last line ends
 * (-1 when the section is missing) and in keyStart and keyEnd the line holding the key (-1 when
 * missing). */
static void find(const char *text, const char *section, const char *key,
                 long *secEnd, long *keyStart, long *keyEnd)
{
    long pos = 0, n = (long)strlen(text);
    int inSection = 0;
    char line[4096];
    *secEnd = *keyStart = *keyEnd = -1;
    while (pos < n) {
        long end = pos;
        char *l;
        while (end < n && text[end] != '\n') end++;
        snprintf(line, sizeof line, "%.*s", (int)(end - pos), text + pos);
        l = trim(line);
        if (*l == '[') {
            char *close = strchr(l, ']');
            if (close) *close = 0;
            inSection = strcasecmp(trim(l + 1), section) == 0;
            if (inSection) *secEnd = end < n ? end + 1 : end;
        } else if (inSection) {
            char *eq = strchr(l, '=');
            if (*l) *secEnd = end < n ? end + 1 : end;
            if (eq && *keyStart < 0) {
                *eq = 0;
                if (strcasecmp(trim(l), key) == 0) {
                    *keyStart = pos;
                    *keyEnd = end;
                }
            }
        }
        pos = end + 1;
    }
}

int GetPrivateProfileString(const char *appName, const char *keyName, const char *defaultValue,
                            char *returned, int size, const char *fileName)
{
    long len, secEnd, keyStart, keyEnd;
    const char *value = defaultValue ? defaultValue : "";
    char line[4096];
    char *text = load(fileName, &len);
    if (size <= 0) return 0;
    if (text) {
        find(text, appName, keyName, &secEnd, &keyStart, &keyEnd);
        if (keyStart >= 0) {
            snprintf(line, sizeof line, "%.*s", (int)(keyEnd - keyStart), text + keyStart);
            value = trim(strchr(line, '=') + 1);
        }
    }
    snprintf(returned, size, "%s", value);
    free(text);
    return (int)strlen(returned);
}

int WritePrivateProfileString(const char *appName, const char *keyName, const char *value,
                              const char *fileName)
{
    long len = 0, secEnd, keyStart, keyEnd, at;
    char *text = load(fileName, &len);
    FILE *f;
    if (!text) {
        text = calloc(1, 1);
        len = 0;
    }
    find(text, appName, keyName, &secEnd, &keyStart, &keyEnd);
    f = fopen(fileName, "wb");
    if (!f) {
        free(text);
        return 0;
    }
    if (keyStart >= 0) {
        /* Replaces the key's line. */
        fwrite(text, 1, keyStart, f);
        fprintf(f, "%s=%s", keyName, value ? value : "");
        fputs(text + keyEnd, f);
    } else if (secEnd >= 0) {
        /* Adds the key at the end of its section. */
        at = secEnd;
        fwrite(text, 1, at, f);
        if (at > 0 && text[at - 1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", keyName, value ? value : "");
        fputs(text + at, f);
    } else {
        /* Adds the section at the end of the file. */
        fputs(text, f);
        if (len > 0 && text[len - 1] != '\n') fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", appName, keyName, value ? value : "");
    }
    fclose(f);
    free(text);
    return 1;
}
