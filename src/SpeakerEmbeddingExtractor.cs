/*
 * P/Invoke wrapper around the sherpa-onnx C API's speaker embedding extractor. The constructor
 * creates the native extractor from a config and keeps its pointer in a HandleRef. CreateStream
 * opens an EngineSession on it, and IsReady asks whether that stream can yield an embedding.
 * ComputeEmbedding copies the result into a managed array, and Dispose destroys the native
 * extractor.
 */
using System;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal sealed class SpeakerEmbeddingExtractor : IDisposable
{
    /// <summary>
    /// HandleRef keeps this object reachable for the whole of each native call that uses the
    /// pointer.
    /// </summary>
    private HandleRef handle;

    [DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxCreateSpeakerEmbeddingExtractor")]
    private static extern nint CreateNative(ref SpeakerEmbeddingConfig config);

    [DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxDestroySpeakerEmbeddingExtractor")]
    private static extern void DestroyNative(nint p);

    [DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxSpeakerEmbeddingExtractorDim")]
    private static extern int GetNativeDimension(nint p);

    [DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxSpeakerEmbeddingExtractorCreateStream")]
    private static extern nint CreateNativeStream(nint p);

    [DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxSpeakerEmbeddingExtractorIsReady")]
    private static extern int IsNativeReady(nint p, nint stream);

    [DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxSpeakerEmbeddingExtractorComputeEmbedding")]
    private static extern nint ComputeNativeEmbedding(nint p, nint stream);

    [DllImport("sherpa-onnx-c-api", EntryPoint = "SherpaOnnxSpeakerEmbeddingExtractorDestroyEmbedding")]
    private static extern void DestroyNativeEmbedding(nint embedding);

    public SpeakerEmbeddingExtractor(SpeakerEmbeddingConfig config)
    {
        nint extractor = CreateNative(ref config);
        handle = new HandleRef(this, extractor);
    }

    public EngineSession CreateStream()
    {
        return new EngineSession(CreateNativeStream(handle.Handle));
    }

    public bool IsReady(EngineSession stream)
    {
        // The native result is an int, read as true when it is nonzero.
        return IsNativeReady(handle.Handle, stream.GetHandle()) != 0;
    }

    public float[] ComputeEmbedding(EngineSession stream)
    {
        IntPtr embedding = ComputeNativeEmbedding(handle.Handle, stream.GetHandle());
        // The native array holds Dimension() floats. They are copied out before
        // DestroyNativeEmbedding frees it, so the returned array stays valid afterwards.
        int dimension = Dimension();
        float[] values = new float[dimension];
        Marshal.Copy(embedding, values, 0, dimension);
        DestroyNativeEmbedding(embedding);
        return values;
    }

    public int Dimension()
    {
        return GetNativeDimension(handle.Handle);
    }

    public void Dispose()
    {
        Release();
        GC.SuppressFinalize(this);
    }

    private void Release()
    {
        DestroyNative(handle.Handle);
        // After release the handle holds a zero pointer, which any later call passes to the native
        // library.
        handle = new HandleRef(this, IntPtr.Zero);
    }
}
