namespace 破解会让电脑无限重启;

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
