/*
 * Declares mwfloor, rounding toward minus infinity, with one separated argument and matching help
 * text; its TryEvaluateExpression returns false, so the class does no rounding itself.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwfloor", new int[] { 1 })]
    public class mwfloor : IComputable
    {
        //round towards minus infinity.

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "(X) rounds the elements of X to the nearest integers towards minus infinity.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // False reports that this method produced no result for the entry.
            return false;
        }
    }
}
