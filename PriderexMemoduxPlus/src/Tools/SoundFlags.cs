/*
 * Bit flags in the layout of the Windows multimedia PlaySound flags; callers combine them with the
 * | operator.
 */
using System;
namespace Priderex.MemoduxPlus.Tools
{
	[Flags]
    public enum SoundFlags
	{
		/// <summary>
		/// SND_SYNC is zero, so it means only that SND_ASYNC is not set and cannot be tested with
		/// &amp;.
		/// </summary>
		SND_SYNC         = 0x0000,  /* play synchronously (default) */
		SND_ASYNC        = 0x0001,  /* play asynchronously */
		SND_NODEFAULT    = 0x0002,  /* silence not default */
		SND_MEMORY       = 0x0004,  /* pszSound points to a memory file */
		SND_LOOP         = 0x0008,  /* loop the sound until next sndPlaySound */
		SND_NOSTOP       = 0x0010,  /* don't stop any currently playing sound */
		SND_NOWAIT       = 0x00002000, /* don't wait if the driver is busy */
		SND_ALIAS        = 0x00010000, /* name is a registry alias */
		/// <summary>
		/// SND_ALIAS_ID includes the SND_ALIAS bit (0x00110000 contains 0x00010000), so testing for
		/// SND_ALIAS also matches it.
		/// </summary>
		SND_ALIAS_ID     = 0x00110000, /* alias is a predefined id */
		SND_FILENAME     = 0x00020000  /* name is file name */
	}
}
