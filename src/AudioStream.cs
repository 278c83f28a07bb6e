namespace 破解会让电脑无限重启;

internal abstract class AudioStream
{
	public abstract long GetLength();

	public abstract WaveFormat GetWaveFormat();
}
