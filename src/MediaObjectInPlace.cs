using System;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal sealed class MediaObjectInPlace : IDisposable {
    private IMediaObjectInPlace mediaObject;

    public MediaObjectInPlace(IMediaObjectInPlace mediaObject) {
        this.mediaObject = mediaObject;
    }

    /// <summary>
    /// Releases the COM reference once and clears the field, so repeated Dispose calls do nothing.
    /// </summary>
    public void Dispose() {
        if (mediaObject != null) {
            Marshal.ReleaseComObject(mediaObject);
            mediaObject = null;
        }
    }
}
