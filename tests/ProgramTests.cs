/*
 * Runs the program's entry point in the test process against started copies of sleep, then checks
 * its exit code and printed lines. RunMain swaps the global Console.Out for a StringWriter and
 * restores it afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ProcessKill.Tests
{
    // Names are unique copies of sleep made here: an empty or common name would stop other processes.
    public class ProgramTests
    {
        static (int, string) RunMain(params string[] args)
        {
            var output = new StringWriter();
            var stdout = Console.Out;
            Console.SetOut(output);
            try
            {
                // The argument array is wrapped in object[] because it is Main's single parameter,
                // and the int cast expects an int exit code.
                var code = (int)typeof(Functions).Assembly.EntryPoint.Invoke(null, new object[] { args });
                return (code, output.ToString());
            }
            finally
            {
                // Restoring in finally keeps a throwing Main from leaving later console output
                // captured.
                Console.SetOut(stdout);
            }
        }

        static string UniqueName() => "pk" + Random.Shared.Next(100000000, 999999999);

        [Fact]
        public void KillsEveryProcessOfEachName()
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            string first = UniqueName(), second = UniqueName();
            // Copying gives each process its unique name as its executable name.
            File.Copy("/bin/sleep", Path.Combine(dir, first));
            File.Copy("/bin/sleep", Path.Combine(dir, second));
            Process Start(string name) => Process.Start(Path.Combine(dir, name), "60");
            // Two processes share the first name, which shows that every match is stopped, not
            // just one.
            var started = new[] { (first, Start(first)), (first, Start(first)), (second, Start(second)) };
            try
            {
                var (code, output) = RunMain(first, second);

                Assert.Equal(0, code);
                // One line per stopped process: three, and nothing else.
                Assert.Equal(3, output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
                foreach (var (name, process) in started)
                {
                    Assert.Contains($"The {name} process with ID {process.Id} is killed.", output);
                    // A 5-second wait confirms the process really ended.
                    Assert.True(process.WaitForExit(5000));
                }
            }
            finally
            {
                foreach (var (_, process) in started)
                {
                    // Stops leftovers when an assertion failed before the kill.
                    if (!process.HasExited) process.Kill();
                }
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NoNameGivesUsageAndNoMatchIsReported()
        {
            var (code, output) = RunMain();
            Assert.Equal(1, code);
            Assert.Contains("Usage: ProcessKill <Process Name>", output);

            (code, output) = RunMain(UniqueName());
            Assert.Equal(0, code);
            Assert.Contains("No process is killed. Please provide a valid process name.", output);
        }
    }
}
