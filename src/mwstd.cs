/*
 * Registers mwstd with one-, two- and three-argument forms, building help text and argument slots
 * from the call's child count, while its evaluation hook returns no result.
 */
using System;
using System.Collections.Generic;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwstd", new Int32[] { 1, 2, 3 })]
	public class mwstd : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			List<ArgumentInfo> args = new List<ArgumentInfo>();
			String description;

			// Counts 2 and 3 share one description and their first two slots; every other count
			// goes to the default case. For example, a count of 3 yields ROW, NONE, NONE, a count
			// of 2 yields ROW, NONE, and a count of 1 yields ROW alone.
			switch (term.ChildCount)
			{
				case 3:
				case 2:
					description = "(X,1) normalizes by N and produces the square root of the second moment of the sample about its mean.  STD(X,0) is the same as STD(X).";
					args.Add(new ArgumentInfo(ArgumentSections.ROW));
					args.Add(new ArgumentInfo(ArgumentSections.NONE));

					// Only the three-argument case adds the DIM entry after the shared ones.
					if (term.ChildCount == 3)
					{
						args.Add(new ArgumentInfo(ArgumentSections.NONE));
					}
					break;

				default:
					description = "For vectors, STD(X) returns the standard deviation. For matrices, STD(X) is a row vector containing the standard deviation of each column. STD(X) normalizes by (N-1) where N is the sequence length.";
					args.Add(new ArgumentInfo(ArgumentSections.ROW));
					break;
			}

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args.ToArray());
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only fills the out parameter; returning false means no deviation is
			// computed here.
			result = null;
			return false;
		}

		#endregion
	}
}
