/*
 * Loads log4net settings from the application config, then returns the logger named WinSvcAdmin.
 */
using log4net;
using log4net.Config;

namespace Torritix.Svdc.Core {
    public static class Logging {
        public static ILog GetWinSvcAdminLogger() {
            XmlConfigurator.Configure();
            return LogManager.GetLogger("WinSvcAdmin");
        }
    }
}
