/*
 * The unmanaged compare object that Compare holds by pointer, and UnmanagedCompareMemory.Release,
 * which releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace Hesiod.Objects
{
    [StructLayout(LayoutKind.Sequential)]
    public struct UnmanagedCompare
    {
        public IntPtr Data;
    }

    public static class UnmanagedCompareMemory
    {
        /// <summary>
        /// Releases the unmanaged compare object: when the flag has its lowest bit set, the
        /// object's memory itself (allocated with Marshal.AllocHGlobal) is freed too.
        /// </summary>
        public static unsafe void Release(UnmanagedCompare* Compare, uint Flags)
        {
            if (Compare == null)
                return;
            if (Compare->Data != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(Compare->Data);
                Compare->Data = IntPtr.Zero;
            }
            if ((Flags & 1u) != 0)
                Marshal.FreeHGlobal((IntPtr)Compare);
        }
    }
}
