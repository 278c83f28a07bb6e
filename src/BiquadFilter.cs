namespace 破解会让电脑无限重启;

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
