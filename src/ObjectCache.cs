using System.Collections.Generic;

namespace 破解会让电脑无限重启;

/// <summary>
/// A two-way map between TFirst and TSecond values; each key may appear once on its side, the
/// two messages being the errors for a duplicate on either side.
/// </summary>
internal sealed class ObjectCache<TFirst, TSecond>
{
    private readonly Dictionary<TFirst, TSecond> firstToSecond;

    private readonly Dictionary<TSecond, TFirst> secondToFirst;

    private readonly string duplicateFirstErrorMessage;

    private readonly string duplicateSecondErrorMessage;

    public ObjectCache(IEqualityComparer<TFirst> firstComparer, IEqualityComparer<TSecond> secondComparer, string duplicateFirstErrorMessage, string duplicateSecondErrorMessage)
    {
        firstToSecond = new Dictionary<TFirst, TSecond>(firstComparer);
        secondToFirst = new Dictionary<TSecond, TFirst>(secondComparer);
        this.duplicateFirstErrorMessage = duplicateFirstErrorMessage;
        this.duplicateSecondErrorMessage = duplicateSecondErrorMessage;
    }
}
