using System;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;


namespace LanmeVel
{
    /// <summary>
    /// Summary description for WizardProvider.
    /// </summary>
    public class WizardProvider
    {
        /// <summary>
        /// Finish has no button of its own: HandleButtonClick reports a Next click on the final
        /// page as Finish.
        /// </summary>
        public enum WizardButtonType { Prior, Next, Finish, Cancel }

        string _stringFinish = Texte.WizardProvider_Finish;
        string _stringCancel = Texte.WizardProvider_Cancel;
        string _stringPrior = Texte.WizardProvider_Prior;
        string _stringNext = Texte.WizardProvider_Next;

        UltraTabControl _wizard;
        UltraButton _prior;
        UltraButton _next;
        UltraButton _cancel;

        /// <summary>
        /// Finish button text.
        /// </summary>
        public string StringFinish
        {
            get
            {
                return _stringFinish;
            }
            set
            {
                _stringFinish = value;
            }
        }
        /// <summary>
        /// Cancel button text.
        /// </summary>
        public string StringCancel
        {
            get
            {
                return _stringCancel;
            }
            set
            {
                _stringCancel = value;
            }
        }
        /// <summary>
        /// Prior button text.
        /// </summary>
        public string StringPrior
        {
            get
            {
                return _stringPrior;
            }
            set
            {
                _stringPrior = value;
            }
        }
        /// <summary>
        /// Next button text.
        /// </summary>
        public string StringNext
        {
            get
            {
                return _stringNext;
            }
            set
            {
                _stringNext = value;
            }
        }
        /// <summary>
        /// Boolean IsFirstPage
        /// </summary>
        public bool IsFirstPage
        {
            get
            {
                // SelectedTab must be non-null; the constructor selects the first tab so this
                // holds from then on.
                return _wizard.SelectedTab.Index == 0;
            }
        }
        /// <summary>
        /// Boolean IsFinalPage
        /// </summary>
        public bool IsFinalPage
        {
            get
            {
                return _wizard.SelectedTab.Index == _wizard.Tabs.Count - 1;
            }
            
        }

        public event WizardNaviButtonEventHandler RequireCancel;
        public event WizardNaviButtonEventHandler RequirePriorPage;
        public event WizardNaviButtonEventHandler RequireNextPage;
        public event WizardValidateEventHandler Validate;

        #region constructor

        /// <summary>
        /// WizardProvider is a class to provide Wizard page navigation.
        /// Give the constructor the Wizard, Prior, Next, and Cancel buttons.  UltraButtons are in 
        /// the Infragistics.Win.Misc namespace.
        /// The first Tab will be selected in the Wizard.
        /// WizardProvider disables the Prior button on the first page.
        /// It sets the DialogResult of the Cancel button to Cancel.
        /// On the final page, the Next button text changes to the Finish text.
        /// When the Prior, Next or Cancel button is clicked, 
        /// WizardProvider determines the next page in the Wizard.
        /// Clicking Prior
        /// on the first page has no impact.
        /// The event RequirePriorPage, RequireNextPage or RequireCancel is fired for the clicked button.
        /// The WizardNaviButtonEventArgs contain a Cancel property.
        /// After returning, if not Cancel, the following tab is selected.  
        /// </summary>
        /// <param name="Wizard">Tab control that contains wizard.</param>
        /// <param name="Prior">Button for prior page.</param>
        /// <param name="Next">Button for next page.</param>
        /// <param name="Cancel">Button for cancel wizard.</param>
        public WizardProvider(
            UltraTabControl Wizard, UltraButton Prior, UltraButton Next, UltraButton Cancel)
        {
            _wizard = Wizard;
            // Needs at least one tab. This selection happens before SelectedTabChanged is
            // subscribed, so it does not reach ValidatePage; the explicit call at the end of the
            // constructor covers it.
            _wizard.SelectedTab = _wizard.Tabs[0];
            _prior = Prior;
            _next = Next;
            _cancel = Cancel;
            _wizard.SelectedTabChanged +=
                new SelectedTabChangedEventHandler(_wizard_SelectedTabChanged);
            _prior.Click += new EventHandler(_prior_Click);
            _next.Click += new EventHandler(_next_Click);
            _cancel.Click += new EventHandler(_cancel_Click);
            // Runs before any Validate handler can be attached, so the first state uses only the
            // built-in rules. A handler added later takes effect on the next tab change or an
            // explicit ValidatePage call.
            ValidatePage();
        }

        #endregion
        
        #region methods

        /// <summary>
        /// ValidatePage enables the proper controls (Prior, Next) depending
        /// on the current state of the Tab control.  It also changes the 
        /// button texts.
        /// </summary>
        public void ValidatePage()
        {
            //
            // DialogResult
            //
            _cancel.Text = _stringCancel;
            // Set on every call. When the form is shown as a dialog, this button closes it even if
            // a RequireCancel handler sets Cancel; that flag only stops the tab reselection.
            _cancel.DialogResult = DialogResult.Cancel;
            //
            // Prior
            //
            _prior.Text = _stringPrior;
            // Disabled on the first page here. Below, the Validate result never re-enables it
            // there.
            _prior.Enabled = !IsFirstPage;
            //
            // Next
            //
            if (_wizard.SelectedTab.Index == _wizard.Tabs.Count - 1)
            {
                _next.Text = _stringFinish;
            }
            else
            {
                _next.Text = _stringNext;
            }
            //
            // Custom validation
            //
            if (Validate != null)
            {
                // Both flags default to true, so a handler only needs to set the one it wants to
                // block.
                WizardValidateEventArgs ea = new WizardValidateEventArgs(_wizard.SelectedTab);

                //
                // Send the event
                //
                Validate( this, ea );
                //
                // Update the prior button unless on the first page
                //
                if (!this.IsFirstPage)
                {
                    _prior.Enabled = ea.PriorAllowed;
                    
                }
                // Unlike Prior, Next follows the handler on every page, including the final one.
                _next.Enabled = ea.NextAllowed;
            }
        }

        private void _cancel_Click(object sender, EventArgs e)
        {
            HandleButtonClick(sender, WizardButtonType.Cancel, RequireCancel);
        }

        private void _prior_Click(object sender, EventArgs e)
        {
            HandleButtonClick(sender, WizardButtonType.Prior, RequirePriorPage);
        }

        private void _next_Click(object sender, EventArgs e)
        {
            HandleButtonClick(sender, WizardButtonType.Next, RequireNextPage);
        }

        private void _wizard_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            ValidatePage();
        }

        /// <summary>
        /// Computes the target tab, lets the handler veto, then selects it. For example, on tab 2
        /// of 5, Next targets tab 3 and Prior targets tab 1. Finish, Cancel and Prior on the first
        /// page target the current tab.
        /// </summary>
        private void HandleButtonClick(
            object sender, 
            WizardButtonType BT, 
            WizardNaviButtonEventHandler Handler)
        {
            UltraTab next = null;
            WizardNaviButtonEventArgs args;

            switch (BT)
            {
                case WizardButtonType.Next:
                    //
                    // Determine the following tab
                    //
                    if (!IsFinalPage)
                    {
                        next = _wizard.Tabs[_wizard.SelectedTab.Index + 1];
                    }
                    else
                    {
                        // On the final page there is no following tab. The handler sees Finish in
                        // ButtonType, and the selection stays where it is.
                        BT = WizardButtonType.Finish;
                    }
                    break;

                case WizardButtonType.Prior:
                    //
                    // Determine the following tab
                    //
                    if (!IsFirstPage)
                    {
                        next = _wizard.Tabs[_wizard.SelectedTab.Index - 1];
                    }
                    break;

                case WizardButtonType.Cancel:
                    break;
            }
            //
            // Default is to "Next" the current index, unchanged.
            //
            if (next == null)
            {
                next = _wizard.Tabs[_wizard.SelectedTab.Index];
            }
            //
            // Custom handler?
            //
            if (Handler != null)
            {
                // Tab is the page being left and FollowingTab the page to be selected. For Finish
                // and Cancel both are the same tab.
                args = new WizardNaviButtonEventArgs(_wizard.SelectedTab, next, BT);
                //
                // Send the event
                //
                Handler(sender, args);
                //
                // If cancelled, keep the current tab
                //
                if (args.Cancel)
                {
                    // The veto leaves the selection untouched, so ValidatePage does not run again.
                    return;
                }
            }
            //
            // Finally
            //
            _wizard.SelectedTab = next;
            return;
        }

        #endregion
    }
    /// <summary>
    /// Summary description for WizardNaviButtonEventHandler.
    /// </summary>
    public delegate void WizardNaviButtonEventHandler(object sender, WizardNaviButtonEventArgs e);
    /// <summary>
    /// Summary description for WizardValidateEventHandler.
    /// </summary>
    public delegate void WizardValidateEventHandler(object sender, WizardValidateEventArgs e);

    /// <summary>
    /// Summary description for WizardNaviButtonEventArgs.
    /// </summary>
    public class WizardNaviButtonEventArgs : EventArgs
    {
        bool _cancel;
        UltraTab _followingTab;
        UltraTab _tab;
        WizardProvider.WizardButtonType _buttonType;

        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                _cancel = value;
            }
        }

        public UltraTab FollowingTab
        {
            get
            {
                return _followingTab;
            }
        }

        public UltraTab Tab
        {
            get
            {
                return _tab;
            }
        }

        public WizardProvider.WizardButtonType ButtonType
        {
            get
            {
                return _buttonType;
            }
        }
        /// <summary>
        /// Wizard Navigation Event Args.
        /// </summary>
        /// <param name="Tab">Current Tab of TabControl.</param>
        /// <param name="FollowingTab">Tab to be displayed.</param>
        /// <param name="ButtonType">Button that fired the event.</param>
        public WizardNaviButtonEventArgs(
            UltraTab Tab, 
            UltraTab FollowingTab, 
            WizardProvider.WizardButtonType ButtonType)
            : base()
        {
            // Navigation proceeds unless a handler sets Cancel to true.
            _cancel = false;
            _tab = Tab;
            _followingTab = FollowingTab;
            _buttonType = ButtonType;
        }
    }
    /// <summary>
    /// Summary description for WizardValidateEventArgs.
    /// </summary>
    public class WizardValidateEventArgs : EventArgs
    {
        UltraTab _tab;
        bool _priorAllowed;
        bool _nextAllowed;

        public UltraTab Tab
        {
            get
            {
                return _tab;
            }
        }

        public bool PriorAllowed
        {
            get
            {
                return _priorAllowed;
            }
            set
            {
                _priorAllowed = value;
            }
        }

        public bool NextAllowed
        {
            get
            {
                return _nextAllowed;
            }
            set
            {
                _nextAllowed = value;
            }
        }
        /// <summary>
        /// Validate for Wizard.
        /// </summary>
        /// <param name="Tab">Current tab of Wizard.</param>
        public WizardValidateEventArgs(UltraTab Tab)
            : base()
        {
            _tab = Tab;
            //
            // Default it allowed, so allowed unless set to false.
            //
            _priorAllowed = true;
            _nextAllowed = true;
        }
    } 
}
