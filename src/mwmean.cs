/*
 * Registers mwmean for either one or two arguments and picks the help text and argument list from
 * the term's child count. Evaluation in this class always returns false.
 */
using System;
using System.Collections.Generic;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
    [Computable("mwmean", 1, 2)]
    public class mwmean : IComputable
    {
        #region IComputable Members

        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new List<ArgumentInfo>();
            string desc;
            // Any child count other than exactly 2 gets the single-argument form. For example,
            // mwmean(X,2) has ChildCount 2 and gets the data-plus-integer form, which keeps the
            // metadata matched to the call shape.
            if (term.ChildCount != 2)
            {
                desc = "For vectors, MEAN(X) is the mean value of the elements in X. For matrices, MEAN(X) is a row vector containing the mean value of each column.";
                args.Add(new ArgumentInfo(ArgumentSections.SimpleExpression));
            }
            else
            {
                desc = "(X,DIM) takes the mean along the dimension DIM of X.";
                args.Add(new ArgumentInfo(ArgumentSections.SimpleExpression));
                // The second argument is declared as an integer because it selects a dimension,
                // not a value.
                args.Add(new ArgumentInfo(ArgumentSections.Integer));
            }
            // The list is turned into an array here, since its length is only known after the
            // branch.
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args.ToArray());
        }

		/// <summary>
		/// Declines in both the one- and two-argument forms by returning false.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
