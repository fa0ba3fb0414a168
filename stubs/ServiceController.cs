// Stands in for the Windows Service Control Manager, which Mono lacks off Windows: each service's
// state is kept in this process, Stopped until Start() makes it Running.
using System.Collections.Generic;

namespace System.ServiceProcess {
    public enum ServiceControllerStatus {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController : IDisposable {
        private static readonly HashSet<string> sRunning = new HashSet<string>();
        private readonly string mName;

        public ServiceController(string name) {
            mName = name;
        }

        public ServiceControllerStatus Status {
            get { return sRunning.Contains(mName) ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public void Start() {
            sRunning.Add(mName);
        }

        public void Dispose() {
        }
    }
}
