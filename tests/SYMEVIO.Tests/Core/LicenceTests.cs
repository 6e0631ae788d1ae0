/*
 * Checks that the licence singleton always reports a trial without BTR, with empty name and user.
 * The second pass of the loop shows that DeleteLicence leaves all of this unchanged.
 */
using SYMEVIOCore;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    public class LicenceTests
    {
        [Fact]
        public void Licence_IsAlwaysRefused_EvenAfterDelete()
        {
            for (int i = 0; i < 2; i++)
            {
                Licence licence = Licence.Item;
                licence.GetUserInfo(out string name, out string user);
                Assert.True(licence.IsTrial);
                Assert.False(licence.HasBTR);
                Assert.Equal("", name);
                Assert.Equal("", user);
                licence.DeleteLicence();
            }
        }
    }
}
