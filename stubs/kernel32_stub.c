/* Stand-in for the three KERNEL32.DLL entry points that IniFileHandler declares
 * (GetPrivateProfileStringA, GetPrivateProfileIntA, WritePrivateProfileStringA), for running the
 * program off Windows, where that library is not there. The build makes it into
 * libkernel32_stub.so beside the program, and App.config maps KERNEL32.DLL to it with a dllmap
 * that applies only off Windows. It reads and writes a named key of a named section of an ini
 * file as those functions do; section and key names match without regard to case, and values are
 * the bytes that Mono hands over (UTF-8 here). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Where a key stands: its line, the line after it, its value; and the end of the section's last
 * line, NULL when the section is missing. */
typedef struct {
    const char *line, *next, *value, *value_end, *section_end;
} found_t;

/* The whole file, or NULL when it can't be read. */
static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(n + 1);
    text[fread(text, 1, n, f)] = 0;
    fclose(f);
    return text;
}

static void trim(const char **start, const char **end)
{
    while (*start < *end && strchr(" \t\r", **start))
        (*start)++;
    while (*end > *start && strchr(" \t\r", (*end)[-1]))
        (*end)--;
}

static int same(const char *start, const char *end, const char *name)
{
    return strlen(name) == (size_t)(end - start) && strncasecmp(start, name, end - start) == 0;
}

static int find(const char *text, const char *app, const char *key, found_t *f)
{
    int in_section = 0;
    memset(f, 0, sizeof *f);
    for (const char *p = text; *p;) {
        const char *eol = strchr(p, '\n');
        const char *next = eol ? eol + 1 : p + strlen(p);
        const char *s = p, *e = eol ? eol : next;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *ns = s + 1, *ne = memchr(s, ']', e - s);
            if (!ne)
                ne = e;
            trim(&ns, &ne);
            in_section = same(ns, ne, app);
            if (in_section)
                f->section_end = next;
        } else if (in_section && s < e) {
            const char *eq = memchr(s, '=', e - s);
            f->section_end = next;
            if (eq) {
                const char *ks = s, *ke = eq;
                trim(&ks, &ke);
                if (same(ks, ke, key)) {
                    f->line = p;
                    f->next = next;
                    f->value = eq + 1;
                    f->value_end = e;
                    trim(&f->value, &f->value_end);
                    return 1;
                }
            }
        }
        p = next;
    }
    return 0;
}

/* Copies the key's value, or else the default less its trailing blanks, into buf (cut to
 * size - 1 bytes); returns the number of bytes copied. */
unsigned int GetPrivateProfileStringA(const char *app, const char *key, const char *def,
                                      char *buf, unsigned int size, const char *path)
{
    char *text = read_file(path);
    found_t f;
    const char *s = def ? def : "", *e;
    if (text && find(text, app, key, &f)) {
        s = f.value;
        e = f.value_end;
    } else {
        e = s + strlen(s);
        while (e > s && e[-1] == ' ')
            e--;
    }
    size_t n = 0;
    if (size > 0) {
        n = (size_t)(e - s) < size - 1 ? (size_t)(e - s) : size - 1;
        memcpy(buf, s, n);
        buf[n] = 0;
    }
    free(text);
    return n;
}

/* The key's value as a number, or def when the key is missing. */
unsigned int GetPrivateProfileIntA(const char *app, const char *key, int def, const char *path)
{
    char *text = read_file(path);
    found_t f;
    unsigned int n = def;
    if (text && find(text, app, key, &f))
        n = (unsigned int)strtol(f.value, NULL, 10);
    free(text);
    return n;
}

/* Sets the key's value, adding the file, the section or the key when missing; nonzero on
 * success. */
int WritePrivateProfileStringA(const char *app, const char *key, const char *value, const char *path)
{
    char *text = read_file(path);
    if (!text)
        text = calloc(1, 1);
    found_t f;
    int has = find(text, app, key, &f);
    FILE *out = fopen(path, "wb");
    if (!out) {
        free(text);
        return 0;
    }
    const char *cut = has ? f.line : f.section_end ? f.section_end : text + strlen(text);
    fwrite(text, 1, cut - text, out);
    if (cut > text && cut[-1] != '\n')
        fputc('\n', out);
    if (!has && !f.section_end)
        fprintf(out, "[%s]\n", app);
    fprintf(out, "%s=%s\n", key, value);
    fputs(has ? f.next : cut, out);
    free(text);
    return fclose(out) == 0;
}
