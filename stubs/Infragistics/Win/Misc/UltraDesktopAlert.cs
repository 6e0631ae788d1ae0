// Replacement for Infragistics.Win.Misc.UltraDesktopAlert and UltraDesktopAlertShowWindowInfo
// (stubs/Infragistics): each Show opens a small borderless, topmost window that does not take the focus,
// with image, caption and text; a click on it closes it. Animation and style settings are accepted only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Show builds each window's labels and optional picture. It places the window at the given
    /// point, or at the primary screen's bottom-right corner, so later alerts there overlap. Each
    /// window stays in a list until it closes, and HasOpenWindows and CloseAll read that list.
    /// </summary>
    public enum AnimationSpeed { Medium, Fast }

    public enum AnimationStyle { Default, Fade }

    public enum DesktopAlertStyle { Default, Office2007 }

    public enum MultipleWindowDisplayStyle { Default, Tiled }

    public enum ScreenPosition { BottomRight, Absolute }

    public class UltraDesktopAlertShowWindowInfo
    {
        public UltraDesktopAlertShowWindowInfo(string caption, string text)
        {
            Caption = caption;
            Text = text;
        }

        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public ScreenPosition ScreenPosition { get; set; }
        public Point ScreenLocation { get; set; }
    }

    public class UltraDesktopAlert : Component
    {
        private readonly List<Form> _windows = new List<Form>();

        public DefaultableBoolean AllowMove { get; set; }
        /// <summary>
        /// AutoClose is only stored, and no window here closes by itself. In Infragistics, an alert
        /// with AutoClose on closes on its own after a delay.
        /// </summary>
        public DefaultableBoolean AutoClose { get; set; }
        public AnimationSpeed AnimationSpeed { get; set; }
        public AnimationStyle AnimationStyleShow { get; set; }
        public AnimationStyle AnimationStyleAutoClose { get; set; }
        public DesktopAlertStyle Style { get; set; }
        public DefaultableBoolean TreatCaptionAsLink { get; set; }
        public DefaultableBoolean TreatTextAsLink { get; set; }
        public DefaultableBoolean TreatFooterTextAsLink { get; set; }
        public MultipleWindowDisplayStyle MultipleWindowDisplayStyle { get; set; }
        public double Opacity { get; set; } = 1;

        public bool HasOpenWindows { get { return _windows.Count > 0; } }

        public void Show(UltraDesktopAlertShowWindowInfo info)
        {
            AlertWindow window = new AlertWindow { Opacity = Opacity };
            Label caption = new Label { Text = info.Caption, Dock = DockStyle.Top, AutoSize = true, Font = new Font(window.Font, FontStyle.Bold), Padding = new Padding(4) };
            Label text = new Label { Text = info.Text, Dock = DockStyle.Fill, Padding = new Padding(4) };
            window.Controls.Add(text);
            window.Controls.Add(caption);
            if (info.Image != null)
                window.Controls.Add(new PictureBox { Image = info.Image, Dock = DockStyle.Left, Width = info.Image.Width + 8, SizeMode = PictureBoxSizeMode.CenterImage });
            foreach (Control c in window.Controls)
                c.Click += delegate { window.Close(); };
            window.Click += delegate { window.Close(); };
            window.FormClosed += delegate { _windows.Remove(window); };
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            window.Location = info.ScreenPosition == ScreenPosition.Absolute ? info.ScreenLocation : new Point(area.Right - window.Width, area.Bottom - window.Height);
            _windows.Add(window);
            window.Show();
        }

        public void CloseAll()
        {
            foreach (Form window in _windows.ToArray())
                window.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CloseAll();
            base.Dispose(disposing);
        }

        private sealed class AlertWindow : Form
        {
            public AlertWindow()
            {
                FormBorderStyle = FormBorderStyle.FixedSingle;
                ControlBox = false;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                BackColor = SystemColors.Info;
                Size = new Size(300, 120);
            }

            protected override bool ShowWithoutActivation { get { return true; } }
        }
    }
}
