using System;

namespace 破解会让电脑无限重启;

internal sealed class SampleSink
{
	public event Action<ProfileData> ProfileReceived;

	public void RaiseProfileReceived(ProfileData data)
	{
		// With no subscribers this does nothing.
		ProfileReceived?.Invoke(data);
	}
}
