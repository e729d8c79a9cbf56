/*
 * Registers the two-argument mwxor function with SMath, supplying its help text and a ROW argument
 * slot for each operand, while its evaluation hook returns no result.
 */
using System;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwxor", new Int32[] { 2 })]
	public class mwxor : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			String description = "(S,T) is the logical symmetric difference of elements S and T. The result is one where either S or T, but not both, is nonzero. The result is zero where S and T are both zero or nonzero.  S and T must have the same dimensions (or one can be a scalar).";

			// The slots follow the operand order S then T, matching the two-argument form declared
			// in the attribute.
			ArgumentInfo[] args = new ArgumentInfo[] {
				new ArgumentInfo(ArgumentSections.ROW),
				new ArgumentInfo(ArgumentSections.ROW),
			};

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args);
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only satisfies the out parameter; false means nothing is evaluated
			// here.
			result = null;
			return false;
		}

		#endregion
	}
}
