namespace 破解会让电脑无限重启;

/// <summary>
/// default(ItemSequence&lt;T&gt;) has a null enumerable. It enumerates as empty and hashes to
/// 0, and two defaults compare equal.
/// </summary>
internal readonly struct ItemSequence<T> : IItemSequence<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable, System.IEquatable<ItemSequence<T>> where T : JsonContainer {
    private readonly System.Collections.Generic.IEnumerable<T> enumerable;

    public ItemSequence(System.Collections.Generic.IEnumerable<T> enumerable) {
        Guards.RequireNotNull(enumerable, StringDecryptor.GetString(217963074));
        this.enumerable = enumerable;
    }

    public static readonly ItemSequence<T> Empty = new ItemSequence<T>(System.Linq.Enumerable.Empty<T>());

    public System.Collections.Generic.IEnumerator<T> GetEnumerator() {
        System.Collections.Generic.IEnumerable<T> source = enumerable ?? Empty;
        return source.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        return GetEnumerator();
    }

    /// <summary>
    /// Equality relies on the wrapped sequence's own Equals, which is reference equality unless
    /// that type overrides it.
    /// </summary>
    public bool Equals(ItemSequence<T> other) {
        return object.Equals(enumerable, other.enumerable);
    }

    public override bool Equals(object obj) {
        if (obj is ItemSequence<T> other) {
            return Equals(other);
        }

        return false;
    }

    public override int GetHashCode() {
        if (enumerable == null) {
            return 0;
        }

        return enumerable.GetHashCode();
    }
}
