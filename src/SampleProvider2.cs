namespace 破解会让电脑无限重启;

internal interface SampleProvider2
{
    WaveFormat GetWaveFormat();

    int ReadSamples(float[] buffer, int offset, int count);
}
