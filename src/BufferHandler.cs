namespace 破解会让电脑无限重启;

/// <summary>
/// Each array holds one pointer-sized native buffer address per channel.
/// </summary>
internal delegate void BufferHandler(nint[] inputChannels, nint[] outputChannels);
