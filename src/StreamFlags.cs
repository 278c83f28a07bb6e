using System;

namespace 破解会让电脑无限重启;

[Flags]
internal enum StreamFlags
{
	ftw = 0x10
}
