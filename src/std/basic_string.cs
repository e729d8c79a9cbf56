/*
 * Holds a 24-byte native string as an opaque value. MarshalCopy hands the copy to
 * NativeModule.CopyString and does nothing when destination is null.
 */
#nullable disable

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [UnsafeValueType]
    internal struct basic_string
    {
        [SpecialName]
        public unsafe static void MarshalCopy(basic_string* destination, basic_string* source)
        {
            if (destination != null)
                NativeModule.CopyString(destination, source);
        }
    }
}
