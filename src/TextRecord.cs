internal struct TextRecord
{
    /// <summary>
    /// Marshalled as a null-terminated ANSI string. The field starts empty rather than null.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string Text;
    public TextRecord()
    {
        Text = string.Empty;
    }
}
