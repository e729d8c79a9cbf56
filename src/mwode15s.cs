/*
 * Registers mwode15s as a variable-order solver for stiff ODEs and DAEs, accepting 1, 3, 4 or 5
 * arguments. Three or four arguments are sent to OdeBase.Evaluate and five to Calculate in this
 * partial class. A lone text argument of "?" or "help" yields usage text, and any other call
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwode15s", 1, 3, 4, 5)]
    public partial class mwode15s : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Pairs a language code with its description. The description sits in the slot right after
        /// the code.
        /// </summary>
        private static List<string> _description = new List<string>(  new string[] {"ENG", "solve stiff differential equations and DAEs, variable order method." }); 
 
        public TermInfo GetTermInfo(Term term, string lang)
        {
            // An "ENG" lang gives IndexOf 0, so idx is 1. A missing lang gives -1, so idx is 0 and
            // is then forced to 1, which falls back to English.
            int idx = _description.IndexOf(lang) + 1;
            if (idx == 0)
                idx = 1;
            string desc = _description[idx];
            return OdeBase.GetTermInfo(term, lang, desc); 
        }

		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            if (value.ArgsCount == 3 || value.ArgsCount == 4)
            {
                return OdeBase.Evaluate(value, context, ref result);
            }
            else if (value.ArgsCount == 5)
            {
                return Calculate(value, context, ref result);
            }
            else if (value.ArgsCount == 1 && value.Items[0].ToTerm().Type == TermType.Text)
            {
                // Decodes the text, strips quotes and spaces and lowercases it, so "? " or "HELP"
                // both match below.
                string txt = TermsConverter.DecodeText(value.Items[0].ToTerm().Text).Trim('\"').Replace(" ", "").ToLower();
                if (txt.Equals("?") || txt.Equals("help"))
                {
                    string[] messages = new string[4];
                    messages[0] = value.Text + "(cmd)";
                    messages[1] = value.Text + "(ode,y(x),xmax)";
                    messages[2] = value.Text + "(ode,y(x),xmax,steps)";
                    messages[3] = value.Text + "(ics,xmin,xmax,steps,D(x,y))";

                    // The usage lines are joined by newlines and quoted, then returned as one text
                    // term with true.
                    result = Entry.Create(new TDouble("\"" + string.Join(Environment.NewLine, messages) + "\"").ToTerms());
                    return true;
                }
                return false;
            }
            else
                return false;
        }

        public bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
        }
        #endregion
    }
}
