// Does the host's part: StyleCop runs the add-ins beside this program on the files named.
using System;
using StyleCop;

namespace StyleCopHost
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Add-ins load only from the folder this program runs from, not StyleCop's default
            // path; no results cache or output file is written.
            StyleCopConsole console = new StyleCopConsole(null, false, null, new[] { AppDomain.CurrentDomain.BaseDirectory }, false);
            CodeProject project = new CodeProject(0, Environment.CurrentDirectory, new Configuration(null));
            foreach (string file in args)
            {
                console.Core.Environment.AddSourceCode(project, file, null);
            }

            // Subscribed before Start so every violation raised during the run prints as
            // "path(line): id name: message".
            console.ViolationEncountered += (sender, e) => Console.WriteLine("{0}({1}): {2} {3}: {4}", e.SourceCode.Path, e.LineNumber, e.Violation.Rule.CheckId, e.Violation.Rule.Name, e.Message);
            // True forces a full analysis of every added file.
            console.Start(new[] { project }, true);
        }
    }
}
