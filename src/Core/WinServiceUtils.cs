/*
 * Queries and starts Windows services by name, disposing each controller after its single call.
 */
using System.ServiceProcess;

namespace Torritix.Svdc.Core {
    public static class WinServiceUtils {
        public static ServiceControllerStatus GetServiceStatus(string name) {
            using (var service = new ServiceController(name)) {
                return service.Status;
            }
        }

        public static void StartService(string name) {
            using (var service = new ServiceController(name)) {
                // Start is only requested from Stopped, so calling this on an already running
                // service does nothing.
                if (service.Status == ServiceControllerStatus.Stopped)
                    service.Start();
            }
        }
    }
}
