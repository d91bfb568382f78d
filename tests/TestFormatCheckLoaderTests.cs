/*
 * Runs the compiled TestFormatCheckLoader.exe as a child mono process and checks its exit code and
 * standard output. FindStub locates the stubs folder once, and Run points LD_LIBRARY_PATH at it
 * and forces a UTF-8 locale. The tests pass a sample folder and an XML file, then look for the
 * printed check protocol in the output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the built TestFormatCheckLoader.exe under mono, with the stand-in library of
    /// stubs/FormatCheckLoader on LD_LIBRARY_PATH, as a user runs it.
    /// </summary>
    public class TestFormatCheckLoaderTests
    {
        private static readonly string Stub = FindStub();

        /// <summary>
        /// Climbs the parent directories of the test output folder until one of them contains a
        /// stubs directory.
        /// </summary>
        private static string FindStub()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
            {
                folder = folder.Parent;
            }
            return Path.Combine(folder.FullName, "stubs", "FormatCheckLoader");
        }

        private static int Run(out string output, string arguments)
        {
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestFormatCheckLoader.exe");
            // The program path is wrapped in quotes so that a path with spaces stays a single
            // argument to mono. Callers quote their own arguments the same way.
            var start = new ProcessStartInfo("mono", "\"" + program + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            start.EnvironmentVariables["LD_LIBRARY_PATH"] = Stub;
            // The UTF-8 locale in the child and the UTF-8 reader on its output keep the Cyrillic
            // protocol text comparable with the literals in the tests.
            start.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var process = Process.Start(start))
            {
                // Reads all output before waiting, so a child that fills the pipe cannot stall
                // WaitForExit.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void PrintsTheProtocolOfEachSample()
        {
            string sample = Path.Combine(Stub, "sample");
            string output;

            Assert.Equal(0, Run(out output, "\"" + sample + "\" \"" + Path.Combine(sample, "valid.xml") + "\""));
            Assert.Contains("Протокол проверки файла " + Path.Combine(sample, "valid.xml"), output);
            Assert.Contains("файл соответствует формату", output);
            Assert.DoesNotContain("строка", output);

            Assert.Equal(0, Run(out output, "\"" + sample + "\" \"" + Path.Combine(sample, "invalid.xml") + "\""));
            Assert.Contains("строка 4: Element 'Date': '15.03.2010' is not a valid value", output);
            Assert.Contains("файл не соответствует формату", output);
        }

        [Fact]
        public void OneArgumentExitsWith255AndPrintsNothing()
        {
            string output;
            // With a single argument the program returns 255 and writes nothing to standard
            // output.
            Assert.Equal(255, Run(out output, "only-one"));
            Assert.Equal("", output);
        }
    }
}
