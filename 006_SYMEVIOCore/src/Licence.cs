using DeployLX.Licensing.v4;

namespace SYMEVIOCore
{
    /// <summary>
    /// The licence of this installation, checked once through the licence service (DeployLX).
    /// Without a valid licence the program runs as a trial, without BTR.
    /// </summary>
    public class Licence
    {
        private static Licence item;
        private readonly bool valid = SecureLicenseManager.Validate(typeof(Licence));

        public static Licence Item
        {
            get { return item ?? (item = new Licence()); }
        }

        public bool IsTrial
        {
            get { return !valid; }
        }

        public bool HasBTR
        {
            get { return valid; }
        }

        /// <summary>
        /// Name and user/e-mail of the licence holder; empty for a trial.
        /// </summary>
        public void GetUserInfo(out string licenceName, out string userOrEmail)
        {
            licenceName = "";
            userOrEmail = "";
        }

        /// <summary>
        /// Drops the licence so that the next start asks for one. The licence service of this build
        /// stores none, so only the checked state is forgotten.
        /// </summary>
        public void DeleteLicence()
        {
            item = null;
        }
    }
}
