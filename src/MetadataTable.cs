/*
 * Holds a checksum flag plus parallel arrays of offsets, names and tags, fixed at construction and
 * stored as given.
 */
namespace 破解会让电脑无限重启;

internal sealed class MetadataTable
{
	public readonly bool HasChecksum;

	public readonly ulong[] Offsets;

	public readonly string[] Names;

	public readonly string[] Tags;

	public MetadataTable(bool hasChecksum, ulong[] offsets, string[] names, string[] tags)
	{
		HasChecksum = hasChecksum;
		Offsets = offsets;
		Names = names;
		Tags = tags;
	}
}
