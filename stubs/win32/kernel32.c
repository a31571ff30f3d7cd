/* Stand-in for the KERNEL32.DLL functions that the program calls through DllImport and that
   Mono on Linux lacks: the private-profile (INI file) functions, on real INI files.
   Strings are UTF-16 (CharSet.Unicode). A file that starts with a UTF-16LE byte order mark is
   read and written as UTF-16LE, any other file as UTF-8. Windows accepts '\' as a path
   separator, so it is taken as '/' here. Section and key names match without regard to case.
   GetCurrentThreadId gives the Linux thread id. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/syscall.h>
#include <unistd.h>

typedef uint16_t wchar;

typedef struct { wchar *text; int len; } line_t;
typedef struct { line_t *lines; int count; int unicode; } ini_t;

static int wlen(const wchar *s) { int n = 0; while (s[n]) n++; return n; }

static char *path_of(const wchar *w)
{
    int n = wlen(w), i, o = 0;
    char *p = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        unsigned c = w[i];
        if (c == '\\') c = '/';
        if (c < 0x80) p[o++] = (char)c;
        else if (c < 0x800) { p[o++] = 0xC0 | (c >> 6); p[o++] = 0x80 | (c & 0x3F); }
        else { p[o++] = 0xE0 | (c >> 12); p[o++] = 0x80 | ((c >> 6) & 0x3F); p[o++] = 0x80 | (c & 0x3F); }
    }
    p[o] = 0;
    return p;
}

static void add_line(ini_t *ini, const wchar *s, int len)
{
    ini->lines = realloc(ini->lines, sizeof(line_t) * (ini->count + 1));
    ini->lines[ini->count].text = malloc(sizeof(wchar) * (len + 1));
    memcpy(ini->lines[ini->count].text, s, sizeof(wchar) * len);
    ini->lines[ini->count].text[len] = 0;
    ini->lines[ini->count].len = len;
    ini->count++;
}

static void ini_load(ini_t *ini, const wchar *file)
{
    char *path = path_of(file);
    FILE *f = fopen(path, "rb");
    unsigned char *data = NULL;
    long size = 0, i;
    wchar *w;
    int n = 0, start = 0, k;
    ini->lines = NULL; ini->count = 0; ini->unicode = 0;
    free(path);
    if (!f) return;
    fseek(f, 0, SEEK_END); size = ftell(f); fseek(f, 0, SEEK_SET);
    data = malloc(size + 2);
    size = (long)fread(data, 1, size, f);
    fclose(f);
    w = malloc(sizeof(wchar) * (size + 1));
    if (size >= 2 && data[0] == 0xFF && data[1] == 0xFE) {
        ini->unicode = 1;
        for (i = 2; i + 1 < size; i += 2) w[n++] = data[i] | (data[i + 1] << 8);
    } else {
        i = (size >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF) ? 3 : 0;
        while (i < size) {
            unsigned c = data[i];
            if (c >= 0xE0 && i + 2 < size) { c = ((c & 0x0F) << 12) | ((data[i + 1] & 0x3F) << 6) | (data[i + 2] & 0x3F); i += 3; }
            else if (c >= 0xC0 && i + 1 < size) { c = ((c & 0x1F) << 6) | (data[i + 1] & 0x3F); i += 2; }
            else i++;
            w[n++] = (wchar)c;
        }
    }
    for (k = 0; k <= n; k++) {
        if (k == n || w[k] == '\n') {
            int end = k;
            if (end > start && w[end - 1] == '\r') end--;
            if (k < n || end > start) add_line(ini, w + start, end - start);
            start = k + 1;
        }
    }
    free(w); free(data);
}

static int ini_save(ini_t *ini, const wchar *file)
{
    char *path = path_of(file);
    FILE *f = fopen(path, "wb");
    int i, k;
    free(path);
    if (!f) return 0;
    if (ini->unicode) fputc(0xFF, f), fputc(0xFE, f);
    for (i = 0; i < ini->count; i++) {
        for (k = 0; k <= ini->lines[i].len; k++) {
            unsigned c = k < ini->lines[i].len ? ini->lines[i].text[k] : 0;
            if (k == ini->lines[i].len) {
                if (ini->unicode) { fputc('\r', f); fputc(0, f); fputc('\n', f); fputc(0, f); }
                else fputs("\r\n", f);
            } else if (ini->unicode) { fputc(c & 0xFF, f); fputc(c >> 8, f); }
            else if (c < 0x80) fputc(c, f);
            else if (c < 0x800) { fputc(0xC0 | (c >> 6), f); fputc(0x80 | (c & 0x3F), f); }
            else { fputc(0xE0 | (c >> 12), f); fputc(0x80 | ((c >> 6) & 0x3F), f); fputc(0x80 | (c & 0x3F), f); }
        }
    }
    fclose(f);
    return 1;
}

static void ini_free(ini_t *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->lines[i].text);
    free(ini->lines);
}

static int is_space(wchar c) { return c == ' ' || c == '\t'; }

/* The trimmed range [*b, *e) of a line. */
static void trim(const wchar *s, int *b, int *e)
{
    while (*b < *e && is_space(s[*b])) (*b)++;
    while (*e > *b && is_space(s[*e - 1])) (*e)--;
}

static wchar lower(wchar c) { return (c >= 'A' && c <= 'Z') ? c + 32 : c; }

static int same(const wchar *a, int alen, const wchar *b)
{
    int i;
    if (alen != wlen(b)) return 0;
    for (i = 0; i < alen; i++) if (lower(a[i]) != lower(b[i])) return 0;
    return 1;
}

/* If line i is a section header, the range of its name. */
static int section_name(ini_t *ini, int i, int *b, int *e)
{
    const wchar *s = ini->lines[i].text;
    *b = 0; *e = ini->lines[i].len;
    trim(s, b, e);
    if (*e - *b < 2 || s[*b] != '[') return 0;
    (*b)++;
    while (*e > *b && s[*e - 1] != ']') (*e)--;
    if (*e == *b && s[*b] != ']') return 0;
    (*e)--;
    trim(s, b, e);
    return 1;
}

/* If line i is a key line, the range of its key and its value. */
static int key_value(ini_t *ini, int i, int *kb, int *ke, int *vb, int *ve)
{
    const wchar *s = ini->lines[i].text;
    int n = ini->lines[i].len, eq = 0;
    while (eq < n && s[eq] != '=') eq++;
    *kb = 0; *ke = eq;
    trim(s, kb, ke);
    if (*ke == *kb || s[*kb] == ';' || s[*kb] == '[') return 0;
    *vb = eq < n ? eq + 1 : n; *ve = n;
    trim(s, vb, ve);
    if (*ve - *vb >= 2 && (s[*vb] == '"' || s[*vb] == '\'') && s[*ve - 1] == s[*vb]) { (*vb)++; (*ve)--; }
    return 1;
}

/* The line of the section's header, or -1; *end is the line after its last line. */
static int find_section(ini_t *ini, const wchar *section, int *end)
{
    int i, b, e, found = -1;
    for (i = 0; i < ini->count; i++) {
        if (!section_name(ini, i, &b, &e)) continue;
        if (found >= 0) { *end = i; return found; }
        if (same(ini->lines[i].text + b, e - b, section)) found = i;
    }
    *end = ini->count;
    return found;
}

static int find_key(ini_t *ini, int from, int to, const wchar *key)
{
    int i, kb, ke, vb, ve;
    for (i = from; i < to; i++)
        if (key_value(ini, i, &kb, &ke, &vb, &ve) && same(ini->lines[i].text + kb, ke - kb, key)) return i;
    return -1;
}

/* Appends a name to a NUL-separated list in buf; the list ends with an extra NUL. */
static void list_add(wchar *buf, int size, int *pos, const wchar *s, int len)
{
    int i;
    for (i = 0; i < len && *pos < size - 2; i++) buf[(*pos)++] = s[i];
    if (*pos < size - 1) buf[(*pos)++] = 0;
}

int GetPrivateProfileStringW(const wchar *section, const wchar *key, const wchar *def,
                             wchar *buf, int size, const wchar *file)
{
    ini_t ini;
    int pos = 0, i, b, e, kb, ke, vb, ve, start, end;
    if (!buf || size <= 0) return 0;
    ini_load(&ini, file);
    if (!section) {
        for (i = 0; i < ini.count; i++)
            if (section_name(&ini, i, &b, &e)) list_add(buf, size, &pos, ini.lines[i].text + b, e - b);
        buf[pos] = 0;
    } else if (!key) {
        start = find_section(&ini, section, &end);
        if (start >= 0)
            for (i = start + 1; i < end; i++)
                if (key_value(&ini, i, &kb, &ke, &vb, &ve)) list_add(buf, size, &pos, ini.lines[i].text + kb, ke - kb);
        buf[pos] = 0;
    } else {
        static const wchar none[] = { 0 };
        const wchar *value = def ? def : none;
        int len = def ? wlen(def) : 0;
        start = find_section(&ini, section, &end);
        i = start >= 0 ? find_key(&ini, start + 1, end, key) : -1;
        if (i >= 0) {
            key_value(&ini, i, &kb, &ke, &vb, &ve);
            value = ini.lines[i].text + vb; len = ve - vb;
        }
        for (pos = 0; pos < len && pos < size - 1; pos++) buf[pos] = value[pos];
        buf[pos] = 0;
    }
    ini_free(&ini);
    return pos;
}

static void set_line(ini_t *ini, int i, const wchar *a, const wchar *sep, const wchar *b, const wchar *close)
{
    int la = wlen(a), ls = sep ? wlen(sep) : 0, lb = b ? wlen(b) : 0, lc = close ? wlen(close) : 0;
    free(ini->lines[i].text);
    ini->lines[i].text = malloc(sizeof(wchar) * (la + ls + lb + lc + 1));
    memcpy(ini->lines[i].text, a, sizeof(wchar) * la);
    if (ls) memcpy(ini->lines[i].text + la, sep, sizeof(wchar) * ls);
    if (lb) memcpy(ini->lines[i].text + la + ls, b, sizeof(wchar) * lb);
    if (lc) memcpy(ini->lines[i].text + la + ls + lb, close, sizeof(wchar) * lc);
    ini->lines[i].len = la + ls + lb + lc;
    ini->lines[i].text[ini->lines[i].len] = 0;
}

static void insert_line(ini_t *ini, int at)
{
    wchar empty = 0;
    add_line(ini, &empty, 0);
    memmove(ini->lines + at + 1, ini->lines + at, sizeof(line_t) * (ini->count - 1 - at));
    ini->lines[at].text = malloc(sizeof(wchar));
    ini->lines[at].text[0] = 0;
    ini->lines[at].len = 0;
}

static void remove_lines(ini_t *ini, int from, int to)
{
    int i;
    for (i = from; i < to; i++) free(ini->lines[i].text);
    memmove(ini->lines + from, ini->lines + to, sizeof(line_t) * (ini->count - to));
    ini->count -= to - from;
}

int WritePrivateProfileStringW(const wchar *section, const wchar *key, const wchar *value,
                               const wchar *file)
{
    static const wchar open[] = { '[', 0 }, close[] = { ']', 0 }, eq[] = { '=', 0 };
    ini_t ini;
    int start, end, i, ok;
    if (!section || !file) return 0;
    ini_load(&ini, file);
    start = find_section(&ini, section, &end);
    if (!key) {
        if (start >= 0) remove_lines(&ini, start, end);
    } else if (!value) {
        i = start >= 0 ? find_key(&ini, start + 1, end, key) : -1;
        if (i >= 0) remove_lines(&ini, i, i + 1);
    } else {
        if (start < 0) {
            start = ini.count;
            insert_line(&ini, start);
            set_line(&ini, start, open, section, NULL, close);
            end = ini.count;
        }
        i = find_key(&ini, start + 1, end, key);
        if (i < 0) {
            i = end;
            while (i > start + 1 && ini.lines[i - 1].len == 0) i--;
            insert_line(&ini, i);
        }
        set_line(&ini, i, key, eq, value, NULL);
    }
    ok = ini_save(&ini, file);
    ini_free(&ini);
    return ok;
}

/* The Linux id of the calling thread. */
uint32_t GetCurrentThreadId(void)
{
    return (uint32_t)syscall(SYS_gettid);
}
