/*
 * Drives Program.Main end to end by redirecting the console: Run sends one line as the file path
 * and returns everything printed, and RunOnFile first writes the given lines to a temporary file.
 * Each test then looks for expected text in that output.
 */
using System;
using System.IO;
using Xunit;

namespace TheSolution.Tests
{
    // One class, so the tests that swap the console never run at once.
    public class ProgramTests
    {
        static string Run(string input)
        {
            var output = new StringWriter();
            // The trailing newline makes a read return the input, even an empty string, rather
            // than null.
            Console.SetIn(new StringReader(input + Environment.NewLine));
            Console.SetOut(output);
            Program.Main();
            return output.ToString();
        }

        static string RunOnFile(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            // Deleting in finally removes the temporary file even when Main throws.
            try { return Run(path); }
            finally { File.Delete(path); }
        }

        [Fact]
        public void PrintsOneCountPerAgeInOrderFirstSeen()
        {
            string output = RunOnFile("1,25", "2,30", "3,25", "4,40");
            // Joining with newlines also checks the order: 25 appears twice, so it is counted 2
            // and stays first.
            Assert.Contains(string.Join(Environment.NewLine, "25,2", "30,1", "40,1", "Success!"), output);
        }

        [Fact]
        public void EmptyPathPrintsItsError()
        {
            Assert.Contains("Error: Please enter a valid file path.", Run(""));
        }

        [Fact]
        public void BadLinePrintsItsErrorAndNoCounts()
        {
            string output = RunOnFile("1,25", "2,30,7");
            Assert.Contains("Error: File has invalid line(s). Format should be int,int.", output);
            // The valid first line must not produce a count once another line is rejected.
            Assert.DoesNotContain("25,1", output);
        }

        [Fact]
        public void MissingFilePrintsAnErrorAndNoSuccess()
        {
            // A random name in the temporary folder is very unlikely to exist.
            string output = Run(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            Assert.Contains("Error: System.IO.FileNotFoundException", output);
            Assert.DoesNotContain("Success!", output);
        }
    }
}
