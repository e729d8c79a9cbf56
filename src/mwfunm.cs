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

        /// <summary>
        /// FUN is kept unevaluated with the worksheet; the host evaluates A, and the MATLAB runtime's
        /// funm calls FUN back through the host with its name bound to each eigenvalue of A, or, where A has
        /// no full set of eigenvectors, to points on circles round them.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            FunmContext.Init(value.Items[1], context);
            TNumber a = context.Evaluate(value.Items[0]);
            if (a == null)
                return false;
            MatlabRuntime.MArray f = MatlabRuntime.Matlab.mwfunm(MatlabRuntimePlugin.ToArray(a),
                z => MatlabRuntimePlugin.Evaluate(FunmContext.store, FunmContext.func, (FunmContext.x.Text, z))[0]);
            result = Entry.Create(MatlabRuntimePlugin.FromArray(f).ToTerms());
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Everything is done in TryEvaluateExpression, where FUN is still unevaluated.
            return false;
        }
    }
}
