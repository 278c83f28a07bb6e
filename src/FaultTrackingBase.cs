/*
 * Base for failure handling on the reading side. It holds the RuntimeContext and its TraceWriter
 * and tracks one failure at a time. ReportFailure builds or reuses the current EventSource, logs
 * it once at Error level, and passes it first to the member's error callback and then to the
 * context's error event. It returns whether the failure was handled. A derived class must call
 * ClearFailure before a different exception can be reported, and ResolveSeverity and the lazily
 * built error cache are supporting members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace 破解会让电脑无限重启;

internal abstract class FaultTrackingBase
{
    private EventSource currentFailure;

    /// <summary>
    /// Created on the first GetErrorCache call. Keys compare as strings, and values compare by
    /// reference identity through ObjectReferenceComparer.
    /// </summary>
    private ObjectCache<string, object> errorCache;

    internal readonly RuntimeContext context;

    internal readonly TraceWriter trace;

    protected Plan resultPlan;

    protected FaultTrackingBase(RuntimeContext reader)
    {
        Guards.RequireNotNull(reader, StringDecryptor.GetString(217955942));
        context = reader;
        trace = reader.TraceWriter;
    }

    internal ObjectCache<string, object> GetErrorCache()
    {
        if (errorCache == null)
        {
            errorCache = new ObjectCache<string, object>(EqualityComparer<string>.Default, new ObjectReferenceComparer(), StringDecryptor.GetString(217955925), StringDecryptor.GetString(217956003));
        }

        return errorCache;
    }

    /// <summary>
    /// The request's own severity wins, then the contract's, then the context default. A null
    /// contract counts as having none, so attributes without a severity plus a null contract give
    /// context.DefaultSeverity.
    /// </summary>
    protected Severity ResolveSeverity(FallbackOptions contract, RequestOptions attributes)
    {
        Severity? severity = attributes.GetSeverity();
        if (!severity.HasValue)
        {
            Severity? fallback = contract?.GetSeverity();
            if (!fallback.HasValue)
            {
                return context.DefaultSeverity;
            }

            return fallback.GetValueOrDefault();
        }

        return severity.GetValueOrDefault();
    }

    private EventSource GetFailure(object o, object name, string message, Exception ex)
    {
        if (currentFailure == null)
        {
            currentFailure = new EventSource(o, name, message, ex);
        }

        // Reporting the same exception object again returns the same EventSource, and the object,
        // name and message of later calls are ignored. A different exception before ClearFailure
        // throws.
        if (currentFailure.GetError() != ex)
        {
            throw new InvalidOperationException(StringDecryptor.GetString(217954632));
        }

        return currentFailure;
    }

    protected void ClearFailure()
    {
        if (currentFailure == null)
        {
            // Clearing when there is no current failure throws, so each clear must follow a
            // report.
            throw new InvalidOperationException(StringDecryptor.GetString(217954693));
        }

        currentFailure = null;
    }

    protected bool ReportFailure(object o, SerializerBase member, object name, IJsonReader reader, string message, Exception ex)
    {
        EventSource failure = GetFailure(o, name, message, ex);
        if (trace != null)
        {
            // SetTraced(true) marks the failure as logged, so reporting the same exception again as
            // it passes outward does not log it twice.
            if (trace.GetLevelFilter() >= TraceLevel.Error && !failure.GetTraced())
            {
                failure.SetTraced(true);
                // GetType() is compared exactly, so a subclass of DefaultHandler gets the other
                // message.
                string traceMessage = GetType() == typeof(DefaultHandler) ? StringDecryptor.GetString(217954343) : StringDecryptor.GetString(217954753);
                if (member != null)
                {
                    traceMessage = string.Concat(traceMessage, StringDecryptor.GetString(217908100), member.GetUnderlyingType()?.ToString());
                }

                traceMessage = string.Concat(traceMessage, StringDecryptor.GetString(217954319), ex.Message);
                // Messages of SerializationException are logged as built. Messages of any other
                // exception pass through LogFormatter.FormatMessage along with the reader and
                // message.
                if (!(ex is SerializationException))
                {
                    traceMessage = LogFormatter.FormatMessage(reader, message, traceMessage);
                }

                trace.Trace(TraceLevel.Error, traceMessage, ex);
            }
        }

        if (member != null && o != null)
        {
            // The member's error callback runs before the context event. If it marks the failure
            // handled, RaiseError is skipped.
            member.InvokeOnError(o, context.GetContext(), failure);
        }

        if (!failure.GetHandled())
        {
            context.RaiseError(new PayloadEventArgs(o, failure));
        }

        return failure.GetHandled();
    }

    private sealed class ObjectReferenceComparer : IEqualityComparer<object>
    {
        bool IEqualityComparer<object>.Equals(object x, object y)
        {
            // Compares by reference, and RuntimeHelpers.GetHashCode ignores any overridden
            // GetHashCode. Distinct objects that are equal by value therefore stay separate cache
            // values.
            return x == y;
        }

        int IEqualityComparer<object>.GetHashCode(object obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
