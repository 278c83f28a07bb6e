using System;

namespace 破解会让电脑无限重启;

internal sealed class SampleSink
{
	public event Action<ProfileData> ProfileReceived;

	public void okl(ProfileData data)
	{
		ProfileReceived?.Invoke(data);
	}
}
