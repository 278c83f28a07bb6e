namespace 破解会让电脑无限重启;

internal interface ISequenceEnumerator<T>
{
    bool MoveNext();

    T GetCurrent();

    /// <summary>
    /// Not IDisposable, so callers must call Dispose themselves.
    /// </summary>
    void Dispose();
}
