// Replacement for DeployLX.Licensing.v4 (stubs/DeployLX): a stand-in for the licence service that always
// refuses. It stores no licence and grants none, whatever key, file or setting is present.
using System;

namespace DeployLX.Licensing.v4
{
    public static class SecureLicenseManager
    {
        /// <summary>
        /// Checks the licence of licensedType; the stand-in never finds a valid one.
        /// </summary>
        public static bool Validate(Type licensedType)
        {
            return false;
        }
    }
}
