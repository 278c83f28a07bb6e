using System.Collections.Generic;

namespace 破解会让电脑无限重启;

/// <summary>
/// Adds no members to IEnumerable; it only names a sequence type.
/// </summary>
internal interface IItemSequence<T> : IEnumerable<T>
{
}
