/*
 * Ends every running process whose name matches any command-line argument and prints the ID of
 * each one it kills. It returns exit code 1 when there are no arguments or when any lookup or kill
 * throws, and 0 otherwise.
 */
using System;
using System.Diagnostics;

namespace ProcessKill
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Please enter a process name.");
                Console.WriteLine("Usage: ProcessKill <Process Name>");
                return 1;
            }

            try
            {
                Process[] processList;
                int processId;
                bool killed = false;

                for (int i = 0; i < args.Length; i++)
                {
                    processList = Process.GetProcessesByName(args[i]);

                    for (int j = 0; j < processList.Length; j++)
                    {
                        processId = processList[j].Id;
                        processList[j].Kill();
                        Console.WriteLine("The {0} process with ID {1} is killed.", args[i], processId);
                        processList[j].Dispose();
                        killed = true;
                    }
                }

                // No match is not treated as an error, so the exit code is still 0 and only this
                // message differs.
                if (!killed)
                {
                    Console.WriteLine("No process is killed. Please provide a valid process name.");
                }

                return 0;
            }
            catch (Exception ex)
            {
                // An exception stops the remaining kills, but processes already killed stay
                // killed.
                Console.WriteLine("Error in killing the processes.");
                Console.WriteLine(ex.Message);
                Console.WriteLine("Usage: ProcessKill <Process Name>");
                return 1;
            }
        }
    }
}
