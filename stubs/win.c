/* Stand-in for the Windows DLLs that WindowsLauncher imports (kernel32, ole32, oleaut32, msvcrt, comsuppw),
   so that it runs on Linux under Mono: only the functions it reaches and Linux lacks. Names that libc has with
   the same meaning (strlen, fopen, fprintf, ...) fall through to libc. Preloaded (LD_PRELOAD), it also gives the
   whole process its malloc family from an arena below 2 GB, since the program keeps pointers in 32-bit ints. */
#define _GNU_SOURCE
#include <errno.h>
#include <sched.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/mman.h>
#include <time.h>

/* malloc: blocks of a power of two from one arena; 16 bytes before each say its class, or 31 and the block of an aligned one. */
#define ARENA ((size_t)0x60000000)
static char *arena, *top;
static void *freed[31];
static volatile char busy;

void *malloc(size_t n)
{
    int c = 5;
    while (c < 31 && ((size_t)1 << c) < n + 16)
        c++;
    if (c == 31) { errno = ENOMEM; return NULL; }
    while (__sync_lock_test_and_set(&busy, 1))
        sched_yield();
    if (!arena) {
        arena = mmap((void *)0x10000000, ARENA, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
        if (arena == MAP_FAILED)
            abort();
        top = arena;
    }
    char *p = freed[c];
    if (p)
        freed[c] = *(void **)(p + 16);
    else if (top + ((size_t)1 << c) <= arena + ARENA)
        p = top, top += (size_t)1 << c;
    __sync_lock_release(&busy);
    if (!p) { errno = ENOMEM; return NULL; }
    *(size_t *)p = c;
    return p + 16;
}

void free(void *q)
{
    char *h = (char *)q - 16;
    if (!q || (char *)q < arena || (char *)q >= top)
        return;
    if (*(size_t *)h == 31) { free(*(void **)(h + 8)); return; }
    while (__sync_lock_test_and_set(&busy, 1))
        sched_yield();
    *(void **)q = freed[*(size_t *)h];
    freed[*(size_t *)h] = h;
    __sync_lock_release(&busy);
}

size_t malloc_usable_size(void *q)
{
    char *h = (char *)q - 16;
    if (!q)
        return 0;
    if (*(size_t *)h == 31)
        return malloc_usable_size(*(void **)(h + 8)) - ((char *)q - *(char **)(h + 8));
    return ((size_t)1 << *(size_t *)h) - 16;
}

void *calloc(size_t n, size_t size)
{
    if (size && n > (size_t)-1 / size) { errno = ENOMEM; return NULL; }
    void *p = malloc(n * size);
    return p ? memset(p, 0, n * size) : NULL;
}

void *realloc(void *q, size_t n)
{
    if (!q)
        return malloc(n);
    size_t old = malloc_usable_size(q);
    if (n <= old)
        return q;
    void *p = malloc(n);
    if (p) {
        memcpy(p, q, old);
        free(q);
    }
    return p;
}

void *memalign(size_t align, size_t n)
{
    if (align <= 16)
        return malloc(n);
    char *p = malloc(n + align + 16);
    if (!p)
        return NULL;
    char *q = (char *)(((uintptr_t)p + 16 + align - 1) & ~(uintptr_t)(align - 1));
    *(size_t *)(q - 16) = 31;
    *(void **)(q - 8) = p;
    return q;
}

int posix_memalign(void **pp, size_t align, size_t n) { return (*pp = memalign(align, n)) ? 0 : ENOMEM; }
void *aligned_alloc(size_t align, size_t n) { return memalign(align, n); }
void *valloc(size_t n) { return memalign(4096, n); }
void *pvalloc(size_t n) { return memalign(4096, (n + 4095) & ~(size_t)4095); }

void *new(unsigned n) { return malloc(n); }
void delete(void *p) { free(p); }

/* kernel32 */
int InterlockedIncrement(int *p) { return __sync_add_and_fetch(p, 1); }
int InterlockedDecrement(int *p) { return __sync_sub_and_fetch(p, 1); }

/* Conversions: every code page is taken as Latin-1 (each char one UTF-16 unit). */
int MultiByteToWideChar(unsigned cp, unsigned flags, const unsigned char *s, int n, uint16_t *w, int wn)
{
    if (n < 0)
        n = strlen((const char *)s) + 1;
    if (wn == 0)
        return n;
    for (int i = 0; i < n && i < wn; i++)
        w[i] = s[i];
    return n < wn ? n : wn;
}

int WideCharToMultiByte(unsigned cp, unsigned flags, const uint16_t *w, int n, char *s, int sn, const char *def, int *used)
{
    if (n < 0)
        for (n = 1; w[n - 1]; n++)
            ;
    if (sn == 0)
        return n;
    for (int i = 0; i < n && i < sn; i++)
        s[i] = w[i] < 256 ? (char)w[i] : '?';
    return n < sn ? n : sn;
}

/* oleaut32: a BSTR is UTF-16 with its length in bytes in the 4 bytes before it. */
uint16_t *SysAllocStringByteLen(const char *s, unsigned n)
{
    uint32_t *p = malloc(n + 6);
    if (!p)
        return NULL;
    *p = n;
    if (s)
        memcpy(p + 1, s, n);
    memset((char *)(p + 1) + n, 0, 2);
    return (uint16_t *)(p + 1);
}

uint16_t *SysAllocStringLen(const uint16_t *s, unsigned n) { return SysAllocStringByteLen((const char *)s, n * 2); }
unsigned SysStringByteLen(uint16_t *b) { return b ? ((uint32_t *)b)[-1] : 0; }
unsigned SysStringLen(uint16_t *b) { return SysStringByteLen(b) / 2; }
void SysFreeString(uint16_t *b) { if (b) free((uint32_t *)b - 1); }

/* A VARIANT of the 32-bit program: 16 bytes, vt at +0, the value (a 32-bit pointer for VT_BSTR, VT_DISPATCH, VT_UNKNOWN) at +8. */
typedef struct { uint16_t vt, r1, r2, r3; uint32_t val, hi; } VARIANT;

static void call(uint32_t p, int slot) { (*(void (***)(void *))(uintptr_t)p)[slot]((void *)(uintptr_t)p); }

void VariantInit(VARIANT *v) { v->vt = 0; }

int VariantClear(VARIANT *v)
{
    if (v->vt == 8)
        SysFreeString((uint16_t *)(uintptr_t)v->val);
    else if ((v->vt == 9 || v->vt == 13) && v->val)
        call(v->val, 2);
    v->vt = 0;
    return 0;
}

/* comsuppw: _com_util's conversions, and errors, that end the program as an uncaught C++ exception would. */
uint16_t *ConvertStringToBSTR(const char *s)
{
    if (!s)
        return NULL;
    int n = strlen(s);
    uint16_t *b = SysAllocStringLen(NULL, n);
    MultiByteToWideChar(0, 0, (const unsigned char *)s, n, b, n);
    return b;
}

char *ConvertBSTRToString(uint16_t *b)
{
    if (!b)
        return NULL;
    int n = SysStringLen(b);
    char *s = new(n + 1);
    WideCharToMultiByte(0, 0, b, n, s, n, NULL, NULL);
    s[n] = 0;
    return s;
}

void _com_issue_error(int hr)
{
    fprintf(stderr, "error: HRESULT 0x%08X\n", (unsigned)hr);
    exit(1);
}

void _CxxThrowException(int *hr, void *info) { _com_issue_error(*hr); }

/* msvcrt */
int stricmp(const char *a, const char *b) { return strcasecmp(a, b); }
int _mbscmp(const char *a, const char *b) { return strcmp(a, b); }
char *_mbschr(const char *s, unsigned c) { return strchr(s, c); }
char *_mbsinc(const char *s) { return (char *)s + 1; }

char *_mbslwr(char *s)
{
    for (char *p = s; *p; p++)
        if (*p >= 'A' && *p <= 'Z')
            *p += 32;
    return s;
}

int _time32(int *t)
{
    int now = (int)time(NULL);
    if (t)
        *t = now;
    return now;
}

struct tm *_localtime32(const int *t)
{
    time_t x = *t;
    return localtime(&x);
}

/* ole32 */
int CoInitialize(void *p) { return 0; }
void CoUninitialize(void) { }
