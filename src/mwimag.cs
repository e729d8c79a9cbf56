/*
 * Declares the one-argument mwimag function: one separated argument with help text about the
 * imaginary part, and a TryEvaluateExpression that always returns false, so no value comes from
 * here.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwimag", new int[] { 1 })]
    public class mwimag : IComputable
    {
        //complex imaginary part.

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "(X) is the imaginary part of X.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // result is left as it was passed in.
            return false;
        }
    }
}
