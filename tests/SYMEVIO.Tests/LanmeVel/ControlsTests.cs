/*
 * Checks that COCheckButton keeps its state through user clicks and through the Checked setter,
 * yet still raises Click, while SetChecked does change the state.
 */
using System;
using LanmeVel;
using Xunit;

namespace SYMEVIO.Tests.LanmeVel
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, not in parallel with each other.
    /// </summary>
    [Collection("LanmeVel")]
    public class ControlsTests
    {
        private class UserCheckButton : COCheckButton
        {
            /// <summary>
            /// OnClick is protected, so this subclass exposes it to simulate a user click.
            /// </summary>
            public void UserClick() => OnClick(EventArgs.Empty);
        }

        [Fact]
        public void CheckButtonVetoesUserClicksButStillRaisesClick()
        {
            UserCheckButton button = new UserCheckButton();
            int clicks = 0, changes = 0;
            button.Click += (s, e) => clicks++;
            button.AfterCheckStateChanged += (s, e) => changes++;

            button.UserClick();
            button.Checked = true;
            Assert.False(button.IsChecked);
            Assert.Equal(1, clicks);
            button.SetChecked(true);
            button.UserClick();
            Assert.True(button.IsChecked);
            // The two Click events come from the two user clicks; the single state change comes
            // from SetChecked.
            Assert.Equal(new[] { 2, 1 }, new[] { clicks, changes });
        }
    }
}
