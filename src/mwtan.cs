/*
 * Registers the one-argument mwtan function with SMath, giving its element-wise help text and one
 * ROW argument slot, while its evaluation hook returns no result.
 */
using System;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwtan", new Int32[] { 1 })]
	public class mwtan : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			String description = "(X) is the tangent of the elements of X.";

			ArgumentInfo[] args = new ArgumentInfo[] {
				new ArgumentInfo(ArgumentSections.ROW),
			};

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args);
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only fills the out parameter; returning false means no tangent is
			// computed here.
			result = null;
			return false;
		}

		#endregion
	}
}
