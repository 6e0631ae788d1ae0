/*
 * A borderless tooltip window that shows a bold title above wrapping body text and places itself
 * beside a given control or at a point relative to it. ShowAtPoint sets the texts and computes
 * Location through GetBestLocation, but it does not call Show itself. GetBestLocation flips the
 * tooltip to the other side of the anchor when it would run past the screen edge. The paint
 * handler draws a gradient background with a border, and the Resize handler repaints so the
 * background always matches the auto-sized form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVo.Forms
{
    public partial class frmTooltip : Form
    {
        /// <summary>
        /// Gap in pixels between the tooltip and its anchor, and between the tooltip and the screen
        /// edge. GetBestLocation applies it on both axes.
        /// </summary>
        private int _tipMargin = 10;
        public int TipMargin
        {
            get { return _tipMargin; }
            set { _tipMargin = value; }
        }
        public frmTooltip()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true lets the tooltip appear without taking focus away from the window the
        /// user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }


        public void ShowAtPoint(string Title, string Text, int MaxWidth, Control UnderlyingControl, Point RelPosition)
        {
            // A MaximumSize height of 0 leaves the height unlimited, so the auto-sized label wraps
            // at MaxWidth and grows downward.
            labText.MaximumSize = new Size(MaxWidth, 0);

            labTitle.Text = Title;
            labText.Text = Text;

            // GetBestLocation reads this form's Width and Height, so it runs after the new texts
            // are assigned.
            Location = GetBestLocation(UnderlyingControl, RelPosition);
        }

        /// <summary>
        /// Places the tooltip below and right of the control, or at the control origin plus
        /// RelPosition when that is not empty. Example: the control is at screen (100,200) with
        /// height 20 and the margin is 10, which gives (110,230). If 110 + Width exceeds
        /// screen.Width - 10, X becomes 100 - Width - 10, so the tooltip moves to the left of the
        /// control.
        /// </summary>
        private Point GetBestLocation(Control UnderlyingControl, Point RelPosition)
        {
            Screen underlyingScreen = null;

            try
            {
                underlyingScreen = Screen.FromControl(UnderlyingControl);
            }
            catch (ObjectDisposedException)
            {
                // When the anchor control is already disposed, the tooltip hides itself and falls
                // back to the origin instead of showing a position it cannot compute.
                Hide();
                return new Point(0, 0);
            }

            Rectangle screen = underlyingScreen.Bounds;

            Point underlyingParentLocation = UnderlyingControl.PointToScreen(new Point(0, 0));

            if (RelPosition.IsEmpty)
            {
                //By underlying control
                Point pos = new Point(underlyingParentLocation.X + _tipMargin, underlyingParentLocation.Y + UnderlyingControl.Height + _tipMargin);
                if (pos.X + this.Width > screen.Width - _tipMargin)
                    pos.X = underlyingParentLocation.X - this.Width - _tipMargin;
                // The vertical flip puts the tooltip above the anchor when it would run past the
                // bottom.
                if (pos.Y + Height > screen.Height - _tipMargin)
                    pos.Y = underlyingParentLocation.Y - Height - _tipMargin;

                return pos;
            }
            else
            {
                //By passed rel position
                Point pos = new Point(underlyingParentLocation.X + RelPosition.X + _tipMargin, underlyingParentLocation.Y + RelPosition.Y + _tipMargin);
                if (pos.X + this.Width > screen.Width - _tipMargin)
                    pos.X = underlyingParentLocation.X + RelPosition.X - this.Width - _tipMargin;
                if (pos.Y + Height > screen.Height - _tipMargin)
                    pos.Y = underlyingParentLocation.Y + RelPosition.Y - this.Height - _tipMargin;

                return pos;
            }
        }

        private void frmTooltip_Paint(object sender, PaintEventArgs e)
        {
            Rectangle Bounds = new Rectangle(0, 0, Width, Height);
            // The 90 degree gradient runs from white at the top to a pale blue at the bottom
            // across the whole client area.
            Pen border = new Pen(Color.FromArgb(145, 145, 145), 2);
            Brush backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(Bounds, Color.White, Color.FromArgb(193, 205, 255), 90);

            e.Graphics.FillRectangle(backBrush, Bounds);
            TorraVex.Drawing.DrawBorderLine(e.Graphics, Bounds, border);

            border.Dispose();
            backBrush.Dispose();
        }

        private void frmTooltip_Resize(object sender, EventArgs e)
        {
            // Refresh repaints immediately, because the gradient rectangle depends on the full new
            // size.
            this.Refresh();
        }
    }
}
