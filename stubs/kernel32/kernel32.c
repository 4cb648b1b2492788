/*
 * Stand-in for the two kernel32 calls that frmMain declares, for Mono off Windows, where
 * DllImport("kernel32") finds libkernel32.so beside the exe. They read and write a plain INI
 * file: "[Section]" lines, then "key=value" lines. Sections and keys match without regard to
 * case. Mono hands strings over as UTF-8.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The whole file as a string, or an empty one where there is no file. */
static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n = 0;
    char *text;
    if (f && fseek(f, 0, SEEK_END) == 0)
    {
        n = ftell(f);
        rewind(f);
    }
    text = calloc(n + 1, 1);
    if (f)
    {
        n = fread(text, 1, n, f);
        text[n] = 0;
        fclose(f);
    }
    return text;
}

/* Trims the blanks around [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && (**s == ' ' || **s == '\t'))
        (*s)++;
    while (*e > *s && ((*e)[-1] == ' ' || (*e)[-1] == '\t' || (*e)[-1] == '\r'))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/*
 * Looks at one line of the file. Sets *in_section while the lines are in the section, and gives
 * back the start and end of the value where the line holds the key, else NULL.
 */
static const char *find_value(const char *line, const char *end, const char *section,
                              const char *key, int *in_section, const char **value_end)
{
    const char *s = line, *e = end, *eq;
    trim(&s, &e);
    if (s < e && *s == '[')
    {
        const char *close = memchr(s, ']', e - s);
        *in_section = close && same(s + 1, close, section);
        return NULL;
    }
    eq = memchr(s, '=', e - s);
    if (!*in_section || !eq)
        return NULL;
    *value_end = eq;
    trim(&s, value_end);
    if (!same(s, *value_end, key))
        return NULL;
    s = eq + 1;
    trim(&s, &e);
    *value_end = e;
    return s;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    char *text = read_all(path);
    const char *line = text, *value = NULL, *value_end = NULL;
    int in_section = 0, n, cut;
    while (*line && !value)
    {
        const char *end = strchr(line, '\n');
        if (!end)
            end = line + strlen(line);
        value = find_value(line, end, section, key, &in_section, &value_end);
        line = *end ? end + 1 : end;
    }
    if (!value)
    {
        value = def ? def : "";
        value_end = value + strlen(value);
    }
    if (size <= 0)
    {
        free(text);
        return 0;
    }
    n = value_end - value;
    cut = n > size - 1;
    if (cut)
    {
        n = size - 1;
        /* Cuts at a character's start, not inside its UTF-8 bytes. */
        while (n > 0 && (value[n] & 0xC0) == 0x80)
            n--;
    }
    memcpy(ret, value, n);
    ret[n] = 0;
    free(text);
    /* As on Windows, a value cut to fit gives back size - 1. */
    return cut ? size - 1 : n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *path)
{
    char *text = read_all(path);
    const char *line = text, *end = text, *at = NULL, *rest, *value = NULL, *value_end;
    int in_section = 0, new_section;
    FILE *f;
    while (*line)
    {
        end = strchr(line, '\n');
        if (!end)
            end = line + strlen(line);
        value = find_value(line, end, section, key, &in_section, &value_end);
        if (value)
            break;
        /* A new key goes after the last line of its section that is not blank. */
        if (in_section && strspn(line, " \t\r") < (size_t)(end - line))
            at = *end ? end + 1 : end;
        line = *end ? end + 1 : end;
    }
    /* The key's line is replaced, else the key is added to its section, else a new section ends the file. */
    new_section = !value && !at;
    if (value)
    {
        at = line;
        rest = end;
    }
    else if (at)
        rest = at;
    else
        at = rest = text + strlen(text);
    f = fopen(path, "wb");
    if (!f)
    {
        free(text);
        return 0;
    }
    fwrite(text, 1, at - text, f);
    if (at > text && at[-1] != '\n')
        fputc('\n', f);
    if (new_section)
        fprintf(f, "[%s]\n", section);
    fprintf(f, value ? "%s=%s" : "%s=%s\n", key, val);
    fputs(rest, f);
    fclose(f);
    free(text);
    return 1;
}
