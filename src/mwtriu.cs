/*
 * Registers mwtriu with one- and two-argument forms, choosing help text and argument slots from
 * the call's child count, while its evaluation hook returns no result.
 */
using System;
using System.Collections.Generic;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwtriu", new Int32[] { 1, 2 })]
	public class mwtriu : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			List<ArgumentInfo> args = new List<ArgumentInfo>();
			String description;

			// Two children mean the diagonal-offset form, with X as ROW and K as NONE; any other
			// count describes only the upper triangle and has the single X slot.
			if (term.ChildCount == 2)
			{
				description = "(X,K) is the elements on and above the K-th diagonal of X.  K = 0 is the main diagonal, K > 0 is above the main diagonal and K < 0 is below the main diagonal.";
				args.Add(new ArgumentInfo(ArgumentSections.ROW));
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
			}
			else
			{
				description = "(X) is the upper triangular part of X.";
				args.Add(new ArgumentInfo(ArgumentSections.ROW));
			}
			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args.ToArray());
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only fills the out parameter; returning false means no triangle is
			// extracted here.
			result = null;
			return false;
		}

		#endregion
	}
}
