// Stands in for the types an ASIO device driver exchanges with its host: the host callbacks, the
// message selectors, error codes, channel descriptions and the double buffer of each channel.
using System;

namespace NAudio.Wave.Asio;

internal struct AsioCallbacks
{
    public delegate void BufferSwitchCallback(int bufferIndex, bool directProcess);

    public delegate void SampleRateDidChangeCallback(double sampleRate);

    public delegate int AsioMessageCallback(AsioMessageSelector selector, int value, nint message, nint opt);

    public delegate nint BufferSwitchTimeInfoCallback(nint timeInfo, int bufferIndex, bool directProcess);

    public BufferSwitchCallback bufferSwitch;

    public SampleRateDidChangeCallback sampleRateDidChange;

    public AsioMessageCallback asioMessage;

    public BufferSwitchTimeInfoCallback bufferSwitchTimeInfo;
}

internal enum AsioMessageSelector
{
    kAsioSelectorSupported = 1,
    kAsioEngineVersion,
    kAsioResetRequest,
    kAsioBufferSizeChange,
    kAsioResyncRequest,
    kAsioLatenciesChanged,
    kAsioSupportsTimeInfo,
    kAsioSupportsTimeCode
}

internal enum AsioError
{
    ASE_OK = 0,
    ASE_NotPresent = -1000,
    ASE_NoClock = -995
}

internal sealed class AsioException : Exception
{
    public AsioException(string message)
        : base(message)
    {
    }

    public void SetError(AsioError error)
    {
        HResult = (int)error;
    }
}

internal struct ChannelInfo
{
    public int channel;

    public bool isInput;

    public string name;

    public ChannelInfo(int channel, bool isInput, string name)
    {
        this.channel = channel;
        this.isInput = isInput;
        this.name = name;
    }
}

/// <summary>
/// One channel the host asks buffers for; the driver fills in the two halves of its double buffer.
/// </summary>
internal struct DriverChannel
{
    public bool isInput;

    public int channel;

    public nint buffer0;

    public nint buffer1;

    public DriverChannel(bool isInput, int channel)
    {
        this.isInput = isInput;
        this.channel = channel;
    }

    public nint GetBuffer(int bufferIndex)
    {
        return bufferIndex == 0 ? buffer0 : buffer1;
    }
}
