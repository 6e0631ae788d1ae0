/*
 * Checks WizardProvider, which binds a Wizard-style UltraTabControl to prior, next and cancel
 * buttons. Clicks step between three pages, and the next button's text and the prior button's
 * enabled state follow the current page. RequireNextPage and Validate handlers can stop a step.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using LanmeVel;
using Xunit;

namespace SYMEVIO.Tests.LanmeVel
{
    [Collection("LanmeVel")]
    public class WizardProviderTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly UltraTabControl _tabs = new UltraTabControl { Style = UltraTabControlStyle.Wizard };
        private readonly UltraButton _prior = new UltraButton(), _next = new UltraButton(), _cancel = new UltraButton();

        private WizardProvider NewWizard(string uiCulture)
        {
            // The form is shown so the controls are created before the wizard binds them. xUnit
            // builds a new instance per test, so these controls are added only once.
            _form.Controls.AddRange(new Control[] { _tabs, _prior, _next, _cancel });
            _form.Show();
            for (int i = 0; i < 3; i++)
                _tabs.Tabs.Add();
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // The UI culture is swapped only around the constructor, so the button texts are taken
            // in that language there. The finally block restores the culture even if construction
            // throws.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(uiCulture);
            try
            {
                return new WizardProvider(_tabs, _prior, _next, _cancel);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        [Fact]
        public void NextAndPriorWalkThePagesAndFinishStaysOnTheLastPage()
        {
            WizardProvider wizard = NewWizard("de-DE");
            // Starts at Cancel, so the later assertion shows that the event really carried Finish.
            WizardProvider.WizardButtonType last = WizardProvider.WizardButtonType.Cancel;
            wizard.RequireNextPage += (s, e) => last = e.ButtonType;
            Assert.Same(_tabs.Tabs[0], _tabs.SelectedTab);
            Assert.False(_prior.Enabled);
            Assert.Equal("Weiter >", _next.Text);
            Assert.Equal(DialogResult.Cancel, _cancel.DialogResult);

            _next.PerformClick();
            Assert.Same(_tabs.Tabs[1], _tabs.SelectedTab);
            Assert.True(_prior.Enabled);
            _next.PerformClick();
            Assert.Equal("Fertig stellen", _next.Text);
            // On the last page, next raises RequireNextPage with Finish, and the selection stays
            // on page 2.
            _next.PerformClick();
            Assert.Equal(WizardProvider.WizardButtonType.Finish, last);
            Assert.Same(_tabs.Tabs[2], _tabs.SelectedTab);
            _prior.PerformClick();
            Assert.Same(_tabs.Tabs[1], _tabs.SelectedTab);
            Assert.Equal("Weiter >", _next.Text);
        }

        [Fact]
        public void HandlersVetoTheStepAndBlockTheButtons()
        {
            WizardProvider wizard = NewWizard("en-US");
            wizard.RequireNextPage += (s, e) => e.Cancel = e.FollowingTab.Index == 2;
            wizard.Validate += (s, e) => e.NextAllowed = e.Tab.Index != 1;
            Assert.Equal("Next >", _next.Text);

            _next.PerformClick();
            Assert.Same(_tabs.Tabs[1], _tabs.SelectedTab);
            Assert.False(_next.Enabled);
            // The second handler runs after the first, so its true wins. ValidatePage re-runs the
            // handlers and next is enabled again. The RequireNextPage handler still cancels the
            // move to page 2.
            wizard.Validate += (s, e) => e.NextAllowed = true;
            wizard.ValidatePage();
            _next.PerformClick();
            Assert.Same(_tabs.Tabs[1], _tabs.SelectedTab);
        }
    }
}
