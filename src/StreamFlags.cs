using System;

namespace 破解会让电脑无限重启;

[Flags]
internal enum StreamFlags
{
	InQueue = 0x10
}
