/*
 * Extends the WinForms ColumnHeader with a tool tip text, which ListViewEx shows as a popup when
 * the header is clicked. The constructors chain: the text-and-width one sets the caption and
 * width, and the longer ones call it first and then add the tool tip and, optionally, the
 * alignment.
 */
using System.Windows.Forms;

namespace VelteVo
{
	/// <summary>
	/// Spezielles ColumnHeader
	/// </summary>
	public class ColumnHeaderEx : ColumnHeader
	{
        //Variablen
        //----------

        private string fToolTipText = "";


        //Zugriff auf Variablen            
        //----------------------

        public string ToolTipText
        {
            // Defaults to an empty string; ListViewEx reads Length on this value when the header
            // is clicked.
            get {return fToolTipText;}
            set {fToolTipText = value;}
        }


        //Konstruktoren
        //---------------

        public ColumnHeaderEx():base()
        {
        }

        public ColumnHeaderEx(string Text, int Width):this()
        {
            //Text
            this.Text = Text;

            //Breite
            this.Width = Width;
        }

        public ColumnHeaderEx(string Text, int Width, string ToolTipText):this(Text,Width)
        {
            this.ToolTipText = ToolTipText;
        }

        public ColumnHeaderEx(string Text, int Width, HorizontalAlignment textAlign, string ToolTipText):this(Text,Width)
        {
            this.TextAlign = textAlign;
            this.ToolTipText = ToolTipText;
        }
	}


}
