/*
 * Declares the one-argument mwfind function: one separated argument, short help text, and a
 * TryEvaluateExpression that returns false, so nothing is found or computed here.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwfind", new int[] { 1 })]
    public class mwfind : IComputable
    {
        //find nonzero elements.

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "find indices and values of nonzero elements.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Returning false leaves result as the caller passed it.
            return false;
        }
    }
}
