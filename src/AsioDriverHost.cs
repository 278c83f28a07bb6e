/*
 * Wraps one NAudio AsioDriver. The constructor initialises the driver, hooks up the host's
 * callbacks and reads a DriverInfo snapshot. CreateBuffers then registers buffers for every driver
 * channel. After StartDriver runs, each buffer switch hands the selected input and output buffer
 * pointers to the BufferHandler. SetChannelOffsets picks which run of driver channels those
 * pointers come from, so it only has meaning after CreateBuffers has fixed the channel counts. An
 * inline delegate answers driver messages and can raise ResetRequested, and ApplySampleRate and
 * rate-change notifications keep the snapshot's rate current.
 */
using NAudio.Wave.Asio;
using System;

namespace 破解会让电脑无限重启;

internal sealed class AsioDriverHost
{
    private readonly AsioDriver asioDriver;

    /// <summary>
    /// Holds the delegates the driver calls back through. It is filled in the constructor and
    /// passed to the driver in CreateBuffers.
    /// </summary>
    private AsioCallbacks callbacks;

    private DriverInfo driverInfo;

    /// <summary>
    /// Holds every input channel, then every output channel, as built in CreateBuffers.
    /// OnBufferSwitch indexes into it.
    /// </summary>
    private DriverChannel[] channels;

    /// <summary>
    /// Probed once in CreateBuffers by calling OutputReady and checking for ASE_OK. It decides
    /// whether each buffer switch signals output-ready.
    /// </summary>
    private bool outputReadySupported;

    /// <summary>
    /// Sized by the requested channel counts, not the driver's, and refilled on every buffer
    /// switch. The handler receives these same arrays each time.
    /// </summary>
    private nint[] outputBuffers;

    private nint[] inputBuffers;

    private int outputChannelCount;

    private int inputChannelCount;

    private BufferHandler bufferHandler;

    private int bufferSize;

    private int outputChannelOffset;

    private int inputChannelOffset;

    /// <summary>
    /// Invoked from the message callback when the driver asks for a reset. When it is null, reset
    /// requests are still answered but nobody is notified.
    /// </summary>
    public Action ResetRequested;

    public AsioDriverHost(AsioDriver driver)
    {
        asioDriver = driver;
        // A failed Init throws with the driver's own error message, before any callback or
        // snapshot exists.
        if (!driver.Init(IntPtr.Zero))
        {
            throw new InvalidOperationException(driver.GetErrorMessage());
        }

        callbacks = default(AsioCallbacks);
        // A kAsioSelectorSupported message names another selector in value. For that query
        // kAsioEngineVersion answers 1, the other listed selectors answer 0, and a reset query
        // still invokes ResetRequested. Direct messages answer 2 for the engine version and 1
        // after a reset request. Everything else, including unrecognised selectors, answers 0.
        callbacks.asioMessage = delegate (AsioMessageSelector selector, int value, nint message, nint opt)
        {
            switch (selector)
            {
                case AsioMessageSelector.kAsioSelectorSupported:
                    {
                        // Enum.ToObject accepts any int, so a value that matches no listed
                        // selector falls to the break and the delegate returns 0.
                        switch ((AsioMessageSelector)Enum.ToObject(typeof(AsioMessageSelector), value))
                        {
                            case AsioMessageSelector.kAsioEngineVersion:
                                return 1;
                            case AsioMessageSelector.kAsioResetRequest:
                                if (null != ResetRequested)
                                {
                                    ResetRequested();
                                }
                                return 0;
                            case AsioMessageSelector.kAsioBufferSizeChange:
                                return 0;
                            case AsioMessageSelector.kAsioResyncRequest:
                                return 0;
                            case AsioMessageSelector.kAsioLatenciesChanged:
                                return 0;
                            case AsioMessageSelector.kAsioSupportsTimeInfo:
                                return 0;
                            case AsioMessageSelector.kAsioSupportsTimeCode:
                                return 0;
                        }

                        break;
                    }
                case AsioMessageSelector.kAsioEngineVersion:
                    return 2;
                case AsioMessageSelector.kAsioResetRequest:
                    if (null != ResetRequested)
                    {
                        ResetRequested();
                    }
                    return 1;
                case AsioMessageSelector.kAsioBufferSizeChange:
                    return 0;
                case AsioMessageSelector.kAsioResyncRequest:
                    return 0;
                case AsioMessageSelector.kAsioLatenciesChanged:
                    return 0;
                case AsioMessageSelector.kAsioSupportsTimeInfo:
                    return 0;
                case AsioMessageSelector.kAsioSupportsTimeCode:
                    return 0;
            }

            return 0;
        };
        callbacks.bufferSwitch = OnBufferSwitch;
        callbacks.bufferSwitchTimeInfo = OnBufferSwitchTimeInfo;
        callbacks.sampleRateDidChange = OnSampleRateChanged;
        // The snapshot is read last, so GetDriverInfo is usable as soon as construction succeeds,
        // before any buffers exist.
        ReadDriverInfo();
    }

    /// <summary>
    /// Creates buffers for every driver channel, inputs first, so the offsets can reach any of them;
    /// the counts say how many go to the handler. Returns the buffer size in samples.
    /// </summary>
    public int CreateBuffers(int outputChannels, int inputChannels)
    {
        outputChannelCount = outputChannels;
        inputChannelCount = inputChannels;
        channels = new DriverChannel[driverInfo.InputChannelCount + driverInfo.OutputChannelCount];
        for (int i = 0; i < driverInfo.InputChannelCount; i++)
        {
            channels[i] = new DriverChannel(true, i);
        }

        for (int i = 0; i < driverInfo.OutputChannelCount; i++)
        {
            channels[driverInfo.InputChannelCount + i] = new DriverChannel(false, i);
        }

        inputBuffers = new nint[inputChannels];
        outputBuffers = new nint[outputChannels];
        // Buffers always use the driver's preferred size from the snapshot. The minimum, maximum
        // and granularity are not consulted.
        bufferSize = driverInfo.BufferPreferredSize;
        asioDriver.CreateBuffers(channels, bufferSize, callbacks);
        // OutputReady is called once here as a probe. Any result other than ASE_OK turns off the
        // call on each switch.
        outputReadySupported = asioDriver.OutputReady() == AsioError.ASE_OK;
        return bufferSize;
    }

    /// <summary>
    /// Offsets are checked against the channel counts in use when this is called. With
    /// outputChannelCount 2 and OutputChannelCount 8, the output offset may be 0 to 6. A rejected
    /// offset leaves the previous value in place.
    /// </summary>
    public void SetChannelOffsets(int outputOffset, int inputOffset)
    {
        // Before CreateBuffers the channel counts are 0, so any offset up to the driver's channel
        // count passes.
        if (outputOffset + outputChannelCount <= GetDriverInfo().OutputChannelCount)
        {
            outputChannelOffset = outputOffset;
        }
        else
        {
            throw new ArgumentException(StringDecryptor.GetString(217917842));
        }

        // The output offset is stored before the input offset is checked, so a bad input offset
        // throws after an accepted output offset has already changed.
        if (inputOffset + inputChannelCount <= GetDriverInfo().InputChannelCount)
        {
            inputChannelOffset = inputOffset;
        }
        else
        {
            throw new ArgumentException(StringDecryptor.GetString(217917842));
        }
    }

    public AsioDriver GetDriver()
    {
        return asioDriver;
    }

    public void StartDriver()
    {
        asioDriver.Start();
    }

    public void StopDriver()
    {
        asioDriver.Stop();
    }

    public void ShowControlPanel()
    {
        asioDriver.ControlPanel();
    }

    /// <summary>
    /// An exception from DisposeBuffers is written to the console and swallowed, so Release always
    /// runs.
    /// </summary>
    public void ReleaseDriver()
    {
        try
        {
            asioDriver.DisposeBuffers();
        }
        catch (Exception ex)
        {
            Console.Out.WriteLine(ex.ToString());
        }

        asioDriver.Release();
    }

    public bool TrySetSampleRate(double hz)
    {
        // Only asks the driver whether hz is supported. Nothing changes until ApplySampleRate.
        return asioDriver.CanSampleRate(hz);
    }

    public void ApplySampleRate(double hz)
    {
        // The whole snapshot is re-read after the rate is set, so channel infos, latencies and
        // buffer sizes come from the driver again. bufferSize and the buffers already created stay
        // as they were.
        asioDriver.SetSampleRate(hz);
        ReadDriverInfo();
    }

    public BufferHandler GetBufferHandler()
    {
        return bufferHandler;
    }

    public void SetBufferHandler(BufferHandler handler)
    {
        bufferHandler = handler;
    }

    public DriverInfo GetDriverInfo()
    {
        return driverInfo;
    }

    /// <summary>
    /// Builds a fresh snapshot: InputChannelCount channel infos go into InputChannelInfos and
    /// OutputChannelCount into OutputChannelInfos. An error from GetLatencies other than
    /// ASE_NotPresent throws, and the partly filled snapshot has already replaced the old one.
    /// </summary>
    private void ReadDriverInfo()
    {
        driverInfo = new DriverInfo();
        driverInfo.DriverName = asioDriver.GetDriverName();
        asioDriver.GetChannels(out driverInfo.InputChannelCount, out driverInfo.OutputChannelCount);
        driverInfo.InputChannelInfos = new ChannelInfo[driverInfo.InputChannelCount];
        driverInfo.OutputChannelInfos = new ChannelInfo[driverInfo.OutputChannelCount];
        for (int i = 0; i < driverInfo.InputChannelCount; i++)
        {
            driverInfo.InputChannelInfos[i] = asioDriver.GetChannelInfo(i, true);
        }

        for (int i = 0; i < driverInfo.OutputChannelCount; i++)
        {
            driverInfo.OutputChannelInfos[i] = asioDriver.GetChannelInfo(i, false);
        }

        driverInfo.SampleRate = asioDriver.GetSampleRate();
        AsioError asioError = asioDriver.GetLatencies(out driverInfo.InputLatency, out driverInfo.OutputLatency);
        if (asioError != AsioError.ASE_OK && asioError != AsioError.ASE_NotPresent)
        {
            AsioException exception = new AsioException(StringDecryptor.GetString(217917517));
            exception.SetError(asioError);
            throw exception;
        }

        asioDriver.GetBufferSize(out driverInfo.BufferMinSize, out driverInfo.BufferMaxSize, out driverInfo.BufferPreferredSize, out driverInfo.BufferGranularity);
    }

    /// <summary>
    /// The channels array holds the InputChannelCount input channels first, then the outputs. So
    /// output channel i lives at i + offset + InputChannelCount: with InputChannelCount 4 and
    /// output offset 1, output 0 is channels[5]. The pointer arrays are reused on every switch,
    /// and output-ready is signalled only after the handler returns.
    /// </summary>
    private void OnBufferSwitch(int bufferIndex, bool directProcess)
    {
        for (int i = 0; i < inputChannelCount; i++)
        {
            inputBuffers[i] = channels[i + inputChannelOffset].GetBuffer(bufferIndex);
        }

        for (int i = 0; i < outputChannelCount; i++)
        {
            outputBuffers[i] = channels[i + outputChannelOffset + driverInfo.InputChannelCount].GetBuffer(bufferIndex);
        }

        // With no handler set, the buffers are left untouched, but output-ready is still
        // signalled.
        if (null != bufferHandler)
        {
            bufferHandler(inputBuffers, outputBuffers);
        }

        if (outputReadySupported)
        {
            asioDriver.OutputReady();
        }
    }

    private void OnSampleRateChanged(double sampleRate)
    {
        // Updates only the rate in the existing snapshot. Unlike ApplySampleRate, nothing else is
        // re-read.
        driverInfo.SampleRate = sampleRate;
    }

    private nint OnBufferSwitchTimeInfo(nint timeInfo, int bufferIndex, bool directProcess)
    {
        // Returns a zero pointer and does no processing. The handler is invoked only from
        // OnBufferSwitch.
        return IntPtr.Zero;
    }
}
