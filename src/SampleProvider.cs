namespace 破解会让电脑无限重启;

/// <summary>
/// Marker for the chunk readers. It declares no members because each reader names its
/// operations differently.
/// </summary>
internal interface SampleProvider
{
}
