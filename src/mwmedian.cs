/*
 * Registers mwmedian for one or two arguments and chooses its help text and argument list by the
 * term's child count. Evaluation in this class always returns false, so only metadata is supplied.
 */
using System;
using System.Collections.Generic;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
    [Computable("mwmedian", 1, 2)]
    public class mwmedian : IComputable
    {
        #region IComputable Members

        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new List<ArgumentInfo>();
            string desc;
            // A ChildCount of 2 selects the (X,DIM) form, and anything else, including 0 or 1,
            // falls back to the single-argument form. For example, mwmedian(X) has ChildCount 1
            // and lands here.
            if (term.ChildCount != 2)
            {
                desc = "For vectors, MEDIAN(X) is the median value of the elements in X. For matrices, MEDIAN(X) is a row vector containing the median value of each column.";
                args.Add(new ArgumentInfo(ArgumentSections.SimpleExpression));
            }
            else
            {
                desc = "(X,DIM) takes the median along the dimension DIM of X.";
                args.Add(new ArgumentInfo(ArgumentSections.SimpleExpression));
                // DIM is declared as an integer argument, separate from the simple expression X.
                args.Add(new ArgumentInfo(ArgumentSections.Integer));
            }
            // The arguments gathered in the list are handed on as an array sized by the branch
            // taken.
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args.ToArray());
        }

		/// <summary>
		/// Returns false for both call shapes, leaving result unset.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
