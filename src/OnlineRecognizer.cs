using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// Owns the native recognizer; Dispose destroys it.
/// </summary>
internal sealed class OnlineRecognizer : IDisposable
{
	private HandleRef handle;

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxCreateOnlineRecognizer")]
	private static extern IntPtr SherpaOnnxCreateOnlineRecognizer(ref EngineOptions options);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxDestroyOnlineRecognizer")]
	private static extern void SherpaOnnxDestroyOnlineRecognizer(IntPtr recognizer);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxCreateOnlineStream")]
	private static extern IntPtr SherpaOnnxCreateOnlineStream(IntPtr recognizer);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxIsOnlineStreamReady")]
	private static extern int SherpaOnnxIsOnlineStreamReady(IntPtr recognizer, IntPtr stream);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxDecodeOnlineStream")]
	private static extern void SherpaOnnxDecodeOnlineStream(IntPtr recognizer, IntPtr stream);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxDecodeMultipleOnlineStreams")]
	private static extern void SherpaOnnxDecodeMultipleOnlineStreams(IntPtr recognizer, IntPtr[] streams, int count);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxGetOnlineStreamResult")]
	private static extern IntPtr SherpaOnnxGetOnlineStreamResult(IntPtr recognizer, IntPtr stream);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxDestroyOnlineRecognizerResult")]
	private static extern void SherpaOnnxDestroyOnlineRecognizerResult(IntPtr result);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxOnlineStreamReset")]
	private static extern void SherpaOnnxOnlineStreamReset(IntPtr recognizer, IntPtr stream);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxOnlineStreamIsEndpoint")]
	private static extern int SherpaOnnxOnlineStreamIsEndpoint(IntPtr recognizer, IntPtr stream);

	public OnlineRecognizer(EngineOptions options)
	{
		// options is passed by ref, as the native create call expects.
		IntPtr recognizer = SherpaOnnxCreateOnlineRecognizer(ref options);
		handle = new HandleRef(this, recognizer);
	}

	/// <summary>
	/// The caller owns the returned session and must dispose it.
	/// </summary>
	public EngineSession CreateStream()
	{
		return new EngineSession(SherpaOnnxCreateOnlineStream(handle.Handle));
	}

	public bool IsStreamReady(EngineSession stream)
	{
		// The native call returns an int; any nonzero value means ready.
		return SherpaOnnxIsOnlineStreamReady(handle.Handle, stream.GetHandle()) != 0;
	}

	public bool IsEndpoint(EngineSession stream)
	{
		// Nonzero means the stream has reached an endpoint.
		return SherpaOnnxOnlineStreamIsEndpoint(handle.Handle, stream.GetHandle()) != 0;
	}

	public void DecodeStream(EngineSession stream)
	{
		SherpaOnnxDecodeOnlineStream(handle.Handle, stream.GetHandle());
	}

	public void DecodeStreams(IEnumerable<EngineSession> streams)
	{
		// The native call needs one contiguous array of handles, so the sequence is copied into
		// one. An empty sequence passes a count of 0.
		List<IntPtr> handles = new List<IntPtr>();
		foreach (EngineSession item in streams)
		{
			handles.Add(item.GetHandle());
		}
		IntPtr[] streamHandles = handles.ToArray();
		SherpaOnnxDecodeMultipleOnlineStreams(handle.Handle, streamHandles, streamHandles.Length);
	}

	public RecognizerResult GetResult(EngineSession stream)
	{
		// The native result is destroyed right after the RecognizerResult is built, so the wrapper
		// must not keep resultHandle.
		IntPtr resultHandle = SherpaOnnxGetOnlineStreamResult(handle.Handle, stream.GetHandle());
		RecognizerResult result = new RecognizerResult(resultHandle);
		SherpaOnnxDestroyOnlineRecognizerResult(resultHandle);
		return result;
	}

	public void ResetStream(EngineSession stream)
	{
		// Resets the stream's decoding state. The stream object itself stays in use.
		SherpaOnnxOnlineStreamReset(handle.Handle, stream.GetHandle());
	}

	public void Dispose()
	{
		// Cleanup zeroes the handle after destroying the recognizer.
		Cleanup();
		GC.SuppressFinalize(this);
	}

	private void Cleanup()
	{
		SherpaOnnxDestroyOnlineRecognizer(handle.Handle);
		handle = new HandleRef(this, IntPtr.Zero);
	}
}
