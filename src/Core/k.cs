/*
 * Nested classes group shared string constants, here one under File.
 */
namespace Torritix.Svdc.Core {
    public static class k {
        public static class File {
            public const string EulaAccepted = "EulaAccepted";
        }
    }
}
