/*
 * Registers mwrot90 with one- and two-argument forms, choosing help text and argument slots from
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
	[Computable("mwrot90", new Int32[] { 1, 2 })]
	public class mwrot90 : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			List<ArgumentInfo> args = new List<ArgumentInfo>();
			String description;

			// The matrix A always takes the first slot as ROW; only the two-child form adds a NONE
			// slot for K, and any other count gets the single-argument description.
			if (term.ChildCount == 2)
			{
				description = "(A,K) is the K*90 degree rotation of A, K = +-1,+-2,...";
				args.Add(new ArgumentInfo(ArgumentSections.ROW));
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
			}
			else
			{
				description = "(A) is the 90 degree counterclockwise rotation of matrix A.";
				args.Add(new ArgumentInfo(ArgumentSections.ROW));
			}

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args.ToArray());
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only fills the out parameter; returning false means no rotation is
			// performed here.
			result = null;
			return false;
		}

		#endregion
	}
}
