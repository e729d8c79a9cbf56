// Stand-in for the native functions that the C++/CLI glue calls (std.basic_string,
// msclr.interop.context_node_string, mwArray). Nothing native is allocated here, so there is
// nothing to free; it is compiled into the plug-in's assembly, where basic_string is internal.
internal static unsafe class NativeModule
{
    // Copies a native string: both are 24-byte layouts, copied as they stand.
    internal static void CopyString(std.basic_string* destination, std.basic_string* source)
    {
        *destination = *source;
    }

    // Frees a native char buffer; none is ever allocated by the stand-in.
    internal static void FreeBuffer(sbyte* buffer)
    {
    }

    // Destroys an mwArray, which holds nothing to free here.
    internal static void DestroyArray(mwArray* array)
    {
    }
}
