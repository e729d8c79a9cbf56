/*
 * Declares the one-argument mwexpm matrix-exponential function: GetTermInfo supplies one separated
 * argument and help text that sets it against elementwise EXP, and TryEvaluateExpression returns
 * false on every call.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwexpm", new int[] { 1 })]
    public class mwexpm : IComputable
    {
        //matrix exponential.

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "(X) is the matrix exponential of X.  EXPM is computed using a scaling and squaring algorithm with a Pade approximation. EXP(X) computes the exponential of X element-by-element.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // No computation happens here; returning false reports that no result was produced.
            return false;
        }
    }
}
