// Replacement for Infragistics.Win.Misc.UltraPopupControlContainer (stubs/Infragistics): shows its
// PopupControl in a ToolStripDropDown at a screen location until Close or a click elsewhere.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPopupControlContainer : Component
    {
        private Control _popupControl;
        private ToolStripDropDown _dropDown;

        public UltraPopupControlContainer(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The control is hidden until shown in the popup, even when a form also adds it.</summary>
        public Control PopupControl
        {
            get { return _popupControl; }
            set { _popupControl = value; value.Visible = false; }
        }

        public void Show(Control owner, Point screenLocation)
        {
            if (_dropDown == null)
            {
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                _dropDown.Items.Add(new ToolStripControlHost(_popupControl) { Margin = Padding.Empty, Padding = Padding.Empty });
            }
            _popupControl.Visible = true;
            _dropDown.Show(screenLocation);
        }

        public void Close()
        {
            _dropDown?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _dropDown?.Dispose();
            base.Dispose(disposing);
        }
    }
}
