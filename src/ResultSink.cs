using System;

namespace 破解会让电脑无限重启;

internal sealed class ResultSink
{
	public event Action<ResultHandle> ResultReceived;

	public void RaiseResultReceived(ResultHandle result)
	{
		// With no subscribers this does nothing.
		ResultReceived?.Invoke(result);
	}
}
