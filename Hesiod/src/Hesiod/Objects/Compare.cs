/*
 * Holds a raw pointer to an unmanaged compare object; Dispose passes it to
 * UnmanagedCompareMemory.Release once, then clears the field.
 */
using System;

namespace Hesiod.Objects
{
    public class Compare : IDisposable
    {
        private unsafe UnmanagedCompare* UnmanagedCompareobject;

        private unsafe void ReleaseUnmanaged()
        {
            var s = UnmanagedCompareobject;
            if (s != null)
                UnmanagedCompareMemory.Release(s, 1u);
            // Clearing the pointer means a repeated Dispose skips the Release call.
            UnmanagedCompareobject = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseUnmanaged();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
