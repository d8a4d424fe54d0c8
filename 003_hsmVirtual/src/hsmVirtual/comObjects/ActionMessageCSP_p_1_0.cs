/*
 * Reserves a fixed 944-byte (0x3b0) value type laid out as a native C++ class.
 */
namespace hsmVirtual.comObjects
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CLSCompliant(false), StructLayout(LayoutKind.Sequential, Size=0x3b0), NativeCppClass, UnsafeValueType]
    public struct ActionMessageCSP_p_1_0
    {
        /// <summary>
        /// Only named field; the other bytes have no names.
        /// </summary>
        private long nativeData;
    }
}
