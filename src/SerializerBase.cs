using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace 破解会让电脑无限重启;

internal class SerializerBase
{
    private readonly Type type;

    private readonly List<Action<object, StreamingContext, EventSource>> errorCallbacks = new List<Action<object, StreamingContext, EventSource>>();

    public SerializerBase(Type type)
    {
        this.type = type;
    }

    /// <summary>
    /// Callers add to the list directly. Changing it while InvokeOnError runs throws
    /// InvalidOperationException.
    /// </summary>
    public List<Action<object, StreamingContext, EventSource>> ErrorCallbacks
    {
        get
        {
            return errorCallbacks;
        }
    }

    public Type GetUnderlyingType()
    {
        return type;
    }

    public void InvokeOnError(object o, StreamingContext context, EventSource errorContext)
    {
        // Callbacks run in the order they were added. One that throws stops the rest.
        foreach (Action<object, StreamingContext, EventSource> callback in errorCallbacks)
        {
            callback(o, context, errorContext);
        }
    }
}
