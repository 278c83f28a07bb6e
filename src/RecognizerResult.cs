using System;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// Copies the text out of a native result, whose first field is a UTF-8 char pointer, so the native
/// result can be destroyed right after construction.
/// </summary>
internal sealed class RecognizerResult
{
	private readonly string text;

	public RecognizerResult(IntPtr handle)
	{
		text = Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(handle));
	}

	public string GetText()
	{
		return text;
	}
}
