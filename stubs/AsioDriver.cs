// Stands in for an ASIO device driver (none exists here): a device with a few input and output
// channels, a sample rate it can change among the rates it supports, a double buffer in unmanaged
// memory per channel, and, once started, a clock thread that calls the host's buffer switch with
// alternating halves until stopped.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NAudio.Wave.Asio;

internal sealed class AsioDriver
{
    private const int BytesPerSample = 4;

    private readonly string name;

    private readonly int inputCount;

    private readonly int outputCount;

    private readonly int preferredSize;

    private readonly double[] sampleRates;

    private double sampleRate;

    private AsioCallbacks callbacks;

    private DriverChannel[] channels;

    private int frames;

    private Thread clock;

    private volatile bool running;

    private bool released;

    private string errorText = string.Empty;

    public AsioDriver(string name, int inputCount, int outputCount, int preferredSize, params double[] sampleRates)
    {
        this.name = name;
        this.inputCount = inputCount;
        this.outputCount = outputCount;
        this.preferredSize = preferredSize;
        this.sampleRates = sampleRates;
        sampleRate = sampleRates[0];
    }

    public bool Init(nint sysHandle)
    {
        if (released)
        {
            errorText = "The driver has been released.";
            return false;
        }

        return true;
    }

    public string GetDriverName()
    {
        return name;
    }

    public string GetErrorMessage()
    {
        return errorText;
    }

    public void Start()
    {
        if (channels == null)
        {
            throw Fail(AsioError.ASE_NotPresent, "No buffers have been created.");
        }

        if (!running)
        {
            running = true;
            clock = new Thread(Run) { IsBackground = true };
            clock.Start();
        }
    }

    public void Stop()
    {
        running = false;
        if (clock != null && clock != Thread.CurrentThread)
        {
            clock.Join();
        }

        clock = null;
    }

    public void GetChannels(out int numInputChannels, out int numOutputChannels)
    {
        numInputChannels = inputCount;
        numOutputChannels = outputCount;
    }

    public AsioError GetLatencies(out int inputLatency, out int outputLatency)
    {
        inputLatency = channels == null ? preferredSize : frames;
        outputLatency = inputLatency;
        return AsioError.ASE_OK;
    }

    public void GetBufferSize(out int minSize, out int maxSize, out int preferredSize, out int granularity)
    {
        minSize = this.preferredSize;
        maxSize = this.preferredSize;
        preferredSize = this.preferredSize;
        granularity = 0;
    }

    public bool CanSampleRate(double sampleRate)
    {
        return Array.IndexOf(sampleRates, sampleRate) >= 0;
    }

    public double GetSampleRate()
    {
        return sampleRate;
    }

    public void SetSampleRate(double sampleRate)
    {
        if (!CanSampleRate(sampleRate))
        {
            throw Fail(AsioError.ASE_NoClock, "The sample rate is not supported.");
        }

        this.sampleRate = sampleRate;
        callbacks.sampleRateDidChange?.Invoke(sampleRate);
    }

    public ChannelInfo GetChannelInfo(int channelNumber, bool trueForInputInfo)
    {
        return new ChannelInfo(channelNumber, trueForInputInfo, (trueForInputInfo ? "Input " : "Output ") + (channelNumber + 1));
    }

    /// <summary>
    /// Allocates both halves of each requested channel's buffer (zeroed, 32-bit samples) and keeps
    /// the host's callbacks for the clock thread and for messages.
    /// </summary>
    public void CreateBuffers(DriverChannel[] bufferChannels, int bufferSize, AsioCallbacks hostCallbacks)
    {
        DisposeBuffers();
        int bytes = bufferSize * BytesPerSample;
        for (int i = 0; i < bufferChannels.Length; i++)
        {
            nint block = Marshal.AllocHGlobal(2 * bytes);
            Marshal.Copy(new byte[2 * bytes], 0, block, 2 * bytes);
            bufferChannels[i].buffer0 = block;
            bufferChannels[i].buffer1 = block + bytes;
        }

        channels = bufferChannels;
        frames = bufferSize;
        callbacks = hostCallbacks;
    }

    public void DisposeBuffers()
    {
        Stop();
        if (channels == null)
        {
            return;
        }

        foreach (DriverChannel channel in channels)
        {
            Marshal.FreeHGlobal(channel.buffer0);
        }

        channels = null;
    }

    /// <summary>
    /// The device has no control panel, so there is nothing to show.
    /// </summary>
    public void ControlPanel()
    {
    }

    public AsioError OutputReady()
    {
        return channels == null ? AsioError.ASE_NotPresent : AsioError.ASE_OK;
    }

    public void Release()
    {
        DisposeBuffers();
        released = true;
    }

    /// <summary>
    /// Sends a message to the host, as a device does when it wants, for example, a reset.
    /// </summary>
    public int SendMessage(AsioMessageSelector selector, int value)
    {
        return callbacks.asioMessage(selector, value, IntPtr.Zero, IntPtr.Zero);
    }

    public nint GetBuffer(bool isInput, int channel, int bufferIndex)
    {
        foreach (DriverChannel bufferChannel in channels)
        {
            if (bufferChannel.isInput == isInput && bufferChannel.channel == channel)
            {
                return bufferChannel.GetBuffer(bufferIndex);
            }
        }

        return IntPtr.Zero;
    }

    private void Run()
    {
        for (int index = 0; running; index = 1 - index)
        {
            callbacks.bufferSwitch(index, false);
            Thread.Sleep(TimeSpan.FromSeconds(frames / sampleRate));
        }
    }

    private AsioException Fail(AsioError error, string text)
    {
        errorText = text;
        AsioException exception = new AsioException(text);
        exception.SetError(error);
        return exception;
    }
}
