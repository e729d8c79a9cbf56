namespace MatlabRuntimeLibrary
{
    using MatlabRuntime;
    using SMath.Manager;
    using SMath.Math;
    using SMath.Math.Numeric;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// The class the host starts: it registers every [Computable] class of this assembly and routes
    /// each call to the class of its name and argument count. Where a class has no
    /// NumericEvaluation, the arguments go to the MATLAB runtime's function of the term's name.
    /// </summary>
    public class MatlabRuntimePlugin : IPluginEvaluation
    {
        private readonly Dictionary<(string, int), object> computables = new Dictionary<(string, int), object>();

        public TermInfo[] TermsHandled { get; private set; } = new TermInfo[0];

        public void Initialize()
        {
            var terms = new List<TermInfo>();
            string lang = SMath.Controls.Worksheet.Language;
            foreach (Type type in typeof(MatlabRuntimePlugin).Assembly.GetTypes())
            {
                var attribute = type.GetCustomAttribute<ComputableAttribute>();
                if (attribute == null || !typeof(IComputable).IsAssignableFrom(type))
                    continue;
                var computable = (IComputable)Activator.CreateInstance(type);
                foreach (int count in attribute.Arguments)
                {
                    terms.Add(computable.GetTermInfo(new Term(attribute.Text, TermType.Function, count), lang));
                    computables[(attribute.Text, count)] = computable;
                }
            }
            TermsHandled = terms.ToArray();
        }

        public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
        {
            result = null;
            MethodInfo method = Find(value.Text, value.ArgsCount, "TryEvaluateExpression", out object computable);
            if (method == null)
                return false;
            // The result goes through the argument array, whether the class wrote it ref or out.
            object[] args = { value, context, null };
            bool evaluated = (bool)Invoke(method, computable, args);
            result = (Entry)args[2];
            return evaluated;
        }

        public bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            MethodInfo method = Find(value.Text, value.ArgsCount, "NumericEvaluation", out object computable);
            if (method != null)
            {
                object[] arguments = { value, args, result };
                bool evaluated = (bool)Invoke(method, computable, arguments);
                result = (TNumber)arguments[2];
                return evaluated;
            }
            if (computable == null || typeof(Matlab).GetMethod(value.Text) == null)
                return false;
            result = Compute(value, args);
            return true;
        }

        private MethodInfo Find(string name, int count, string method, out object computable)
        {
            return computables.TryGetValue((name, count), out computable) ? computable.GetType().GetMethod(method) : null;
        }

        /// <summary>
        /// Calls the MATLAB runtime's function of the term's name on the arguments as MATLAB arrays.
        /// A function with several results gives a column of them, in MATLAB's output order.
        /// </summary>
        public static TNumber Compute(Term value, TNumber[] args)
        {
            object answer = Invoke(typeof(Matlab).GetMethod(value.Text), null, new object[] { args.Select(ToArray).ToArray() });
            if (answer is MArray[] results)
                return new TMatrix(Column(results.Select(FromArray).ToArray()));
            return FromArray((MArray)answer);
        }

        /// <summary>
        /// A worksheet function called back through the host: the entry evaluated in a scope of the
        /// worksheet where the names are bound to the values.
        /// </summary>
        public static MArray Evaluate(Store store, Entry entry, params (string name, MArray value)[] bindings)
        {
            var scope = new Store(store);
            foreach (var (name, value) in bindings)
                scope.Define(name, Entry.Create(FromArray(value).ToTerms()));
            TNumber result = scope.Evaluate(entry);
            if (result == null)
                throw new Exception(entry.Text + " does not evaluate to a number");
            return ToArray(result);
        }

        private static object Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static TNumber[,] Column(TNumber[] items)
        {
            var column = new TNumber[items.Length, 1];
            for (int i = 0; i < items.Length; i++)
                column[i, 0] = items[i];
            return column;
        }

        public static MArray ToArray(TNumber number)
        {
            if (number is TMatrix matrix)
                return new MArray(matrix.Rows, matrix.Cols, (r, c) => matrix.Items[r, c] is TDouble d && !d.IsText
                    ? d.Value : throw new ArgumentException("a matrix of numbers is expected"));
            var scalar = (TDouble)number;
            return scalar.IsText ? new MArray(scalar.Text.Trim('"')) : scalar.Value;
        }

        public static TNumber FromArray(MArray array)
        {
            if (array.Text != null)
                return new TDouble("\"" + array.Text + "\"");
            if (array.Rows == 1 && array.Cols == 1)
                return new TDouble(array[0]);
            var items = new TNumber[array.Rows, array.Cols];
            for (int r = 0; r < array.Rows; r++)
                for (int c = 0; c < array.Cols; c++)
                    items[r, c] = new TDouble(array[r, c]);
            return new TMatrix(items);
        }
    }
}
