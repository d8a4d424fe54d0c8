/*
 * Reserves a fixed 56-byte (0x38) value type laid out as a native C++ class.
 */
namespace hsmVirtual.comObjects
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CLSCompliant(false), StructLayout(LayoutKind.Sequential, Size=0x38), NativeCppClass, UnsafeValueType]
    public struct PKCS11_attribute
    {
        /// <summary>
        /// Only named field; the other bytes have no names.
        /// </summary>
        private long nativeData;
    }
}
