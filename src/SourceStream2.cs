namespace 破解会让电脑无限重启;

internal interface SourceStream2
{
    int Read(byte[] buffer, int offset, int count);

    WaveFormat GetWaveFormat();
}
