/* Stand-in for DSO, the Decision Support Objects of Microsoft Analysis Services, which can't run here.
   CoCreateInstance of the server's class gives a COM server; Connect loads its databases, their cubes, and the
   cubes' dimensions (with levels), measures and commands from the plain-text repository file that the setting
   DSO_REPOSITORY names (see sample.dso). One vtable serves every object: IUnknown's three slots, then the
   members the program calls, in the order of cube.cs. A GUID {44534F0k-0000-...} names kind k: 0 the
   server's class, 1 _Server, 2 _Database, 3 _Cube, 4 _Dimension, 5 _Level, 6 _Command, 7 _Measure, 8 _ICommon. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { uint16_t vt, r1, r2, r3; uint32_t val, hi; } VARIANT;
typedef struct obj {
    void **vt;
    int refs, kind, want; /* want: a collection's kind of item */
    char name[80], text[200], join[400]; /* text: a source table, a column or a command's statement */
    short type;
    struct obj *kids, *next, *owner;
} obj;

uint16_t *ConvertStringToBSTR(const char *s);
char *ConvertBSTRToString(uint16_t *b);
void SysFreeString(uint16_t *b);
static void *vtable[];

static obj *make(int kind, obj *owner)
{
    obj *o = calloc(1, sizeof(obj));
    o->vt = vtable;
    o->kind = kind;
    o->owner = owner;
    return o;
}

static int query(obj *o, const uint32_t *iid, void **pp)
{
    static const uint32_t unknown[4] = {0, 0, 0xC0, 0x46000000};
    *pp = NULL;
    if (memcmp(iid, unknown, 16) && (iid[1] || iid[2] || iid[3] || (iid[0] != 0x44534F00u + o->kind && !(iid[0] == 0x44534F08u && o->kind != 9))))
        return 0x80004002; /* E_NOINTERFACE */
    *pp = o;
    o->refs++;
    return 0;
}

static int addref(obj *o) { return ++o->refs; }

static int release(obj *o)
{
    int n = --o->refs;
    if (n == 0 && o->kind == 9)
        free(o);
    return n;
}

static obj *load(const char *path, const char *server)
{
    FILE *f = path ? fopen(path, "r") : NULL;
    obj *last[8] = {0}, *o = NULL;
    char line[1024], key[32], name[80];
    static const char *kinds[8] = {"", "server", "database", "cube", "dimension", "level", "command", "measure"};
    if (!f)
        return NULL;
    while (fgets(line, sizeof line, f)) {
        int n = 0, k;
        line[strcspn(line, "\r\n")] = 0;
        if (sscanf(line, "%31s %79s %n", key, name, &n) < 2 || key[0] == '#')
            continue;
        if (!strcmp(key, "source") || !strcmp(key, "join")) {
            if (o)
                strncpy(key[0] == 's' ? o->text : o->join, line + strlen(key) + 1, key[0] == 's' ? 199 : 399);
            continue;
        }
        for (k = 1; k < 8 && strcmp(key, kinds[k]); k++)
            ;
        if (k == 8 || (k > 1 && !last[k == 5 ? 4 : k > 3 ? 3 : k - 1]))
            break;
        o = make(k, k == 1 ? NULL : last[k == 5 ? 4 : k > 3 ? 3 : k - 1]);
        o->refs = 1;
        strcpy(o->name, name);
        if (k == 5 || k == 7)
            sscanf(line + n, "%199s %hd", o->text, &o->type);
        else if (k == 6)
            strncpy(o->text, line + n, 199);
        if (k > 1) {
            obj **p = &o->owner->kids;
            while (*p)
                p = &(*p)->next;
            *p = o;
        }
        last[k] = o;
    }
    fclose(f);
    return last[1] && !strcasecmp(last[1]->name, server) ? last[1] : NULL;
}

/* _Server::Connect: the repository's server, if it has the name asked for. */
static int connect(obj *o, uint16_t *server)
{
    char *s = ConvertBSTRToString(server);
    obj *r = load(getenv("DSO_REPOSITORY"), s);
    free(s);
    if (!r)
        return 0x80004005; /* E_FAIL */
    o->kids = r->kids;
    return 0;
}

static int string(const char *s, uint16_t **out) { *out = ConvertStringToBSTR(s); return 0; }
static int name(obj *o, uint16_t **out) { return string(o->name, out); }
static int text(obj *o, uint16_t **out) { return string(o->text, out); }
static int join(obj *o, uint16_t **out) { return string(o->join, out); }
static int type(obj *o, short *out) { *out = o->type; return 0; }

static int collection(obj *o, int want, obj **out)
{
    *out = make(9, o);
    (*out)->want = want;
    (*out)->refs = 1;
    return 0;
}

static int mdstores(obj *o, obj **out) { return collection(o, o->kind + 1, out); }
static int dimensions(obj *o, obj **out) { return collection(o, 4, out); }
static int levels(obj *o, obj **out) { return collection(o, 5, out); }
static int commands(obj *o, obj **out) { return collection(o, 6, out); }
static int measures(obj *o, obj **out) { return collection(o, 7, out); }

static int count(obj *c, int *out)
{
    *out = 0;
    for (obj *o = c->owner->kids; o; o = o->next)
        *out += o->kind == c->want;
    return 0;
}

/* _OlapCollection::Item, by a 1-based number or by name (a VT_BSTR), as a VT_DISPATCH. */
static int item(obj *c, VARIANT *index, VARIANT *out)
{
    char *s = index->vt == 8 ? ConvertBSTRToString((uint16_t *)(uintptr_t)index->val) : NULL;
    int i = 0;
    obj *o;
    for (o = c->owner->kids; o; o = o->next)
        if (o->kind == c->want && (s ? !strcasecmp(o->name, s) : ++i == (int)index->val))
            break;
    free(s);
    if (!o)
        return 0x8002000B; /* DISP_E_BADINDEX */
    out->vt = 9;
    out->val = (uint32_t)(uintptr_t)o;
    o->refs++;
    return 0;
}

static void *vtable[] = {query, addref, release, connect, name, mdstores, text, join,
                         dimensions, levels, measures, commands, type, count, item};

int CoCreateInstance(const uint32_t *clsid, void *outer, unsigned ctx, const uint32_t *iid, void **pp)
{
    *pp = NULL;
    if (clsid[0] != 0x44534F00u || clsid[1] || clsid[2] || clsid[3])
        return 0x80040154; /* REGDB_E_CLASSNOTREG */
    return query(make(1, NULL), iid, pp);
}
