namespace 破解会让电脑无限重启;

internal static class SeedSequence
{
    /// <summary>
    /// The sequence that StringDecryptor folds into its seed. Its values belong to the hidden
    /// machinery, so it yields none.
    /// </summary>
    internal sealed class SequenceSource : ISequence<int>, ISequenceEnumerator<int>
    {
        public int Current;

        public SequenceSource(int state)
        {
        }

        public ISequenceEnumerator<int> GetEnumerator()
        {
            return this;
        }

        public bool MoveNext()
        {
            return false;
        }

        public int GetCurrent()
        {
            return Current;
        }

        public void Dispose()
        {
        }
    }
}
