namespace 破解会让电脑无限重启;

/// <summary>
/// Default value is (0, 0).
/// </summary>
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
