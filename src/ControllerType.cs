namespace 破解会让电脑无限重启;

/// <summary>
/// The controller number of a control change, as its first data byte.
/// </summary>
internal enum ControllerType : byte
{
}
