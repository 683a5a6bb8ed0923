// STAND-IN for the licence server, which cannot be had here. It refuses every check: no key,
// setting or start passes it, so LicenseController.IsFullOrTrial() is false and layouts read
// from files show the demo watermark.
namespace Stubs.License
{
    /// <summary>
    /// What the licence server grants.
    /// </summary>
    public enum LicenseState
    {
        Refused,
        Trial,
        Full
    }

    /// <summary>
    /// Stand-in for the licence server: always answers Refused.
    /// </summary>
    public static class LicenseServer
    {
        public static LicenseState GetLicenseState()
        {
            return LicenseState.Refused;
        }
    }
}
