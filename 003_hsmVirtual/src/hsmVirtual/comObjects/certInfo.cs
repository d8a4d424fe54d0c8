/*
 * Reserves a fixed 240-byte (0xf0) value type laid out as a native C++ class.
 */
namespace hsmVirtual.comObjects
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CLSCompliant(false), StructLayout(LayoutKind.Sequential, Size=0xf0), NativeCppClass, UnsafeValueType]
    public struct certInfo
    {
        /// <summary>
        /// Only named field; remaining bytes have no names.
        /// </summary>
        private long certID;
    }
}
