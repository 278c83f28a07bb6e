using System;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// Owns a native stream handle, which Dispose destroys. Recognizer and speaker-embedding streams are the
/// same native object, so this class serves both.
/// </summary>
internal sealed class EngineSession : IDisposable
{
	private HandleRef handle;

	/// <summary>
	/// HandleRef keeps this object alive until each native call returns.
	/// </summary>
	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxOnlineStreamAcceptWaveform")]
	private static extern void SherpaOnnxOnlineStreamAcceptWaveform(IntPtr stream, int sampleRate, float[] samples, int count);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxOnlineStreamInputFinished")]
	private static extern void SherpaOnnxOnlineStreamInputFinished(IntPtr stream);

	[DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxDestroyOnlineStream")]
	private static extern void SherpaOnnxDestroyOnlineStream(IntPtr stream);

	/// <summary>
	/// Takes ownership of the stream: Dispose destroys it.
	/// </summary>
	public EngineSession(IntPtr stream)
	{
		handle = new HandleRef(this, stream);
	}

	public IntPtr GetHandle()
	{
		return handle.Handle;
	}

	public void AcceptWaveform(int sampleRate, float[] samples)
	{
		// The count comes from samples.Length, so a null array throws before the native call.
		SherpaOnnxOnlineStreamAcceptWaveform(handle.Handle, sampleRate, samples, samples.Length);
	}

	public void InputFinished()
	{
		SherpaOnnxOnlineStreamInputFinished(handle.Handle);
	}

	public void Dispose()
	{
		// Cleanup zeroes the handle after destroying it, so later calls pass a zero pointer.
		Cleanup();
		GC.SuppressFinalize(this);
	}

	private void Cleanup()
	{
		SherpaOnnxDestroyOnlineStream(handle.Handle);
		handle = new HandleRef(this, IntPtr.Zero);
	}
}
