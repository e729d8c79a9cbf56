/*
 * Declares the one-argument mwifft2 function with one separated argument and brief help text; its
 * TryEvaluateExpression always returns false, so this class does no evaluation.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwifft2", new int[] { 1 })]
    public class mwifft2 : IComputable
    {
        //two-dimensional inverse fast Fourier transform.  

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            // One slot, matching the single count in the attribute.
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "two-dimensional inverse discrete Fourier transform.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Declines for every entry; result is not written.
            return false;
        }
    }
}
