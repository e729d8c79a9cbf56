// Stand-in for the ODE plug-in that OdeBase.Evaluate hands the three- and four-argument ODE form
// to, found by its GUID and by the type name MathcadToolbox.Functions.ODEBase. It reads
// ode = sys(y'(x) = expression, y(x0) = value) and asks the host for the same function's
// five-argument form (value, x0, xmax, steps, y'(x, y)), where y'(x, y) gives the expression with
// y(x) read as y.
using System;
using System.Linq;
using SMath.Manager;
using SMath.Math;

namespace MathcadToolbox
{
    /// <summary>The plug-in object that the host lists among its region plug-ins.</summary>
    public class OdePlugin
    {
        public static readonly Guid Guid = new Guid("ddc09821-49f1-4c21-a829-6499de0a8f06");
    }
}

namespace MathcadToolbox.Functions
{
    public static class ODEBase
    {
        /// <summary>Steps where the call gives none.</summary>
        public const int DefaultSteps = 100;

        public static bool Evaluate(Entry value, Store context, ref Entry result)
        {
            Entry ode = value.Items[0], unknown = value.Items[1];
            if (unknown.ArgsCount != 1 || unknown.Items[0].ArgsCount != 0)
                throw new ArgumentException("y(x) must be a function of one variable");
            string y = unknown.Text, x = unknown.Items[0].Text;
            Entry derivative = ode.Items.FirstOrDefault(e => e.Text == "=" && e.Items[0].Text == y + "'");
            Entry initial = ode.Items.FirstOrDefault(e => e.Text == "=" && e.Items[0].Text == y && e.Items[0].ArgsCount == 1);
            if (ode.Text != "sys" || ode.ArgsCount != 2 || derivative == null || initial == null)
                throw new ArgumentException("ode must be sys(" + y + "'(" + x + ") = f(" + x + ", " + y + "(" + x + ")), " + y + "(x0) = y0)");

            var scope = new Store(context);
            scope.Define(y + "'", new[] { x, y }, Replace(derivative.Items[1], unknown, y));
            Entry steps = value.ArgsCount > 3 ? value.Items[3] : Entry.Create(new SMath.Math.Numeric.TDouble(DefaultSteps).ToTerms());
            Entry d = new Entry(new Term(y + "'", TermType.Function, 2), Name(x), Name(y));
            var call = new Entry(new Term(value.Text, TermType.Function, 5), initial.Items[1], initial.Items[0].Items[0], value.Items[2], steps, d);
            SMath.Math.Numeric.TNumber answer = scope.Evaluate(call);
            if (answer == null)
                return false;
            result = Entry.Create(answer.ToTerms());
            return true;
        }

        private static Entry Name(string name) => new Entry(new Term(name, TermType.Operand, 0));

        /// <summary>The expression with each y(x) read as the name y.</summary>
        private static Entry Replace(Entry e, Entry unknown, string y)
        {
            if (e.Text == unknown.Text && e.ArgsCount == 1 && e.Items[0].Text == unknown.Items[0].Text)
                return Name(y);
            return new Entry(e.ToTerm(), e.Items.Select(i => Replace(i, unknown, y)).ToArray());
        }
    }
}
