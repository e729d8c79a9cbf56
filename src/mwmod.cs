/*
 * Registers mwmod as a two-argument function and supplies help text describing the modulus rule.
 * Evaluation in this class always returns false.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwmod", 2)]
    public class mwmod : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Declares the operands x and y as two simple-expression arguments and copies the term's
        /// name and type.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression),
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            // Under the stated rule, mod(7,3) has n = floor(7/3) = 2 and gives 7 - 2*3 = 1, and
            // mod(x,0) gives x.
            string desc = "(x,y) is x - n.*y where n = floor(x./y) if y ~= 0.  If y is not an integer and the quotient x./y is within roundoff error of an integer, then n is that integer.  By convention, MOD(x,0) is x.  The input x and y must be real arrays of the same size, or real scalars.";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Always returns false and assigns no result.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
