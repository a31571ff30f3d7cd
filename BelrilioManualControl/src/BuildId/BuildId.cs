/*
 * Static strings holding the build hash, full version and major-minor version.
 */
namespace Belrilio.ManualControl.BuildId
{
    internal static class BuildId
    {
        public static string BuildHash = "f32c697b";
        public static string BuildVersion = "5.3.39";
        public static string BuildVersionMajor = "5.3";
    }
}
