/*
 * Declares mwifftshift with one or two arguments: GetTermInfo chooses the help text and layout
 * from the child count, and TryEvaluateExpression returns false, so no shifting is done here.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [Computable("mwifftshift", new int[] { 1, 2 })]
    public class mwifftshift : IComputable
    {
        //inverse FFT shift.  

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string str = null;

            // Two children mean X and DIM; any other count is described as the single-argument
            // swap of halves or quadrants.
            if (term.ChildCount != 2)
            {
                str = "For vectors, IFFTSHIFT(X) swaps the left and right halves of X.  For matrices, IFFTSHIFT(X) swaps the first and third quadrants and the second and fourth quadrants.";
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
            }
            else
            {
                str = "(X,DIM) applies the IFFTSHIFT operation along the dimension DIM.";
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
                // DIM uses the Single section, after the Separated X.
                list.Add(new ArgumentInfo(ArgumentSections.Single));
            }
            return new TermInfo(term.Text, term.Type, str, FunctionSections.None, true, list.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // False for both forms.
            return false;
        }
    }
}
