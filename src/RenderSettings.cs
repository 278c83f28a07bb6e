/*
 * Settings passed to native code, with string fields marshalled as ANSI char pointers. Field order
 * sets the sequential native layout, so reordering fields changes what native code reads. The
 * parameterless constructor fills in defaults, but default(RenderSettings) and new arrays skip it
 * and leave strings null and numbers zero.
 */
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal struct RenderSettings
{
	public LayoutOptions Layout;

	public MetricsOptions Metrics;

	public PaletteOptions Palette;

	[MarshalAs(UnmanagedType.LPStr)]
	public string Title;

	public int Padding;

	[MarshalAs(UnmanagedType.LPStr)]
	public string Label;

	public float LineSpacing;

	[MarshalAs(UnmanagedType.LPStr)]
	public string Prefix;

	[MarshalAs(UnmanagedType.LPStr)]
	public string Suffix;

	public float Offset;

	public ExtraOptions Options;

	public RenderSettings()
	{
		Layout = new LayoutOptions();
		Metrics = new MetricsOptions();
		Palette = new PaletteOptions();
		Title = StringDecryptor.GetString(217943004);
		Padding = 4;
		// Empty strings rather than null, so each marshalled pointer refers to an empty string.
		Label = string.Empty;
		LineSpacing = 1.5f;
		Prefix = string.Empty;
		Suffix = string.Empty;
		Offset = 0f;
		Options = new ExtraOptions();
	}
}
