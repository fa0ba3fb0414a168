/*
 * Names the integer codes of a user's download choice, with zero as Unknown.
 */
namespace Torritix.Svdc.Core {
    public enum UserDownloadChoice {
        Unknown = 0,
        NoConfigureProducts = 1
    }
}
