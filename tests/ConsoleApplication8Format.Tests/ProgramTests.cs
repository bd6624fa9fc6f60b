/*
 * Runs the console program in-process on one scripted input line and checks its console output and
 * the values it records in a text file. Each test calls InFreshDirectory before Run so culture and
 * working directory are fixed.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace ConsoleApp1.Tests
{
    public class ProgramTests
    {
        static string Run(string input)
        {
            var output = new StringWriter();
            // The trailing newline lets the program's line read complete.
            Console.SetIn(new StringReader(input + "\n"));
            Console.SetOut(output);
            try
            {
                // With input redirected, Console.ReadKey throws InvalidOperationException, so the
                // final keypress wait ends here instead of failing the test.
                System.Reflection.Assembly.Load("ConsoleApplication8Format").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            catch (System.Reflection.TargetInvocationException e) when (e.InnerException is InvalidOperationException)
            {
            }
            Assert.EndsWith("Press any key to exit" + Environment.NewLine, output.ToString());
            return output.ToString();
        }

        static void InFreshDirectory()
        {
            // The invariant culture makes "2.5" parse with a dot on any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        }

        [Fact]
        public void RecordsEachValueAndListsAllSoFar()
        {
            InFreshDirectory();
            Run("2.5");
            string second = Run("7");
            // The file keeps earlier values, so the second run lists both.
            Assert.Equal(new[] { "2.5", "7" }, File.ReadAllLines(@"C:\\Test.txt"));
            Assert.Contains("\t2.5" + Environment.NewLine + "\t7", second);
        }

        [Fact]
        public void NonNumericValueIsReportedAndNotRecorded()
        {
            InFreshDirectory();
            Assert.Contains("Exception: ", Run("abc"));
            Assert.False(File.Exists(@"C:\\Test.txt"));
        }
    }
}
