using System;
using System.IO;
using NAudio.Wave;

namespace 破解会让电脑无限重启;

/// <summary>
/// Audio capture, handed on to NAudio's waveIn device. A stop with an exception is reported on the
/// error event too.
/// </summary>
internal sealed class SessionHost : IDisposable
{
    private readonly WaveInEvent waveIn = new WaveInEvent();

    private EventHandler<ErrorEventArgs> errorOccurred;

    private EventHandler<CompletionEventArgs> recordingStopped;

    public SessionHost()
    {
        // Every stop from waveIn goes through OnRecordingStopped.
        waveIn.RecordingStopped += OnRecordingStopped;
    }

    public static int GetDeviceCount()
    {
        return WaveInEvent.DeviceCount;
    }

    public static WindowInfo GetCapabilities(int index)
    {
        // index runs from 0 to GetDeviceCount() minus 1.
        return new WindowInfo(WaveInEvent.GetCapabilities(index).ProductName);
    }

    public void StopRecording()
    {
        waveIn.StopRecording();
    }

    public void RemoveErrorOccurred(EventHandler<ErrorEventArgs> handler)
    {
        errorOccurred -= handler;
    }

    public void RemoveRecordingStopped(EventHandler<CompletionEventArgs> handler)
    {
        recordingStopped -= handler;
    }

    private void OnRecordingStopped(object sender, StoppedEventArgs e)
    {
        // A stop caused by an error raises errorOccurred first.
        if (e.Exception != null)
        {
            errorOccurred?.Invoke(this, new ErrorEventArgs(e.Exception));
        }

        // Always raised, with a null exception after a normal stop.
        recordingStopped?.Invoke(this, new CompletionEventArgs(e.Exception));
    }

    public void Dispose()
    {
        // Unsubscribes before disposing, so no stop event arrives here during or after disposal.
        waveIn.RecordingStopped -= OnRecordingStopped;
        waveIn.Dispose();
    }
}
