/*
 * Holds a raw pointer to an unmanaged compare object; Dispose passes it to Module1.dd once, then
 * clears the field.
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
                Module1.dd(s, 1u);
            // Clearing the pointer means a repeated Dispose skips the dd call.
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
