/*
 * Registers mwsum with one- and two-argument forms, choosing help text and argument slots from the
 * call's child count, while its evaluation hook returns no result.
 */
using System;
using System.Collections.Generic;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwsum", new Int32[] { 1, 2 })]
	public class mwsum : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			List<ArgumentInfo> args = new List<ArgumentInfo>();
			String description;

			// With two children X takes a ROW slot and DIM a NONE slot; any other count gets the
			// column-sum description and one ROW slot for X.
			if (term.ChildCount == 2)
			{
				description = "(X,DIM) sums along the dimension DIM.";
				args.Add(new ArgumentInfo(ArgumentSections.ROW));
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
			}
			else
			{
				description = "For vectors, SUM(X) is the sum of the elements of X. For matrices, SUM(X) is a row vector with the sum over each column.";
				args.Add(new ArgumentInfo(ArgumentSections.ROW));
			}

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args.ToArray());
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only satisfies the out parameter; false means no sum is evaluated in
			// this method.
			result = null;
			return false;
		}

		#endregion
	}
}
