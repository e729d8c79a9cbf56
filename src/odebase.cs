/*
 * Serves ODE solver functions: GetTermInfo picks an argument layout by argument count, Calculate
 * solves the five-argument form with a caller-supplied solver, and Evaluate forwards calls by
 * reflection to an ODEBase type in another enabled region plugin. Calculate calls Init before the
 * solver runs. The Derivative callback reads the system entry, store and matrix flag from static
 * fields, and every caller shares those fields.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class OdeBase
    {
        /// <summary>
        /// Evaluate caches the type here after a successful lookup; while the field is null, every
        /// Evaluate call searches the plugins again.
        /// </summary>
        static System.Type ODEBaseType = null;

        /// <summary>
        /// Set from whether the initial conditions evaluated to a matrix; when set, Derivative
        /// binds y whole instead of its first element.
        /// </summary>
        public static bool isMatrix = false;

        public static SMath.Math.Store store;

        public static Entry system;

        public static void Init(
            [MarshalAs(UnmanagedType.U1)] bool isMatrix,
            Entry system,
            ref SMath.Math.Store store
        )
        {
            OdeBase.isMatrix = isMatrix;
            OdeBase.system = system;
            OdeBase.store = store;
        }

        /// <summary>
        /// The five-argument form: evaluates ics, xmin, xmax and steps, keeps D(x,y) through Init,
        /// and solves at steps+1 equal steps from xmin to xmax; the answer's rows are x and y's
        /// components.
        /// </summary>
        public static bool Calculate(
            Entry value,
            SMath.Math.Store context,
            ref Entry result,
            Func<MatlabRuntime.OdeFunction, MatlabRuntime.MArray, MatlabRuntime.MArray, MatlabRuntime.MArray> solver
        )
        {
            // Evaluates ics, xmin, xmax and steps in order; the fifth item, D(x,y), stays
            // unevaluated so that Derivative can evaluate it at each point.
            TNumber[] args = value.Items.Take(4).Select(context.Evaluate).ToArray();
            // Any argument that fails to evaluate makes the whole call decline.
            if (args.Contains(null))
                return false;

            Init(args[0] is TMatrix, value.Items[4], ref context);
            double xmin = MatlabRuntimePlugin.ToArray(args[1]).Scalar;
            double xmax = MatlabRuntimePlugin.ToArray(args[2]).Scalar;
            // The cast truncates, so a steps value of 10.9 gives 10 steps.
            int steps = (int)MatlabRuntimePlugin.ToArray(args[3]).Scalar;
            // Builds steps+1 points xmin + (xmax - xmin) * i / steps as a complex column with zero
            // imaginary part; xmin 0, xmax 1 and steps 4 give 0, 0.25, 0.5, 0.75, 1.
            var x = MatlabRuntime.MArray.Column(Enumerable.Range(0, steps + 1).Select(i => new System.Numerics.Complex(xmin + (xmax - xmin) * i / steps, 0)).ToArray());

            // The solver gets Derivative, the grid and the initial conditions; y is read below by
            // grid row, so it needs a row for each point.
            MatlabRuntime.MArray y = solver(Derivative, x, MatlabRuntimePlugin.ToArray(args[0]));
            // Column 0 is x and column c holds y's column c-1; 5 points with a two-column y give a
            // 5 by 3 answer.
            var answer = new MatlabRuntime.MArray(x.Rows, y.Cols + 1, (r, c) => c == 0 ? x[r] : y[r, c - 1]);
            result = Entry.Create(MatlabRuntimePlugin.FromArray(answer).ToTerms());
            return true;
        }

        /// <summary>
        /// D(x,y) through the host, with the two names it is written with bound to x and y.
        /// </summary>
        static MatlabRuntime.MArray Derivative(double x, MatlabRuntime.MArray y)
        {
            // system.Items[0] and [1] give the names x and y are written with; when isMatrix is
            // false, only y[0] is bound.
            return MatlabRuntimePlugin.Evaluate(store, system, (system.Items[0].Text, x), (system.Items[1].Text, isMatrix ? y : y[0]));
        }

        public static TermInfo GetTermInfo(
            Term term,
            string lang,
            string info
        )
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();


            // ArgsCount minus three selects the signature: three arguments give case 0 and six
            // give case 3; any other count, fewer than three included, falls to the command form.
            switch (term.ArgsCount - 3)
            {
                case 0:
                    info = "(ode,y(x),xmax) " + info;
                    list.AddRange(new ArgumentInfo[]{
                    new ArgumentInfo(ArgumentSections.Group, true),
                    new ArgumentInfo(ArgumentSections.Group, true),
                    new ArgumentInfo(ArgumentSections.Single)
                });
                    break;
                case 1:
                    info = "(ode,y(x),xmax,steps) " + info;
                    list.AddRange(new ArgumentInfo[]{
                    new ArgumentInfo(ArgumentSections.Group, true),
                    new ArgumentInfo(ArgumentSections.Group, true),
                    new ArgumentInfo(ArgumentSections.Single),
                    new ArgumentInfo(ArgumentSections.Single)
                });
                    break;
                case 2:
                    info = "(ics,xmin,xmax,steps,D(x,y)) " + info;
                    list.AddRange(new ArgumentInfo[]{
                new ArgumentInfo(ArgumentSections.Vector),
                new ArgumentInfo(ArgumentSections.Single),
                new ArgumentInfo(ArgumentSections.Single),
                new ArgumentInfo(ArgumentSections.Single),
                new ArgumentInfo(ArgumentSections.Group, true) 
            });
                    break;
                case 3:
                    info = "(ics,xmin,xmax,steps,D(x,y),J(x,y)) " + info;
                    list.AddRange(new ArgumentInfo[]{
                new ArgumentInfo(ArgumentSections.Vector),
                new ArgumentInfo(ArgumentSections.Single),
                new ArgumentInfo(ArgumentSections.Single),
                new ArgumentInfo(ArgumentSections.Single),
                new ArgumentInfo(ArgumentSections.Group, true),
                new ArgumentInfo(ArgumentSections.Group, true) 
            });
                    break;
                default:
                    info = "(cmd) " + info;
                    list.Add(new ArgumentInfo(ArgumentSections.RowContainer, true));
                    break;
            }

            return new TermInfo(
                term.Text,
                term.Type,
                info,
                FunctionSections.None,
                true,
                list.ToArray()
            );
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Evaluate(
            Entry value,
            SMath.Math.Store context,
            ref Entry result
        )
        {

            if (ODEBaseType == null)
            {
                foreach (var plugin in SMath.Controls.Worksheet.CustomRegionPlugins)
                {
                    // Skips plugins that are disabled or whose public GUID, in braces format,
                    // differs from the expected one.
                    if (!(plugin.Enabled &&
                        (plugin.Info.PublicGuid.ToString("B") == "{ddc09821-49f1-4c21-a829-6499de0a8f06}")))
                        continue;

                    Assembly assembly = plugin.Plugin.GetType().Assembly;
                    if (assembly == null)
                        return false;

                    // Looked up by full name; the loop does not stop here, so a later matching
                    // plugin replaces the type.
                    ODEBaseType = assembly.GetType("MathcadToolbox.Functions.ODEBase");
                    if (ODEBaseType == null)
                        return false;
                }

                if (ODEBaseType == null)
                    return false;
            }

            bool returnValue = false;
            // result sits in the array because reflection writes a ref parameter's new value back
            // into it; it is read back from args[2] after the call.
            object[] args = new object[] {
            value, context, result
        };

            try
            {
                // Static public method called by name, so renaming it in the other plugin breaks
                // this call only at run time.
                returnValue = (System.Boolean)ODEBaseType.InvokeMember(
                   "Evaluate",
                   BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod,
                   null, null, args);

                result = (Entry)args[2];

            }
            catch (Exception e)
            {
                String message;

                // Reflection wraps an exception thrown by the invoked method in
                // TargetInvocationException, so the inner message is used when there is one.
                if (e.InnerException == null)
                {
                    message = e.Message;
                }
                else
                {
                    message = e.InnerException.Message;
                }

                // Only the message survives; the original exception type and stack trace are
                // dropped.
                throw new Exception(message);
            }

            return returnValue;

        }


    }
}
