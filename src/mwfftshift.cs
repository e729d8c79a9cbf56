/*
 * Declares mwfftshift with one or two arguments: GetTermInfo picks the plain half-swap text or the
 * dimension form from the child count, and TryEvaluateExpression returns false for every input.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [Computable("mwfftshift", new int[] { 1, 2 })]
    public class mwfftshift : IComputable
    {
        //shift zero-frequency component to center of spectrum.  

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string str = null;

            // A count of two means X and DIM; any other count is described as the single-argument
            // shift.
            if (term.ChildCount != 2)
            {
                // Unlike the other branch, this text does not start with an argument signature.
                str = "Shift zero-frequency component to center of spectrum. For vectors, FFTSHIFT(X) swaps the left and right halves of X.  For matrices, FFTSHIFT(X) swaps the first and third quadrants and the second and fourth quadrants.";
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
            }
            else
            {
                str = "(X,DIM) applies the FFTSHIFT operation along the dimension DIM.";
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
                // DIM is the second argument, with the Single section.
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
