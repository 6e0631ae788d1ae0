/*
 * Event data for ListViewEx.SubItemMouseOver, holding the hovered ListViewSubItemEx. It is set in
 * the constructor and read-only afterwards, and unlike the click arguments it carries no mouse
 * data.
 */
using System;

namespace VelteVo
{
	/// <summary>
	/// Zusätzliche Events für die ListViewEx-Komponente.
	/// </summary>
	public class ListViewExSubItemMouseOverEventArgs:EventArgs
	{
        //Variablen
        //-------------
        private ListViewSubItemEx fSubItem;



        //Zugriff auf Variablen
        //--------------------
        public ListViewSubItemEx SubItem
        {
            get {return fSubItem;}
        }



        //Konstruktoren
        //---------------

        public ListViewExSubItemMouseOverEventArgs(ListViewSubItemEx SubItem):base()
        {
            fSubItem = SubItem;
        }
    }
}
