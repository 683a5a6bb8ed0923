using Stubs.License;

namespace LiveScoreServer.Data.Controllers
{
    /// <summary>
    /// Asks the licence server (here its stand-in in stubs/, which always refuses) what this
    /// installation may do.
    /// </summary>
    public class LicenseController
    {
        /// <summary>
        /// True when the licence server grants a full or a trial licence.
        /// </summary>
        public bool IsFullOrTrial()
        {
            LicenseState state = LicenseServer.GetLicenseState();
            return state == LicenseState.Full || state == LicenseState.Trial;
        }
    }
}
