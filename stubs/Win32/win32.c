/* Stand-in for Windows' kernel32 and user32 (not on Linux): only the entries the project imports.
   GetPrivateProfileString/WritePrivateProfileString really read and write the INI file (IPOS_Common's
   Common_IniHelper, file "posdm"); SendMessage (CommodityTree dialogs) does nothing and returns 0.
   Built with gcc by Win32.targets; Mono finds it beside the exe as libkernel32.so ("kernel32") and
   libUser32.DLL.so ("User32.DLL"). Strings come as UTF-8 (no CharSet = Ansi, which Mono marshals as UTF-8). */
#define _GNU_SOURCE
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

/* 1: "[name]" section line, 2: "name=val" key line, 0: anything else. Changes line. */
static int parse(char *line, char **name, char **val)
{
    char *p;
    line = trim(line);
    if (*line == '[' && (p = strchr(line, ']'))) { *p = 0; *name = trim(line + 1); return 1; }
    if (*line == ';' || !(p = strchr(line, '='))) return 0;
    *p = 0; *name = trim(line); *val = trim(p + 1);
    return 2;
}

/* Copies the key's value (or def) into buf, at most size-1 chars; returns the count copied. */
int GetPrivateProfileString(const char *sec, const char *key, const char *def, char *buf, int size, const char *path)
{
    FILE *f = sec && key ? fopen(path, "r") : NULL;
    char *line = NULL, *name, *val;
    const char *res = def ? def : "";
    size_t cap = 0;
    int in = 0, n, t;
    if (f) {
        while (getline(&line, &cap, f) >= 0) {
            t = parse(line, &name, &val);
            if (t == 1) in = !strcasecmp(name, sec);
            else if (t == 2 && in && !strcasecmp(name, key)) { res = val; break; }
        }
        fclose(f);
    }
    n = 0;
    if (size > 0) {
        n = strlen(res);
        if (n > size - 1) n = size - 1;
        memcpy(buf, res, n);
        buf[n] = 0;
    }
    free(line);
    return n;
}

static void put(FILE *out, const char *key, const char *val)
{
    if (val) fprintf(out, "%s=%s\n", key, val);
}

/* Sets key=val in the section (val NULL removes the key), adding the section and file as needed; nonzero on success. */
long WritePrivateProfileString(const char *sec, const char *key, const char *val, const char *path)
{
    FILE *f, *out;
    char *text = NULL, *line = NULL, *copy, *name, *v;
    size_t len = 0, cap = 0;
    int in = 0, done = 0, t;
    if (!sec || !key) return 0;
    out = open_memstream(&text, &len);
    if ((f = fopen(path, "r"))) {
        while (getline(&line, &cap, f) >= 0) {
            copy = strdup(line);
            t = parse(copy, &name, &v);
            if (t == 1 && in && !done) { put(out, key, val); done = 1; }
            if (t == 1) in = !strcasecmp(name, sec);
            if (t == 2 && in && !done && !strcasecmp(name, key)) { put(out, key, val); done = 1; }
            else { fputs(line, out); if (line[strlen(line) - 1] != '\n') fputc('\n', out); }
            free(copy);
        }
        fclose(f);
        free(line);
    }
    if (!done) {
        if (!in) fprintf(out, "[%s]\n", sec);
        put(out, key, val);
    }
    fclose(out);
    t = (f = fopen(path, "w")) && fwrite(text, 1, len, f) == len;
    if (f && fclose(f)) t = 0;
    free(text);
    return t;
}

int SendMessage(void *hwnd, unsigned msg, int wparam, void *lparam)
{
    return 0;
}
