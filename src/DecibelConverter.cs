namespace 破解会让电脑无限重启;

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
