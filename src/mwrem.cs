/*
 * Registers the two-argument mwrem function with SMath, supplying its help text and an argument
 * slot for each operand, while its evaluation hook computes nothing.
 */
using System;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwrem", new Int32[] { 2 })]
	public class mwrem : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			String description = "(x,y) is x - n.*y where n = fix(x./y) if y ~= 0.  If y is not an integer and the quotient x./y is within roundoff error of an integer, then n is that integer.  By convention, REM(x,0) is NaN.  The input x and y must be real arrays of the same size, or real scalars.";

			// Both x and y take ROW slots, in that order, which matches the two-argument form
			// declared in the attribute.
			ArgumentInfo[] args = new ArgumentInfo[] {
				new ArgumentInfo(ArgumentSections.ROW),
				new ArgumentInfo(ArgumentSections.ROW),
			};

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args);
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only fills the out parameter; returning false means no remainder is
			// evaluated in this method.
			result = null;
			return false;
		}

		#endregion
	}
}
