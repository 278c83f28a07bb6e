namespace 破解会让电脑无限重启 {
    internal sealed class BiquadFilter {
        private double b0;
        private double b1;
        private double b2;
        private double a1;
        private double a2;
        private float x1;
        private float x2;
        private float y1;
        private float y2;

        /// <summary>
        /// Coefficients stay zero until a Set call, so Process returns 0 until then.
        /// </summary>
        private BiquadFilter() {
            x2 = 0f;
            x1 = 0f;
            y2 = 0f;
            y1 = 0f;
        }

        private BiquadFilter(double a0, double a1, double a2, double b0, double b1, double b2) {
            SetCoefficients(a0, a1, a2, b0, b1, b2);
            x2 = 0f;
            x1 = 0f;
            y2 = 0f;
            y1 = 0f;
        }

        public float Process(float input) {
            double output = b0 * input + b1 * x1 + b2 * x2 - a1 * y1 - a2 * y2;
            x2 = x1;
            x1 = input;
            y2 = y1;
            y1 = (float)output;
            return y1;
        }

        /// <summary>
        /// Divides everything by a0 so a0 acts as 1 in Process. An a0 of 0 gives infinite or NaN
        /// coefficients. The argument order is a0, a1, a2, then b0, b1, b2.
        /// </summary>
        private void SetCoefficients(double a0, double a1, double a2, double b0, double b1, double b2) {
            this.b0 = b0 / a0;
            this.b1 = b1 / a0;
            this.b2 = b2 / a0;
            this.a1 = a1 / a0;
            this.a2 = a2 / a0;
        }

        public void SetLowPass(float sampleRate, float frequency, float q) {
            // w0 = 2π·f/fs. For example, fs 48000 and f 1000 give w0 ≈ 0.1309. A q of 0 makes
            // alpha infinite.
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double alpha = System.Math.Sin(w0) / (2f * q);
            double b0 = (1d - cosW0) / 2d;
            double b1 = 1d - cosW0;
            double b2 = (1d - cosW0) / 2d;
            double a0 = 1d + alpha;
            double a1 = -2d * cosW0;
            double a2 = 1d - alpha;
            SetCoefficients(a0, a1, a2, b0, b1, b2);
        }

        public void SetPeaking(float sampleRate, float frequency, float q, float gainDb) {
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double alpha = System.Math.Sin(w0) / (2f * q);
            // amplitude = 10^(gainDb/40), so the peak gain is amplitude² in linear terms. For
            // example, +6 dB gives amplitude ≈ 1.413 and a peak of ≈ 1.995.
            double amplitude = System.Math.Pow(10d, gainDb / 40f);
            double b0 = 1d + alpha * amplitude;
            double b1 = -2d * cosW0;
            double b2 = 1d - alpha * amplitude;
            double a0 = 1d + alpha / amplitude;
            double a1 = -2d * cosW0;
            double a2 = 1d - alpha / amplitude;
            SetCoefficients(a0, a1, a2, b0, b1, b2);
        }

        public void SetHighPass(float sampleRate, float frequency, float q) {
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double alpha = System.Math.Sin(w0) / (2f * q);
            double b0 = (1d + cosW0) / 2d;
            double b1 = -(1d + cosW0);
            double b2 = (1d + cosW0) / 2d;
            double a0 = 1d + alpha;
            double a1 = -2d * cosW0;
            double a2 = 1d - alpha;
            SetCoefficients(a0, a1, a2, b0, b1, b2);
        }

        public static BiquadFilter CreateLowPass(float sampleRate, float frequency, float q) {
            BiquadFilter filter = new BiquadFilter();
            filter.SetLowPass(sampleRate, frequency, q);
            return filter;
        }

        public static BiquadFilter CreateHighPass(float sampleRate, float frequency, float q) {
            BiquadFilter filter = new BiquadFilter();
            filter.SetHighPass(sampleRate, frequency, q);
            return filter;
        }

        public static BiquadFilter CreateBandPassSkirtGain(float sampleRate, float frequency, float q) {
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double sinW0 = System.Math.Sin(w0);
            double alpha = sinW0 / (2f * q);
            // Here b0 = q·alpha, so the gain at the centre frequency equals q rather than 1.
            double b0 = sinW0 / 2d;
            double b2 = -sinW0 / 2d;
            double a0 = 1d + alpha;
            double a1 = -2d * cosW0;
            double a2 = 1d - alpha;
            return new BiquadFilter(a0, a1, a2, b0, 0d, b2);
        }

        public static BiquadFilter CreateBandPassPeakGain(float sampleRate, float frequency, float q) {
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double alpha = System.Math.Sin(w0) / (2f * q);
            // Using alpha as b0 fixes the gain at the centre frequency to 1 (0 dB) for any q.
            double b0 = alpha;
            double b2 = -alpha;
            double a0 = 1d + alpha;
            double a1 = -2d * cosW0;
            double a2 = 1d - alpha;
            return new BiquadFilter(a0, a1, a2, b0, 0d, b2);
        }

        public static BiquadFilter CreateNotch(float sampleRate, float frequency, float q) {
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double alpha = System.Math.Sin(w0) / (2f * q);
            double b1 = -2d * cosW0;
            double a0 = 1d + alpha;
            double a1 = -2d * cosW0;
            double a2 = 1d - alpha;
            // The numerator is 1, −2cos w0, 1 before the division by a0. This puts zeros on the
            // unit circle at w0, so that frequency is fully removed.
            return new BiquadFilter(a0, a1, a2, 1d, b1, 1d);
        }

        public static BiquadFilter CreateAllPass(float sampleRate, float frequency, float q) {
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double alpha = System.Math.Sin(w0) / (2f * q);
            // The numerator is the denominator reversed, so the magnitude is 1 at every frequency
            // and only the phase changes.
            double b0 = 1d - alpha;
            double b1 = -2d * cosW0;
            double b2 = 1d + alpha;
            double a0 = 1d + alpha;
            double a1 = -2d * cosW0;
            double a2 = 1d - alpha;
            return new BiquadFilter(a0, a1, a2, b0, b1, b2);
        }

        public static BiquadFilter CreatePeaking(float sampleRate, float frequency, float q, float gainDb) {
            BiquadFilter filter = new BiquadFilter();
            filter.SetPeaking(sampleRate, frequency, q, gainDb);
            return filter;
        }

        public static BiquadFilter CreateLowShelf(float sampleRate, float frequency, float shelfSlope, float gainDb) {
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double sinW0 = System.Math.Sin(w0);
            double amplitude = System.Math.Pow(10d, gainDb / 40f);
            // The root argument is (A + 1/A)(1/S − 1) + 2, evaluated partly in float. With 0 dB it
            // reduces to 2/S. A large shelfSlope combined with a large |gain| makes it negative
            // and alpha NaN. shelfSlope must be nonzero.
            double alpha = sinW0 / 2d * System.Math.Sqrt((amplitude + 1d / amplitude) * (1f / shelfSlope - 1f) + 2d);
            double twoSqrtAmplitudeAlpha = 2d * System.Math.Sqrt(amplitude) * alpha;
            double b0 = amplitude * (amplitude + 1d - (amplitude - 1d) * cosW0 + twoSqrtAmplitudeAlpha);
            double b1 = 2d * amplitude * (amplitude - 1d - (amplitude + 1d) * cosW0);
            double b2 = amplitude * (amplitude + 1d - (amplitude - 1d) * cosW0 - twoSqrtAmplitudeAlpha);
            double a0 = amplitude + 1d + (amplitude - 1d) * cosW0 + twoSqrtAmplitudeAlpha;
            double a1 = -2d * (amplitude - 1d + (amplitude + 1d) * cosW0);
            double a2 = amplitude + 1d + (amplitude - 1d) * cosW0 - twoSqrtAmplitudeAlpha;
            return new BiquadFilter(a0, a1, a2, b0, b1, b2);
        }

        public static BiquadFilter CreateHighShelf(float sampleRate, float frequency, float shelfSlope, float gainDb) {
            double w0 = 6.283185307179586 * frequency / sampleRate;
            double cosW0 = System.Math.Cos(w0);
            double sinW0 = System.Math.Sin(w0);
            double amplitude = System.Math.Pow(10d, gainDb / 40f);
            double alpha = sinW0 / 2d * System.Math.Sqrt((amplitude + 1d / amplitude) * (1f / shelfSlope - 1f) + 2d);
            double twoSqrtAmplitudeAlpha = 2d * System.Math.Sqrt(amplitude) * alpha;
            double b0 = amplitude * (amplitude + 1d + (amplitude - 1d) * cosW0 + twoSqrtAmplitudeAlpha);
            double b1 = -2d * amplitude * (amplitude - 1d + (amplitude + 1d) * cosW0);
            double b2 = amplitude * (amplitude + 1d + (amplitude - 1d) * cosW0 - twoSqrtAmplitudeAlpha);
            double a0 = amplitude + 1d - (amplitude - 1d) * cosW0 + twoSqrtAmplitudeAlpha;
            double a1 = 2d * (amplitude - 1d - (amplitude + 1d) * cosW0);
            double a2 = amplitude + 1d - (amplitude - 1d) * cosW0 - twoSqrtAmplitudeAlpha;
            return new BiquadFilter(a0, a1, a2, b0, b1, b2);
        }
    }

    /// <summary>
    /// Reads two Int16 values in the same order Serialize writes them, so both orders must change
    /// together.
    /// </summary>
    internal sealed class PairSerializer : ElementSerializer<ShortPair> {
        public override ShortPair Deserialize(System.IO.BinaryReader reader) {
            ShortPair pair = new ShortPair();
            pair.SetFirstValue(reader.ReadInt16());
            pair.SetSecondValue(reader.ReadInt16());
            // Deserialize also records each pair in items, which Serialize does not do.
            items.Add(pair);
            return pair;
        }

        public override void Serialize(System.IO.BinaryWriter writer, ShortPair pair) {
            writer.Write(pair.GetFirstValue());
            writer.Write(pair.GetSecondValue());
        }

        /// <summary>
        /// Two 16-bit values, so 4 bytes per element.
        /// </summary>
        public override int ElementSize() {
            return 4;
        }
    }

    internal sealed class NativeRangeValue : MixerControl {
        private MixerNativeMethods.MixerControlDetailsSigned state;

        internal NativeRangeValue(MixerNativeMethods.MixerControlStruct control, nint handle, EntryOptions options, int channels) {
            this.control = control;
            mixerHandle = handle;
            flags = options;
            channelCount = channels;
            details = default(MixerNativeMethods.MixerControlDetails);
            GetControlDetails();
        }

        protected override void LoadNativeState(nint handle) {
            state = System.Runtime.InteropServices.Marshal.PtrToStructure<MixerNativeMethods.MixerControlDetailsSigned>(details.Details);
        }

        /// <summary>
        /// Reads go through GetControlDetails() first. The setter fills a freshly allocated
        /// unmanaged buffer sized to MixerControlDetailsSigned, passes it through details.Details,
        /// then frees it.
        /// </summary>
        public int Value {
            get {
                GetControlDetails();
                return state.Value;
            }
            set {
                state.Value = value;
                details.Details = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf<MixerNativeMethods.MixerControlDetailsSigned>(state));
                System.Runtime.InteropServices.Marshal.StructureToPtr<MixerNativeMethods.MixerControlDetailsSigned>(state, details.Details, false);
                try {
                    NativeException.ThrowOnError(MixerNativeMethods.mixerSetControlDetails(mixerHandle, ref details, flags), StringDecryptor.GetString(217922027));
                } finally {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(details.Details);
                }
            }
        }

        public int GetMinValue() {
            return control.Bounds.Minimum;
        }

        public int GetMaxValue() {
            return control.Bounds.Maximum;
        }

        /// <summary>
        /// Maps Value onto 0–100 across the native min..max. For example, min 0, max 200 and Value
        /// 50 give 25. Equal min and max divide by zero, giving infinity or NaN.
        /// </summary>
        public double GetPercent() {
            double scaled = 100d * (Value - GetMinValue());
            return scaled / (GetMaxValue() - GetMinValue());
        }

        /// <summary>
        /// Percent is not clamped, so values outside 0–100 land outside min..max. The cast
        /// truncates toward zero. For example, 33.3% of 0..200 is 66.6, stored as 66.
        /// </summary>
        public void SetPercent(double percent) {
            Value = (int)(GetMinValue() + percent / 100d * (GetMaxValue() - GetMinValue()));
        }

        public override string ToString() {
            return string.Format(StringDecryptor.GetString(217922252), base.ToString(), GetPercent());
        }
    }
    internal sealed class ProfileData {
        private readonly System.Guid eventContext;
        private readonly bool muted;
        private readonly System.Guid guid;
        private readonly float masterVolume;
        private readonly int channelCount;
        private readonly float[] channelVolumes;

        /// <summary>
        /// Stores the caller's array itself, so later edits to its elements show through
        /// GetChannelVolumes. A null array throws at channelVolumes.Length.
        /// </summary>
        public ProfileData(System.Guid eventContext, bool muted, float masterVolume, float[] channelVolumes, System.Guid guid) {
            this.eventContext = eventContext;
            this.muted = muted;
            this.masterVolume = masterVolume;
            channelCount = channelVolumes.Length;
            this.channelVolumes = channelVolumes;
            this.guid = guid;
        }

        public System.Guid GetEventContext() {
            return eventContext;
        }

        public bool GetMuted() {
            return muted;
        }

        public System.Guid GetGuid() {
            return guid;
        }

        public float GetMasterVolume() {
            return masterVolume;
        }

        public int GetChannelCount() {
            return channelCount;
        }

        public float[] GetChannelVolumes() {
            return channelVolumes;
        }
    }
    internal struct FloatPair {
        private float first;
        private float second;

        public float GetFirst() {
            return first;
        }

        public void SetFirst(float value) {
            first = value;
        }

        public float GetSecond() {
            return second;
        }

        public void SetSecond(float value) {
            second = value;
        }
    }
    internal sealed class DeviceController : StreamHandler<DeviceController.ParameterBlock>, System.IDisposable {
        private readonly CipherSession mediaObject;
        private readonly MediaObjectInPlace mediaObjectInPlace;
        private readonly ParameterBlock parameterBlock;

        public DeviceController() {
            // The single COM object found here is cast to three interfaces. If no candidate
            // matches, mediaObject and mediaObjectInPlace stay null and parameterBlock stays
            // default, with no IDirectSoundFXCompressor behind it, so its getters and setters throw.
            System.Guid classId = new System.Guid(StringDecryptor.GetString(217934374));
            NAudio.Dmo.DmoDescriptor device = System.Linq.Enumerable.FirstOrDefault<NAudio.Dmo.DmoDescriptor>(NAudio.Dmo.DmoEnumerator.GetAudioEffectNames(), candidate => object.Equals(candidate.Clsid, classId));
            if (device != null) {
                object instance = System.Activator.CreateInstance(System.Type.GetTypeFromCLSID(device.Clsid));
                mediaObject = new CipherSession((IMediaObject)instance);
                mediaObjectInPlace = new MediaObjectInPlace((IMediaObjectInPlace)instance);
                parameterBlock = new ParameterBlock((IDirectSoundFXCompressor)instance);
            }
        }

        public CipherSession GetMediaObject() {
            return mediaObject;
        }

        public MediaObjectInPlace GetMediaObjectInPlace() {
            return mediaObjectInPlace;
        }

        public ParameterBlock GetParameterBlock() {
            return parameterBlock;
        }

        /// <summary>
        /// Only the first two wrappers are disposed. The null checks cover the case where no device
        /// matched.
        /// </summary>
        public void Dispose() {
            mediaObjectInPlace?.Dispose();
            mediaObject?.Dispose();
        }

        /// <summary>
        /// Each setter reads the whole DsFxCompressor, changes one field and writes it back, so the
        /// other fields keep their current values. The read and write are separate calls, not one atomic
        /// update.
        /// </summary>
        public struct ParameterBlock {
            private readonly IDirectSoundFXCompressor parameters;

            internal ParameterBlock(IDirectSoundFXCompressor parameters) {
                this.parameters = parameters;
            }

            public float GetGain() {
                return GetParameters().Gain;
            }

            public void SetGain(float value) {
                DsFxCompressor current = GetParameters();
                // The Min then Max order clamps to [−60, 60]. A NaN input passes through both
                // calls unchanged.
                current.Gain = System.Math.Max(System.Math.Min(60f, value), -60f);
                SetParameters(current);
            }

            public float GetAttack() {
                return GetParameters().Attack;
            }

            public void SetAttack(float value) {
                DsFxCompressor current = GetParameters();
                current.Attack = System.Math.Max(System.Math.Min(500f, value), 0.01f);
                SetParameters(current);
            }

            public float GetRelease() {
                return GetParameters().Release;
            }

            public void SetRelease(float value) {
                DsFxCompressor current = GetParameters();
                current.Release = System.Math.Max(System.Math.Min(3000f, value), 50f);
                SetParameters(current);
            }

            public float GetThreshold() {
                return GetParameters().Threshold;
            }

            public void SetThreshold(float value) {
                DsFxCompressor current = GetParameters();
                // The upper bound is 0, so the threshold can only be zero or negative.
                current.Threshold = System.Math.Max(System.Math.Min(0f, value), -60f);
                SetParameters(current);
            }

            public float GetRatio() {
                return GetParameters().Ratio;
            }

            public void SetRatio(float value) {
                DsFxCompressor current = GetParameters();
                current.Ratio = System.Math.Max(System.Math.Min(100f, value), 1f);
                SetParameters(current);
            }

            public float GetPredelay() {
                return GetParameters().Predelay;
            }

            public void SetPredelay(float value) {
                DsFxCompressor current = GetParameters();
                current.Predelay = System.Math.Max(System.Math.Min(4f, value), 0f);
                SetParameters(current);
            }

            private void SetParameters(DsFxCompressor values) {
                // ThrowExceptionForHR returns on success codes and throws on failure codes, so a
                // failed write leaves the caller with an exception rather than a silent no-op.
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(parameters.SetAllParameters(ref values));
            }

            private DsFxCompressor GetParameters() {
                DsFxCompressor values;
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(parameters.GetAllParameters(out values));
                return values;
            }
        }
    }
    internal sealed class DecibelConverter {
        public static double ToDecibels(double linear) {
            // The factor is 20/ln 10, making this 20·log10(linear). For example, 2.0 gives ≈ 6.02
            // dB. An input of 0 gives −infinity and a negative input gives NaN.
            return System.Math.Log(linear) * 8.685889638065037;
        }

        public static double FromDecibels(double decibels) {
            // The factor is ln 10/20, the inverse of ToDecibels. For example, 6.02 dB gives ≈ 2.0.
            return System.Math.Exp(decibels * 0.11512925464970228);
        }
    }
    internal sealed class RecordHeader {
        private readonly int capacity;
        private int position;
        private long timestamp;

        public RecordHeader(int capacity, int position, long timestamp) {
            this.capacity = capacity;
            SetPosition(position);
            SetTimestamp(timestamp);
        }

        public int GetCapacity() {
            return capacity;
        }

        /// <summary>
        /// Takes the four bytes of capacity in machine byte order and decodes them as UTF-8. Zero
        /// bytes become NUL characters and invalid sequences become U+FFFD.
        /// </summary>
        public string GetLabel() {
            return System.Text.Encoding.UTF8.GetString(System.BitConverter.GetBytes(GetCapacity()));
        }

        public int GetPosition() {
            return position;
        }

        private void SetPosition(int value) {
            position = value;
        }

        public long GetTimestamp() {
            return timestamp;
        }

        private void SetTimestamp(long value) {
            timestamp = value;
        }
    }
    internal sealed class NamedEntry {
        internal ushort code;
        internal ushort revision;
        private string name;
        private amk[] entries;

        public string GetName() {
            return name;
        }

        public void SetName(string value) {
            name = value;
        }

        public amk[] GetEntries() {
            return entries;
        }

        public void SetEntries(amk[] value) {
            entries = value;
        }

        public override string ToString() {
            return GetName();
        }
    }
    /// <summary>
    /// default(ItemSequence&lt;T&gt;) has a null enumerable. It enumerates as empty and hashes to
    /// 0, and two defaults compare equal.
    /// </summary>
    internal readonly struct ItemSequence<T> : IItemSequence<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable, System.IEquatable<ItemSequence<T>> where T : JsonContainer {
        private readonly System.Collections.Generic.IEnumerable<T> enumerable;

        public ItemSequence(System.Collections.Generic.IEnumerable<T> enumerable) {
            Guards.RequireNotNull(enumerable, StringDecryptor.GetString(217963074));
            this.enumerable = enumerable;
        }

        public static readonly ItemSequence<T> Empty = new ItemSequence<T>(System.Linq.Enumerable.Empty<T>());

        public System.Collections.Generic.IEnumerator<T> GetEnumerator() {
            System.Collections.Generic.IEnumerable<T> source = enumerable ?? Empty;
            return source.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// Equality relies on the wrapped sequence's own Equals, which is reference equality unless
        /// that type overrides it.
        /// </summary>
        public bool Equals(ItemSequence<T> other) {
            return object.Equals(enumerable, other.enumerable);
        }

        public override bool Equals(object obj) {
            if (obj is ItemSequence<T> other) {
                return Equals(other);
            }

            return false;
        }

        public override int GetHashCode() {
            if (enumerable == null) {
                return 0;
            }

            return enumerable.GetHashCode();
        }
    }
    internal static class JsonTokenHelpers {
        /// <summary>
        /// Constructor tokens count as container boundaries alongside objects and arrays.
        /// </summary>
        internal static bool IsEndToken(Newtonsoft.Json.JsonToken token) {
            switch (token) {
                case Newtonsoft.Json.JsonToken.EndObject:
                case Newtonsoft.Json.JsonToken.EndArray:
                case Newtonsoft.Json.JsonToken.EndConstructor:
                    return true;
                default:
                    return false;
            }
        }

        internal static bool IsStartToken(Newtonsoft.Json.JsonToken token) {
            switch (token) {
                case Newtonsoft.Json.JsonToken.StartObject:
                case Newtonsoft.Json.JsonToken.StartArray:
                case Newtonsoft.Json.JsonToken.StartConstructor:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Null, Undefined, Date and Bytes count as primitive values. PropertyName, Comment, Raw
        /// and None do not.
        /// </summary>
        internal static bool IsPrimitiveToken(Newtonsoft.Json.JsonToken token) {
            switch (token) {
                case Newtonsoft.Json.JsonToken.Integer:
                case Newtonsoft.Json.JsonToken.Float:
                case Newtonsoft.Json.JsonToken.String:
                case Newtonsoft.Json.JsonToken.Boolean:
                case Newtonsoft.Json.JsonToken.Null:
                case Newtonsoft.Json.JsonToken.Undefined:
                case Newtonsoft.Json.JsonToken.Date:
                case Newtonsoft.Json.JsonToken.Bytes:
                    return true;
                default:
                    return false;
            }
        }
    }
    internal sealed class FlagHolder {
        internal static readonly FlagHolder Instance;
        private bool enabled;

        /// <summary>
        /// New instances start enabled, while the shared Instance is switched off in the static
        /// constructor.
        /// </summary>
        public FlagHolder() {
            SetEnabled(true);
        }

        static FlagHolder() {
            FlagHolder holder = new FlagHolder();
            holder.SetEnabled(false);
            Instance = holder;
        }

        public bool GetEnabled() {
            return enabled;
        }

        public void SetEnabled(bool value) {
            enabled = value;
        }
    }
}
