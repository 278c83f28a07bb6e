namespace 破解会让电脑无限重启;

/// <summary>
/// The arrays get fixed lengths of 3 and 7 at construction, and nothing here resizes them.
/// </summary>
internal sealed class CodecState
{
	public int LiteralContextBits;

	public int LiteralPositionBits;

	public int PositionBits;

	public int[] LowLengthProbs = new int[3];

	public int[] MidLengthProbs = new int[3];

	public int[] PosSlotProbs = new int[3];

	public int[] LengthChoiceProbs = new int[3];

	public int[] RepMatchProbs = new int[7];

	public int[] RepG0Probs = new int[7];

	public int[] RepG1Probs = new int[7];

	public int[] RepG2Probs = new int[7];

	public int DictionaryBits;

	public int ParityBits;

	public CodecState()
	{
	}
}
