/*
 * Declares mwifft with one or two arguments: GetTermInfo switches between the plain inverse
 * transform and the N-point form by child count, and TryEvaluateExpression returns false in both
 * cases.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [Computable("mwifft", new int[] { 1, 2 })]
    public class mwifft : IComputable
    {
        //inverse fast Fourier transform.  

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string str = null;

            // Exactly two children give the (X,N) form; all other counts use the one-argument text
            // and layout.
            if (term.ChildCount != 2)
            {
                str = "(X) is the inverse discrete Fourier transform of X.";
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
            }
            else
            {
                str = "(X,N) is the N-point inverse transform.";
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
                // N follows X as a Single argument, as in mwfft.
                list.Add(new ArgumentInfo(ArgumentSections.Single));
            }
            return new TermInfo(term.Text, term.Type, str, FunctionSections.None, true, list.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            return false;
        }
    }
}
