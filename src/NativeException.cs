using System;

namespace 破解会让电脑无限重启;

internal sealed class NativeException : Exception {
    public NativeException(NativeResult result, string function) : base($"{function} returned {result}") {
    }

    /// <summary>
    /// Any result other than Success throws, with the function name and result in the message.
    /// </summary>
    public static void ThrowOnError(NativeResult result, string function) {
        if (result != NativeResult.Success) {
            throw new NativeException(result, function);
        }
    }
}
