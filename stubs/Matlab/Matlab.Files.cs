// Part of the stand-in for the MATLAB runtime: fprintf and fscanf on a file that each call opens
// and closes, with MATLAB's formats (the format is used again over the data, in column order).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace MatlabRuntime
{
    public static partial class Matlab
    {
        private static readonly Regex Conversion = new Regex(@"%([-+ 0#]*)(\d*)(?:\.(\d+))?([diufeEgGxXoOcs%])");

        private static FileStream Open(string file, string perm)
        {
            FileMode mode = perm.StartsWith("w") ? FileMode.Create : perm.StartsWith("a") ? FileMode.Append : FileMode.Open;
            try
            {
                FileAccess access = perm == "r" ? FileAccess.Read : mode == FileMode.Append ? FileAccess.Write : FileAccess.ReadWrite;
                return new FileStream(Path.GetFullPath(file), mode, access);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                throw new IOException("cannot open file '" + file + "': " + e.Message);
            }
        }

        /// <summary>FPRINTF(file, perm, fmt, data): the number of bytes written.</summary>
        public static MArray mwfprintf(MArray[] a)
        {
            // A text argument becomes its character codes, and each %s prints one character. So
            // "x%sy" with "abc" gives "xaybycy", where MATLAB's %s takes the whole text and gives
            // "xabcy".
            string text = Sprintf(Unescape(a[2].Text), a[3].Text != null ? a[3].Text.Select(ch => (double)ch).ToArray() : a[3].Reals);
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            using (FileStream stream = Open(a[0].Text, a[1].Text))
                stream.Write(bytes, 0, bytes.Length);
            return bytes.Length;
        }

        private static string Unescape(string format) =>
            Regex.Replace(format, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value == "r" ? "\r" : m.Groups[1].Value);

        private static string Sprintf(string format, double[] data)
        {
            var output = new StringBuilder();
            MatchCollection specs = Conversion.Matches(format);
            bool consumes = specs.Cast<Match>().Any(m => m.Groups[4].Value != "%");
            int next = 0;
            do
            {
                int at = 0;
                foreach (Match m in specs)
                {
                    output.Append(format, at, m.Index - at);
                    at = m.Index + m.Length;
                    if (m.Groups[4].Value == "%")
                    {
                        output.Append('%');
                        continue;
                    }
                    if (next >= data.Length && (data.Length > 0 || next > 0))
                        return output.ToString();
                    output.Append(data.Length == 0 ? "" : Format(m, data[next++]));
                }
                output.Append(format, at, format.Length - at);
            }
            while (consumes && next < data.Length);
            return output.ToString();
        }

        private static string Format(Match m, double value)
        {
            string flags = m.Groups[1].Value, type = m.Groups[4].Value;
            int width = m.Groups[2].Value.Length > 0 ? int.Parse(m.Groups[2].Value) : 0;
            int? precision = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : (int?)null;
            string body;
            // A whole-number or character conversion of a number that is not whole prints as %e,
            // as MATLAB does; %s of a whole number is its character.
            if ("diuxXoOcs".Contains(type) && value != Math.Floor(value))
                type = "e";
            switch (type)
            {
                case "d": case "i": case "u": body = Math.Abs(value).ToString("0", CultureInfo.InvariantCulture); break;
                case "x": body = Convert.ToString((long)value, 16); break;
                case "X": body = Convert.ToString((long)value, 16).ToUpperInvariant(); break;
                case "o": case "O": body = Convert.ToString((long)value, 8); break;
                case "c": case "s": return Pad(((char)value).ToString(), width, flags);
                case "f": body = Math.Abs(value).ToString("F" + (precision ?? 6), CultureInfo.InvariantCulture); break;
                case "e": case "E": body = Exponential(Math.Abs(value), precision ?? 6, type == "E"); break;
                default: body = General(Math.Abs(value), precision ?? 6, flags.Contains("#"), type == "G"); break;
            }
            string sign = value < 0 || value == 0 && 1 / value < 0 && "feEgG".Contains(type) ? "-" : flags.Contains("+") ? "+" : flags.Contains(" ") ? " " : "";
            if (flags.Contains("0") && !flags.Contains("-"))
                body = body.PadLeft(width - sign.Length, '0');
            return Pad(sign + body, width, flags);
        }

        private static string Pad(string s, int width, string flags) => flags.Contains("-") ? s.PadRight(width) : s.PadLeft(width);

        private static string Exponential(double value, int precision, bool upper)
        {
            string s = value.ToString((upper ? "E" : "e") + precision, CultureInfo.InvariantCulture);
            int e = s.IndexOfAny(new[] { 'e', 'E' });
            int exponent = int.Parse(s.Substring(e + 1), CultureInfo.InvariantCulture);
            return s.Substring(0, e + 1) + (exponent < 0 ? "-" : "+") + Math.Abs(exponent).ToString("00");
        }

        private static string General(double value, int precision, bool keepZeros, bool upper)
        {
            int p = precision == 0 ? 1 : precision;
            if (value == 0)
                return "0";
            int exponent = int.Parse(value.ToString("E" + (p - 1), CultureInfo.InvariantCulture).Split('E')[1], CultureInfo.InvariantCulture);
            string s = exponent < -4 || exponent >= p
                ? Exponential(value, p - 1, upper)
                : value.ToString("F" + (p - 1 - exponent), CultureInfo.InvariantCulture);
            if (keepZeros || !s.Contains("."))
                return s;
            int end = s.IndexOfAny(new[] { 'e', 'E' });
            string mantissa = end < 0 ? s : s.Substring(0, end);
            return mantissa.TrimEnd('0').TrimEnd('.') + (end < 0 ? "" : s.Substring(end));
        }

        /// <summary>FSCANF(file, perm, fmt[, size]): a column of what fmt matches, or an m-by-n matrix.</summary>
        public static MArray mwfscanf(MArray[] a)
        {
            string text;
            using (var reader = new StreamReader(Open(a[0].Text, a[1].Text)))
                text = reader.ReadToEnd();
            int max = a.Length > 3 ? (int)Math.Min(int.MaxValue, a[3].Reals.Aggregate(1.0, (p, n) => p * n)) : int.MaxValue;
            List<double> values = Scan(text, Unescape(a[2].Text), max);
            if (a.Length < 4 || a[3].Length < 2)
                return MArray.Column(values.Select(v => new Complex(v, 0)).ToArray());
            int rows = (int)a[3][0].Real;
            int cols = double.IsInfinity(a[3][1].Real) ? (values.Count + rows - 1) / rows : (int)a[3][1].Real;
            return new MArray(rows, cols, (r, c) => r + c * rows < values.Count ? values[r + c * rows] : 0);
        }

        /// <summary>
        /// %s is not an input conversion here, so it is matched as literal text, while MATLAB's
        /// fscanf reads a word for it. Results are always numbers, whereas MATLAB returns
        /// characters for a format made only of %c.
        /// </summary>
        private static readonly Regex Input = new Regex(@"\G(?:(\s+)|%(\*?)(\d*)[lh]*([difeEgGxouc%])|(.))", RegexOptions.Singleline);

        // What each conversion reads, anchored where the last one stopped.
        private static readonly Regex Whole = new Regex(@"\G[-+]?\d+"), Hex = new Regex(@"\G[0-9a-fA-F]+"), Octal = new Regex(@"\G[0-7]+"),
            Character = new Regex(@"\G.", RegexOptions.Singleline), Real = new Regex(@"\G[-+]?(?:(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?|[iI]nf|NaN)");

        private static List<double> Scan(string text, string format, int max)
        {
            var values = new List<double>();
            int pos = 0;
            MatchCollection parts = Input.Matches(format);
            while (values.Count < max)
            {
                int start = pos;
                foreach (Match part in parts)
                {
                    if (part.Groups[1].Success)
                        pos = SkipSpace(text, pos);
                    else if (part.Groups[5].Success || part.Groups[4].Value == "%")
                    {
                        if (pos >= text.Length || text[pos] != (part.Groups[5].Success ? part.Groups[5].Value[0] : '%'))
                            return values;
                        pos++;
                    }
                    else
                    {
                        string type = part.Groups[4].Value;
                        if (type != "c")
                            pos = SkipSpace(text, pos);
                        Regex field = type == "c" ? Character : "dui".Contains(type) ? Whole : type == "x" ? Hex : type == "o" ? Octal : Real;
                        int width = part.Groups[3].Value.Length > 0 ? int.Parse(part.Groups[3].Value) : text.Length;
                        Match m = field.Match(text, pos, Math.Min(text.Length - pos, width));
                        if (!m.Success)
                            return values;
                        pos += m.Length;
                        if (part.Groups[2].Value == "*")
                            continue;
                        values.Add(type == "c" ? m.Value[0] : type == "x" ? Convert.ToInt64(m.Value, 16) : type == "o" ? Convert.ToInt64(m.Value, 8)
                            : double.Parse(m.Value.Replace("nf", "nfinity").Replace("inf", "Inf"), NumberStyles.Float, CultureInfo.InvariantCulture));
                        if (values.Count >= max)
                            return values;
                    }
                }
                if (pos == start || pos >= text.Length)
                    return values;
            }
            return values;
        }

        private static int SkipSpace(string text, int pos)
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
            return pos;
        }
    }
}
