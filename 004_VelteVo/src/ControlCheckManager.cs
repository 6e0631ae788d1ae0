/*
 * Validates text boxes against ranges. Each registered box becomes an item holding its display
 * name, kind and optional bounds, and CheckAll runs every item's check and gathers the German
 * error texts. Integer boxes must parse as Int32 and lie within Min..Max. String boxes must have a
 * length within Min..Max, and a null bound is not checked. An item can also hook the box's Leave
 * event through Register, which then shows the message and puts focus back on the box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorraVex;


namespace VelteVo
{
	public enum ControlCheckType
	{
		IntegerTextBox,
		StringTextBox
	}

	/// <summary>
	/// Hilfsklasse mit der komponentenübergreifend Überprüfungen ausgeführt werden können (z.B. auf Bereich).
	/// </summary>
	public class ControlCheckManager
	{
		private class ControlCheckCollection : List<ControlCheckItem>
		{
		}

		private class ControlCheckItem
		{
			private Control Ctrl;
			private string CtrlName;
			private ControlCheckType Typ;
			private int? Min;
			private int? Max;

			public ControlCheckItem(Control Ctrl, string CtrlName, ControlCheckType Typ, int? Min, int? Max)
			{
				this.Ctrl = Ctrl;
				this.CtrlName = CtrlName;
				this.Typ = Typ;
				this.Min = Min;
				this.Max = Max;
			}

			/// <summary>
			/// Any other type throws. Both known kinds attach the same Leave handler, and calling
			/// this twice attaches it twice.
			/// </summary>
			public void Register()
			{
				switch (Typ)
				{
					case ControlCheckType.IntegerTextBox:
						TextBox Integer = (TextBox)Ctrl;
						Integer.Leave += new EventHandler(Item_Leave);
						break;

					case ControlCheckType.StringTextBox:
						TextBox Str = (TextBox)Ctrl;
						Str.Leave += new EventHandler(Item_Leave);
						break;

					default:
						throw new Exception("Nicht registrierter Komponententyp in Register()!");
				}
			}

			/// <summary>
			/// Returns true with an empty Msg when valid. Example: with Min 1 and Max 10, text "12"
			/// parses and passes the minimum but fails the maximum, so Msg names the field and
			/// maximum 10 and the result is false.
			/// </summary>
			public bool Check(out string Msg)
			{
				Msg = "";

				switch (Typ)
				{
					case ControlCheckType.IntegerTextBox:
						TextBox Integer = (TextBox)Ctrl;

						if (!Conv.IsInt32(Integer.Text))
						{
							Msg = string.Format("Das Feld '{0}' enthält keine gültigen Ziffern!", CtrlName);
							return false;
						}
						else
						{
							int I = Convert.ToInt32(Integer.Text);

							if (Min.HasValue)
							{
								if ((I < Min) & (Min.HasValue))
								{
									Msg = string.Format("Das Feld '{0}' enthält einen zu kleinen Wert. Minimum ist {1}!", CtrlName, Min.Value);
									return false;
								}
							}
							if (Max.HasValue)
							{
								if ((I > Max) & (Max.HasValue))
								{
									Msg = string.Format("Das Feld '{0}' enthält einen zu großen Wert. Maximum ist {1}!", CtrlName, Max.Value);
									return false;
								}
							}
						}
						break;

					case ControlCheckType.StringTextBox:
						TextBox Str = (TextBox)Ctrl;
						// Length counts characters without trimming, so blanks count toward Min.
						int L = Str.Text.Length;

						if (Min.HasValue)
						{
							if ((L < Min) & (Min.HasValue))
							{
								Msg = string.Format("Das Feld '{0}' enthält zu wenig Zeichen. Minimum ist {1}!", CtrlName, Min.Value);
								return false;
							}
						}
						if (Max.HasValue)
						{
							if ((L > Max) & (Max.HasValue))
							{
								Msg = string.Format("Das Feld '{0}' enthält zu viele Zeichen. Maximum ist {1}!", CtrlName, Max.Value);
								return false;
							}
						}
						break;

					default:
						throw new Exception("Nicht registrierter Komponententyp in Check()!");
				}

				return true;
			}

			private void Item_Leave(Object sender, EventArgs e)
			{
				string Msg = "";

				// Focus returns to the box that lost it, so the user is sent back there to correct
				// the value.
				if (!Check(out Msg))
				{
					MessageBox.Show(Msg, "Fehlerhafte Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Error);
					((Control)sender).Focus();
				}
			}
		}


		private ControlCheckCollection Items;
		public ControlCheckManager()
		{
			Items = new ControlCheckCollection();
		}

		/// <summary>
		/// Checks every item even after a failure and appends each message with a leading "- ".
		/// ErrorMsg is empty and the result true when all pass.
		/// </summary>
		public bool CheckAll(out string ErrorMsg)
		{
			bool Retval = true;
			string AMsg = "";
			string Msg;

			foreach (ControlCheckItem Item in Items)
			{
				Msg = "";
				if (!Item.Check(out Msg))
				{
					Retval = false;
					AMsg += "- " + Msg;
				}
			}

			ErrorMsg = AMsg;
			return Retval;
		}

		public void RegisterIntegerTextBox(TextBox Ctrl, string CtrlName, int? Min, int? Max)
		{
			ControlCheckItem Item = new ControlCheckItem(Ctrl, CtrlName, ControlCheckType.IntegerTextBox, Min, Max);
			Items.Add(Item);
		}

		public void RegisterStringTextBox(TextBox Ctrl, string CtrlName, int? Min, int? Max)
		{
			ControlCheckItem Item = new ControlCheckItem(Ctrl, CtrlName, ControlCheckType.StringTextBox, Min, Max);
			Items.Add(Item);
		}
	}
}
