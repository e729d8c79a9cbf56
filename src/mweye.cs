/*
 * Declares mweye with one or two arguments: GetTermInfo chooses the help text and argument layout
 * from the term's child count, and TryEvaluateExpression declines by returning false.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [Computable("mweye", new int[] { 1, 2 })]
    public class mweye : IComputable
    {
        //identity matrix.

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string str = null;

            // Any count other than two, including zero or one, gets the square N-by-N description
            // with a single argument.
            if (term.ChildCount != 2)
            {
                str = "(N) is the N-by-N identity matrix.";
                list.Add(new ArgumentInfo(ArgumentSections.Single));
            }
            else
            {
                str = "(N,M) is an N-by-M matrix with 1's on the diagonal and zeros elsewhere.";
                list.Add(new ArgumentInfo(ArgumentSections.Single));
                list.Add(new ArgumentInfo(ArgumentSections.Single));
            }
            // ToArray fixes the list at one or two entries, matching the counts in the attribute.
            return new TermInfo(term.Text, term.Type, str, FunctionSections.None, true, list.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            return false;
        }
    }
}
