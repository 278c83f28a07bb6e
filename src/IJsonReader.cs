namespace 破解会让电脑无限重启;

/// <summary>
/// Line information of a JSON source.
/// </summary>
internal interface IJsonReader
{
    bool HasLineInfo();

    int GetLineNumber();

    int GetLinePosition();
}
