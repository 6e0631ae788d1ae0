/*
 * A ListView sub item that carries its own tool tip text; ListViewEx raises its sub item events
 * only for instances of this type and shows their text while the mouse is over them. The
 * constructors chain so each adds one value: text, then tip, then Tag.
 */
namespace VelteVo
{
	public class ListViewSubItemEx:System.Windows.Forms.ListViewItem.ListViewSubItem
    {

        //Variablen
        //----------------
        private string fToolTipText = "";


        //Schnittstelle
        //-----------------
        public string ToolTipText
        {
            get {return fToolTipText;}
            set {fToolTipText = value;}
        }


        //Konstruktoren
        //------------
        public ListViewSubItemEx():base()
        {
        }

        public ListViewSubItemEx(string Text):this()
        {
            this.Text = Text;
        }

        public ListViewSubItemEx(string Text, string ToolTipText):this(Text)
        {
            this.ToolTipText = ToolTipText;
        }

        public ListViewSubItemEx(string Text, string ToolTipText, object Tag):this(Text,ToolTipText)
        {
            this.Tag = Tag;
        }
	}
}
