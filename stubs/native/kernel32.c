/* Stand-in for kernel32.dll: the INI file calls GetPrivateProfileString and
 * WritePrivateProfileString (ANSI forms, as src/IniFile.cs imports them without a CharSet),
 * reading and writing the file the way Windows does: sections and keys matched without regard
 * to case, the first match wins, values trimmed and unquoted, the default returned for a missing
 * key, the result cut to the buffer size, and the file, section and key created on write.
 * Paths arrive in Windows form; backslashes are turned into '/'. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef struct { char *text; size_t len; } Line;

static char *unix_path(const char *path)
{
    char *copy = strdup(path), *p;
    for (p = copy; *p; p++)
        if (*p == '\\') *p = '/';
    return copy;
}

/* Reads the whole file and splits it into lines (without line ends); returns the line count or
 * -1 if the file can't be read. */
static int read_lines(const char *path, char **data, Line **lines)
{
    char *name = unix_path(path);
    FILE *f = fopen(name, "rb");
    long size;
    int count = 0, cap = 16;
    char *p, *end;
    free(name);
    *data = NULL;
    *lines = NULL;
    if (!f) return -1;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    *data = malloc(size + 1);
    size = (long)fread(*data, 1, size, f);
    fclose(f);
    (*data)[size] = 0;
    *lines = malloc(cap * sizeof(Line));
    for (p = *data, end = *data + size; p < end; ) {
        char *eol = p;
        while (eol < end && *eol != '\n' && *eol != '\r') eol++;
        if (count == cap) *lines = realloc(*lines, (cap *= 2) * sizeof(Line));
        (*lines)[count].text = p;
        (*lines)[count].len = eol - p;
        count++;
        if (eol < end && *eol == '\r') eol++;
        if (eol < end && *eol == '\n') eol++;
        p = eol;
    }
    return count;
}

static void trim(const char **s, size_t *len)
{
    while (*len && isspace((unsigned char)**s)) { (*s)++; (*len)--; }
    while (*len && isspace((unsigned char)(*s)[*len - 1])) (*len)--;
}

/* Gives the section name of a "[name]" line. */
static int section_of(const Line *line, const char **name, size_t *len)
{
    const char *s = line->text, *close;
    size_t n = line->len;
    trim(&s, &n);
    if (n == 0 || *s != '[') return 0;
    close = memchr(s, ']', n);
    *name = s + 1;
    *len = close ? (size_t)(close - s - 1) : n - 1;
    trim(name, len);
    return 1;
}

/* Gives the key and value of a "key=value" line (a line without '=' is a key with no value). */
static int key_of(const Line *line, const char **key, size_t *keylen, const char **value, size_t *valuelen)
{
    const char *s = line->text, *eq;
    size_t n = line->len;
    trim(&s, &n);
    if (n == 0 || *s == ';' || *s == '[') return 0;
    eq = memchr(s, '=', n);
    *key = s;
    *keylen = eq ? (size_t)(eq - s) : n;
    trim(key, keylen);
    *value = eq ? eq + 1 : s + n;
    *valuelen = eq ? (size_t)(s + n - eq - 1) : 0;
    trim(value, valuelen);
    return 1;
}

static int same(const char *a, size_t alen, const char *b)
{
    return alen == strlen(b) && strncasecmp(a, b, alen) == 0;
}

/* Finds the section's header line, or -1. */
static int find_section(Line *lines, int count, const char *section)
{
    const char *name;
    size_t len;
    int i;
    for (i = 0; i < count; i++)
        if (section_of(&lines[i], &name, &len) && same(name, len, section)) return i;
    return -1;
}

/* Copies one string into the buffer the Windows way: cut to size - 1 characters and null ended. */
static int copy_out(char *buffer, int size, const char *s, size_t len)
{
    if (size <= 0) return 0;
    if (len > (size_t)size - 1) len = size - 1;
    memcpy(buffer, s, len);
    buffer[len] = 0;
    return (int)len;
}

/* Appends one name to a double-null ended list; when the buffer is full the list is cut and
 * size - 2 is returned, as Windows does. */
static int append_name(char *buffer, int size, int used, const char *s, size_t len, int *full)
{
    if (*full) return used;
    if (used + len + 2 > (size_t)size) {
        len = size - 2 - used;
        *full = 1;
    }
    memcpy(buffer + used, s, len);
    used += (int)len;
    buffer[used++] = 0;
    buffer[used] = 0;
    return *full ? size - 2 : used;
}

int GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *buffer, int size, const char *path)
{
    char *data = NULL;
    Line *lines = NULL;
    int count = path ? read_lines(path, &data, &lines) : -1;
    int result = -1, start, i, used = 0, full = 0;
    const char *name, *value;
    size_t len, valuelen;

    if (size <= 0 || !buffer) {
        free(data);
        free(lines);
        return 0;
    }
    buffer[0] = 0;
    if (size > 1) buffer[1] = 0;

    if (!section) {
        /* Lists every section name. */
        if (size < 2) result = 0;
        for (i = 0; i < count && size >= 2; i++)
            if (section_of(&lines[i], &name, &len)) used = append_name(buffer, size, used, name, len, &full);
        if (result < 0) result = used;
    } else if ((start = count < 0 ? -1 : find_section(lines, count, section)) >= 0) {
        for (i = start + 1; i < count && !section_of(&lines[i], &name, &len); i++) {
            if (!key_of(&lines[i], &name, &len, &value, &valuelen)) continue;
            if (!key) {
                /* Lists every key of the section. */
                if (size >= 2) used = append_name(buffer, size, used, name, len, &full);
                result = used;
            } else if (same(name, len, key)) {
                if (valuelen >= 2 && (*value == '"' || *value == '\'') && value[valuelen - 1] == *value) {
                    value++;
                    valuelen -= 2;
                }
                result = copy_out(buffer, size, value, valuelen);
                break;
            }
        }
        if (!key && result < 0) result = 0;
    }

    if (result < 0) {
        /* Missing key: the default, with its trailing blanks cut off. */
        const char *s = def ? def : "";
        len = strlen(s);
        while (len && s[len - 1] == ' ') len--;
        result = key ? copy_out(buffer, size, s, len) : 0;
    }
    free(data);
    free(lines);
    return result;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size, const char *path)
{
    return GetPrivateProfileStringA(section, key, def, buffer, size, path);
}

static void put_line(FILE *f, const char *s, size_t len)
{
    fwrite(s, 1, len, f);
    fputs("\r\n", f);
}

/* Writes value under key in section; a null key deletes the section, a null value the key.
 * Returns nonzero on success. */
int64_t WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *path)
{
    char *data, *name;
    Line *lines;
    int count, start, end, found = -1, last, i;
    const char *k, *v;
    size_t klen, vlen;
    FILE *f;

    if (!section || !path) return !section && !key && !value;
    count = read_lines(path, &data, &lines);
    if (count < 0) count = 0;
    start = find_section(lines, count, section);
    end = count;
    if (start >= 0) {
        for (end = start + 1; end < count && !section_of(&lines[end], &k, &klen); end++)
            if (key && found < 0 && key_of(&lines[end], &k, &klen, &v, &vlen) && same(k, klen, key)) found = end;
    }
    if ((!key && start < 0) || (key && !value && found < 0)) {
        /* Nothing to delete. */
        free(data);
        free(lines);
        return 1;
    }

    name = unix_path(path);
    f = fopen(name, "wb");
    free(name);
    if (!f) {
        free(data);
        free(lines);
        return 0;
    }
    /* The new key goes after the section's last non-blank line. */
    last = end;
    while (start >= 0 && last - 1 > start && lines[last - 1].len == 0) last--;
    for (i = 0; i < count; i++) {
        if (!key && i >= start && i < end) continue;
        if (i == found) {
            if (value) {
                key_of(&lines[i], &k, &klen, &v, &vlen);
                fwrite(k, 1, klen, f);
                fputc('=', f);
                put_line(f, value, strlen(value));
            }
            continue;
        }
        if (key && value && found < 0 && start >= 0 && i == last) {
            fprintf(f, "%s=", key);
            put_line(f, value, strlen(value));
        }
        put_line(f, lines[i].text, lines[i].len);
    }
    if (key && value && found < 0) {
        if (start < 0) {
            fprintf(f, "[%s]", section);
            put_line(f, "", 0);
        }
        if (start < 0 || last == count) {
            fprintf(f, "%s=", key);
            put_line(f, value, strlen(value));
        }
    }
    free(data);
    free(lines);
    return fclose(f) == 0;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    return WritePrivateProfileStringA(section, key, value, path);
}
