namespace 破解会让电脑无限重启;

/// <summary>
/// Line information of a JSON source: HasLineInfo() whether it is known, GetLineNumber() the line,
/// GetLinePosition() the position in that line.
/// </summary>
internal interface IJsonReader
{
    bool HasLineInfo();

    int GetLineNumber();

    int GetLinePosition();
}
