/*
 * Registers the one-argument mwround function with SMath, giving its help text and one ROW
 * argument slot, while its evaluation hook returns no result.
 */
using System;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwround", new Int32[] { 1 })]
	public class mwround : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			String description = "(X) rounds the elements of X to the nearest integers.";

			ArgumentInfo[] args = new ArgumentInfo[] {
				new ArgumentInfo(ArgumentSections.ROW),
			};

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args);
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only satisfies the out parameter; false means no rounding is done in
			// this method.
			result = null;
			return false;
		}

		#endregion
	}
}
