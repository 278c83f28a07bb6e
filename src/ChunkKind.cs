namespace 破解会让电脑无限重启;

/// <summary>
/// The type byte that follows 0xFF in a meta event.
/// </summary>
internal enum ChunkKind : byte
{
	EndTrack = 0x2F,
	VersionInfo = 0x58
}
