namespace 破解会让电脑无限重启;

internal sealed class ProfileData {
    private readonly System.Guid eventContext;
    private readonly bool muted;
    private readonly System.Guid guid;
    private readonly float masterVolume;
    private readonly int channelCount;
    private readonly float[] channelVolumes;

    /// <summary>
    /// Stores the caller's array itself, so later edits to its elements show through
    /// GetChannelVolumes. A null array throws at channelVolumes.Length.
    /// </summary>
    public ProfileData(System.Guid eventContext, bool muted, float masterVolume, float[] channelVolumes, System.Guid guid) {
        this.eventContext = eventContext;
        this.muted = muted;
        this.masterVolume = masterVolume;
        // channelCount is fixed here and always equals the length of the stored array.
        channelCount = channelVolumes.Length;
        this.channelVolumes = channelVolumes;
        this.guid = guid;
    }

    public System.Guid GetEventContext() {
        return eventContext;
    }

    public bool GetMuted() {
        return muted;
    }

    public System.Guid GetGuid() {
        return guid;
    }

    public float GetMasterVolume() {
        return masterVolume;
    }

    public int GetChannelCount() {
        return channelCount;
    }

    public float[] GetChannelVolumes() {
        // Returns the stored array itself, not a copy.
        return channelVolumes;
    }
}
