using System.Runtime.CompilerServices;

namespace 破解会让电脑无限重启;

internal interface IResultHandler
{
	/// <summary>
	/// PreserveSig hands the int back directly rather than turning failures into exceptions.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	int HandleResult(ResultHandle result);
}
