// Stand-in for Microsoft.Win32.TaskScheduler (the Task Scheduler), which Linux lacks: only the
// members the three versions call. A task is the file C:\Windows\System32\Tasks\<path> of the
// stand-in Windows, where Windows keeps them.
using System;
using System.IO;

namespace Microsoft.Win32.TaskScheduler
{
    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder
        {
            get { return new TaskFolder(); }
        }

        public void Dispose()
        {
        }
    }

    public class TaskFolder
    {
        public void DeleteTask(string name, bool exceptionOnNotExists)
        {
            // File.Exists doesn't pass through MONO_IOMAP, so the Windows path is mapped here.
            string file = (@"C:\Windows\System32\Tasks\" + name).Replace('\\', '/');
            if (!File.Exists(file))
            {
                if (exceptionOnNotExists)
                {
                    throw new FileNotFoundException("The system cannot find the file specified.", name);
                }
                return;
            }
            File.Delete(file);
        }
    }
}
