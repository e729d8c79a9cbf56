/*
 * Declares the two-argument comparison mwgt, A > B: GetTermInfo gives two separated operands and
 * the help text, and TryEvaluateExpression declines every call by returning false.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwgt", new int[] { 2 })]
    public class mwgt : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[2];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            args[1] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "A > B.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Nothing is compared; false tells the caller there is no result.
            return false;
        }
    }
}
