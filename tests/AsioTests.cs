using System;
using System.Runtime.InteropServices;
using System.Threading;
using NAudio.Wave.Asio;
using Xunit;

namespace 破解会让电脑无限重启;

public class AsioTests
{
    // 4 inputs, 8 outputs, 64-sample buffers, 44.1 kHz (can switch to 48 kHz).
    private static AsioDriver NewDriver()
    {
        return new AsioDriver("Stand-in", 4, 8, 64, 44100, 48000);
    }

    /// <summary>
    /// Runs the driver until the first buffer switch (buffer index 0) and returns the pointers the
    /// handler got. The handler writes 1000 + i into output i.
    /// </summary>
    private static (nint[] Inputs, nint[] Outputs) FirstSwitch(AsioDriverHost host)
    {
        // Set by the handler and read only after the wait below has seen the event.
        nint[] inputs = null;
        nint[] outputs = null;
        using var called = new ManualResetEventSlim();
        host.SetBufferHandler((ins, outs) =>
        {
            for (int i = 0; i < outs.Length; i++)
            {
                Marshal.WriteInt32(outs[i], 1000 + i);
            }

            // Every switch writes the outputs, but only the first switch's pointers are kept.
            if (!called.IsSet)
            {
                // Copies, so the returned pointers don't depend on the handler's arrays staying
                // unchanged after the call.
                inputs = (nint[])ins.Clone();
                outputs = (nint[])outs.Clone();
                called.Set();
            }
        });
        host.StartDriver();
        bool switched = called.Wait(TimeSpan.FromSeconds(5));
        // Stopping before the assert keeps the driver from running on when the wait times out.
        host.StopDriver();
        Assert.True(switched);
        return (inputs, outputs);
    }

    [Fact]
    public void BufferSwitchHandsTheOffsetChannelsAndTheDataLands()
    {
        AsioDriver driver = NewDriver();
        var host = new AsioDriverHost(driver);
        // Two outputs and one input; the result is the 64-sample buffer size.
        Assert.Equal(64, host.CreateBuffers(2, 1));
        // Output offset 3, input offset 2: the host's input 0 is driver input 2, and its outputs 0
        // and 1 are driver outputs 3 and 4.
        host.SetChannelOffsets(3, 2);

        var (inputs, outputs) = FirstSwitch(host);

        Assert.Equal(new[] { driver.GetBuffer(true, 2, 0) }, inputs);
        Assert.Equal(new[] { driver.GetBuffer(false, 3, 0), driver.GetBuffer(false, 4, 0) }, outputs);
        Assert.Equal(1000, Marshal.ReadInt32(driver.GetBuffer(false, 3, 0)));
        Assert.Equal(1001, Marshal.ReadInt32(driver.GetBuffer(false, 4, 0)));
        // Output 5 lies past the two mapped outputs, so the handler's writes never reach it.
        Assert.Equal(0, Marshal.ReadInt32(driver.GetBuffer(false, 5, 0)));
        host.ReleaseDriver();
    }

    [Fact]
    public void OffsetPastTheChannelsThrowsAndKeepsTheOldOne()
    {
        AsioDriver driver = NewDriver();
        var host = new AsioDriverHost(driver);
        host.CreateBuffers(2, 1);
        // 6 + 2 outputs fit in 8, and 3 + 1 input fits in 4.
        host.SetChannelOffsets(6, 3);

        // 7 + 2 = 9 outputs exceed 8, and then 4 + 1 = 5 inputs exceed 4.
        Assert.ThrowsAny<Exception>(() => host.SetChannelOffsets(7, 0));
        Assert.ThrowsAny<Exception>(() => host.SetChannelOffsets(6, 4));

        // Both failed calls must leave offsets 6 and 3 in place.
        var (inputs, outputs) = FirstSwitch(host);
        Assert.Equal(driver.GetBuffer(true, 3, 0), inputs[0]);
        Assert.Equal(driver.GetBuffer(false, 6, 0), outputs[0]);
        Assert.Equal(driver.GetBuffer(false, 7, 0), outputs[1]);
        host.ReleaseDriver();
    }

    [Fact]
    public void HostMessagesAnswerResetAndEngineVersion()
    {
        AsioDriver driver = NewDriver();
        var host = new AsioDriverHost(driver);
        host.CreateBuffers(2, 2);
        // With no handler set, a reset request is still answered with 1.
        Assert.Equal(1, driver.SendMessage(AsioMessageSelector.kAsioResetRequest, 0));

        int resets = 0;
        host.ResetRequested = () => resets++;
        Assert.Equal(1, driver.SendMessage(AsioMessageSelector.kAsioResetRequest, 0));
        Assert.Equal(1, resets);

        // Selector support: engine version yes, time info no. The engine version itself answers 2.
        Assert.Equal(1, driver.SendMessage(AsioMessageSelector.kAsioSelectorSupported, (int)AsioMessageSelector.kAsioEngineVersion));
        Assert.Equal(0, driver.SendMessage(AsioMessageSelector.kAsioSelectorSupported, (int)AsioMessageSelector.kAsioSupportsTimeInfo));
        Assert.Equal(2, driver.SendMessage(AsioMessageSelector.kAsioEngineVersion, 0));
        host.ReleaseDriver();
    }

    [Fact]
    public void SampleRateChangeShowsInDriverInfo()
    {
        AsioDriver driver = NewDriver();
        var host = new AsioDriverHost(driver);
        DriverInfo info = host.GetDriverInfo();
        Assert.Equal((4, 8, 64, 44100.0), (info.InputChannelInfos.Length, info.OutputChannelInfos.Length, info.BufferPreferredSize, info.SampleRate));

        Assert.True(host.TrySetSampleRate(48000));
        // 96000 is neither of the two rates the driver was built with.
        Assert.False(host.TrySetSampleRate(96000));
        host.ApplySampleRate(48000);
        Assert.Equal(48000, host.GetDriverInfo().SampleRate);

        host.ReleaseDriver();
        // A released driver cannot be hosted again.
        Assert.ThrowsAny<Exception>(() => new AsioDriverHost(driver));
    }
}
