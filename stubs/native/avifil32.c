/* Stand-in for Windows' avifil32.dll (Video for Windows AVIFile API): reads and writes real RIFF AVI 1.0
   files (uncompressed or IYUV video, audio as given), edit streams and frame fetching. Handles are small
   integers. A compressed stream made for IYUV (Windows' built-in codec) turns the frames written to it into
   planar YUV 4:2:0; frames fetched from IYUV video come back as RGB. Any other compressor is refused with
   AVIERR_NOCOMPRESSOR. */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <fcntl.h>
#include <unistd.h>
#include <sys/mman.h>
#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

#define ERR(n) ((int)(0x80044000u + (n)))
#define E_UNSUP ERR(101)
#define E_BADFMT ERR(102)
#define E_MEM ERR(103)
#define E_BADPARAM ERR(106)
#define E_BADSIZE ERR(107)
#define E_BADH ERR(108)
#define E_READ ERR(109)
#define E_WRITE ERR(110)
#define E_OPEN ERR(111)
#define E_NOCOMP ERR(113)
#define E_RO ERR(114)
#define E_NODATA ERR(115)
#define E_SMALL ERR(116)
#define FCC(a, b, c, d) ((uint32_t)(a) | (uint32_t)(b) << 8 | (uint32_t)(c) << 16 | (uint32_t)(d) << 24)
#define VIDS FCC('v', 'i', 'd', 's')
#define AUDS FCC('a', 'u', 'd', 's')
#define LIST FCC('L', 'I', 'S', 'T')
#define IYUV FCC('I', 'Y', 'U', 'V')
#define KEYF 0x10
#define OF_CREATE 0x1000
#define NMAX 16384
#define SMAX 32
/* the callers pass some pointers as 32-bit int 0: only the low half is meaningful then */
#define NUL(p) ((uint32_t)(uintptr_t)(p) == 0)

typedef struct { uint32_t type, handler, flags, caps; uint16_t prio, lang; uint32_t scale, rate, start, length, init, bufsize, quality, ss; int32_t rc[4]; uint32_t edits, fmtchanges; uint16_t name[64]; } SI;
typedef struct { uint32_t size; int32_t w, h; uint16_t planes, bits; uint32_t comp, image; int32_t xp, yp; uint32_t used, imp; } BIH;
typedef struct { uint32_t type, handler, flags; uint16_t prio, lang; uint32_t init, scale, rate, start, length, bufsize, quality, ss; int16_t rc[4]; } STRH;
typedef struct { int src; uint32_t len, flags; int64_t off; } Ref;
_Static_assert(sizeof(SI) == 204 && sizeof(BIH) == 40 && sizeof(STRH) == 56, "layout");
enum { KFILE = 1, KSTRM, KSRC, KGF };
typedef struct {
	int kind, refs;
	char *path; int mode, dirty, virt, nload, rsrc, spool, ns, st[SMAX];      /* file */
	int owner, base, edit; SI si; uint8_t *fmt; int fmtlen; Ref *r; int n, cap; /* stream (getframe: fmt = source format) */
	uint32_t comp;                                                             /* compressed stream: IYUV, fmt = frames' format */
	int fd;                                                                    /* data source */
	int gs, bits; BIH *out; uint8_t *tmp; size_t outsz;                        /* getframe */
} Obj;

static Obj *H[NMAX];
static int hnext = 1;

static int hnew(int kind)
{
	for (int i = 0; i < NMAX; i++) {
		int h = (hnext + i) % NMAX;
		if (h && !H[h]) {
			if (!(H[h] = calloc(1, sizeof(Obj)))) return 0;
			H[h]->kind = kind; H[h]->refs = 1; hnext = h + 1;
			return h;
		}
	}
	return 0;
}
static Obj *get(intptr_t h, int kind) { int i = (int)h; return i > 0 && i < NMAX && H[i] && H[i]->kind == kind ? H[i] : NULL; }
static Obj *S(intptr_t h) { Obj *s = get(h, KSTRM); while (s && s->base) s = get(s->base, KSTRM); return s; }
static void hfree(int h) { free(H[h]); H[h] = NULL; }

static void srcdec(int h, int k)
{
	Obj *o = get(h, KSRC);
	if (o && (o->refs -= k) <= 0) { close(o->fd); hfree(h); }
}
static int srcnew(int fd)
{
	int h = hnew(KSRC);
	if (h) H[h]->fd = fd; else close(fd);
	return h;
}
static int rdr(const Ref *r, uint32_t at, void *buf, uint32_t n)
{
	Obj *o = get(r->src, KSRC);
	for (uint32_t d = 0; d < n;) {
		ssize_t k = o ? pread(o->fd, (uint8_t *)buf + d, n - d, r->off + at + d) : -1;
		if (k <= 0) { memset((uint8_t *)buf + d, 0, n - d); return E_READ; }
		d += k;
	}
	return 0;
}
static uint32_t r32(int fd, int64_t o) { uint32_t v = 0; return pread(fd, &v, 4, o) == 4 ? v : 0; }
static char *fixpath(const char *p) { char *s = strdup(p); for (char *c = s; c && *c; c++) if (*c == '\\') *c = '/'; return s; }

/* ---- reference lists: a stream is a list of (source, offset, length) chunks ---- */
static Ref *radd(Obj *s, int at, const Ref *a, int k)
{
	if (s->n + k > s->cap) {
		int c = (s->n + k) * 2 + 16;
		Ref *r = realloc(s->r, c * sizeof(Ref));
		if (!r) return NULL;
		s->r = r; s->cap = c;
	}
	memmove(s->r + at + k, s->r + at, (s->n - at) * sizeof(Ref));
	memcpy(s->r + at, a, k * sizeof(Ref));
	for (int i = 0; i < k; i++) H[a[i].src]->refs++;
	s->n += k;
	return s->r + at;
}
static void rdel(Obj *s, int at, int k)
{
	for (int i = at; i < at + k; i++) srcdec(s->r[i].src, 1);
	if (k) memmove(s->r + at, s->r + at + k, (s->n - at - k) * sizeof(Ref));
	s->n -= k;
}
static long cnt(const Obj *s, const Ref *r) { return s->si.ss ? r->len / s->si.ss : 1; }
static long slen(const Obj *s) { long t = 0; for (int i = 0; i < s->n; i++) t += cnt(s, &s->r[i]); return t; }
static uint32_t maxlen(const Obj *s) { uint32_t m = 0; for (int i = 0; i < s->n; i++) if (s->r[i].len > m) m = s->r[i].len; return m; }
/* copies of the chunks covering samples [st, st+n), trimmed to the range */
static Ref *range(const Obj *s, long st, long n, int *k)
{
	Ref *a = malloc((s->n + 1) * sizeof(Ref));
	long p = 0;
	*k = 0;
	for (int i = 0; a && i < s->n; i++) {
		Ref t = s->r[i];
		long c = cnt(s, &t), b0 = p > st ? p : st, b1 = p + c < st + n ? p + c : st + n;
		if (b1 > b0) {
			if (s->si.ss) { t.off += (b0 - p) * s->si.ss; t.len = (b1 - b0) * s->si.ss; }
			a[(*k)++] = t;
		}
		p += c;
	}
	return a;
}
/* index of the chunk starting at sample pos, splitting a chunk if needed */
static int split(Obj *s, long pos)
{
	long p = 0;
	int i;
	if (!s->si.ss) return pos < 0 ? 0 : pos > s->n ? s->n : (int)pos;
	for (i = 0; i < s->n && p < pos; i++) {
		long c = cnt(s, &s->r[i]);
		if (p + c > pos) {
			Ref t = s->r[i];
			uint32_t b = (uint32_t)(pos - p) * s->si.ss;
			s->r[i].len = b; t.off += b; t.len -= b;
			return radd(s, i + 1, &t, 1) ? i + 1 : i;
		}
		p += c;
	}
	return i;
}

/* ---- streams ---- */
static int setfmt(Obj *s, const void *f, int n)
{
	uint8_t *p = malloc(n > 0 ? n : 1);
	if (!p) return E_MEM;
	if (n > 0) memcpy(p, f, n);
	free(s->fmt); s->fmt = p; s->fmtlen = n;
	if (s->si.type == VIDS && n >= 40 && !s->si.rc[2]) { s->si.rc[2] = ((BIH *)p)->w; s->si.rc[3] = abs(((BIH *)p)->h); }
	if (s->si.type == AUDS && n >= 14 && !s->si.ss) s->si.ss = *(uint16_t *)(p + 12);
	return 0;
}
static int snew(int owner, const SI *si)
{
	int h = hnew(KSTRM);
	if (h) { H[h]->owner = owner; if (si) H[h]->si = *si; }
	return h;
}
static uint32_t srel(intptr_t h)
{
	Obj *s = get(h, KSTRM);
	if (!s) return 0;
	if (--s->refs > 0 || s->owner) return s->refs > 0 ? s->refs : 0;
	rdel(s, 0, s->n);
	if (s->base) srel(s->base);
	free(s->r); free(s->fmt); hfree((int)h);
	return 0;
}
static void disown(int h) { Obj *s = get(h, KSTRM); if (s) { s->owner = 0; if (s->refs <= 0) { s->refs = 1; srel(h); } } }
static int rawvid(const Obj *s) { return s->si.type != VIDS || s->fmtlen < 40 || ((BIH *)s->fmt)->comp == 0 || ((BIH *)s->fmt)->comp == 3; }
static int yuvvid(const Obj *s) { return s->si.type == VIDS && s->fmtlen >= 40 && ((BIH *)s->fmt)->comp == IYUV; }
/* the handlers the stand-in can write: none (0), or uncompressed 'DIB '/'RGB '/'RAW ' for uncompressed video */
static int codecok(uint32_t h, const Obj *s)
{
	uint32_t l = h | 0x20202020;
	return !h || (s->si.type == VIDS && rawvid(s) && (l == FCC('d', 'i', 'b', ' ') || l == FCC('r', 'g', 'b', ' ') || l == FCC('r', 'a', 'w', ' ')));
}
static void dims(const Obj *s, uint32_t *w, uint32_t *h)
{
	if (s->fmtlen >= 40) { *w = ((BIH *)s->fmt)->w; *h = abs(((BIH *)s->fmt)->h); }
	else { *w = s->si.rc[2] - s->si.rc[0]; *h = s->si.rc[3] - s->si.rc[1]; }
}
static uint32_t stride(int w, int bits) { return ((uint32_t)w * bits + 31) / 32 * 4; }
/* IYUV: the Y plane, then U and V at half width and height (rounded up), rows top-down, BT.601 video range */
static uint32_t ysize(int w, int h) { return w * h + 2 * ((w + 1) / 2) * ((h + 1) / 2); }
static uint8_t clip(int v) { return v < 0 ? 0 : v > 255 ? 255 : v; }
static void yuvpix(uint8_t *o, const uint8_t *p, int w, int h, int x, int y)
{
	int cw = (w + 1) / 2, k = w * h + y / 2 * cw + x / 2, c = 298 * (p[y * w + x] - 16) + 128, d = p[k] - 128, e = p[k + cw * ((h + 1) / 2)] - 128;
	o[0] = clip((c + 516 * d) >> 8); o[1] = clip((c - 100 * d - 208 * e) >> 8); o[2] = clip((c + 409 * e) >> 8);
}
/* a 24/32-bit DIB in the compressed stream's format (bottom-up unless its height is negative) as IYUV */
static uint8_t *toyuv(const Obj *c, const uint8_t *in, int *cb)
{
	const BIH *b = (const BIH *)c->fmt;
	if (c->fmtlen < 40 || NUL(in)) return NULL;
	int w = b->w, h = abs(b->h), cw = (w + 1) / 2, px = b->bits / 8;
	uint32_t st = stride(w, b->bits);
	uint8_t *o = *cb < (int64_t)st * h ? NULL : malloc(ysize(w, h)), *u, *v;
	if (!o) return NULL;
	u = o + w * h; v = u + cw * ((h + 1) / 2);
	for (int y = 0; y < h; y += 2)
		for (int x = 0; x < w; x += 2) {
			int r = 0, g = 0, bl = 0, k = 0;
			for (int j = y; j < y + 2 && j < h; j++)
				for (int i = x; i < x + 2 && i < w; i++, k++) {
					const uint8_t *q = in + (size_t)st * (b->h > 0 ? h - 1 - j : j) + i * px;
					o[j * w + i] = ((66 * q[2] + 129 * q[1] + 25 * q[0] + 128) >> 8) + 16;
					bl += q[0]; g += q[1]; r += q[2];
				}
			r /= k; g /= k; bl /= k;
			u[y / 2 * cw + x / 2] = ((-38 * r - 74 * g + 112 * bl + 128) >> 8) + 128;
			v[y / 2 * cw + x / 2] = ((112 * r - 94 * g - 18 * bl + 128) >> 8) + 128;
		}
	*cb = ysize(w, h);
	return o;
}
static double bps(const Obj *s, uint32_t mb) { return (double)(s->si.ss ? s->si.ss : mb) * s->si.rate / (s->si.scale ? s->si.scale : 1); }

/* ---- reading a RIFF AVI ---- */
#define EACH(p, a, b) for (int64_t p = (a); p + 8 <= (b); p += 8 + ((r32(fd, p + 4) + 1ull) & ~1ull))
static void addck(Obj *f, uint32_t id, int64_t off, uint32_t len, uint32_t flags)
{
	int c0 = (id & 0xff) - '0', c1 = (id >> 8 & 0xff) - '0', k = c0 * 10 + c1;
	uint32_t tw = id >> 16;
	if (c0 < 0 || c0 > 9 || c1 < 0 || c1 > 9 || k >= f->ns || tw == FCC('p', 'c', 0, 0) || (flags & 1)) return;
	Ref r = { f->rsrc, len, flags, off };
	radd(H[f->st[k]], H[f->st[k]]->n, &r, 1);
}
static void scan(Obj *f, int fd, int64_t a, int64_t b)
{
	EACH(p, a, b) {
		if (r32(fd, p) == LIST) scan(f, fd, p + 12, p + 8 + r32(fd, p + 4));
		else addck(f, r32(fd, p), p + 8, r32(fd, p + 4), KEYF);
	}
}
static void strl(Obj *f, int fh, int fd, int64_t a, int64_t b)
{
	int h = snew(fh, NULL);
	if (!h || f->ns >= SMAX) { hfree(h); return; }
	Obj *s = H[h];
	s->refs = 0; f->st[f->ns++] = h;
	EACH(p, a, b) {
		uint32_t id = r32(fd, p), sz = r32(fd, p + 4);
		uint8_t *m = calloc(1, sz + 64);
		if (!m || pread(fd, m, sz, p + 8) < 0) { free(m); continue; }
		if (id == FCC('s', 't', 'r', 'h')) {
			STRH *t = (STRH *)m;
			SI si = { t->type, t->handler, t->flags, 0, t->prio, t->lang, t->scale, t->rate, t->start, t->length, t->init, t->bufsize, t->quality, t->ss, { t->rc[0], t->rc[1], t->rc[2], t->rc[3] } };
			s->si = si;
		} else if (id == FCC('s', 't', 'r', 'f')) setfmt(s, m, sz);
		else if (id == FCC('s', 't', 'r', 'n')) for (int i = 0; i < 63 && m[i]; i++) s->si.name[i] = m[i];
		free(m);
	}
}
static int load(Obj *f, int fh)
{
	int fd = H[f->rsrc]->fd;
	int64_t end = lseek(fd, 0, SEEK_END), movi = 0, mend = 0, idx = 0, ni = 0;
	if (r32(fd, 0) != FCC('R', 'I', 'F', 'F') || r32(fd, 8) != FCC('A', 'V', 'I', ' ')) return E_BADFMT;
	if (end > 8 + (int64_t)r32(fd, 4)) end = 8 + (int64_t)r32(fd, 4);
	EACH(p, 12, end) {
		uint32_t id = r32(fd, p), t = r32(fd, p + 8);
		if (id == LIST && t == FCC('h', 'd', 'r', 'l')) {
			EACH(q, p + 12, p + 8 + r32(fd, p + 4))
				if (r32(fd, q) == LIST && r32(fd, q + 8) == FCC('s', 't', 'r', 'l')) strl(f, fh, fd, q + 12, q + 8 + r32(fd, q + 4));
		} else if (id == LIST && t == FCC('m', 'o', 'v', 'i')) { movi = p + 8; mend = p + 8 + r32(fd, p + 4); }
		else if (id == FCC('i', 'd', 'x', '1')) { idx = p + 8; ni = r32(fd, p + 4) / 16; }
	}
	if (!f->ns || !movi) return E_BADFMT;
	if (!ni) { scan(f, fd, movi + 4, mend); return 0; }
	uint32_t *e = malloc(ni * 16);
	if (!e) return E_MEM;
	if (pread(fd, e, ni * 16, idx) != ni * 16) { free(e); return E_READ; }
	int64_t base = -1;
	for (int64_t i = 0; i < ni; i++) {
		if (e[i * 4 + 1] & 1) continue;
		if (base < 0) base = r32(fd, movi + e[i * 4 + 2]) == e[i * 4] ? movi : 0;
		addck(f, e[i * 4], base + e[i * 4 + 2] + 8, e[i * 4 + 3], e[i * 4 + 1]);
	}
	free(e);
	return 0;
}

/* ---- writing a RIFF AVI: headers, interleaved 'movi' chunks (audio in pieces of up to 1 s), 'idx1' ---- */
static void put4(FILE *f, uint32_t v) { fwrite(&v, 4, 1, f); }
static int save(const char *path, Obj **s, int n)
{
	char tmp[4200];
	snprintf(tmp, sizeof tmp, "%s.~tmp", path);
	FILE *f = fopen(tmp, "wb");
	if (!f) return E_OPEN;
	long hs = 12 + 12 + 64, ni = 0, ci = 0;
	int k, ri[SMAX] = { 0 }, err = 0;
	uint32_t ro[SMAX] = { 0 }, mb[SMAX] = { 0 }, *idx = NULL, maxb = 0;
	double pos[SMAX] = { 0 }, by = 0;
	uint8_t *buf = NULL;
	size_t bsz = 0;
	Obj *v = NULL;
	for (k = 0; k < n; k++) { hs += 12 + 64 + 8 + ((s[k]->fmtlen + 1) & ~1); if (!v && s[k]->si.type == VIDS) v = s[k]; }
	fseek(f, hs, SEEK_SET);
	put4(f, LIST); put4(f, 0); put4(f, FCC('m', 'o', 'v', 'i'));
	for (;;) {
		int b = -1;
		double bt = 0;
		for (k = 0; k < n; k++)
			if (ri[k] < s[k]->n) {
				double t = pos[k] * (s[k]->si.scale ? s[k]->si.scale : 1) / (s[k]->si.rate ? s[k]->si.rate : 1);
				if (b < 0 || t < bt) b = k, bt = t;
			}
		if (b < 0) break;
		Obj *o = s[b];
		Ref *r = &o->r[ri[b]];
		uint32_t take = r->len - ro[b], ss = o->si.ss, tw;
		if (ss) {
			uint32_t lim = o->si.rate / (o->si.scale ? o->si.scale : 1) * ss;
			if (lim < ss) lim = ss;
			if (take > lim) take = lim;
			pos[b] += take / ss;
		} else pos[b]++;
		if (ni >= ci) { ci = ci * 2 + 256; uint32_t *x = realloc(idx, ci * 16); if (!x) { err = E_MEM; break; } idx = x; }
		if (take + 1 > bsz) { bsz = take + 1; uint8_t *x = realloc(buf, bsz); if (!x) { err = E_MEM; break; } buf = x; }
		tw = o->si.type == VIDS ? (rawvid(o) ? FCC(0, 0, 'd', 'b') : FCC(0, 0, 'd', 'c')) : o->si.type == AUDS ? FCC(0, 0, 'w', 'b') : o->si.type == FCC('t', 'x', 't', 's') ? FCC(0, 0, 't', 'x') : FCC(0, 0, 'd', 'c');
		idx[ni * 4] = FCC('0' + b / 10, '0' + b % 10, 0, 0) | tw;
		idx[ni * 4 + 1] = r->flags; idx[ni * 4 + 2] = ftell(f) - (hs + 8); idx[ni * 4 + 3] = take;
		put4(f, idx[ni++ * 4]); put4(f, take);
		if (rdr(r, ro[b], buf, take)) err = E_READ;
		buf[take] = 0;
		fwrite(buf, 1, take + (take & 1), f);
		if (take > mb[b]) mb[b] = take;
		if ((ro[b] += take) >= r->len) ri[b]++, ro[b] = 0;
	}
	long mend = ftell(f);
	put4(f, FCC('i', 'd', 'x', '1')); put4(f, ni * 16);
	if (ni) fwrite(idx, 16, ni, f);
	long end = ftell(f);
	for (k = 0; k < n; k++) { by += bps(s[k], mb[k]); if (mb[k] > maxb) maxb = mb[k]; }
	uint32_t w = 0, h = 0;
	if (v) dims(v, &w, &h);
	uint32_t av[14] = { v && v->si.rate ? (uint32_t)(1e6 * v->si.scale / v->si.rate) : 0, (uint32_t)by, 0, 0x10 | (n > 1 ? 0x100 : 0), v ? (uint32_t)slen(v) : 0, 0, n, maxb, w, h };
	fseek(f, 0, SEEK_SET);
	put4(f, FCC('R', 'I', 'F', 'F')); put4(f, end - 8); put4(f, FCC('A', 'V', 'I', ' '));
	put4(f, LIST); put4(f, hs - 20); put4(f, FCC('h', 'd', 'r', 'l'));
	put4(f, FCC('a', 'v', 'i', 'h')); put4(f, 56); fwrite(av, 4, 14, f);
	for (k = 0; k < n; k++) {
		SI *i = &s[k]->si;
		int fl = (s[k]->fmtlen + 1) & ~1;
		STRH t = { i->type, i->handler, i->flags, i->prio, i->lang, 0, i->scale, i->rate, i->start, (uint32_t)slen(s[k]), mb[k], i->quality, i->ss, { i->rc[0], i->rc[1], i->rc[2], i->rc[3] } };
		put4(f, LIST); put4(f, 4 + 64 + 8 + fl); put4(f, FCC('s', 't', 'r', 'l'));
		put4(f, FCC('s', 't', 'r', 'h')); put4(f, 56); fwrite(&t, 56, 1, f);
		put4(f, FCC('s', 't', 'r', 'f')); put4(f, s[k]->fmtlen);
		if (s[k]->fmtlen) fwrite(s[k]->fmt, 1, s[k]->fmtlen, f);
		if (fl > s[k]->fmtlen) fputc(0, f);
	}
	fseek(f, hs + 4, SEEK_SET); put4(f, mend - hs - 8);
	if (ferror(f)) err = E_WRITE;
	if (fclose(f) && !err) err = E_WRITE;
	free(idx); free(buf);
	if (!err && rename(tmp, path)) err = E_WRITE;
	if (err) unlink(tmp);
	return err;
}

/* ---- files ---- */
static void dropload(Obj *f)
{
	for (int i = 0; i < f->nload; i++) disown(f->st[i]);
	memmove(f->st, f->st + f->nload, (f->ns - f->nload) * sizeof(int));
	f->ns -= f->nload; f->nload = 0;
}
static void fclose_(int h)
{
	Obj *f = H[h], *ss[SMAX];
	int n = 0;
	for (int i = 0; i < f->ns; i++) if ((ss[n] = S(f->st[i]))) n++;
	if (f->dirty && (f->mode & 3) && save(f->path, ss, n)) fprintf(stderr, "avifil32: cannot write %s\n", f->path);
	for (int i = 0; i < f->ns; i++) if (f->virt) srel(f->st[i]); else disown(f->st[i]);
	if (f->rsrc) srcdec(f->rsrc, 1);
	if (f->spool) srcdec(f->spool, 1);
	free(f->path); hfree(h);
}
/* OF_CREATE makes a new file; an existing AVI opened with it keeps its streams until a stream of a type
   it already has is created, so a finished video can take an audio stream */
static int openf(int *pp, char *path, int mode)
{
	int h = hnew(KFILE), fd, e = 0;
	*pp = 0;
	if (!h) { free(path); return E_MEM; }
	Obj *f = H[h];
	f->path = path; f->mode = mode;
	if (mode & OF_CREATE) {
		if ((fd = open(path, O_WRONLY | O_CREAT, 0666)) < 0) e = E_OPEN; else close(fd);
		f->dirty = 1;
	}
	if (!e && (fd = open(path, O_RDONLY)) >= 0) {
		f->rsrc = srcnew(fd);
		e = load(f, h);
		f->nload = f->ns;
		if (e && (mode & OF_CREATE)) { dropload(f); e = 0; }
	} else if (!e && !(mode & OF_CREATE)) e = E_OPEN;
	if (!e && (mode & 3)) {
		char sp[4200];
		snprintf(sp, sizeof sp, "%s.~spool", path);
		if ((fd = open(sp, O_RDWR | O_CREAT | O_TRUNC, 0600)) < 0) e = E_OPEN;
		else { unlink(sp); f->spool = srcnew(fd); }
	}
	if (e) { f->dirty = 0; fclose_(h); return e; }
	*pp = h;
	return 0;
}

static char *u8(const uint16_t *w)
{
	size_t n = 0;
	while (w[n]) n++;
	char *s = malloc(n * 3 + 1), *o = s;
	for (size_t i = 0; s && i < n; i++) {
		uint32_t c = w[i];
		if (c >= 0xd800 && c < 0xdc00 && w[i + 1] >= 0xdc00 && w[i + 1] < 0xe000) c = 0x10000 + ((c - 0xd800) << 10) + (w[++i] - 0xdc00);
		if (c < 0x80) *o++ = c;
		else if (c < 0x800) { *o++ = 0xc0 | c >> 6; *o++ = 0x80 | (c & 63); }
		else if (c < 0x10000) { *o++ = 0xe0 | c >> 12; *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
		else { *o++ = 0xf0 | c >> 18; *o++ = 0x80 | (c >> 12 & 63); *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
	}
	if (s) *o = 0;
	return s;
}

void AVIFileInit(void) {}
void AVIFileExit(void) {}
int AVIFileOpen(int *pp, const char *file, int mode, void *clsid) { return openf(pp, fixpath(file), mode); }
int AVIFileOpenW(int *pp, const uint16_t *file, int mode, void *clsid)
{
	char *s = u8(file), *p = fixpath(s);
	free(s);
	return openf(pp, p, mode);
}
uint32_t AVIFileRelease(intptr_t pf)
{
	Obj *f = get(pf, KFILE);
	if (!f) return 0;
	if (--f->refs > 0) return f->refs;
	fclose_((int)pf);
	return 0;
}
int AVIFileInfo(intptr_t pf, void *pfi, int size)
{
	Obj *f = get(pf, KFILE);
	struct { uint32_t v[11]; char t[64]; } fi = { { 0 }, "AVI File" };
	if (!f) return E_BADH;
	fi.v[1] = 0x10; fi.v[2] = 1 | 0x10 | (f->mode & 3 ? 2 : 0); fi.v[3] = f->ns;
	for (int i = 0; i < f->ns; i++) {
		Obj *s = S(f->st[i]);
		if (!s) continue;
		fi.v[0] += bps(s, maxlen(s));
		if (maxlen(s) > fi.v[4]) fi.v[4] = maxlen(s);
		if (s->si.type == VIDS && !fi.v[8]) { dims(s, &fi.v[5], &fi.v[6]); fi.v[7] = s->si.scale; fi.v[8] = s->si.rate; fi.v[9] = slen(s); fi.v[10] = s->si.edits; }
	}
	memcpy(pfi, &fi, size < (int)sizeof fi ? size : (int)sizeof fi);
	return 0;
}
int AVIFileGetStream(intptr_t pf, intptr_t *pp, uint32_t type, int n)
{
	Obj *f = get(pf, KFILE);
	*pp = 0;
	if (!f) return E_BADH;
	for (int i = 0; i < f->ns; i++) {
		Obj *s = S(f->st[i]);
		if (s && (!type || s->si.type == type) && n-- == 0) { H[f->st[i]]->refs++; *pp = f->st[i]; return 0; }
	}
	return E_NODATA;
}
int AVIFileCreateStream(intptr_t pf, intptr_t *pp, const SI *si)
{
	Obj *f = get(pf, KFILE);
	*pp = 0;
	if (!f) return E_BADH;
	if (!(f->mode & 3) || f->virt) return E_RO;
	if (f->mode & OF_CREATE)
		for (int i = 0; i < f->nload; i++) if (H[f->st[i]]->si.type == si->type) { dropload(f); break; }
	int h = f->ns < SMAX ? snew((int)pf, si) : 0;
	if (!h) return E_MEM;
	H[h]->si.length = 0;
	f->st[f->ns++] = h; f->dirty = 1;
	*pp = h;
	return 0;
}
int AVIMakeFileFromStreams(intptr_t *pp, int n, const intptr_t *st)
{
	int h = hnew(KFILE);
	*pp = 0;
	if (!h) return E_MEM;
	H[h]->virt = 1;
	for (int i = 0; i < n && i < SMAX; i++) {
		if (!get(st[i], KSTRM)) { fclose_(h); return E_BADH; }
		H[(int)st[i]]->refs++; H[h]->st[H[h]->ns++] = (int)st[i];
	}
	*pp = h;
	return 0;
}

uint32_t AVIStreamRelease(intptr_t p) { return srel(p); }
int AVIStreamStart(intptr_t p) { Obj *s = S(p); return s ? (int)s->si.start : -1; }
int AVIStreamLength(intptr_t p) { Obj *s = S(p); return s ? (int)slen(s) : -1; }
int AVIStreamInfo(intptr_t p, SI *psi, int size)
{
	Obj *s = S(p);
	if (!s) return E_BADH;
	SI t = s->si;
	t.length = slen(s);
	if (!t.bufsize) t.bufsize = maxlen(s);
	memcpy(psi, &t, size < (int)sizeof t ? size : (int)sizeof t);
	return 0;
}
int AVIStreamReadFormat(intptr_t p, int pos, void *fmt, int *cb)
{
	Obj *s = S(p);
	if (!s) return E_BADH;
	if (NUL(cb)) return E_BADPARAM;
	if (NUL(fmt)) { *cb = s->fmtlen; return 0; }
	int small = *cb < s->fmtlen;
	memcpy(fmt, s->fmt, small ? *cb : s->fmtlen);
	*cb = s->fmtlen;
	return small ? E_SMALL : 0;
}
int AVIStreamSetFormat(intptr_t p, int pos, const void *fmt, int cb)
{
	Obj *c = get(p, KSTRM), *s = S(p), *f = s ? get(s->owner, KFILE) : NULL;
	if (!s) return E_BADH;
	if (!f || !(f->mode & 3)) return s->edit ? E_UNSUP : E_RO;
	f->dirty = 1;
	if (!c->comp) return setfmt(s, fmt, cb);
	/* a compressed stream takes the frames' format (uncompressed 24 or 32 bits) and gives its stream the IYUV one
	   and handler */
	const BIH *b = fmt;
	if (NUL(fmt) || cb < 40 || b->comp || (b->bits != 24 && b->bits != 32)) return E_BADFMT;
	BIH y = { 40, b->w, abs(b->h), 1, 12, IYUV, ysize(b->w, abs(b->h)), 0, 0, 0, 0 };
	int e = setfmt(c, fmt, 40);
	s->si.handler = IYUV;
	return e ? e : setfmt(s, &y, 40);
}
int AVIStreamRead(intptr_t p, int start, int n, void *buf, int cb, int *pb, int *ps)
{
	Obj *s = S(p);
	long pos, len, bytes = 0, got = 0;
	if (!s) return E_BADH;
	pos = start - (long)s->si.start; len = slen(s);
	if (pos < 0 || pos >= len) { if (!NUL(pb)) *pb = 0; if (!NUL(ps)) *ps = 0; return E_NODATA; }
	if (!s->si.ss) {
		Ref *r = &s->r[pos];
		bytes = r->len; got = 1;
		if (!NUL(buf) && cb < (long)r->len) return E_SMALL;
		if (!NUL(buf) && rdr(r, 0, buf, r->len)) return E_READ;
	} else {
		int k;
		if (n > len - pos) n = len - pos;
		if (!NUL(buf) && n > cb / (long)s->si.ss) n = cb / s->si.ss;
		Ref *a = range(s, pos, n, &k);
		if (!a) return E_MEM;
		for (int i = 0; i < k; bytes += a[i++].len)
			if (!NUL(buf) && rdr(&a[i], 0, (uint8_t *)buf + bytes, a[i].len)) { free(a); return E_READ; }
		free(a);
		got = bytes / s->si.ss;
	}
	if (!NUL(pb)) *pb = bytes;
	if (!NUL(ps)) *ps = got;
	return 0;
}
int AVIStreamWrite(intptr_t p, int start, int n, const void *buf, int cb, int flags, int *psw, int *pbw)
{
	Obj *c = get(p, KSTRM), *s = S(p), *f = s ? get(s->owner, KFILE) : NULL;
	if (!s) return E_BADH;
	if (!f || !(f->mode & 3)) return s->edit ? E_UNSUP : E_RO;
	uint8_t *yuv = NULL;
	if (c->comp && !(buf = yuv = toyuv(c, buf, &cb))) return E_BADFMT;
	Obj *sp = H[f->spool];
	int64_t off = lseek(sp->fd, 0, SEEK_END);
	int bad = cb < 0 || (cb && write(sp->fd, buf, cb) != cb);
	free(yuv);
	if (bad) return E_WRITE;
	Ref r = { f->spool, (uint32_t)cb, (uint32_t)flags | KEYF, off };
	long pos = start - (long)s->si.start;
	if (!s->si.ss && pos >= 0 && pos < s->n) { H[f->spool]->refs++; srcdec(s->r[pos].src, 1); s->r[pos] = r; }
	else {
		Ref z = { f->spool, 0, 0, off };
		while (!s->si.ss && pos > s->n) if (!radd(s, s->n, &z, 1)) return E_MEM;
		if (!radd(s, s->n, &r, 1)) return E_MEM;
	}
	f->dirty = 1;
	if (!NUL(psw)) *psw = s->si.ss ? cb / s->si.ss : 1;
	if (!NUL(pbw)) *pbw = cb;
	return 0;
}
int AVIMakeCompressedStream(intptr_t *pp, intptr_t src, const uint32_t *opt, void *clsid)
{
	Obj *s = S(src);
	*pp = 0;
	if (!s) return E_BADH;
	int yuv = !NUL(opt) && (opt[1] | 0x20202020) == FCC('i', 'y', 'u', 'v') && s->si.type == VIDS && rawvid(s);
	if (!NUL(opt) && !yuv && !codecok(opt[1], s)) return E_NOCOMP;
	int h = hnew(KSTRM);
	if (!h) return E_MEM;
	H[h]->base = (int)src; H[(int)src]->refs++; H[h]->comp = yuv ? IYUV : 0;
	*pp = h;
	return 0;
}
/* the dialog: returns as when the user cancels */
intptr_t AVISaveOptions(intptr_t hwnd, unsigned flags, int n, void *st, void *opts) { return 0; }
int AVISaveOptionsFree(int n, void *opts) { return 0; }
int AVISaveV(const char *file, void *clsid, void *cb, int n, const intptr_t *st, uint32_t **opts)
{
	Obj *ss[SMAX];
	n = (short)n;
	if (NUL(file) || NUL(st) || n < 1 || n > SMAX) return E_BADPARAM;
	/* plpOptions is an array of pointers (one AVICOMPRESSOPTIONS itself is taken too); options whose
	   fccType is not the stream's type are not options for it: that stream is saved as it is */
	uint32_t t = NUL(opts) ? 0 : *(uint32_t *)opts;
	int direct = t == VIDS || t == AUDS || t == FCC('t', 'x', 't', 's') || t == FCC('m', 'i', 'd', 's');
	for (int i = 0; i < n; i++) {
		uint32_t *o = NUL(opts) ? NULL : direct ? (i ? NULL : (uint32_t *)opts) : opts[i];
		if (!(ss[i] = S(st[i]))) return E_BADH;
		if (!NUL(o) && o[0] == ss[i]->si.type && !codecok(o[1], ss[i])) return E_NOCOMP;
	}
	char *path = fixpath(file);
	int e = path ? save(path, ss, n) : E_MEM;
	free(path);
	return e;
}

/* ---- frames: a packed DIB (header, palette, bottom-up pixels) in memory below 2 GB, as callers hold it in an int;
   with no wanted format, 24/32-bit frames come as they are and others (IYUV too) as 24 bits ---- */
static void *lowmem(size_t n)
{
	for (uintptr_t a = 0x10000000; a + n < 0x80000000u; a += 0x1000000) {
		void *p = mmap((void *)a, n, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
		if (p == MAP_FAILED) continue;
		if ((uintptr_t)p == a) return p;
		munmap(p, n);
	}
	return NULL;
}
intptr_t AVIStreamGetFrameOpen(intptr_t p, const BIH *want)
{
	Obj *s = S(p);
	if (!s || s->si.type != VIDS || s->fmtlen < 40 || !(rawvid(s) || yuvvid(s))) return 0;
	BIH *b = (BIH *)s->fmt;
	int ok = (uintptr_t)want > 0xffff, bits = ok && want->bits ? want->bits : b->bits >= 24 ? b->bits : 24, h = abs(b->h);
	if ((ok && want->comp) || ((bits != b->bits || yuvvid(s)) && bits != 24 && bits != 32)) return 0;
	uint32_t pal = 0;
	if (bits <= 8) {
		int avail = s->fmtlen - (int)b->size;
		pal = (b->used ? b->used : 1u << bits) * 4;
		if ((int)pal > avail) pal = avail > 0 ? avail : 0;
	}
	size_t sz = 40 + pal + (size_t)stride(b->w, bits) * h;
	int g = hnew(KGF);
	if (!g) return 0;
	Obj *o = H[g];
	o->fmt = calloc(1, s->fmtlen + 1024); o->tmp = malloc((yuvvid(s) ? ysize(b->w, h) : (size_t)stride(b->w, b->bits) * h) + 1); o->out = lowmem(sz);
	if (!o->fmt || !o->tmp || !o->out) { free(o->fmt); free(o->tmp); if (o->out) munmap(o->out, sz); hfree(g); return 0; }
	memcpy(o->fmt, s->fmt, s->fmtlen);
	BIH d = { 40, b->w, h, 1, (uint16_t)bits, 0, stride(b->w, bits) * h, 0, 0, pal / 4, 0 };
	*o->out = d;
	memcpy((uint8_t *)o->out + 40, s->fmt + b->size, pal);
	o->outsz = sz; o->bits = bits; o->gs = (int)p; H[(int)p]->refs++;
	return g;
}
intptr_t AVIStreamGetFrame(intptr_t pg, int pos)
{
	Obj *g = get(pg, KGF), *s = g ? S(g->gs) : NULL;
	if (!s) return 0;
	long i = pos - (long)s->si.start;
	if (i < 0 || i >= s->n) return 0;
	BIH *b = (BIH *)g->fmt;
	const uint8_t *pal = g->fmt + b->size;
	int h = abs(b->h), bits = b->bits, m565 = bits == 16 && b->comp == 3 && *(uint32_t *)(g->fmt + 44) == 0x7e0;
	uint32_t ss = stride(b->w, bits), sd = stride(b->w, g->bits), n = b->comp == IYUV ? ysize(b->w, h) : ss * h;
	uint8_t *dst = (uint8_t *)g->out + 40 + g->out->used * 4;
	Ref *r = &s->r[i];
	if (!r->len) return (intptr_t)g->out; /* an empty chunk repeats the previous frame */
	rdr(r, 0, g->tmp, r->len < n ? r->len : n);
	for (int y = 0; y < h; y++) {
		const uint8_t *sr = g->tmp + (size_t)ss * (b->h < 0 ? h - 1 - y : y);
		uint8_t *dr = dst + (size_t)sd * y;
		if (g->bits == bits) { memcpy(dr, sr, ss); continue; }
		memset(dr, 0, sd);
		for (int x = 0; x < b->w; x++) {
			uint8_t *o = dr + x * (g->bits / 8);
			uint32_t v;
			if (b->comp == IYUV) yuvpix(o, g->tmp, b->w, h, x, h - 1 - y);
			else if (bits == 24 || bits == 32) memcpy(o, sr + x * (bits / 8), 3);
			else if (bits == 16) {
				v = sr[2 * x] | sr[2 * x + 1] << 8;
				o[0] = (v & 31) << 3;
				o[1] = m565 ? (v >> 5 & 63) << 2 : (v >> 5 & 31) << 3;
				o[2] = m565 ? (v >> 11) << 3 : (v >> 10 & 31) << 3;
			} else {
				v = bits == 8 ? sr[x] : bits == 4 ? sr[x / 2] >> (x & 1 ? 0 : 4) & 15 : sr[x / 8] >> (7 - x % 8) & 1;
				memcpy(o, pal + 4 * v, 3);
			}
		}
	}
	return (intptr_t)g->out;
}
int AVIStreamGetFrameClose(intptr_t pg)
{
	Obj *g = get(pg, KGF);
	if (!g) return E_BADH;
	munmap(g->out, g->outsz); free(g->tmp); free(g->fmt);
	srel(g->gs); hfree((int)pg);
	return 0;
}

/* ---- edit streams: lists of chunk references ---- */
static int mkedit(const Obj *src)
{
	int h = hnew(KSTRM);
	if (h) { H[h]->edit = 1; if (src) { H[h]->si = src->si; if (src->fmt) setfmt(H[h], src->fmt, src->fmtlen); } }
	return h;
}
int CreateEditableStream(intptr_t *pp, intptr_t src)
{
	Obj *s = NUL(src) ? NULL : S(src);
	if (!NUL(src) && !s) return E_BADH;
	int h = mkedit(s);
	if (!h) return E_MEM;
	if (s && s->n && !radd(H[h], 0, s->r, s->n)) { srel(h); return E_MEM; }
	*pp = h;
	return 0;
}
static int cutcopy(intptr_t p, int *st, int *len, intptr_t *res, int cut)
{
	Obj *s = get(p, KSTRM);
	if (!s) return E_BADH;
	if (!s->edit) return E_UNSUP;
	long l = slen(s), a = *st - (long)s->si.start, n = *len;
	if (a < 0) a = 0;
	if (a > l) a = l;
	if (n < 0 || a + n > l) n = l - a;
	int h = mkedit(s), k;
	Ref *r = range(s, a, n, &k);
	if (!h || !r || (k && !radd(H[h], 0, r, k))) { free(r); srel(h); return E_MEM; }
	free(r);
	H[h]->si.start = 0;
	if (cut) { int i0 = split(s, a), i1 = split(s, a + n); rdel(s, i0, i1 - i0); s->si.edits++; }
	*st = a + s->si.start; *len = n;
	if (!NUL(res)) *res = h; else srel(h);
	return 0;
}
int EditStreamCut(intptr_t p, int *st, int *len, intptr_t *res) { return cutcopy(p, st, len, res, 1); }
int EditStreamCopy(intptr_t p, int *st, int *len, intptr_t *res) { return cutcopy(p, st, len, res, 0); }
int EditStreamPaste(intptr_t p, int *pos, int *len, intptr_t src, int st, int n)
{
	Obj *d = get(p, KSTRM), *s = S(src);
	if (!d || !s) return E_BADH;
	if (!d->edit) return E_UNSUP;
	if (!d->fmt) { d->si = s->si; d->si.start = 0; setfmt(d, s->fmt, s->fmtlen); }
	else if (d->si.type != s->si.type || memcmp(d->fmt, s->fmt, d->fmtlen < 16 || s->fmtlen < 16 ? 0 : 16)) return E_UNSUP;
	long l = slen(s), a = st - (long)s->si.start, at = *pos - (long)d->si.start, dl = slen(d);
	if (a < 0) a = 0;
	if (a > l) a = l;
	if (n < 0 || a + n > l) n = l - a;
	if (at < 0) at = 0;
	if (at > dl) at = dl;
	int k, i = split(d, at);
	Ref *r = range(s, a, n, &k);
	if (!r || (k && !radd(d, i, r, k))) { free(r); return E_MEM; }
	free(r);
	d->si.edits++;
	*pos = at + d->si.start; *len = n;
	return 0;
}
int EditStreamSetInfo(intptr_t p, const SI *si, int size)
{
	Obj *s = get(p, KSTRM);
	if (!s) return E_BADH;
	if (!s->edit) return E_UNSUP;
	if (size < (int)sizeof(SI)) return E_BADSIZE;
	s->si.prio = si->prio; s->si.lang = si->lang; s->si.quality = si->quality;
	if (si->scale && si->rate) { s->si.scale = si->scale; s->si.rate = si->rate; }
	memcpy(s->si.rc, si->rc, sizeof si->rc); memcpy(s->si.name, si->name, sizeof si->name);
	s->si.edits++;
	return 0;
}
