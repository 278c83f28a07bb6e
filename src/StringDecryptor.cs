using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace 破解会让电脑无限重启;

internal static class StringDecryptor
{
    [Flags]
    private enum ReflectionFlags
    {
        UnknownCaller = 1,
        ReflectionInvoke = 4,
        KnownCaller = 16
    }

    private sealed class BinaryStreamReader
    {
        private Stream stream;

        private byte[] buffer;

        public BinaryStreamReader(Stream source)
        {
            stream = source;
            buffer = new byte[4];
        }

        public Stream GetBaseStream()
        {
            return stream;
        }

        public short ReadInt16()
        {
            FillBuffer(2);
            return (short)(buffer[0] | (buffer[1] << 8));
        }

        public int ReadInt32()
        {
            FillBuffer(4);
            return buffer[0] | (buffer[1] << 8) | (buffer[2] << 16) | (buffer[3] << 24);
        }

        private static void ThrowEndOfStream()
        {
            throw new EndOfStreamException();
        }

        private void FillBuffer(int count)
        {
            int offset = 0;
            int read = 0;
            if (count == 1)
            {
                read = stream.ReadByte();
                if (read == -1)
                {
                    ThrowEndOfStream();
                }
                buffer[0] = (byte)read;
                return;
            }
            do
            {
                read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                {
                    ThrowEndOfStream();
                }
                offset += read;
            }
            while (offset < count);
        }

        public void Close()
        {
            Stream current = stream;
            stream = null;
            if (current != null)
            {
                current.Close();
            }
            buffer = null;
        }

        public byte[] ReadBytes(int count)
        {
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            byte[] result = new byte[count];
            int total = 0;
            do
            {
                int read = stream.Read(result, total, count);
                if (read == 0)
                {
                    break;
                }
                total += read;
                count -= read;
            }
            while (count > 0);
            if (total != result.Length)
            {
                byte[] trimmed = new byte[total];
                Buffer.BlockCopy(result, 0, trimmed, 0, total);
                result = trimmed;
            }
            return result;
        }
    }

    private static ReflectionFlags callerFlags;

    private static byte[] sharedKey;

    private static int checkState;

    private static int seed;

    private static int initialSeed;

    private static short fixedKeyLength;

    private static BinaryStreamReader reader;

    private static byte[] publicKeyToken;

    private static ConcurrentDictionary<int, string> cache = new ConcurrentDictionary<int, string>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    static StringDecryptor()
    {
        int value;
        int skip;
        int key1 = 840426677;
        int key2 = 1959640173 - key1;
        skip = 2;
        StackFrame frame;
        StackTrace trace = new StackTrace(skip, fNeedFileInfo: false);
        skip -= 2;
        frame = trace.GetFrame(skip);
        int frameIndex = skip;
        if (frame == null)
        {
            trace = new StackTrace();
            frameIndex = 1;
            frame = trace.GetFrame(frameIndex);
        }
        value = -~-~~-(-~~((2004146002 ^ key1) + key2)) ^ ~-(-~-~~-~-~((key1 + 2111344877) ^ key2));
        MethodBase method = frame != null ? frame.GetMethod() : null;
        if (frame != null)
        {
            value ^= -~~-~-~-~((502018816 ^ key1) - key2);
        }
        Type callerType = method != null ? method.DeclaringType : null;
        if (callerType == typeof(RuntimeMethodHandle))
        {
            callerFlags |= ReflectionFlags.ReflectionInvoke;
            value ^= ((1959639380 - key1) ^ key2) + skip;
        }
        else if (callerType == null)
        {
            if (IsTrustedCaller(trace, frameIndex))
            {
                value ^= -~-~~-(-~-~~((-1889653037 ^ key1) + key2)) - skip;
                callerFlags |= ReflectionFlags.KnownCaller;
            }
            else
            {
                value ^= -~~-~-~-~(278749770 + key1 - key2);
                callerFlags = ReflectionFlags.UnknownCaller | callerFlags;
            }
        }
        else
        {
            callerFlags |= ReflectionFlags.KnownCaller;
            value ^= -~-~-~~-~((-1889653040 ^ key1) + key2) - skip;
        }
        initialSeed = value + initialSeed;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetString(int id)
    {
        string value;
        if (cache.TryGetValue(id, out value))
        {
            return value;
        }
        return Decrypt(id, true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string Decrypt(int id, bool cacheResult)
    {
        int key1 = -85522326;
        int key2 = -456552914 - key1;
        bool redirected = false;
        while (true)
        {
            string result;
            if (redirected && cache.TryGetValue(id, out result))
            {
                return result;
            }
            redirected = true;
            ConcurrentDictionary<int, string> lockObject = cache;
            bool lockTaken = false;
            int seedValue;
            int length;
            int flags;
            int state;
            int expectedState;
            int marker;
            byte[] key;
            byte[] data;
            byte[] token;
            try
            {
                Monitor.Enter(lockObject, ref lockTaken);
                if (reader == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    Assembly source;
                    try
                    {
                        source = Assembly.GetCallingAssembly();
                    }
                    catch (PlatformNotSupportedException)
                    {
                        source = assembly;
                    }
                    checkState = checkState | ((key1 + -283963684) ^ key2);
                    StringBuilder name = new StringBuilder();
                    int part = 1096665590 - key1 + key2;
                    name.Append((char)(byte)part).Append((char)(byte)(part >> 8)).Append((char)(byte)(part >> 24)).Append((char)(byte)(part >> 16));
                    part = 1799601357 ^ key1 ^ key2;
                    name.Append((char)(byte)(part >> 16)).Append((char)(byte)(part >> 24)).Append((char)(byte)part).Append((char)(byte)(part >> 8));
                    part = -2054767285 + key1 + key2;
                    name.Append((char)(byte)part).Append((char)(byte)(part >> 24)).Append((char)(byte)(part >> 16)).Append((char)(byte)(part >> 8));
                    part = (319140454 ^ key1) - key2;
                    name.Append((char)(byte)part).Append((char)(byte)(part >> 8));
                    Stream resource = assembly.GetManifestResourceStream(name.ToString());
                    int depth = 2;
                    StackTrace trace = new StackTrace(depth, false);
                    checkState ^= ((-456547092 - key1) ^ key2) | depth;
                    depth -= 2;
                    StackFrame frame = trace.GetFrame(depth);
                    int frameIndex = depth;
                    if (frame == null)
                    {
                        trace = new StackTrace();
                        frameIndex = 1;
                        frame = trace.GetFrame(frameIndex);
                    }
                    MethodBase method = frame != null ? frame.GetMethod() : null;
                    checkState ^= depth + ((key1 ^ 319131182) - key2);
                    Type callerType = method != null ? method.DeclaringType : null;
                    if (frame == null)
                    {
                        checkState ^= 285727577 - key1 + key2;
                    }
                    bool suspicious = callerType == typeof(RuntimeMethodHandle);
                    checkState ^= (-285508358 + key1) ^ key2;
                    if (!suspicious)
                    {
                        suspicious = callerType == null;
                        if (suspicious)
                        {
                            if (IsTrustedCaller(trace, frameIndex))
                            {
                                suspicious = false;
                            }
                            else
                            {
                                checkState ^= -456333631 - key1 - key2;
                            }
                        }
                    }
                    if (suspicious == (trace != null))
                    {
                        checkState = 32 ^ checkState;
                    }
                    checkState ^= ((key1 + -285502408) ^ key2) | (depth + 1);
                    reader = new BinaryStreamReader(resource);
                    short sharedKeyLength = (short)(reader.ReadInt16() ^ (short)~-(-~~-~-~-~((key1 ^ 319113106) - key2)));
                    if (sharedKeyLength == 0)
                    {
                        fixedKeyLength = (short)(reader.ReadInt16() ^ (short)(-~~-~-~-~(key1 + 456554676 + key2)));
                    }
                    else
                    {
                        sharedKey = reader.ReadBytes(sharedKeyLength);
                    }
                    source = assembly;
                    AssemblyName assemblyName = GetAssemblyName(source);
                    publicKeyToken = GetPublicKeyToken(assemblyName);
                    seedValue = initialSeed;
                    initialSeed = 0;
                    long integrity = IntegrityCheck.Compute();
                    seedValue ^= (int)(uint)integrity;
                    seedValue ^= (-612184244 ^ key1) - key2;
                    seedValue ^= (-1902642541 - key1) ^ key2;
                    int mix = seedValue ^ (key1 + -146273061 + key2);
                    int step = -456552797 - key1 - key2;
                    ISequenceEnumerator<int> sequence = ((ISequence<int>)new SeedSequence.SequenceSource((-319131056 ^ key1) | key2) { Current = mix }).GetEnumerator();
                    try
                    {
                        while (sequence.MoveNext())
                        {
                            int current = sequence.GetCurrent();
                            mix ^= current - step;
                            step -= (3 + mix) >> 8;
                        }
                    }
                    finally
                    {
                        if (sequence != null)
                        {
                            sequence.Dispose();
                        }
                    }
                    seedValue ^= -~-~~-~-(-~~((key1 ^ -1193444146) - key2));
                    int tail = mix * ((key1 + -285505281) ^ key2) % (313249939 - key1 + key2);
                    seedValue += tail;
                    checkState = (checkState & ((-519797984 - key1) ^ key2)) ^ (-285501474 + key1 - key2);
                    seed = seedValue;
                    if (((int)callerFlags & -~~-~-~-~((285508243 - key1) | key2)) == 0)
                    {
                        checkState = key1 + -285464300 - key2;
                    }
                }
                else
                {
                    seedValue = seed;
                }
                if (checkState == 285552224 - key1 + key2)
                {
                    char[] chars = new char[3];
                    chars[0] = (char)(-285508174 + key1 - key2);
                    chars[1] = '0';
                    chars[2] = (char)(285508350 - key1 + key2);
                    return new string(chars);
                }
                int offset = id ^ ((1955402491 ^ key1) - key2) ^ seedValue;
                offset ^= (-1514912972 - key1) ^ key2;
                reader.GetBaseStream().Position = offset;
                if (sharedKey != null)
                {
                    key = sharedKey;
                }
                else
                {
                    short keyLength;
                    if (fixedKeyLength == -1)
                    {
                        keyLength = (short)(reader.ReadInt16() ^ ((-319138152 ^ key1) + key2) ^ offset);
                    }
                    else
                    {
                        keyLength = fixedKeyLength;
                    }
                    if (keyLength == 0)
                    {
                        key = null;
                    }
                    else
                    {
                        key = reader.ReadBytes(keyLength);
                        for (int i = 0; i != key.Length; i++)
                        {
                            key[i] ^= (byte)(seed >> ((i & 3) << 3));
                        }
                    }
                }
                length = reader.ReadInt32() ^ offset ^ -~-~~-(-~~((key1 + 1236810204) ^ key2)) ^ seedValue;
                if (length == ((285508260 - key1) | key2))
                {
                    byte[] target = reader.ReadBytes(4);
                    id = (key1 + 1098757593 - key2) ^ seedValue;
                    id = (target[2] | (target[3] << 16) | (target[0] << 8) | (target[1] << 24)) ^ -id;
                    continue;
                }
                state = checkState;
                expectedState = (-455010900 - key1) ^ key2;
                marker = state - 12;
                flags = length;
                length &= key1 + 724988369 + key2;
                data = reader.ReadBytes(length);
                token = publicKeyToken;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
            bool isAscii = (flags & ((key1 ^ -754610770) - key2)) != 0;
            bool isCompressed = (flags & ((-993423826 - key1) ^ key2)) != 0;
            bool noCache = (flags & ((key1 ^ -1828352594) - key2)) != 0;
            byte keyByte = key[1];
            int count = data.Length;
            byte previous = (byte)((count + 11) ^ (7 + keyByte));
            uint generator = (key[0] | (uint)key[2] << 8) + ((uint)previous << 3);
            ushort keyStream = 0;
            int index = 0;
            while (index < count)
            {
                if ((index & 1) == 0)
                {
                    generator = generator * (uint)((-285557297 + key1) ^ key2) + (uint)((-324857707 ^ key1) + key2);
                    keyStream = (ushort)(generator >> 16);
                }
                byte low = (byte)keyStream;
                keyStream >>= 8;
                byte current = data[index];
                data[index] = (byte)(keyByte ^ current ^ (3 + previous) ^ low);
                index++;
                previous = current;
            }
            if ((token != null) != (state != expectedState))
            {
                for (int i = 0; i < length; i++)
                {
                    byte tokenByte = token[7 & i];
                    tokenByte = (byte)((tokenByte << 3) | (tokenByte >> 5));
                    data[i] = (byte)(data[i] ^ tokenByte);
                }
            }
            int size;
            byte[] plain;
            if (!isCompressed)
            {
                size = length;
                plain = data;
            }
            else
            {
                size = data[2] | (data[0] << 16) | (data[3] << 8) | (data[1] << 24);
                plain = new byte[size];
                Decompress(data, 4, plain);
            }
            if (isAscii && marker == expectedState - 12)
            {
                char[] chars = new char[size];
                for (int i = 0; i < size; i++)
                {
                    chars[i] = (char)plain[i];
                }
                result = new string(chars);
            }
            else
            {
                char[] chars = new char[size / 2];
                int charIndex = 0;
                for (int i = 0; i < size; i += 2)
                {
                    chars[charIndex++] = (char)(plain[i] | (plain[i + 1] << 8));
                }
                result = new string(chars);
            }
            marker += (((key1 + -285508271) ^ key2) + (marker & 3)) << 5;
            if (marker != expectedState - 12 + ((-456552787 - key1 - key2 + ((expectedState - 12) & 3)) << 5))
            {
                int number = (length + id) ^ (key1 + 457489482 + key2) ^ (marker & (key1 ^ 319129763 ^ key2));
                StringBuilder format = new StringBuilder();
                int formatChar = -456552826 - key1 - key2;
                format.Append((char)(byte)formatChar);
                result = number.ToString(format.ToString());
            }
            if (!noCache & cacheResult)
            {
                result = string.Intern(result);
                cache[id] = result;
                if (cache.Count == 456555194 + key1 + key2)
                {
                    lock (cache)
                    {
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                            sharedKey = null;
                            publicKeyToken = null;
                        }
                    }
                }
            }
            return result;
        }
    }

    private static AssemblyName GetAssemblyName(Assembly assembly)
    {
        AssemblyName name;
        try
        {
            name = assembly.GetName();
        }
        catch
        {
            name = new AssemblyName(assembly.FullName);
        }
        return name;
    }

    private static byte[] GetPublicKeyToken(AssemblyName name)
    {
        byte[] token = name.GetPublicKeyToken();
        if (token != null)
        {
            if (token.Length == 0)
            {
                token = null;
            }
        }
        return token;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsTrustedCaller(StackTrace trace, int index)
    {
        index = index + 1;
        StackFrame frame = trace.GetFrame(index);
        Assembly caller = frame != null ? frame.GetMethod()?.DeclaringType?.Assembly : null;
        if (caller != null)
        {
            AssemblyName name = GetAssemblyName(caller);
            byte[] token = GetPublicKeyToken(name);
            if (token != null && token.Length == 8 && token[0] == 183 && token[7] == 137)
            {
                return true;
            }
        }
        while (true)
        {
            frame = trace.GetFrame(++index);
            if (frame == null)
            {
                break;
            }
            caller = frame.GetMethod()?.DeclaringType?.Assembly;
            if (caller != null && caller == typeof(StringDecryptor).Assembly)
            {
                return true;
            }
        }
        return false;
    }

    private static void Decompress(byte[] source, int offset, byte[] output)
    {
        int written = 0;
        int from;
        int control = 0;
        int mask = 128;
        int total = output.Length;
        while (written < total)
        {
            if ((mask <<= 1) == 256)
            {
                mask = 1;
                control = source[offset++];
            }
            if ((control & mask) != 0)
            {
                int count = (source[offset] >> 2) + 3;
                int distance = ((source[offset] << 8) | source[offset + 1]) & 0x3FF;
                offset += 2;
                from = written - distance;
                if (from < 0)
                {
                    return;
                }
                while (--count >= 0 && written < total)
                {
                    output[written++] = output[from++];
                }
            }
            else
            {
                output[written++] = source[offset++];
            }
        }
    }
}
