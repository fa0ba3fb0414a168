/*
 * Converts an integer to enum T when that value is defined, otherwise returning the given default.
 */
using System;

namespace Torritix.Svdc.Core {
    public static class EnumHelper {
        public static T FromValue<T>(int value, T defaultValue) {
            return Enum.IsDefined(typeof(T), value) ? (T)Enum.ToObject(typeof(T), value) : defaultValue;
        }
    }
}
