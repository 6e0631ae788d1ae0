// Replacement for Infragistics.Win.Misc.UltraButton (stubs/Infragistics): a WinForms Button (so an
// IButtonControl) with an Infragistics Appearance and AutoRepeat, which raises MouseDown again with the
// same button while it is held.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// OnMouseDown starts a single timer. Its first tick comes after 400 ms and later ticks every
    /// 100 ms, and each tick replays the first press while that mouse button stays down. Mouse-up,
    /// leaving the button or disposal stop it.
    /// </summary>
    public class UltraButton : Button
    {
        private Appearance _appearance;
        private Timer _repeatTimer;
        private MouseEventArgs _heldDown;

        public bool AutoRepeat { get; set; }

        public Appearance Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set { _appearance = value; value.Owner = this; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!AutoRepeat || _repeatTimer != null)
                return;
            _heldDown = e;
            _repeatTimer = new Timer { Interval = 400 };
            _repeatTimer.Tick += RepeatTimer_Tick;
            _repeatTimer.Start();
        }

        private void RepeatTimer_Tick(object sender, EventArgs e)
        {
            _repeatTimer.Interval = 100;
            if ((MouseButtons & _heldDown.Button) == 0)
                StopRepeat();
            else
                OnMouseDown(_heldDown);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            StopRepeat();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            StopRepeat();
            base.OnMouseLeave(e);
        }

        private void StopRepeat()
        {
            _repeatTimer?.Dispose();
            _repeatTimer = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                StopRepeat();
            base.Dispose(disposing);
        }
    }
}
