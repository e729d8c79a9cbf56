/*
 * Holds three groups of code: helpers that own unmanaged memory and release it on disposal, an
 * attribute that tags a class with a function name and its accepted argument counts, and a set of
 * IComputable classes that each describe one named function to the SMath host. A caller asks one
 * of these classes for a TermInfo by passing a Term and a language code, and gets back the term's
 * own text and type, a description string, and one ArgumentInfo per expected argument. The
 * marshal_context keeps a list of owned objects and disposes each disposable one when it is
 * disposed. The mwArray struct is destroyed by handing its address to NativeModule. Every
 * TryEvaluateExpression shown returns false and never assigns result.
 */
namespace msclr.interop
{
    internal class context_node_base
    {
        /// <summary>
        /// Static, so one value is shared by every context_node_string and context_node_wstring
        /// instance; it starts as true and nothing in this file changes it.
        /// </summary>
        public static bool _Needs_Context = true;
    }

    /// <summary>
    /// Holds a pointer to a native byte buffer and gives it to NativeModule.FreeBuffer when
    /// disposed.
    /// </summary>
    internal class context_node_string : context_node_base, System.IDisposable
    {
        /// <summary>
        /// Raw native pointer; it is released through NativeModule rather than through the garbage
        /// collector.
        /// </summary>
        private unsafe sbyte* _ptr;

        private unsafe void FreePointer() { NativeModule.FreeBuffer(_ptr); }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                NativeModule.FreeBuffer(_ptr);
            }
            else
            {
                FreePointer();
            }
        }

        /// <summary>
        /// Standard public disposal: it releases the native buffer through Dispose(true), then
        /// SuppressFinalize tells the garbage collector that no finalizer needs to run for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Copies a managed string into unmanaged UTF-16 memory, hands the native pointer to the
    /// caller, and frees that memory when disposed.
    /// </summary>
    internal class context_node_wstring : context_node_base, System.IDisposable
    {
        /// <summary>
        /// Address of the HGlobal block made by StringToHGlobalUni; it is zero when the source
        /// string was null.
        /// </summary>
        private nint _ip;

        /// <summary>
        /// The caller passes the address of a char* slot, and the constructor writes the new
        /// buffer's address into it. The caller can use that pointer only until this object is
        /// disposed, because disposal frees the memory it points to.
        /// </summary>
        public unsafe context_node_wstring(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni allocates unmanaged memory, copies the string as null-terminated
            // UTF-16 and returns IntPtr.Zero for a null string. For "ab" that is three 2-byte
            // characters, 6 bytes in all.
            _ip = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip;
        }

        /// <summary>
        /// Gives the block back to the HGlobal allocator that StringToHGlobalUni used.
        /// </summary>
        private void FreeHandle()
        {
            // The zero check skips FreeHGlobal when no block was allocated, which is the case for
            // a null source string.
            if (_ip != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                FreeHandle();
            }
            else
            {
                FreeHandle();
            }
        }

        /// <summary>
        /// Frees the unmanaged string through Dispose(true), then suppresses finalization, since
        /// nothing is left for a finalizer to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Owns a list of objects and disposes each disposable one when the context itself is disposed.
    /// Objects must be added to _clean_up_list for this to happen.
    /// </summary>
    internal class marshal_context : System.IDisposable
    {
        /// <summary>
        /// Readonly reference, but the list itself can still change: code in the same assembly adds
        /// entries, and DisposeAll walks them from head to tail.
        /// </summary>
        internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list = new System.Collections.Generic.LinkedList<object>();

        /// <summary>
        /// Walks the list with its struct enumerator in insertion order. Entries that are not
        /// IDisposable are passed over, and an empty list makes the first MoveNext return false, so
        /// nothing is disposed.
        /// </summary>
        private void DisposeAll()
        {
            System.IDisposable disposable;
            System.Collections.Generic.LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
            // The MoveNext check before the do-while keeps the loop body from reading Current when
            // the list is empty.
            if (enumerator.MoveNext())
            {
                do
                {
                    // The "as" cast gives null for entries that do not implement IDisposable, so
                    // only disposable entries reach Dispose below.
                    disposable = enumerator.Current as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                } while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// Only an explicit dispose (disposing true) releases the listed objects; with disposing
        /// false the method does nothing.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeAll();
            }
        }

        /// <summary>
        /// Disposes every IDisposable in the list through Dispose(true), then suppresses
        /// finalization for this context.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

/// <summary>
/// AttributeUsage limits this attribute to classes. Each function class below carries one, giving
/// the function name and the argument counts it accepts.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class)]
public class ComputableAttribute : System.Attribute
{
    /// <summary>
    /// Argument counts taken from the params list in the attribute usage. For example,
    /// [Computable("mwall", 1, 2)] stores {1, 2}.
    /// </summary>
    private int[] _arguments;
    /// <summary>
    /// The constructor always overwrites this initial empty string, so Text is whatever was passed
    /// in, including null.
    /// </summary>
    private string _text = string.Empty;
    /// <summary>
    /// Because of params, any number of trailing integers can be given. With none, arguments is an
    /// empty array, not null.
    /// </summary>
    public ComputableAttribute(string text, params int[] arguments)
    {
        _text = text;
        _arguments = arguments;
    }
    /// <summary>
    /// Function name given in the attribute, for example "mwabs".
    /// </summary>
    public string Text
    {
        get
        {
            return _text;
        }
    }
    /// <summary>
    /// Returns the stored array itself, not a copy, so any change made through it is seen by every
    /// later reader of this attribute instance.
    /// </summary>
    public int[] Arguments
    {
        get
        {
            return _arguments;
        }
    }
}

namespace MatlabRuntimeLibrary
{
    /// <summary>
    /// Registers mwabs as a function that takes one argument.
    /// </summary>
    [Computable("mwabs", 1)]
    public class mwabs : IComputable
    {
        /// <summary>
        /// Language codes and texts stored in pairs: each code sits at an even index and its text
        /// directly after it, at code index + 1.
        /// </summary>
        private static System.Collections.Generic.List<string> _description;

        /// <summary>
        /// Fills the pair list once per type, before first use. The order is English, Russian,
        /// Belarusian, Ukrainian, and the last three share one Russian text.
        /// </summary>
        static mwabs()
        {
            string[] descriptions = new string[8];
            descriptions[0] = "ENG";
            descriptions[1] = "returns absolute value.";
            descriptions[2] = "RUS";
            descriptions[3] = "возвращает абсолютное значение";
            descriptions[4] = "BEL";
            descriptions[5] = "возвращает абсолютное значение";
            descriptions[6] = "UKR";
            descriptions[7] = "возвращает абсолютное значение";
            _description = new System.Collections.Generic.List<string>(descriptions);
        }

        /// <summary>
        /// Looks up the description for the requested language and declares a single argument with
        /// the ValueNotZero section.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            // IndexOf gives -1 for an unknown code, so langIndex becomes 0. For "RUS", IndexOf
            // gives 2, so langIndex becomes 3, the position of its text.
            int langIndex = _description.IndexOf(lang) + 1;
            // A langIndex of 0 means the code was not found, so it falls back to index 1, the
            // English text. For "UKR", langIndex is 7 and is used as it stands.
            int index = (langIndex == 0) ? 1: langIndex;
            // Index 1 is always in range, and any found index is at most 8 only if lang matched
            // the final text itself. Every real language code maps to one of indexes 1, 3, 5 or 7.
            string description = _description[index];
            // One entry, matching the single argument count in this class's Computable attribute.
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        /// <summary>
        /// Returns false without assigning result, so the host receives no value from this class.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }
}

/// <summary>
/// A 4-byte value type with sequential layout and no declared fields, so its bytes are reached only
/// through native code such as NativeModule.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[System.Runtime.CompilerServices.NativeCppClass]
public struct mwArray
{
    /// <summary>
    /// Takes the struct's address and passes it on to NativeModule.DestroyArray, so the pointer
    /// must point to a live mwArray.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(mwArray* array)
    {
        NativeModule.DestroyArray(array);
    }
}

namespace MatlabRuntimeLibrary
{
    /// <summary>
    /// Registers mwacos as a function that takes one argument.
    /// </summary>
    [Computable("mwacos", 1)]
    public class mwacos : IComputable
    {
        private static System.Collections.Generic.List<string> _description;

        static mwacos()
        {
            string[] descriptions = new string[8];
            descriptions[0] = "ENG";
            descriptions[1] = "returns inverse cosine.";
            descriptions[2] = "RUS";
            descriptions[3] = "возвращает arccos";
            descriptions[4] = "BEL";
            descriptions[5] = "возвращает arccos";
            descriptions[6] = "UKR";
            descriptions[7] = "возвращает arccos";
            _description = new System.Collections.Generic.List<string>(descriptions);
        }

        /// <summary>
        /// Returns the same English description for every lang value and declares one ValueNotZero
        /// argument.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse cosine.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwacosh with one argument. Its GetTermInfo builds a single-entry argument array,
    /// in the same form as mwacos.
    /// </summary>
    [Computable("mwacosh", 1)]
    public class mwacosh : IComputable
    {
        /// <summary>
        /// Uses a fixed English description; lang has no effect on the result.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse hyperbolic cosine.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwacot with one argument.
    /// </summary>
    [Computable("mwacot", 1)]
    public class mwacot : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse cotangent.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwacoth with one argument.
    /// </summary>
    [Computable("mwacoth", 1)]
    public class mwacoth : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse hyperbolic cotangent.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwacsc with one argument.
    /// </summary>
    [Computable("mwacsc", 1)]
    public class mwacsc : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse cosecant.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwacsch with one argument.
    /// </summary>
    [Computable("mwacsch", 1)]
    public class mwacsch : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse hyperbolic cosecant.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Accepts either one or two arguments, and GetTermInfo changes its reply depending on how many
    /// children the term has.
    /// </summary>
    [Computable("mwall", 1, 2)]
    public class mwall : IComputable
    {
        /// <summary>
        /// Builds the argument list in a List so that the number of entries can depend on
        /// term.ChildCount, then turns it into an array for TermInfo.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            System.Collections.Generic.List<SMath.Manager.ArgumentInfo> argumentInfo = new System.Collections.Generic.List<SMath.Manager.ArgumentInfo>();
            string description;
            // Only a ChildCount of exactly 2 selects the (A, DIM) form. Any other count, including
            // 0, 1 or 3, gets the one-argument (A) description and a single ArgumentInfo.
            if (term.ChildCount != 2)
            {
                description = "( A ) test to determine if all elements are nonzero.";
                argumentInfo.Add(new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero));
            }
            else
            {
                // Two ValueNotZero entries, one each for A and DIM, matching the 2 in the
                // Computable attribute.
                description = "( A, DIM ) test to determine if all elements are nonzero.";
                argumentInfo.Add(new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero));
                argumentInfo.Add(new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero));
            }
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo.ToArray());
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwand with two arguments, A and B.
    /// </summary>
    [Computable("mwand", 2)]
    public class mwand : IComputable
    {
        /// <summary>
        /// Declares two ValueNotZero entries in A, B order, matching the attribute's count of 2.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "A & B is a matrix whose elements are 1's where both A and B have non-zero elements, and 0's where either has a zero element. A and B must have the same dimensions unless one is a scalar.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[2];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            argumentInfo[1] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwangle with one argument.
    /// </summary>
    [Computable("mwangle", 1)]
    public class mwangle : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "phase angle.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwany with one or two arguments, handled in the same way as mwall.
    /// </summary>
    [Computable("mwany", 1, 2)]
    public class mwany : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            System.Collections.Generic.List<SMath.Manager.ArgumentInfo> argumentInfo = new System.Collections.Generic.List<SMath.Manager.ArgumentInfo>();
            string description;
            // A ChildCount of exactly 2 gives the (A, DIM) description with two entries. For
            // example, a term with one child gets "( A ) for any nonzeros." and one entry.
            if (term.ChildCount != 2)
            {
                description = "( A ) for any nonzeros.";
                argumentInfo.Add(new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero));
            }
            else
            {
                description = "( A, DIM ) test for any nonzeros.";
                argumentInfo.Add(new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero));
                argumentInfo.Add(new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero));
            }
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo.ToArray());
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwasec with one argument.
    /// </summary>
    [Computable("mwasec", 1)]
    public class mwasec : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse secant.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwasech with one argument.
    /// </summary>
    [Computable("mwasech", 1)]
    public class mwasech : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse hyperbolic secant.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwasin with one argument.
    /// </summary>
    [Computable("mwasin", 1)]
    public class mwasin : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse sine.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwasinh with one argument.
    /// </summary>
    [Computable("mwasinh", 1)]
    public class mwasinh : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse hyperbolic sine.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwatan with one argument.
    /// </summary>
    [Computable("mwatan", 1)]
    public class mwatan : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse tangent.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwatan2 with two arguments, given in (Y, X) order.
    /// </summary>
    [Computable("mwatan2", 2)]
    public class mwatan2 : IComputable
    {
        /// <summary>
        /// Index 0 describes Y and index 1 describes X, the same order as in the description text.
        /// Both use ValueNotZero.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "( Y, X ) four-quadrant inverse tangent.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[2];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            argumentInfo[1] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwatanh with one argument.
    /// </summary>
    [Computable("mwatanh", 1)]
    public class mwatanh : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "inverse hyperbolic tangent.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwbalance with one argument.
    /// </summary>
    [Computable("mwbalance", 1)]
    public class mwbalance : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "diagonal scaling to improve eigenvalue accuracy.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[1];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwbesselh with three arguments: NU, K and Z.
    /// </summary>
    [Computable("mwbesselh", 3)]
    public class mwbesselh : IComputable
    {
        /// <summary>
        /// The first two entries, for NU and K, use the Scaler section, and the third, for Z, uses
        /// ValueNotZero. The order follows the (NU,K,Z) text.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "(NU,K,Z), for K = 1 or 2, computes the Hankel function H1_nu(Z) or H2_nu(Z) for each element of the complex array Z.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[3];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.Scaler);
            argumentInfo[1] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.Scaler);
            argumentInfo[2] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwbesseli with two arguments, NU and Z.
    /// </summary>
    [Computable("mwbesseli", 2)]
    public class mwbesseli : IComputable
    {
        /// <summary>
        /// Index 0, for NU, is Scaler and index 1, for Z, is ValueNotZero. The other Bessel classes
        /// below use the same two-entry pattern.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "(NU,Z) is the modified Bessel function of the first kind, I_nu(Z).  The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive";
            var argumentInfo = new SMath.Manager.ArgumentInfo[2];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.Scaler);
            argumentInfo[1] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwbesselj with two arguments, using Scaler for NU and ValueNotZero for Z.
    /// </summary>
    [Computable("mwbesselj", 2)]
    public class mwbesselj : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "(NU,Z) is the Bessel function of the first kind, J_nu(Z). The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[2];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.Scaler);
            argumentInfo[1] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwbesselk with two arguments, using Scaler for NU and ValueNotZero for Z.
    /// </summary>
    [Computable("mwbesselk", 2)]
    public class mwbesselk : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "(NU,Z) is the modified Bessel function of the second kind, K_nu(Z).  The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive.";
            var argumentInfo = new SMath.Manager.ArgumentInfo[2];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.Scaler);
            argumentInfo[1] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwbessely with two arguments, using Scaler for NU and ValueNotZero for Z.
    /// </summary>
    [Computable("mwbessely", 2)]
    public class mwbessely : IComputable
    {
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "(NU,Z) is the Bessel function of the second kind, Y_nu(Z). The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive";
            var argumentInfo = new SMath.Manager.ArgumentInfo[2];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.Scaler);
            argumentInfo[1] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }

    /// <summary>
    /// Registers mwbeta with two arguments, Z and W.
    /// </summary>
    [Computable("mwbeta", 2)]
    public class mwbeta : IComputable
    {
        /// <summary>
        /// Both entries use ValueNotZero, in Z, W order, and the description says either one may be
        /// scalar.
        /// </summary>
        public virtual SMath.Manager.TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
        {
            string description = "(Z,W) computes the beta function for corresponding elements of Z and W.  The beta function is defined as beta(z,w) = integral from 0 to 1 of t.^(z-1) .* (1-t).^(w-1) dt. The arrays Z and W must be the same size (or either can be scalar).";
            var argumentInfo = new SMath.Manager.ArgumentInfo[2];
            argumentInfo[0] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            argumentInfo[1] = new SMath.Manager.ArgumentInfo(SMath.Manager.ArgumentSections.ValueNotZero);
            return new SMath.Manager.TermInfo(term.Text, term.Type, description, SMath.Manager.FunctionSections.None, true, argumentInfo);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(SMath.Manager.Entry value, SMath.Math.Store context, ref SMath.Manager.Entry result)
        {
            return false;
        }
    }
}
