/*
 * Stand-in for the sherpa-onnx C API (libsherpa-onnx-c-api): the online recognizer with its streams and
 * results, and the speaker-embedding extractor, as far as OnlineRecognizer, SpeakerEmbeddingExtractor and
 * EngineSession import them. No model is loaded. A stream is cut into frames of FRAME samples; a frame
 * whose RMS level is above LEVEL is sound, and the text gets one '*' per stretch of sound frames. The
 * endpoint is rule 1: enable_endpoint set and at least rule1 seconds of silence since the last sound.
 * The embedding is the RMS level, zero-crossing rate and peak of the samples waiting in the stream.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>

#define FRAME 160
#define LEVEL 0.05
#define DIM 3
#define MAX_MARKS 255

/* Same layouts as EngineOptions and its nested structs. */
typedef struct { const char *encoder, *decoder, *joiner; } TransducerConfig;
typedef struct { TransducerConfig transducer; const char *tokens; int num_threads; int debug; } ModelConfig;
typedef struct
{
	ModelConfig model;
	const char *decoding_method;
	int enable_endpoint;
	float rule1, rule2, rule3;
} RecognizerConfig;

typedef struct { const char *text; } Result;
typedef struct { int enable_endpoint; float trailing_silence; } Recognizer;
typedef struct { int dim; } Extractor;

typedef struct
{
	float *samples;
	int count, rate, finished, in_sound, marks;
	long silence;
	char text[MAX_MARKS + 1];
} Stream;

Recognizer *SherpaOnnxCreateOnlineRecognizer(const RecognizerConfig *config)
{
	Recognizer *r = malloc(sizeof *r);
	r->enable_endpoint = config->enable_endpoint;
	r->trailing_silence = config->rule1;
	return r;
}

void SherpaOnnxDestroyOnlineRecognizer(Recognizer *r) { free(r); }

Stream *SherpaOnnxCreateOnlineStream(const Recognizer *r) { return calloc(1, sizeof(Stream)); }

void SherpaOnnxDestroyOnlineStream(Stream *s)
{
	if (s == NULL)
		return;
	free(s->samples);
	free(s);
}

void SherpaOnnxOnlineStreamAcceptWaveform(Stream *s, int rate, const float *samples, int n)
{
	s->samples = realloc(s->samples, (s->count + n) * sizeof(float));
	memcpy(s->samples + s->count, samples, n * sizeof(float));
	s->count += n;
	s->rate = rate;
}

void SherpaOnnxOnlineStreamInputFinished(Stream *s) { s->finished = 1; }

int SherpaOnnxIsOnlineStreamReady(const Recognizer *r, const Stream *s)
{
	return s->count >= FRAME || (s->finished && s->count > 0);
}

/* Consumes one frame (or the last, shorter one after InputFinished). */
void SherpaOnnxDecodeOnlineStream(const Recognizer *r, Stream *s)
{
	if (!SherpaOnnxIsOnlineStreamReady(r, s))
		return;
	int n = s->count < FRAME ? s->count : FRAME;
	double sum = 0;
	for (int i = 0; i < n; i++)
		sum += s->samples[i] * s->samples[i];
	if (sqrt(sum / n) > LEVEL)
	{
		if (!s->in_sound && s->marks < MAX_MARKS)
			s->text[s->marks++] = '*';
		s->in_sound = 1;
		s->silence = 0;
	}
	else
	{
		s->in_sound = 0;
		s->silence += n;
	}
	s->count -= n;
	memmove(s->samples, s->samples + n, s->count * sizeof(float));
}

void SherpaOnnxDecodeMultipleOnlineStreams(const Recognizer *r, Stream **streams, int n)
{
	for (int i = 0; i < n; i++)
		SherpaOnnxDecodeOnlineStream(r, streams[i]);
}

Result *SherpaOnnxGetOnlineStreamResult(const Recognizer *r, const Stream *s)
{
	Result *result = malloc(sizeof *result);
	result->text = strdup(s->text);
	return result;
}

void SherpaOnnxDestroyOnlineRecognizerResult(Result *result)
{
	free((char *)result->text);
	free(result);
}

/* Clears what was decoded; samples still waiting stay. */
void SherpaOnnxOnlineStreamReset(const Recognizer *r, Stream *s)
{
	s->in_sound = 0;
	s->marks = 0;
	s->silence = 0;
	memset(s->text, 0, sizeof s->text);
}

int SherpaOnnxOnlineStreamIsEndpoint(const Recognizer *r, const Stream *s)
{
	return r->enable_endpoint && s->rate > 0 && s->silence >= r->trailing_silence * s->rate;
}

Extractor *SherpaOnnxCreateSpeakerEmbeddingExtractor(const void *config)
{
	Extractor *e = malloc(sizeof *e);
	e->dim = DIM;
	return e;
}

void SherpaOnnxDestroySpeakerEmbeddingExtractor(Extractor *e) { free(e); }

int SherpaOnnxSpeakerEmbeddingExtractorDim(const Extractor *e) { return e->dim; }

Stream *SherpaOnnxSpeakerEmbeddingExtractorCreateStream(const Extractor *e) { return calloc(1, sizeof(Stream)); }

int SherpaOnnxSpeakerEmbeddingExtractorIsReady(const Extractor *e, const Stream *s) { return s->count >= FRAME; }

float *SherpaOnnxSpeakerEmbeddingExtractorComputeEmbedding(const Extractor *e, const Stream *s)
{
	float *v = calloc(e->dim, sizeof(float));
	double sum = 0;
	int crossings = 0;
	for (int i = 0; i < s->count; i++)
	{
		float x = s->samples[i];
		sum += x * x;
		if (i > 0 && (x >= 0) != (s->samples[i - 1] >= 0))
			crossings++;
		if (fabsf(x) > v[2])
			v[2] = fabsf(x);
	}
	if (s->count > 0)
	{
		v[0] = sqrt(sum / s->count);
		v[1] = (float)crossings / s->count;
	}
	return v;
}

void SherpaOnnxSpeakerEmbeddingExtractorDestroyEmbedding(float *v) { free(v); }
