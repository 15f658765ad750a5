// Stand-in for the Windows service control manager (System.ServiceProcess's
// ServiceController, which Mono does not implement). A service's state is the
// State of its Win32_Service instance (Name, State) in the WMI stand-in's
// machine file; Start and Continue make it Running on that machine for the
// rest of the process.
using System;
using System.Collections.Generic;
using System.Management;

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

    public class ServiceController : IDisposable
    {
        private static readonly Dictionary<string, ServiceControllerStatus> changedStates = new Dictionary<string, ServiceControllerStatus>(StringComparer.OrdinalIgnoreCase);
        private readonly string serviceName;

        public ServiceController(string name)
        {
            this.serviceName = name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                ServiceControllerStatus status;
                if (changedStates.TryGetValue(this.MachineServiceName, out status))
                {
                    return status;
                }

                foreach (ManagementObject service in new ManagementObjectSearcher("select * from Win32_Service").Get())
                {
                    if (string.Equals((string)service["Name"], serviceName, StringComparison.OrdinalIgnoreCase))
                    {
                        return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), ((string)service["State"]).Replace(" ", string.Empty), true);
                    }
                }
                throw new InvalidOperationException("Service " + serviceName + " was not found on computer '.'.");
            }
        }

        public void Start()
        {
            SetRunning();
        }

        public void Continue()
        {
            SetRunning();
        }

        public void Dispose()
        {
        }

        private void SetRunning()
        {
            // Reading Status first fails for a service that the machine lacks.
            ServiceControllerStatus current = this.Status;
            changedStates[this.MachineServiceName] = ServiceControllerStatus.Running;
        }

        private string MachineServiceName
        {
            get { return Environment.GetEnvironmentVariable("WMI_STANDIN_DATA") + "|" + serviceName; }
        }
    }
}
