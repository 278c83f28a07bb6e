using System.Runtime.CompilerServices;

namespace 破解会让电脑无限重启;

internal sealed class CallbackAdapter : IResultHandler
{
	private ResultSink sink;

	internal CallbackAdapter(ResultSink sink)
	{
		this.sink = sink;
	}

	/// <summary>
	/// With PreserveSig the int goes back as is; 0 reports success.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	public int HandleResult(ResultHandle result)
	{
		sink.RaiseResultReceived(result);
		return 0;
	}
}
