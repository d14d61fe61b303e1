/*
 * Flag values under the Windows PlaySound SND_ names; they combine with bitwise OR. SND_SYNC and
 * SND_ALIAS_START are zero.
 */
using System;

namespace SoldeLin.Core.Classes
{
	[Flags]
	public enum SoundFlags
	{
		SND_APPLICATION = 128,
		SND_ALIAS_START = 0,
		SND_LOOP = 8,
		SND_MEMORY = 4,
		SND_PURGE = 64,
		SND_NOWAIT = 8192,
		SND_ALIAS = 65536,
		SND_FILENAME = 131072,
		SND_RESOURCE = 262148,
		SND_ASYNC = 1,
		SND_SYNC = 0,
		SND_NODEFAULT = 2,
		SND_NOSTOP = 16,
		SND_ALIAS_ID = 1114112
	}
}
