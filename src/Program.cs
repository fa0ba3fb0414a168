using System;
using System.ServiceProcess;
using Torritix.Svdc.Core;
using log4net;

namespace WinSvcAdmin {
    internal class Program {
        private static ILog sLog = Logging.GetWinSvcAdminLogger();

        private static void Main(string[] args) {
            sLog.Debug("Windows Service Admin started.");

            // Check if eula accepted
            var eulaAccepted = false;
            foreach (var arg in args) {
                // Matching is case-insensitive, and any one matching argument sets the flag;
                // duplicates or other arguments change nothing.
                if (arg.ToLower() == k.File.EulaAccepted.ToLower())
                    eulaAccepted = true;
            }


            // Must do this before any launches of applications since it is a one-time check.
            try {
                sLog.Info("Setting SkipOneTimeServiceLaunchDelay to '1'.");
                // Each step has its own try/catch, so a registry failure here is only logged and
                // the later steps still run.
                RegistryHelper.SaveSetting("SkipOneTimeServiceLaunchDelay", "1");
            }
            catch (Exception ex) {
                sLog.ErrorFormat("Error saving setting: {0} {1}", ex.Message, ex.StackTrace);
            }

            // Reset eula if not accpeted orr check eula so tray icon user gui will show after it's dismissed.
            if (eulaAccepted) {
                try {
                    // Windows service will look for this so that it can start.
                    RegistryHelper.SaveSetting("UserAgreedToEula", "1");
                }
                catch (Exception ex) {
                    sLog.Error("Error setting EULA value.", ex);
                }
            }
            else {
                // Reset the eula so that windows service will grey out the tray icon the next time it starts.
                try {
                    if (RegistryHelper.SettingExists("UserAgreedToEula")) {
                        var eula = RegistryHelper.GetSetting("UserAgreedToEula", null);
                        // Only an explicit "0" is deleted; a stored "1" or any other value is
                        // left, so an earlier acceptance survives a run without the flag.
                        if (eula == "0") {
                            sLog.Info("Deleting EULA value so that EULA is redisplayed.");
                            RegistryHelper.DeleteSetting("UserAgreedToEula");
                        }
                    }
                }
                catch (Exception ex) {
                    sLog.Error("Error checking or resetting EULA value.", ex);
                }
            }

            // Check if user's null value for start downloading so that the Windows service will configure products screen
            try {
                if (RegistryHelper.SettingExists("UserAgreedToStartDownloading")) {
                    var agreedToDownload = EnumHelper.FromValue(
                        int.Parse(RegistryHelper.GetSetting("UserAgreedToStartDownloading", "0")), UserDownloadChoice.NoConfigureProducts);
                    // Only the Unknown choice is cleared, so the service asks again; every other
                    // stored choice is kept.
                    if (agreedToDownload == UserDownloadChoice.Unknown) {
                        sLog.Info("Deleting UserAgreedToStartDownloading value so that windows service fully launched.");
                        RegistryHelper.DeleteSetting("UserAgreedToStartDownloading");
                    }
                }
            }
            catch (Exception ex) {
                sLog.Error("Error checking or resetting UserAgreedToStartDownloading value.", ex);
            }

            try {
                var wsStatus = WinServiceUtils.GetServiceStatus("TorritixDigitalDelivery");
                sLog.DebugFormat("Windows Service status is '{0}'.", wsStatus.ToString());
                sLog.Info("Attempting to start windows service.");
                // The status is read before and after the start call so the log shows both states;
                // any exception in this block is logged and the program ends normally.
                WinServiceUtils.StartService("TorritixDigitalDelivery");
                wsStatus = WinServiceUtils.GetServiceStatus("TorritixDigitalDelivery");
                sLog.DebugFormat("Windows Service status is now '{0}'.", wsStatus.ToString());
            }
            catch (Exception ex) {
                sLog.Error("Error starting Windows Service", ex);
            }
        }
    }
}
