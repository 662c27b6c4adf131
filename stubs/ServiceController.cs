// Stand-in for System.ServiceProcess (the Service Control Manager), which Linux lacks: only the
// members the three versions call. An installed service is the file
// C:\Windows\System32\services\<name> of the stand-in Windows, holding its status word.
using System;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        private readonly string name;

        public ServiceController(string name)
        {
            this.name = name;
        }

        private string StatusFile
        {
            get { return @"C:\Windows\System32\services\" + name; }
        }

        /// <summary>
        /// The status word in the service's file. A service without a file is not installed.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                try
                {
                    return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(StatusFile).Trim());
                }
                catch (IOException)
                {
                    throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
                }
            }
        }

        public void Stop()
        {
            File.WriteAllText(StatusFile, ServiceControllerStatus.Stopped.ToString());
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
            {
                Thread.Sleep(250);
            }
        }
    }
}
