/*
 * An 8-byte opaque handle value whose Release passes the handle's address to Module1.pa.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NativeHandle
    {
        private long data;

        [SpecialName]
        public static unsafe void Release(NativeHandle* handle)
        {
            Module1.pa(handle);
        }
    }
}
