using System;
using System.Linq;
using Xunit;

namespace 破解会让电脑无限重启;

public class SpeechTests
{
	private const int Rate = 16000;

	private static float[] Tone(double seconds, double hz, float amplitude)
	{
		// The sample count is truncated: 0.5 s at 16 kHz gives 8000 samples.
		return Enumerable.Range(0, (int)(seconds * Rate))
			.Select(i => amplitude * (float)Math.Sin(2 * Math.PI * hz * i / Rate)).ToArray();
	}

	private static float[] Silence(double seconds)
	{
		return new float[(int)(seconds * Rate)];
	}

	private static EngineOptions Options(int endpoint)
	{
		EngineOptions options = new EngineOptions();
		options.ModelConfig.NumThreads = 1;
		options.EnableEndpoint = endpoint;
		// Trailing-silence and utterance-length thresholds, in seconds, for the endpoint rules.
		options.Rule1MinTrailingSilence = 2.4f;
		options.Rule2MinTrailingSilence = 1.2f;
		options.Rule3MinUtteranceLength = 20f;
		return options;
	}

	private static void DecodeAll(OnlineRecognizer recognizer, EngineSession stream)
	{
		while (recognizer.IsStreamReady(stream))
		{
			recognizer.DecodeStream(stream);
		}
	}

	[Fact]
	public void Recognizer_MarksToneThenEndpointsAfterTrailingSilenceOnlyWhenEnabled()
	{
		using OnlineRecognizer recognizer = new OnlineRecognizer(Options(1));
		using EngineSession stream = recognizer.CreateStream();
		// A stream with no audio is not ready.
		Assert.False(recognizer.IsStreamReady(stream));

		stream.AcceptWaveform(Rate, Tone(0.5, 440, 0.5f).Concat(Silence(1.5)).ToArray());
		Assert.True(recognizer.IsStreamReady(stream));
		DecodeAll(recognizer, stream);
		Assert.Equal("*", recognizer.GetResult(stream).GetText());
		Assert.False(recognizer.IsEndpoint(stream));

		// This brings trailing silence to 2.5 s, past rule 1's 2.4 s.
		stream.AcceptWaveform(Rate, Silence(1.0));
		DecodeAll(recognizer, stream);
		Assert.True(recognizer.IsEndpoint(stream));

		// Reset clears both the text and the endpoint state.
		recognizer.ResetStream(stream);
		Assert.Equal("", recognizer.GetResult(stream).GetText());
		Assert.False(recognizer.IsEndpoint(stream));

		using OnlineRecognizer noEndpoint = new OnlineRecognizer(Options(0));
		using EngineSession other = noEndpoint.CreateStream();
		// With endpointing off, 3 s of silence still gives no endpoint.
		other.AcceptWaveform(Rate, Tone(0.5, 440, 0.5f).Concat(Silence(3.0)).ToArray());
		DecodeAll(noEndpoint, other);
		Assert.False(noEndpoint.IsEndpoint(other));
	}

	[Fact]
	public void DecodeStreams_DecodesEachStreamFromItsOwnInput()
	{
		using OnlineRecognizer recognizer = new OnlineRecognizer(Options(1));
		using EngineSession one = recognizer.CreateStream();
		using EngineSession two = recognizer.CreateStream();
		one.AcceptWaveform(Rate, Tone(0.3, 300, 0.5f).Concat(Silence(0.3)).ToArray());
		two.AcceptWaveform(Rate, Tone(0.3, 300, 0.5f).Concat(Silence(0.3)).Concat(Tone(0.3, 600, 0.5f)).ToArray());
		// Decoding goes on until both streams are drained, since they may need different numbers
		// of passes.
		while (recognizer.IsStreamReady(one) || recognizer.IsStreamReady(two))
		{
			recognizer.DecodeStreams(new[] { one, two });
		}
		Assert.Equal("*", recognizer.GetResult(one).GetText());
		// Each tone gives one "*", so the second stream's two tones separated by silence give
		// "**".
		Assert.Equal("**", recognizer.GetResult(two).GetText());
	}

	[Fact]
	public void Extractor_EmbeddingsOfDifferentSignalsDiffer()
	{
		using SpeakerEmbeddingExtractor extractor = new SpeakerEmbeddingExtractor(new SpeakerEmbeddingConfig());
		using EngineSession low = extractor.CreateStream();
		using EngineSession high = extractor.CreateStream();
		// The stream is not ready before any audio.
		Assert.False(extractor.IsReady(low));
		low.AcceptWaveform(Rate, Tone(0.5, 200, 0.2f));
		high.AcceptWaveform(Rate, Tone(0.5, 2000, 0.8f));
		Assert.True(extractor.IsReady(low));

		float[] a = extractor.ComputeEmbedding(low);
		float[] b = extractor.ComputeEmbedding(high);
		Assert.True(extractor.Dimension() > 0);
		Assert.Equal(extractor.Dimension(), a.Length);
		Assert.Equal(extractor.Dimension(), b.Length);
		// Tones that differ in frequency and amplitude give different embeddings.
		Assert.NotEqual(a, b);
	}
}
