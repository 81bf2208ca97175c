namespace Ralnelix.RALNELIX25
{
    public static class VersionHelper
    {
        /// <summary>
        /// True when version major.minor is reqMajor.reqMinor or later.
        /// </summary>
        public static bool IsVersionAtLeast(int major, int minor, int reqMajor, int reqMinor) =>
            major > reqMajor || (major == reqMajor && minor >= reqMinor);
    }
}
