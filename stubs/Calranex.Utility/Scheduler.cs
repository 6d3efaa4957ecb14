// Stand-in for the maker's Scheduler, which registers a task with the Windows Task Scheduler (not here):
// it records the task in a file under the user's application data (Calranex/ScheduledTasks) and runs nothing.
using System;
using System.IO;
using System.Reflection;

namespace Calranex.Utility
{
    public sealed class Scheduler : IDisposable
    {
        private readonly string _serverName;
        private readonly string _applicationName;
        private readonly string _taskName;

        public static string TasksFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Calranex", "ScheduledTasks");

        public Scheduler(string pServerName, string pApplicationName, string pTaskName)
        {
            _serverName = pServerName;
            _applicationName = pApplicationName;
            _taskName = pTaskName;
        }

        /// <param name="pFourth">accepted; no caller shows its use</param>
        public bool ScheduleNewTask(string pProgram, string pArguments, string pDescription, bool pFourth)
        {
            // under Mono the process is the runtime, which the task runs with the program's assembly
            if (Type.GetType("Mono.Runtime") != null && !pProgram.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                pArguments = "\"" + Assembly.GetEntryAssembly()?.Location + "\" " + pArguments;
            }
            try
            {
                Directory.CreateDirectory(TasksFolder);
                File.WriteAllLines(Path.Combine(TasksFolder, _applicationName + " - " + _taskName + " - " + _serverName + ".task"),
                    new[] { "Program=" + pProgram, "Arguments=" + pArguments, "Description=" + pDescription });
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        public void Dispose()
        {
        }
    }
}
