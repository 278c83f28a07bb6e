namespace 破解会让电脑无限重启;

/// <summary>
/// Line information of a JSON source: krg() whether it is known, krh() the line, kri() the
/// position in that line.
/// </summary>
internal interface IJsonReader
{
    bool krg();

    int krh();

    int kri();
}
