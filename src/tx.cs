using System.Collections.Generic;
using System.Linq;
using NAudio.Dmo;

namespace 破解会让电脑无限重启;

internal static class tx {
    /// <summary>
    /// The registered audio effect DMOs, handed on to NAudio's DMO enumerator.
    /// </summary>
    public static IEnumerable<akw> hdg() {
        return DmoEnumerator.GetAudioEffectNames().Select(effect => new akw(effect.Clsid));
    }
}
