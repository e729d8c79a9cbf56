/*
 * Writes files with mwfprintf and reads them back with mwfscanf through a worksheet. Each test
 * runs in a new temporary folder that is made the current directory, so bare names such as
 * "out.txt" resolve there. Dispose restores the previous directory before deleting the folder and
 * everything in it. Each Check gives a call and the text expected for it: fprintf calls expect the
 * character count, and fscanf calls expect the values read. The written file text is also compared
 * directly.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class FileTests : IDisposable
    {
        private readonly Worksheet w = new Worksheet();
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;
        private readonly string previous = Environment.CurrentDirectory;

        public FileTests() => Environment.CurrentDirectory = folder;

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WritesWithFprintfAndReadsBackWithFscanf()
        {
            // The matrix is consumed column by column: 1 and 3.5, then 2 and 4.25. That gives two
            // lines of 9 characters each, hence 18.
            w.Check("mwfprintf(\"out.txt\", \"w\", \"%d: %5.2f\\n\", [1, 2; 3.5, 4.25])", "18");
            Assert.Equal("1:  3.50\n2:  4.25\n", File.ReadAllText(Path.Combine(folder, "out.txt")));
            // With no size given, every value matched, in file order, comes back as one column.
            w.Check("mwfscanf(\"out.txt\", \"r\", \"%d: %f\")", "[1; 3.5; 2; 4.25]");
        }

        [Fact]
        public void AppendsAndShapesBySize()
        {
            w.Check("mwfprintf(\"out.txt\", \"w\", \"%d: %5.2f\\n\", [1, 2; 3.5, 4.25])", "18");
            // A size of [2, 2] fills the result column by column, which restores the matrix that
            // was written.
            w.Check("mwfscanf(\"out.txt\", \"r\", \"%d: %f\", [2, 2])", "[1, 2; 3.5, 4.25]");
            // %1d takes a single digit, %c takes the colon as its character code 58, and %*f reads
            // the number without storing it. So each line yields 1 or 2, then 58.
            w.Check("mwfscanf(\"out.txt\", \"r\", \"%1d%c %*f\")", "[1; 58; 2; 58]");
            // "3.14159\n" is 8 characters. Mode "a" keeps the earlier lines, as the EndsWith check
            // shows.
            w.Check("mwfprintf(\"out.txt\", \"a\", \"%g\\n\", 3.14159265358979)", "8");
            Assert.EndsWith("2:  4.25\n3.14159\n", File.ReadAllText("out.txt"));
        }

        [Fact]
        public void FormatsFlagsWidthsAndWholeNumbersThatAreNot()
        {
            // One value per conversion gives "10  |" (5), "+1.2e+03|" (9), "ff|" (3) and "A%\t"
            // (3), which is 20 in all.
            w.Check("mwfprintf(\"f.txt\", \"w\", \"%-4d|%+.1e|%x|%c%%\\t\", [10, 1234.5, 255, 65])", "20");
            Assert.Equal("10  |+1.2e+03|ff|A%\t", File.ReadAllText("f.txt"));
            // %d given a value that is not whole is printed as %e, giving 12 characters.
            w.Check("mwfprintf(\"f.txt\", \"w\", \"%d\", 2.5)", "12");
            Assert.Equal("2.500000e+00", File.ReadAllText("f.txt"));
        }

        [Fact]
        public void AFileThatCannotBeOpenedIsAnErrorThatNamesIt()
        {
            Assert.Contains("'missing.txt'", w.Error("mwfscanf(\"missing.txt\", \"r\", \"%d\")"));
        }
    }
}
