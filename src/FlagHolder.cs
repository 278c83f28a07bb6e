namespace 破解会让电脑无限重启;

internal sealed class FlagHolder {
    internal static readonly FlagHolder Instance;
    private bool enabled;

    /// <summary>
    /// New instances start enabled, while the shared Instance is switched off in the static
    /// constructor.
    /// </summary>
    public FlagHolder() {
        SetEnabled(true);
    }

    static FlagHolder() {
        FlagHolder holder = new FlagHolder();
        holder.SetEnabled(false);
        Instance = holder;
    }

    public bool GetEnabled() {
        return enabled;
    }

    public void SetEnabled(bool value) {
        enabled = value;
    }
}
