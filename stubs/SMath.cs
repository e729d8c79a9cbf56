// Stand-in for the SMath Studio host API that the plug-in calls (SMath.Manager, SMath.Math,
// SMath.Math.Numeric, SMath.Math.Symbolic, SMath.Controls), with the host's evaluation flow:
// a handled call goes first to the plug-in's TryEvaluateExpression unevaluated, then, with its
// arguments evaluated to numbers, to NumericEvaluation; numbers, names and the worksheet's own
// functions are evaluated here. It is no copy of the host: only what the plug-in and the example use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using SMath.Math;
using SMath.Math.Numeric;

namespace SMath.Manager
{
    public enum TermType { Operand, Function, Operator, Text }

    public enum ArgumentSections
    {
        ColumnVector, ComplexNumber, Group, Integer, Matrix, NONE, Part, ROW, RowContainer, Scaler,
        Separated, SimpleExpression, Single, String, ValueNotZero, Vector
    }

    public enum FunctionSections { None, NONE = None, Unknown }

    /// <summary>One token of an expression: a name, a number, a text or a call with its argument count.</summary>
    public class Term
    {
        public Term(string text, TermType type, int argsCount)
        {
            Text = text;
            Type = type;
            ArgsCount = argsCount;
        }

        internal Term(TNumber value) : this(value.ToString(), value is TDouble d && d.IsText ? TermType.Text : TermType.Operand, 0)
        {
            Value = value;
        }

        public string Text { get; }
        public TermType Type { get; }
        public int ArgsCount { get; }
        public int ChildCount => ArgsCount;

        /// <summary>The number that this term stands for, where it is one.</summary>
        internal TNumber Value { get; }
    }

    /// <summary>An expression tree: a term and the entries of its arguments.</summary>
    public class Entry
    {
        public Entry(Term term, params Entry[] items)
        {
            this.term = term;
            Items = items;
        }

        private readonly Term term;
        public Entry[] Items { get; }
        public int ArgsCount => Items.Length;
        public string Text => term.Text;
        public Term ToTerm() => term;

        /// <summary>Builds the tree of terms given in postfix order.</summary>
        public static Entry Create(IEnumerable<Term> terms)
        {
            var stack = new Stack<Entry>();
            foreach (Term t in terms)
            {
                var items = new Entry[t.ArgsCount];
                for (int i = items.Length - 1; i >= 0; i--)
                    items[i] = stack.Pop();
                stack.Push(new Entry(t, items));
            }
            return stack.Pop();
        }
    }

    public class ArgumentInfo
    {
        public ArgumentInfo(ArgumentSections section, bool group = false)
        {
        }
    }

    /// <summary>What the host lists for a function: its name, argument kinds and description.</summary>
    public class TermInfo
    {
        public TermInfo(string text, TermType type, string description, FunctionSections section, bool enabled, params ArgumentInfo[] args)
        {
            Text = text;
            Description = description;
            Arguments = args;
        }

        public string Text { get; }
        public string Description { get; }
        public ArgumentInfo[] Arguments { get; }
        public int ArgsCount => Arguments.Length;
    }

    /// <summary>What the host calls on a plug-in that evaluates functions.</summary>
    public interface IPluginEvaluation
    {
        void Initialize();
        TermInfo[] TermsHandled { get; }
        bool TryEvaluateExpression(Entry value, Store context, out Entry result);
        bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result);
    }
}

namespace SMath.Math.Symbolic
{
    public static class TermsConverter
    {
        /// <summary>Texts are kept as written, quotes included, so there is nothing to decode.</summary>
        public static string DecodeText(string text) => text;
    }
}

namespace SMath.Math
{
    using SMath.Manager;

    /// <summary>A worksheet, or a scope inside one: its definitions and the evaluation of entries.</summary>
    public class Store
    {
        public Store(params IPluginEvaluation[] plugins)
        {
            foreach (IPluginEvaluation plugin in plugins)
                foreach (TermInfo info in plugin.TermsHandled)
                    handled[(info.Text, info.ArgsCount)] = plugin;
        }

        public Store(Store parent)
        {
            this.parent = parent;
            handled = parent.handled;
        }

        private readonly Store parent;
        private readonly Dictionary<(string, int), IPluginEvaluation> handled = new Dictionary<(string, int), IPluginEvaluation>();
        private readonly Dictionary<(string, int), (string[] names, Entry body)> definitions = new Dictionary<(string, int), (string[], Entry)>();

        /// <summary>name := value</summary>
        public void Define(string name, Entry value) => Define(name, new string[0], value);

        /// <summary>name(parameters) := body</summary>
        public void Define(string name, string[] parameters, Entry body) => definitions[(name, parameters.Length)] = (parameters, body);

        private bool TryFind(string name, int count, out (string[] names, Entry body) definition)
        {
            for (Store s = this; s != null; s = s.parent)
                if (s.definitions.TryGetValue((name, count), out definition))
                    return true;
            definition = default;
            return false;
        }

        /// <summary>The value of an entry, or null where nothing evaluates it.</summary>
        public TNumber Evaluate(Entry entry)
        {
            Term term = entry.ToTerm();
            if (term.Value != null)
                return term.Value;
            if (term.Type == TermType.Text)
                return new TDouble(term.Text);
            if (term.Text == "mat")
                return EvaluateMatrix(entry);
            if (TryFind(term.Text, entry.ArgsCount, out var definition))
            {
                var scope = new Store(this);
                for (int i = 0; i < entry.ArgsCount; i++)
                {
                    TNumber arg = Evaluate(entry.Items[i]);
                    if (arg == null)
                        return null;
                    scope.Define(definition.names[i], Entry.Create(arg.ToTerms()));
                }
                return scope.Evaluate(definition.body);
            }
            if (term.Type == TermType.Function && handled.TryGetValue((term.Text, entry.ArgsCount), out IPluginEvaluation plugin))
            {
                if (plugin.TryEvaluateExpression(entry, this, out Entry result))
                    return Evaluate(result);
                var args = new TNumber[entry.ArgsCount];
                for (int i = 0; i < args.Length; i++)
                    if ((args[i] = Evaluate(entry.Items[i])) == null)
                        return null;
                TNumber value = null;
                return plugin.NumericEvaluation(term, args, ref value) ? value : null;
            }
            return null;
        }

        // A matrix is written "mat" with its items row by row, then its row and column counts.
        private TNumber EvaluateMatrix(Entry entry)
        {
            int n = entry.ArgsCount - 2;
            int rows = (int)((TDouble)Evaluate(entry.Items[n])).Value.Real;
            int cols = (int)((TDouble)Evaluate(entry.Items[n + 1])).Value.Real;
            var items = new TNumber[rows, cols];
            for (int i = 0; i < n; i++)
                if ((items[i / cols, i % cols] = Evaluate(entry.Items[i])) == null)
                    return null;
            return new TMatrix(items);
        }
    }
}

namespace SMath.Math.Numeric
{
    using SMath.Manager;

    /// <summary>A value: a real or complex scalar or a text (TDouble), or a matrix (TMatrix).</summary>
    public abstract class TNumber
    {
        public Term[] ToTerms() => new[] { new Term(this) };
    }

    public class TDouble : TNumber
    {
        public TDouble(Complex value) { Value = value; }
        public TDouble(double value) { Value = value; }
        /// <summary>A text, quotes included.</summary>
        public TDouble(string text) { Text = text; }

        public Complex Value { get; }
        public string Text { get; }
        public bool IsText => Text != null;

        public override string ToString()
        {
            if (IsText)
                return Text;
            string re = Format(Value.Real), im = Format(System.Math.Abs(Value.Imaginary));
            if (Value.Imaginary == 0)
                return re;
            string sign = Value.Imaginary < 0 ? "-" : Value.Real == 0 ? "" : "+";
            return (Value.Real == 0 ? "" : re) + sign + (im == "1" ? "" : im) + "i";
        }

        private static string Format(double x) => x.ToString("G15", CultureInfo.InvariantCulture);
    }

    public class TMatrix : TNumber
    {
        public TMatrix(TNumber[,] items) { Items = items; }

        public TNumber[,] Items { get; }
        public int Rows => Items.GetLength(0);
        public int Cols => Items.GetLength(1);

        public override string ToString() =>
            "[" + string.Join("; ", Enumerable.Range(0, Rows).Select(r =>
                string.Join(", ", Enumerable.Range(0, Cols).Select(c => Items[r, c].ToString())))) + "]";
    }
}

namespace SMath.Controls
{
    /// <summary>A region plug-in that the host has loaded: the plug-in object, its identity and whether the user enabled it.</summary>
    public class RegionPlugin
    {
        public RegionPlugin(Guid publicGuid, object plugin, bool enabled)
        {
            Info = new PluginInfo { PublicGuid = publicGuid };
            Plugin = plugin;
            Enabled = enabled;
        }

        public PluginInfo Info { get; }
        public object Plugin { get; }
        public bool Enabled { get; set; }
    }

    public class PluginInfo
    {
        public Guid PublicGuid { get; set; }
    }

    /// <summary>The host's settings that all worksheets share.</summary>
    public static class Worksheet
    {
        public static List<RegionPlugin> CustomRegionPlugins { get; } = new List<RegionPlugin>();

        /// <summary>The host's language: ENG, RUS, BEL, UKR, …</summary>
        public static string Language { get; set; } = "ENG";
    }
}
