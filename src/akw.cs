using System;

namespace 破解会让电脑无限重启;

internal sealed class akw {
    private readonly Guid classId;

    public akw(Guid classId) {
        this.classId = classId;
    }

    public Guid lax() {
        return classId;
    }
}
