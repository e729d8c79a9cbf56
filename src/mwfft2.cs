/*
 * Declares the one-argument mwfft2 function with one separated argument and short help text;
 * TryEvaluateExpression returns false, so evaluation is not done by this class.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwfft2", new int[] { 1 })]
    public class mwfft2 : IComputable
    {
        //two-dimensional fast Fourier transform.  

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "two-dimensional fast Fourier transform.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // The result reference is left untouched when declining.
            return false;
        }
    }
}
