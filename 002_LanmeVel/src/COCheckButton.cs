/*
 * Button-styled check editor whose check state cannot be changed by clicking it. It can only be
 * changed by calling SetChecked, because the BeforeCheckStateChanged handler cancels every change
 * unless SetChecked has raised a one-shot flag.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;

namespace LanmeVel
{
    public class COCheckButton :
        UltraCheckEditor
    {
        /// <summary>
        /// Set only while SetChecked runs. The handler consumes it so that one change passes, and
        /// SetChecked clears it again so the flag never outlasts the call.
        /// </summary>
        private bool _canChangeCheck;
        
        public bool IsChecked

        {
            get 
            { 
                return this.Checked; 
            }
        }

        public COCheckButton()
            : base()
        {
            _canChangeCheck = false;
            this.Style = Infragistics.Win.EditCheckStyle.Button;
            this.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            this.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(COCheckButton_BeforeCheckStateChanged);
        }

        public void SetChecked(bool Checked)
        {
            _canChangeCheck = true;
            this.Checked = Checked;
            _canChangeCheck = false;
        }

        void COCheckButton_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_canChangeCheck)
            {
                e.Cancel = false;
                _canChangeCheck = false;
            }
            else
            {
                // Any change not started by SetChecked, such as a user click, is cancelled.
                e.Cancel = true;
            }
        }
    }
}
