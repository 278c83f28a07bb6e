namespace 破解会让电脑无限重启;

internal sealed class ShortPair {
    private short firstValue;
    private short secondValue;

    public short GetFirstValue() {
        return firstValue;
    }

    public void SetFirstValue(short value) {
        firstValue = value;
    }

    public short GetSecondValue() {
        return secondValue;
    }

    public void SetSecondValue(short value) {
        secondValue = value;
    }
}
