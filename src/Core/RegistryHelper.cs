/*
 * Reads, writes and removes string values under one fixed key in the local machine registry hive,
 * each call opening and closing that key itself.
 */
using Microsoft.Win32;

namespace Torritix.Svdc.Core {
    public static class RegistryHelper {
        private const string kKeyPath = @"SOFTWARE\Torritix\DigitalDelivery";

        public static void SaveSetting(string name, string value) {
            using (var key = Registry.LocalMachine.CreateSubKey(kKeyPath)) {
                key.SetValue(name, value);
            }
        }

        public static bool SettingExists(string name) {
            // Passing a null default means any stored value, even an empty string, counts as
            // existing.
            return GetSetting(name, null) != null;
        }

        public static string GetSetting(string name, string defaultValue) {
            using (var key = Registry.LocalMachine.OpenSubKey(kKeyPath)) {
                // A missing key or value yields defaultValue; a stored non-string value makes this
                // cast throw.
                return key == null ? defaultValue : (string)key.GetValue(name, defaultValue);
            }
        }

        public static void DeleteSetting(string name) {
            using (var key = Registry.LocalMachine.OpenSubKey(kKeyPath, true)) {
                // The key is opened writable; a missing key or value is ignored rather than
                // thrown.
                key?.DeleteValue(name, false);
            }
        }
    }
}
