using System;

namespace 破解会让电脑无限重启;

/// <summary>
/// One serialization failure, whether it was traced, and whether a handler marked it handled.
/// </summary>
internal sealed class EventSource
{
    private readonly object currentObject;

    private readonly object member;

    private readonly string path;

    private readonly Exception error;

    /// <summary>
    /// traced and handled both start false until a handler sets them.
    /// </summary>
    private bool traced;

    private bool handled;

    /// <summary>
    /// Stores the failing object, the member, the path and the error. Only the error is readable
    /// here.
    /// </summary>
    public EventSource(object currentObject, object member, string path, Exception error)
    {
        this.currentObject = currentObject;
        this.member = member;
        this.path = path;
        this.error = error;
    }

    public Exception GetError()
    {
        return error;
    }

    public bool GetTraced()
    {
        return traced;
    }

    public void SetTraced(bool value)
    {
        traced = value;
    }

    public bool GetHandled()
    {
        return handled;
    }

    /// <summary>
    /// A handler sets this to mark the failure as dealt with.
    /// </summary>
    public void SetHandled(bool value)
    {
        handled = value;
    }
}
