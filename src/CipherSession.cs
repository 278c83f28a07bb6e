using System;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal sealed class CipherSession : IDisposable {
    private IMediaObject mediaObject;

    public CipherSession(IMediaObject mediaObject) {
        this.mediaObject = mediaObject;
    }

    /// <summary>
    /// Releases the COM reference once and clears the field, so a second Dispose does nothing.
    /// </summary>
    public void Dispose() {
        if (mediaObject != null) {
            Marshal.ReleaseComObject(mediaObject);
            mediaObject = null;
        }
    }
}
