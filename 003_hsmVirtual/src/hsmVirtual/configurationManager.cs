/*
 * Reserves a fixed 136-byte (0x88) value type laid out as a native C++ class.
 */
namespace hsmVirtual
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CLSCompliant(false), StructLayout(LayoutKind.Sequential, Size=0x88), NativeCppClass, UnsafeValueType]
    public struct configurationManager
    {
        /// <summary>
        /// Only named field; the other bytes have no names.
        /// </summary>
        private long currentConfiguration;
    }
}
