// The host's part: starts the plug-in as the host does, then lists its functions, or evaluates
// each expression given, in order, in one worksheet.
//   dotnet run --project example -- [--lang RUS] ["f(x) := mwexp(x)" "mwfunm([1, 2; 3, 4], f(x))" ...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using MathcadToolbox;
using MatlabRuntimeLibrary;
using SMath.Controls;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Returns 0 whatever the expressions give, because Session.Run turns each failure into an
        /// "error:" line instead of throwing.
        /// </summary>
        public static int Main(string[] args)
        {
            var expressions = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                // "--lang" takes the next argument as its value and skips it with ++i. So "--lang
                // RUS x" sets the language and leaves one expression, x. A trailing "--lang" with
                // nothing after it is kept as an expression and reaches the parser.
                if (args[i] == "--lang" && i + 1 < args.Length)
                    Worksheet.Language = args[++i];
                else
                    expressions.Add(args[i]);
            }
            // The language must be set before the Session is made, because Initialize reads
            // Worksheet.Language when it builds the term descriptions.
            var session = new Session();
            if (expressions.Count == 0)
            {
                // Initialize adds one TermInfo per registered argument count, so a function taking
                // 2 or 3 arguments is listed twice.
                foreach (TermInfo info in session.Plugin.TermsHandled)
                    Console.WriteLine(info.Text + "(" + info.ArgsCount + ") - " + info.Description);
            }
            foreach (string expression in expressions)
            {
                // Every expression runs in the same Session, so a definition made by one argument
                // is visible to the arguments after it.
                string output = session.Run(expression);
                // A definition gives null and prints nothing.
                if (output != null)
                    Console.WriteLine(output);
            }
            return 0;
        }
    }

    /// <summary>One worksheet: the plug-in started as the host starts it, and the definitions made so far.</summary>
    public class Session
    {
        public Session()
        {
            Plugin = new MatlabRuntimePlugin();
            Plugin.Initialize();
            // The ODE plug-in, loaded and enabled as the host would at start.
            if (!Worksheet.CustomRegionPlugins.Any(p => p.Plugin is OdePlugin))
                Worksheet.CustomRegionPlugins.Add(new RegionPlugin(OdePlugin.Guid, new OdePlugin(), true));
            Store = new Store(Plugin);
        }

        public MatlabRuntimePlugin Plugin { get; }
        public Store Store { get; }

        /// <summary>Keeps a definition and gives null; else gives "expr = result", or "error: message".</summary>
        public string Run(string line)
        {
            try
            {
                // Ordinal search for the first ":=". For "f(x) := mwexp(x)", the left side is
                // "f(x) " and the body is " mwexp(x)"; the parser skips the spaces.
                int define = line.IndexOf(":=", StringComparison.Ordinal);
                if (define >= 0)
                {
                    // The left side parses like a call. Its Text becomes the defined name, and the
                    // texts of its items become the parameter names.
                    Entry left = new Parser(line.Substring(0, define)).ParseAll();
                    Entry body = new Parser(line.Substring(define + 2)).ParseAll();
                    Store.Define(left.Text, left.Items.Select(item => item.Text).ToArray(), body);
                    return null;
                }
                // When the store gives no number, the input is echoed on both sides, as in "x =
                // x".
                TNumber value = Store.Evaluate(new Parser(line).ParseAll());
                return line.Trim() + " = " + (value == null ? line.Trim() : value.ToString());
            }
            catch (Exception e)
            {
                // This also catches exceptions from MATLAB functions, which the plug-in's Invoke
                // unwraps from reflection, so the message is the function's own.
                return "error: " + e.Message;
            }
        }
    }

    /// <summary>Reads worksheet input: numbers, complex literals, matrices, texts, names, calls and equations.</summary>
    public class Parser
    {
        public Parser(string text)
        {
            this.text = text;
        }

        private readonly string text;
        /// <summary>
        /// Index of the next unread character. Every Parse method leaves it just after what it
        /// consumed.
        /// </summary>
        private int pos;

        public Entry ParseAll()
        {
            Entry e = ParseEquation();
            // Only whitespace may follow the top-level entry. For "1, 2", the leftover ", 2" is
            // reported.
            if (Peek() != '\0')
                throw new FormatException("unexpected '" + text.Substring(pos) + "'");
            return e;
        }

        /// <summary>
        /// Skips whitespace by moving pos and returns the next character without consuming it. At
        /// the end it returns '\0', which callers treat as end of input.
        /// </summary>
        private char Peek()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
            return pos < text.Length ? text[pos] : '\0';
        }

        private void Expect(char c)
        {
            // Positions in messages are 1-based, hence pos + 1.
            if (Peek() != c)
                throw new FormatException("'" + c + "' expected at " + (pos + 1));
            pos++;
        }

        /// <summary>
        /// At most one '=' is taken, with a primary on each side. In "a = b = c", the "= c" is left
        /// over and ParseAll rejects it.
        /// </summary>
        private Entry ParseEquation()
        {
            Entry left = ParsePrimary();
            if (Peek() != '=')
                return left;
            pos++;
            return new Entry(new Term("=", TermType.Operator, 2), left, ParsePrimary());
        }

        private Entry ParsePrimary()
        {
            char c = Peek();
            if (c == '"')
            {
                // A text runs to the next quote and keeps both quotes. It has no escape, so a
                // quote cannot appear inside a text.
                int end = text.IndexOf('"', pos + 1);
                if (end < 0)
                    throw new FormatException("unterminated text");
                string s = text.Substring(pos, end - pos + 1);
                pos = end + 1;
                return new Entry(new Term(s, TermType.Text, 0));
            }
            if (c == '[')
                return ParseMatrix();
            // A sign always starts a number, so "-x" fails in ParseReal: "-" alone does not parse.
            // By contrast, "-i" is -1i.
            if (char.IsDigit(c) || c == '.' || c == '-' || c == '+')
                return Number(ParseNumber());
            if (char.IsLetter(c) || c == '_')
            {
                int start = pos;
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_'))
                    pos++;
                // Trailing apostrophes belong to the name, so f' and f'' are names distinct from
                // f.
                while (pos < text.Length && text[pos] == '\'')
                    pos++;
                string name = text.Substring(start, pos - start);
                // A lone i is always the imaginary unit, even before '('. Names such as "ix" or
                // "i2" stay names.
                if (name == "i")
                    return Number(Complex.ImaginaryOne);
                // The '(' must follow the name directly. In "f (x)", f is read as a variable and
                // "(x)" is left over.
                if (pos >= text.Length || text[pos] != '(')
                    return new Entry(new Term(name, TermType.Operand, 0));
                pos++;
                var args = new List<Entry>();
                // "f()" gives a function of zero arguments. Each argument may itself be an
                // equation.
                if (Peek() != ')')
                {
                    args.Add(ParseEquation());
                    while (Peek() == ',')
                    {
                        pos++;
                        args.Add(ParseEquation());
                    }
                }
                Expect(')');
                return new Entry(new Term(name, TermType.Function, args.Count), args.ToArray());
            }
            throw new FormatException("unexpected '" + (c == '\0' ? "end" : text.Substring(pos)) + "'");
        }

        /// <summary>
        /// The value goes through TDouble so that a complex literal becomes the host's own terms.
        /// </summary>
        private static Entry Number(Complex z) => Entry.Create(new TDouble(z).ToTerms());

        // A real, an imaginary (2i), or a complex literal (3+4i, -1.5-2i, 1-i).
        private Complex ParseNumber()
        {
            double re = ParseReal();
            // Next does not skip spaces, so "2 i" is not imaginary.
            if (Next('i'))
                return new Complex(0, re);
            int save = pos;
            char c = Peek();
            // Peek skips spaces before the sign but not after it. So "3 +4i" is the complex 3+4i,
            // while "3 + 4i" leaves "+ 4i" over. "1-i" works because ParseReal turns the bare sign
            // before i into -1.
            if ((c == '+' || c == '-') && pos + 1 < text.Length && (char.IsDigit(text[pos + 1]) || text[pos + 1] == '.' || text[pos + 1] == 'i'))
            {
                double im = ParseReal();
                if (Next('i'))
                    return new Complex(re, im);
            }
            // Without a closing i, as in "1-2", the second part is given back. The result is 1,
            // and "-2" is left for the caller.
            pos = save;
            return re;
        }

        private bool Next(char c)
        {
            if (pos >= text.Length || text[pos] != c)
                return false;
            pos++;
            return true;
        }

        private double ParseReal()
        {
            int start = pos;
            // Callers guarantee pos is at a digit, '.' or sign, so text[pos] is in range here.
            if (text[pos] == '-' || text[pos] == '+')
                pos++;
            // A sign before i alone: -i is -1i.
            if (pos < text.Length && text[pos] == 'i')
                return text[start] == '-' ? -1 : 1;
            // Dots are collected freely, so "1.2.3" is one token that fails TryParse.
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                pos++;
            // An 'e' is always taken as an exponent, so "2e" alone fails to parse.
            if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E'))
            {
                pos++;
                if (pos < text.Length && (text[pos] == '-' || text[pos] == '+'))
                    pos++;
                while (pos < text.Length && char.IsDigit(text[pos]))
                    pos++;
            }
            // Invariant culture makes '.' the decimal point on every machine.
            if (!double.TryParse(text.Substring(start, pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out double x))
                throw new FormatException("a number expected at " + (start + 1));
            return x;
        }

        // [a, b; c, d]: "mat" with the items row by row, then the row and column counts.
        private Entry ParseMatrix()
        {
            Expect('[');
            // At least one item is required: "[]" fails because ParseEquation finds ']'.
            var rows = new List<List<Entry>> { new List<Entry>() };
            while (true)
            {
                rows[rows.Count - 1].Add(ParseEquation());
                char c = Peek();
                // The separator is consumed even when wrong, so pos is then the 1-based position
                // of the bad character.
                pos++;
                if (c == ';')
                    rows.Add(new List<Entry>());
                else if (c == ']')
                    break;
                else if (c != ',')
                    throw new FormatException("',', ';' or ']' expected at " + pos);
            }
            int cols = rows[0].Count;
            // Every row must match the first row's length, so "[1, 2; 3]" fails.
            if (rows.Any(r => r.Count != cols))
                throw new FormatException("the rows of a matrix must have the same length");
            // For "[1, 2; 3, 4]", the items are 1, 2, 3, 4, then 2 rows and 2 columns: a "mat"
            // call with 6 arguments.
            var items = rows.SelectMany(r => r).Concat(new[] { Number(rows.Count), Number(cols) }).ToArray();
            return new Entry(new Term("mat", TermType.Function, items.Length), items);
        }
    }
}
