/*
 * Managed layout of the shell SHFILEINFO structure. Display name and type name are marshaled
 * inline as fixed strings of 260 and 80 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace SoldeLin.FileCenter.Classes
{
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public IntPtr iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    };
}
