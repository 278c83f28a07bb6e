internal struct LabelSet
{
    /// <summary>
    /// LPStr marshals as an ANSI char pointer. A null string goes as a null pointer.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string FirstText;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string SecondText;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string ThirdText;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string FourthText;
    /// <summary>
    /// Runs only when called explicitly. default(LabelSet) leaves all four strings null.
    /// </summary>
    public LabelSet()
    {
        FirstText = string.Empty;
        SecondText = string.Empty;
        ThirdText = string.Empty;
        FourthText = string.Empty;
    }
}
