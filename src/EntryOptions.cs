using System;

namespace 破解会让电脑无限重启;

/// <summary>
/// The winmm mixer flags (MIXER_OBJECTF_*), passed through to the mixer calls as given.
/// </summary>
[Flags]
internal enum EntryOptions {
}
