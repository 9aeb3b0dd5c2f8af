/*
 * winmm.dll の代わり (stand-in for the Windows sound device, winmm.dll) - Linux/Mono 用
 *
 * このソフトが呼ぶ waveOut* / waveIn* だけを持つ。サウンドデバイスの代わりにファイルを使う:
 *   WINMM_STUB_OUT : waveOut で再生したデータ (waveOutOpen の形式のまま, ヘッダなし) をこのファイルの末尾に追記する
 *   WINMM_STUB_IN  : waveIn はこのファイルの音声で録音バッファを埋める (.wav なら data チャンク, それ以外は生データ)。
 *                    ファイルの終わりから先は無音。
 * 変数が無いときは、そのデバイスは無い (MMSYSERR_NODRIVER)。
 * バッファは実時間 (nAvgBytesPerSec) で消費し、終わったバッファに WHDR_DONE を立ててコールバック
 * (WOM_DONE / WIM_DATA) を呼ぶ。waveXReset は残りのバッファをすぐ返し、位置を 0 に戻す。
 * WAVEHDR は呼び出し側 (SoundLogic/WAVEHDR.cs) の並びに合わせている。
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <time.h>
#include <errno.h>

typedef struct {
	void *lpData;
	uint32_t dwBufferLength;
	uint32_t dwBytesRecorded;
	uintptr_t dwUser;
	uint32_t dwFlags;
	uint32_t dwLoops;
	void *lpNext;
	uintptr_t reserved;
} WAVEHDR;

typedef struct {
	uint16_t wFormatTag;
	uint16_t nChannels;
	uint32_t nSamplesPerSec;
	uint32_t nAvgBytesPerSec;
	uint16_t nBlockAlign;
	uint16_t wBitsPerSample;
	uint16_t cbSize;
} WAVEFORMATEX;

typedef struct {
	uint32_t wType;
	uint32_t u;
} MMTIME;

typedef void (*WAVEPROC)(void *h, int msg, void *inst, uint32_t p1, uint32_t p2);

enum { MMSYSERR_NOERROR = 0, MMSYSERR_BADDEVICEID = 2, MMSYSERR_INVALHANDLE = 5, MMSYSERR_NODRIVER = 6,
	MMSYSERR_INVALPARAM = 11, WAVERR_BADFORMAT = 32, WAVERR_STILLPLAYING = 33, WAVERR_UNPREPARED = 34 };
enum { WHDR_DONE = 1, WHDR_PREPARED = 2, WHDR_INQUEUE = 0x10 };
enum { WOM_OPEN = 0x3BB, WOM_CLOSE = 0x3BC, WOM_DONE = 0x3BD, WIM_OPEN = 0x3BE, WIM_CLOSE = 0x3BF, WIM_DATA = 0x3C0 };
enum { TIME_MS = 1, TIME_SAMPLES = 2, TIME_BYTES = 4 };
#define QMAX 64

typedef struct {
	int in;
	WAVEFORMATEX fmt;
	WAVEPROC cb;
	void *inst;
	FILE *fp;
	pthread_t th;
	pthread_mutex_t mu;
	pthread_cond_t cv;
	WAVEHDR *q[QMAX];
	int qn;
	int busy;       /* 先頭バッファを処理中 */
	int started;    /* waveIn: waveInStart 済み */
	int reset;
	int quit;
	uint64_t pos;   /* 返し終えたバイト数 */
	double t0;      /* pos = 0 にあたる時刻 */
} DEV;

static double now(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void wait_until(DEV *d, double t)
{
	struct timespec rt;
	clock_gettime(CLOCK_REALTIME, &rt);
	double dt = t - now();
	if (dt <= 0)
		return;
	long ns = rt.tv_nsec + (long)((dt - (long)dt) * 1e9);
	rt.tv_sec += (long)dt + ns / 1000000000L;
	rt.tv_nsec = ns % 1000000000L;
	pthread_cond_timedwait(&d->cv, &d->mu, &rt);
}

/* 今のデバイス位置 (バイト, ブロック単位) */
static uint64_t position(DEV *d)
{
	uint64_t p = d->pos;
	if (d->busy && (!d->in || d->started)) {
		double e = (now() - d->t0) * d->fmt.nAvgBytesPerSec;
		uint64_t b = e > 0 ? (uint64_t)e : 0;
		uint64_t end = d->pos + d->q[0]->dwBufferLength;
		p = b < d->pos ? d->pos : (b > end ? end : b);
	}
	return p - p % d->fmt.nBlockAlign;
}

/* 録音: 入力ファイルから n バイト, ファイルの終わりから先は無音 */
static void fill_input(DEV *d, unsigned char *buf, uint32_t n)
{
	size_t r = d->fp ? fread(buf, 1, n, d->fp) : 0;
	int silence = d->fmt.wFormatTag == 7 ? 0xFF : (d->fmt.wBitsPerSample == 8 ? 0x80 : 0);
	memset(buf + r, silence, n - r);
}

static void *worker(void *arg)
{
	DEV *d = arg;
	pthread_mutex_lock(&d->mu);
	while (!d->quit) {
		if (d->qn == 0 || (d->in && !d->started && !d->reset)) {
			pthread_cond_wait(&d->cv, &d->mu);
			continue;
		}
		WAVEHDR *h = d->q[0];
		d->busy = 1;
		double end = d->t0 + (double)(d->pos + h->dwBufferLength) / d->fmt.nAvgBytesPerSec;
		while (!d->reset && !d->quit && now() < end)
			wait_until(d, end);
		uint32_t n = (uint32_t)(position(d) - d->pos);
		if (!d->reset)
			n = h->dwBufferLength;
		pthread_mutex_unlock(&d->mu);
		if (d->in) {
			fill_input(d, h->lpData, n);
			h->dwBytesRecorded = n;
		} else if (n > 0) {
			fwrite(h->lpData, 1, n, d->fp);
			fflush(d->fp);
		}
		pthread_mutex_lock(&d->mu);
		memmove(d->q, d->q + 1, sizeof(d->q[0]) * --d->qn);
		d->busy = 0;
		d->pos += n;
		h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
		pthread_mutex_unlock(&d->mu);
		if (d->cb)
			d->cb(d, d->in ? WIM_DATA : WOM_DONE, d->inst, (uint32_t)(uintptr_t)h, 0);
		pthread_mutex_lock(&d->mu);
		pthread_cond_broadcast(&d->cv);
	}
	pthread_mutex_unlock(&d->mu);
	return NULL;
}

static int dev_open(int in, DEV **ph, int id, WAVEFORMATEX *fmt, WAVEPROC cb, void *inst)
{
	const char *file = getenv(in ? "WINMM_STUB_IN" : "WINMM_STUB_OUT");
	if (ph == NULL || fmt == NULL)
		return MMSYSERR_INVALPARAM;
	if (id != -1 && id != 0)
		return MMSYSERR_BADDEVICEID;
	if (file == NULL || *file == '\0')
		return MMSYSERR_NODRIVER;
	if ((fmt->wFormatTag != 1 && fmt->wFormatTag != 7) || fmt->nAvgBytesPerSec == 0 || fmt->nBlockAlign == 0)
		return WAVERR_BADFORMAT;
	FILE *fp = fopen(file, in ? "rb" : "ab");
	if (fp == NULL)
		return MMSYSERR_NODRIVER;
	if (in) {
		/* .wav なら形式を確かめて data チャンクまで進む */
		unsigned char h[12], c[8], f[16];
		if (fread(h, 1, 12, fp) == 12 && memcmp(h, "RIFF", 4) == 0 && memcmp(h + 8, "WAVE", 4) == 0) {
			int ok = 0;
			while (fread(c, 1, 8, fp) == 8) {
				uint32_t size = c[4] | c[5] << 8 | c[6] << 16 | (uint32_t)c[7] << 24;
				if (memcmp(c, "data", 4) == 0) {
					ok = 1;
					break;
				}
				if (memcmp(c, "fmt ", 4) == 0 && size >= 16 && fread(f, 1, 16, fp) == 16) {
					if ((f[0] | f[1] << 8) != fmt->wFormatTag || (f[2] | f[3] << 8) != fmt->nChannels
						|| (f[4] | f[5] << 8 | f[6] << 16 | (uint32_t)f[7] << 24) != fmt->nSamplesPerSec
						|| (f[14] | f[15] << 8) != fmt->wBitsPerSample)
						break;
					size -= 16;
				}
				fseek(fp, size + (size & 1), SEEK_CUR);
			}
			if (!ok) {
				fclose(fp);
				return WAVERR_BADFORMAT;
			}
		} else {
			rewind(fp);
		}
	}
	DEV *d = calloc(1, sizeof(DEV));
	d->in = in;
	d->fmt = *fmt;
	d->cb = cb;
	d->inst = inst;
	d->fp = fp;
	pthread_mutex_init(&d->mu, NULL);
	pthread_cond_init(&d->cv, NULL);
	pthread_create(&d->th, NULL, worker, d);
	*ph = d;
	if (cb)
		cb(d, in ? WIM_OPEN : WOM_OPEN, inst, 0, 0);
	return MMSYSERR_NOERROR;
}

static int dev_prepare(DEV *d, WAVEHDR *h, uint32_t size)
{
	if (d == NULL)
		return MMSYSERR_INVALHANDLE;
	if (h == NULL || size < sizeof(WAVEHDR) || h->lpData == NULL)
		return MMSYSERR_INVALPARAM;
	h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_PREPARED;
	return MMSYSERR_NOERROR;
}

static int dev_unprepare(DEV *d, WAVEHDR *h, uint32_t size)
{
	if (d == NULL)
		return MMSYSERR_INVALHANDLE;
	if (h == NULL || size < sizeof(WAVEHDR))
		return MMSYSERR_INVALPARAM;
	if (h->dwFlags & WHDR_INQUEUE)
		return WAVERR_STILLPLAYING;
	h->dwFlags &= ~WHDR_PREPARED;
	return MMSYSERR_NOERROR;
}

static int dev_queue(DEV *d, WAVEHDR *h, uint32_t size)
{
	if (d == NULL)
		return MMSYSERR_INVALHANDLE;
	if (h == NULL || size < sizeof(WAVEHDR))
		return MMSYSERR_INVALPARAM;
	if (!(h->dwFlags & WHDR_PREPARED))
		return WAVERR_UNPREPARED;
	if (h->dwFlags & WHDR_INQUEUE)
		return WAVERR_STILLPLAYING;
	pthread_mutex_lock(&d->mu);
	if (d->qn == QMAX) {
		pthread_mutex_unlock(&d->mu);
		return MMSYSERR_INVALPARAM;
	}
	/* 再生が途切れていたら時計を今に合わせる */
	if (!d->in && d->qn == 0)
		d->t0 = now() - (double)d->pos / d->fmt.nAvgBytesPerSec;
	h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
	h->dwBytesRecorded = 0;
	d->q[d->qn++] = h;
	pthread_cond_broadcast(&d->cv);
	pthread_mutex_unlock(&d->mu);
	return MMSYSERR_NOERROR;
}

static int dev_reset(DEV *d)
{
	if (d == NULL)
		return MMSYSERR_INVALHANDLE;
	pthread_mutex_lock(&d->mu);
	d->reset = 1;
	pthread_cond_broadcast(&d->cv);
	while (d->qn > 0)
		pthread_cond_wait(&d->cv, &d->mu);
	d->reset = 0;
	d->started = 0;
	d->pos = 0;
	pthread_mutex_unlock(&d->mu);
	return MMSYSERR_NOERROR;
}

static int dev_position(DEV *d, MMTIME *t, uint32_t size)
{
	if (d == NULL)
		return MMSYSERR_INVALHANDLE;
	if (t == NULL || size < sizeof(MMTIME))
		return MMSYSERR_INVALPARAM;
	pthread_mutex_lock(&d->mu);
	uint64_t b = position(d);
	pthread_mutex_unlock(&d->mu);
	switch (t->wType) {
	case TIME_MS:
		t->u = (uint32_t)(b * 1000 / d->fmt.nAvgBytesPerSec);
		break;
	case TIME_SAMPLES:
		t->u = (uint32_t)(b / d->fmt.nBlockAlign);
		break;
	default:
		t->wType = TIME_BYTES;
		t->u = (uint32_t)b;
		break;
	}
	return MMSYSERR_NOERROR;
}

static int dev_close(DEV *d)
{
	if (d == NULL)
		return MMSYSERR_INVALHANDLE;
	pthread_mutex_lock(&d->mu);
	if (d->qn > 0) {
		pthread_mutex_unlock(&d->mu);
		return WAVERR_STILLPLAYING;
	}
	d->quit = 1;
	pthread_cond_broadcast(&d->cv);
	pthread_mutex_unlock(&d->mu);
	pthread_join(d->th, NULL);
	fclose(d->fp);
	if (d->cb)
		d->cb(d, d->in ? WIM_CLOSE : WOM_CLOSE, d->inst, 0, 0);
	pthread_mutex_destroy(&d->mu);
	pthread_cond_destroy(&d->cv);
	free(d);
	return MMSYSERR_NOERROR;
}

static int error_text(int err, char *text, uint32_t cch)
{
	const char *s;
	switch (err) {
	case MMSYSERR_NOERROR: s = "No error."; break;
	case MMSYSERR_BADDEVICEID: s = "The device ID is out of range."; break;
	case MMSYSERR_INVALHANDLE: s = "The device handle is invalid."; break;
	case MMSYSERR_NODRIVER: s = "No sound device (winmm stand-in: set WINMM_STUB_OUT / WINMM_STUB_IN to a file)."; break;
	case MMSYSERR_INVALPARAM: s = "An invalid parameter was passed."; break;
	case WAVERR_BADFORMAT: s = "The wave format is not supported."; break;
	case WAVERR_STILLPLAYING: s = "Buffers are still in the queue."; break;
	case WAVERR_UNPREPARED: s = "The buffer header is not prepared."; break;
	default: s = "Unknown error."; break;
	}
	if (text == NULL || cch == 0)
		return MMSYSERR_INVALPARAM;
	snprintf(text, cch, "%s", s);
	return MMSYSERR_NOERROR;
}

int waveOutOpen(DEV **ph, int id, WAVEFORMATEX *fmt, WAVEPROC cb, void *inst, uint32_t flags) { return dev_open(0, ph, id, fmt, cb, inst); }
int waveOutPrepareHeader(DEV *d, WAVEHDR *h, uint32_t size) { return dev_prepare(d, h, size); }
int waveOutUnprepareHeader(DEV *d, WAVEHDR *h, uint32_t size) { return dev_unprepare(d, h, size); }
int waveOutWrite(DEV *d, WAVEHDR *h, uint32_t size) { return dev_queue(d, h, size); }
int waveOutGetPosition(DEV *d, MMTIME *t, uint32_t size) { return dev_position(d, t, size); }
int waveOutReset(DEV *d) { return dev_reset(d); }
int waveOutClose(DEV *d) { return dev_close(d); }
int waveOutGetErrorText(int err, char *text, uint32_t cch) { return error_text(err, text, cch); }

int waveInOpen(DEV **ph, int id, WAVEFORMATEX *fmt, WAVEPROC cb, void *inst, uint32_t flags) { return dev_open(1, ph, id, fmt, cb, inst); }
int waveInPrepareHeader(DEV *d, WAVEHDR *h, uint32_t size) { return dev_prepare(d, h, size); }
int waveInUnprepareHeader(DEV *d, WAVEHDR *h, uint32_t size) { return dev_unprepare(d, h, size); }
int waveInAddBuffer(DEV *d, WAVEHDR *h, uint32_t size) { return dev_queue(d, h, size); }
int waveInGetPosition(DEV *d, MMTIME *t, uint32_t size) { return dev_position(d, t, size); }
int waveInReset(DEV *d) { return dev_reset(d); }
int waveInClose(DEV *d) { return dev_close(d); }
int waveInGetErrorText(int err, char *text, uint32_t cch) { return error_text(err, text, cch); }

int waveInStart(DEV *d)
{
	if (d == NULL)
		return MMSYSERR_INVALHANDLE;
	pthread_mutex_lock(&d->mu);
	if (!d->started) {
		d->started = 1;
		d->t0 = now() - (double)d->pos / d->fmt.nAvgBytesPerSec;
	}
	pthread_cond_broadcast(&d->cv);
	pthread_mutex_unlock(&d->mu);
	return MMSYSERR_NOERROR;
}
