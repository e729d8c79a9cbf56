/*
 * Declares the one-argument mwexp function to the host: GetTermInfo gives one separated argument
 * and the help text, and TryEvaluateExpression always returns false, so this class yields no
 * value.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwexp", new int[] { 1 })]
    public class mwexp : IComputable
    {
        //real elementwise exponential.

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "(X) is the exponential of the elements of X, e to the X. For complex Z=X+i*Y, EXP(Z) = EXP(X)*(COS(Y)+i*SIN(Y))", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // False declines the evaluation and leaves result unchanged.
            return false;
        }
    }
}
