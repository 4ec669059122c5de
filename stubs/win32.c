/*
 * Stand-in for the native side of Module1: not the original code. In the original program the
 * imports of src/Module1.cs were native code in the same image: the C runtime, the C++ library's
 * strings and a few Windows file calls. This small library replaces the ones that run, following
 * their documented behaviour, for a 32-bit process under Mono (built with gcc -m32 as libwin32.so).
 *
 * - Wide characters are 16-bit, as on Windows, never the platform's wchar_t.
 * - The _s functions, on a null pointer or a destination too small, call the invalid-parameter
 *   handler, clear the destination where there is one (memmove_s leaves it as it was), and
 *   return EINVAL or ERANGE.
 * - Strings are 28 bytes, in a layout of this library's own: a heap buffer and a length.
 * - File handles are POSIX descriptors; the share mode has no POSIX counterpart and is ignored.
 * - malloc, free, strchr, strstr and memchr are not defined here: the imports of those names
 *   bind to the C library's own, which this library links.
 */
#define _FILE_OFFSET_BITS 64
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define THISCALL __attribute__((thiscall))
#define STDCALL __attribute__((stdcall))

typedef uint16_t wchar16;
typedef void (*invalid_parameter_handler)(const wchar16 *, const wchar16 *, const wchar16 *,
                                          unsigned, uintptr_t);

/* ---- C runtime: the invalid-parameter handler ---- */

static invalid_parameter_handler handler;

invalid_parameter_handler _set_invalid_parameter_handler(invalid_parameter_handler h)
{
    invalid_parameter_handler old = handler;
    handler = h;
    return old;
}

/* With a handler set it is called and this returns; with none the process ends. */
void _invalid_parameter_noinfo(void)
{
    if (handler) {
        handler(NULL, NULL, NULL, 0, 0);
        return;
    }
    fputs("Invalid parameter passed to C runtime function.\n", stderr);
    abort();
}

static int invalid(int code)
{
    errno = code;
    _invalid_parameter_noinfo();
    return code;
}

static size_t wlen(const wchar16 *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    return n;
}

/* ---- C runtime: memory ---- */

void *new(unsigned size)
{
    return malloc(size ? size : 1);
}

void delete(void *p)
{
    free(p);
}

void DeleteArray(void *p)
{
    free(p);
}

/* ---- C runtime: bounded copies and conversions (sizes in elements) ---- */

int wcscpy_s(wchar16 *dest, unsigned size, const wchar16 *src)
{
    if (!dest || size == 0)
        return invalid(EINVAL);
    dest[0] = 0;
    if (!src)
        return invalid(EINVAL);
    size_t n = wlen(src);
    if (n >= size)
        return invalid(ERANGE);
    memcpy(dest, src, (n + 1) * sizeof(wchar16));
    return 0;
}

int wcscat_s(wchar16 *dest, unsigned size, const wchar16 *src)
{
    if (!dest || size == 0)
        return invalid(EINVAL);
    size_t d = 0;
    while (d < size && dest[d])
        d++;
    if (!src || d == size) {
        dest[0] = 0;
        return invalid(EINVAL);
    }
    size_t n = wlen(src);
    if (d + n >= size) {
        dest[0] = 0;
        return invalid(ERANGE);
    }
    memcpy(dest + d, src, (n + 1) * sizeof(wchar16));
    return 0;
}

/* Copies at most count characters of src, and always terminates the copy. */
int strncpy_s(char *dest, unsigned size, const char *src, unsigned count)
{
    if (!dest || size == 0)
        return invalid(EINVAL);
    dest[0] = 0;
    if (count == 0)
        return 0;
    if (!src)
        return invalid(EINVAL);
    size_t n = strnlen(src, count);
    if (n >= size)
        return invalid(ERANGE);
    memcpy(dest, src, n);
    dest[n] = 0;
    return 0;
}

int memmove_s(void *dest, unsigned size, const void *src, unsigned count)
{
    if (count == 0)
        return 0;
    if (!dest)
        return invalid(EINVAL);
    if (!src || size < count)
        return invalid(src ? ERANGE : EINVAL);
    memmove(dest, src, count);
    return 0;
}

/* The "C" locale: one byte is one character. *converted counts the terminator. */
int mbstowcs_s(unsigned *converted, wchar16 *dest, unsigned size, const char *src, unsigned count)
{
    if (converted)
        *converted = 0;
    if (!dest || size == 0)
        return invalid(EINVAL);
    dest[0] = 0;
    if (!src)
        return invalid(EINVAL);
    size_t n = strnlen(src, count);
    if (n >= size)
        return invalid(ERANGE);
    for (size_t i = 0; i < n; i++)
        dest[i] = (unsigned char)src[i];
    dest[n] = 0;
    if (converted)
        *converted = n + 1;
    return 0;
}

/* count caps the bytes stored, not counting the terminator. A character past 0xFF has no
   byte in the "C" locale: EILSEQ, with no handler call. */
int wcstombs_s(unsigned *converted, char *dest, unsigned size, const wchar16 *src, unsigned count)
{
    if (converted)
        *converted = 0;
    if (!dest || size == 0)
        return invalid(EINVAL);
    dest[0] = 0;
    if (!src)
        return invalid(EINVAL);
    size_t n = 0;
    while (n < count && src[n])
        n++;
    if (n >= size)
        return invalid(ERANGE);
    for (size_t i = 0; i < n; i++) {
        if (src[i] > 0xFF) {
            dest[0] = 0;
            return errno = EILSEQ;
        }
        dest[i] = (char)src[i];
    }
    dest[n] = 0;
    if (converted)
        *converted = n + 1;
    return 0;
}

/* ---- C++ library: narrow (char) and wide (16-bit) strings, 28 bytes each ---- */

typedef struct { char *ptr; unsigned len; char unused[20]; } string28;
typedef struct { wchar16 *ptr; unsigned len; char unused[20]; } wstring28;
_Static_assert(sizeof(string28) == 28 && sizeof(wstring28) == 28, "28-byte strings");

static void *copy_of(const void *src, size_t bytes, size_t term)
{
    char *p = malloc(bytes + term);
    memcpy(p, src, bytes);
    memset(p + bytes, 0, term);
    return p;
}

THISCALL string28 *ConstructString(string28 *self, const char *s)
{
    self->len = strlen(s);
    self->ptr = copy_of(s, self->len, 1);
    return self;
}

THISCALL string28 *ConstructString_copy(string28 *self, const string28 *other)
{
    self->len = other->len;
    self->ptr = copy_of(other->ptr, other->len, 1);
    return self;
}

THISCALL void DestroyString(string28 *self)
{
    free(self->ptr);
    self->ptr = NULL;
    self->len = 0;
}

THISCALL const char *c_str(const string28 *self)
{
    return self->ptr;
}

THISCALL string28 *AssignString_str(string28 *self, const string28 *other)
{
    if (self != other) {
        char *p = copy_of(other->ptr, other->len, 1);
        free(self->ptr);
        self->ptr = p;
        self->len = other->len;
    }
    return self;
}

THISCALL void swap(string28 *self, string28 *other)
{
    string28 t = *self;
    *self = *other;
    *other = t;
}

THISCALL wstring28 *ConstructWideString(wstring28 *self, const wchar16 *s)
{
    self->len = wlen(s);
    self->ptr = copy_of(s, self->len * sizeof(wchar16), sizeof(wchar16));
    return self;
}

THISCALL void DestroyWideString(wstring28 *self)
{
    free(self->ptr);
    self->ptr = NULL;
    self->len = 0;
}

THISCALL const wchar16 *c_str_wide(const wstring28 *self)
{
    return self->ptr;
}

/* Negative, zero or positive as self orders before, with or after other. */
THISCALL int compare(const wstring28 *self, const wstring28 *other)
{
    unsigned n = self->len < other->len ? self->len : other->len;
    for (unsigned i = 0; i < n; i++)
        if (self->ptr[i] != other->ptr[i])
            return self->ptr[i] < other->ptr[i] ? -1 : 1;
    return self->len < other->len ? -1 : self->len > other->len;
}

/* ---- Windows: files ---- */

#define INVALID_HANDLE_VALUE ((void *)-1)
#define GENERIC_READ 0x80000000u
#define GENERIC_WRITE 0x40000000u

/* UTF-16 to UTF-8, for the path that open() takes. */
static char *utf8_of(const wchar16 *s)
{
    size_t n = wlen(s);
    unsigned char *out = malloc(n * 3 + 1), *o = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) {
            *o++ = c;
        } else if (c < 0x800) {
            *o++ = 0xC0 | c >> 6;
            *o++ = 0x80 | (c & 0x3F);
        } else if (c < 0x10000) {
            *o++ = 0xE0 | c >> 12;
            *o++ = 0x80 | (c >> 6 & 0x3F);
            *o++ = 0x80 | (c & 0x3F);
        } else {
            *o++ = 0xF0 | c >> 18;
            *o++ = 0x80 | (c >> 12 & 0x3F);
            *o++ = 0x80 | (c >> 6 & 0x3F);
            *o++ = 0x80 | (c & 0x3F);
        }
    }
    *o = 0;
    return (char *)out;
}

/* disposition: 1 CREATE_NEW, 2 CREATE_ALWAYS, 3 OPEN_EXISTING, 4 OPEN_ALWAYS,
   5 TRUNCATE_EXISTING. Failure returns INVALID_HANDLE_VALUE. */
STDCALL void *CreateFileW(const wchar16 *name, unsigned access, unsigned share, void *security,
                          unsigned disposition, unsigned flags, void *template_file)
{
    static const int modes[] = { 0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
    if (disposition < 1 || disposition > 5) {
        errno = EINVAL;
        return INVALID_HANDLE_VALUE;
    }
    int rw = (access & GENERIC_WRITE) ? ((access & GENERIC_READ) ? O_RDWR : O_WRONLY) : O_RDONLY;
    char *path = utf8_of(name);
    int fd = open(path, rw | modes[disposition], 0666);
    free(path);
    return fd < 0 ? INVALID_HANDLE_VALUE : (void *)(intptr_t)fd;
}

/* Reads until count bytes or the end of the file; *read tells how many. Nonzero on success. */
STDCALL int ReadFile(void *file, void *buffer, unsigned count, unsigned *read_count, void *overlapped)
{
    unsigned done = 0;
    while (done < count) {
        ssize_t r = read((int)(intptr_t)file, (char *)buffer + done, count - done);
        if (r < 0) {
            if (read_count)
                *read_count = done;
            return 0;
        }
        if (r == 0)
            break;
        done += r;
    }
    if (read_count)
        *read_count = done;
    return 1;
}

/* The position is low, or *high and low as one 64-bit value; method 0 start, 1 current, 2 end.
   Returns the new low part, or 0xFFFFFFFF on failure. */
STDCALL unsigned SetFilePointer(void *file, int low, int *high, unsigned method)
{
    int64_t distance = high ? (int64_t)((uint64_t)(uint32_t)*high << 32 | (uint32_t)low) : low;
    if (method > 2)
        errno = EINVAL;
    off_t r = method > 2 ? -1 : lseek((int)(intptr_t)file, distance, (int)method);
    if (r < 0)
        return 0xFFFFFFFFu;
    if (high)
        *high = (int)(r >> 32);
    return (unsigned)r;
}

STDCALL int CloseHandle(void *handle)
{
    return close((int)(intptr_t)handle) == 0;
}
