/*
 * Plays a notification sound. On Windows it calls the winmm PlaySound alias API and picks the
 * alias by OS version; on other platforms it falls back to the framework's Asterisk system sound.
 */
using System;
using System.Runtime.InteropServices;

namespace SoldeLin.Core.Classes
{
public class SystemSounds
{
    /// <summary>
    /// These two overloads take either a sound name string with raw flags or a byte buffer with
    /// typed SoundFlags.
    /// </summary>
    [DllImport("winmm.dll", SetLastError = true)]
    public static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

    [DllImport("winmm.dll", SetLastError = true)]
    public static extern bool PlaySound(byte[] pszSound, IntPtr hmod, SoundFlags fdwSound);

    public static void PlaySystemNotificationSound()
    {
        // winmm is on Windows only; elsewhere the notification is the system's own sound.
        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        {
            System.Media.SystemSounds.Asterisk.Play();
            return;
        }
        // Only a reported version of exactly 6.2 uses the Notification.Default alias, and every
        // other Windows version uses SystemNotification. SND_ASYNC returns without waiting for
        // playback, and SND_NODEFAULT plays nothing if the alias is missing.
        if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 2)
        {
            SystemSounds.PlaySound("Notification.Default", UIntPtr.Zero, (uint)(SoundFlags.SND_ALIAS | SoundFlags.SND_ASYNC | SoundFlags.SND_NODEFAULT));
        }
        else
        {
            SystemSounds.PlaySound("SystemNotification", UIntPtr.Zero, (uint)(SoundFlags.SND_ALIAS | SoundFlags.SND_ASYNC | SoundFlags.SND_NODEFAULT));
        }
    }
}
}
