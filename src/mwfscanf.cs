/*
 * Declares mwfscanf with three or four arguments: GetTermInfo builds the layout from the child
 * count, and NumericEvaluation passes the term and its numeric arguments to
 * MatlabRuntimePlugin.Compute, whose value becomes the result.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [Computable("mwfscanf", new int[] { 3, 4 })]
    public class mwfscanf : IComputable
    {
        //read formatted data from file.
        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string str = null;

            // Only a count of four adds the size argument; three, or any other count, gets the
            // three-argument form.
            if (term.ChildCount != 4)
            {
                str = "(file,perm,fmt) read formatted data from file.";
                list.Add(new ArgumentInfo(ArgumentSections.Part));
                list.Add(new ArgumentInfo(ArgumentSections.Part));
                list.Add(new ArgumentInfo(ArgumentSections.Part));
            }
            else
            {
                str = "(file,perm,fmt,size) read formatted data from file.";
                list.Add(new ArgumentInfo(ArgumentSections.Part));
                list.Add(new ArgumentInfo(ArgumentSections.Part));
                list.Add(new ArgumentInfo(ArgumentSections.Part));
                // size alone is Separated; file, perm and fmt are Part in both forms.
                list.Add(new ArgumentInfo(ArgumentSections.Separated));
            }
            return new TermInfo(term.Text, term.Type, str, FunctionSections.None, true, list.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = MatlabRuntimePlugin.Compute(value, args);
            // True is returned for any value Compute hands back.
            return true;
        }
    }
}
