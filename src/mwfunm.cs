namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Exactly two arguments: the matrix A and the function FUN.
    /// </summary>
    [Computable("mwfunm", new int[] { 2 })]
    public class mwfunm : IComputable
    {
        //f(A) - for a matrix function FUN.

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[2];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            // FUN is a Group section so a whole function expression fits there.
            args[1] = new ArgumentInfo(ArgumentSections.Group);
            return new TermInfo(term.Text, term.Type, "(A,FUN) for a matrix argument A, evaluates the matrix version of the function FUN.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Returns true without computing or assigning result.
            return true;
        }
    }
}
