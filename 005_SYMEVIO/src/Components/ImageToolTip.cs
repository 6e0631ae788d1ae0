/*
 * A picture box that shows a desktop alert built from TooltipTitle and TooltipText when the mouse
 * enters it. The alert object is created once in the constructor and reused; OnMouseEnter opens it
 * only when no alert window is already open, and RemoveTip closes any open ones.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.Misc;
using SYMEVIO.Properties;

namespace SYMEVIO.Components
{
	public class ImageToolTip : System.Windows.Forms.PictureBox
	{
		private UltraDesktopAlert _tip;
		private string            _tooltipText;
		private string            _tooltipTitle;

		public string TooltipText { get { return _tooltipText; } set { _tooltipText = value; } }
		public string TooltipTitle { get { return _tooltipTitle; } set { _tooltipTitle = value; } }

		public ImageToolTip ()
		{
			_tip = new UltraDesktopAlert ();
			_tip.AllowMove                   = Infragistics.Win.DefaultableBoolean.True;
			_tip.AnimationSpeed              = Infragistics.Win.Misc.AnimationSpeed.Fast;
			_tip.AnimationStyleAutoClose     = Infragistics.Win.Misc.AnimationStyle.Fade;
			_tip.AnimationStyleShow          = Infragistics.Win.Misc.AnimationStyle.Fade;
			// AutoClose is off, so an opened alert stays until it is closed, for example by
			// RemoveTip.
			_tip.AutoClose                   = Infragistics.Win.DefaultableBoolean.False;
			_tip.Style                       = Infragistics.Win.Misc.DesktopAlertStyle.Office2007;
			_tip.TreatCaptionAsLink          = Infragistics.Win.DefaultableBoolean.False;
			_tip.TreatFooterTextAsLink       = Infragistics.Win.DefaultableBoolean.False;
			_tip.TreatTextAsLink             = Infragistics.Win.DefaultableBoolean.False;
			_tip.MultipleWindowDisplayStyle  = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
			_tip.Opacity                     = 1;
			// These static customizer calls blank the Office2007 link tooltip strings for the
			// Infragistics library as a whole, not only for this alert, and run again for each
			// instance.
			Infragistics.Win.Misc.Resources.Customizer.SetCustomizedString("DesktopAlertLinkUIElement_Caption_ToolTipText_Office2007", string.Empty);
			Infragistics.Win.Misc.Resources.Customizer.SetCustomizedString("DesktopAlertLinkUIElement_Text_ToolTipText_Office2007", string.Empty);
			SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		}

		internal void GetTip (string Title, string Text)
		{
			UltraDesktopAlertShowWindowInfo Info = new UltraDesktopAlertShowWindowInfo (_tooltipTitle, _tooltipText);
			Info.Image          = Resources.ico_faq32;
			Info.ScreenPosition = Infragistics.Win.Misc.ScreenPosition.Absolute;
			// The alert is placed in screen coordinates 100 pixels left of and above the box's
			// top-left corner.
			Info.ScreenLocation = this.PointToScreen (new System.Drawing.Point (-100, -100));
			_tip.Show (Info);
		}

		internal void RemoveTip ()
		{
			_tip.CloseAll ();
		}

		protected override void OnMouseEnter (EventArgs e)
		{
			base.OnMouseEnter (e);
			// Checking HasOpenWindows keeps repeated mouse entries from stacking further alerts
			// while one is still shown.
			if (!_tip.HasOpenWindows)
			{
				GetTip (_tooltipTitle, _tooltipText);
			}
		}

		protected override void OnMouseLeave (EventArgs e)
		{
			base.OnMouseLeave (e);
		}
	}
}
