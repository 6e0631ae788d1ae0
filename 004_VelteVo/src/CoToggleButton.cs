/*
 * Button that flips a checked state on every click, paints itself with CheckedBackColor while
 * checked, and falls back to the visual-style background when unchecked. It raises CheckedChanged
 * after each real change.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVo
{
	public class CoToggleButton : Button
	{
		/// <summary>
		/// Set only while SetChecked assigns the background, so OnBackColorChanged can tell its own
		/// color change apart from one made from outside.
		/// </summary>
		private bool Working = false;
		private Color OrigBackColor;
		[Browsable(true), DefaultValue(false), Description("Button ist markiert")]
		private bool fChecked;

		public delegate void CheckedChangedEventArgs(object sender, EventArgs e);
		[DefaultValue(typeof(Color), "White"), Description("Hintergrundfarbe, wenn Button markiert"), Browsable(true)]
		private Color fCheckedBackColor;

		private CheckedChangedEventArgs fCheckedChanged;

		public bool Checked
		{
			get { return fChecked; }
			set { SetChecked(value); }
		}
		public Color CheckedBackColor
		{
			get { return fCheckedBackColor; }
			set { fCheckedBackColor = value; }
		}

		public event CheckedChangedEventArgs CheckedChanged { add { this.fCheckedChanged = (CheckedChangedEventArgs)System.Delegate.Combine(this.fCheckedChanged, value); } remove { this.fCheckedChanged = (CheckedChangedEventArgs)System.Delegate.Remove(this.fCheckedChanged, value); } }

		public CoToggleButton()
		{
			Working = false;
			OrigBackColor = base.BackColor;
		}

		/// <summary>
		/// Returns at once when the state is unchanged, so repeated assignments neither repaint nor
		/// raise CheckedChanged. Handlers run after the color is applied, so they see the new look.
		/// </summary>
		private void SetChecked(bool NewChecked)
		{
			if ((fChecked == NewChecked))
				return;
			fChecked = NewChecked;

			Working = true;
			if (fChecked)
			{
				base.BackColor = fCheckedBackColor;
			}
			else
			{
				base.UseVisualStyleBackColor = true;
			}
			Working = false;
			if ((fCheckedChanged != null))
				fCheckedChanged(this, new EventArgs());
		}
		protected override void OnBackColorChanged(System.EventArgs e)
		{
			if (!Working)
				OrigBackColor = base.BackColor;
			base.OnBackColorChanged(e);
		}
		protected override void OnClick(EventArgs e)
		{
			// Toggled before base.OnClick, so Click handlers already read the new Checked value.
			SetChecked(!fChecked);
			base.OnClick(e);
		}
	}
}
