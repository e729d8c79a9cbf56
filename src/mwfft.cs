/*
 * Declares mwfft with one or two arguments: GetTermInfo reads the term's child count to choose
 * between the plain transform and the N-point form, and TryEvaluateExpression always returns
 * false.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [Computable("mwfft", new int[] { 1, 2 })]
    public class mwfft : IComputable
    {
        //fast Fourier transform.  

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string str = null;

            // Two children select the (X,N) form; every other count falls back to the one-argument
            // description.
            if (term.ChildCount != 2)
            {
                str = "(X) is the discrete Fourier transform (DFT) of vector X.  For matrices, the FFT operation is applied to each column.";
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
            }
            else
            {
                str = "(X,N) is the N-point FFT, padded with zeros if X has less than N points and truncated if it has more.";
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
                // N is added as a Single argument after the Separated data argument X.
                list.Add(new ArgumentInfo(ArgumentSections.Single));
            }
            return new TermInfo(term.Text, term.Type, str, FunctionSections.None, true, list.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Declines evaluation for both forms alike.
            return false;
        }
    }
}
