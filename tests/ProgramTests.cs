/*
 * Runs the program's entry point in-process with given arguments and checks the registry values
 * and service state it leaves behind. Each test clears or seeds the settings it reads beforehand,
 * because registry values persist between runs.
 */
using Torritix.Svdc.Core;
using Xunit;

namespace WinSvcAdmin.Tests {
    public class ProgramTests {
        private static void Run(params string[] args) {
            // Calls the entry point by reflection, passing the whole args array as its single
            // parameter.
            typeof(RegistryHelper).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void FlagInAnyCaseRecordsEulaAccepted() {
            RegistryHelper.DeleteSetting("UserAgreedToEula");
            // The flag is matched case-insensitively, as this mixed casing shows.
            Run("/quiet", "eulaACCEPTED");
            Assert.Equal("1", RegistryHelper.GetSetting("UserAgreedToEula", null));
        }

        [Fact]
        public void WithoutFlagOnlyStoredZeroEulaIsDeleted() {
            RegistryHelper.DeleteSetting("SkipOneTimeServiceLaunchDelay");
            RegistryHelper.SaveSetting("UserAgreedToEula", "0");
            // With no flag, a stored zero is removed and the launch delay skip is recorded as 1.
            Run();
            Assert.False(RegistryHelper.SettingExists("UserAgreedToEula"));
            Assert.Equal("1", RegistryHelper.GetSetting("SkipOneTimeServiceLaunchDelay", null));
            RegistryHelper.SaveSetting("UserAgreedToEula", "1");
            Run();
            Assert.Equal("1", RegistryHelper.GetSetting("UserAgreedToEula", null));
        }

        [Theory]
        [InlineData("0", null)]
        [InlineData("1", "1")]
        [InlineData("7", "7")]
        [InlineData("x", "x")]
        public void OnlyUnknownDownloadChoiceIsDeleted(string stored, string expected) {
            RegistryHelper.SaveSetting("UserAgreedToStartDownloading", stored);
            Run();
            Assert.Equal(expected, RegistryHelper.GetSetting("UserAgreedToStartDownloading", null));
        }

        [Fact]
        public void RunStartsTheService() {
            Run();
            Assert.Equal("Running", WinServiceUtils.GetServiceStatus("TorritixDigitalDelivery").ToString());
        }
    }
}
