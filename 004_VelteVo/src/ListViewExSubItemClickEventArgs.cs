/*
 * Carries the ListViewSubItemEx that was clicked together with the original mouse event data, so
 * SubItemClick handlers can also check the button and position. Both values are set once in the
 * constructor and are read-only afterwards.
 */
using System;
using System.Windows.Forms;

namespace VelteVo
{
	/// <summary>
	/// EventArgs Klasse für Click auf spezielles SubItem
	/// </summary>
	public class ListViewExSubItemClickEventArgs:EventArgs
    {
        private ListViewSubItemEx fSubItem;
        private MouseEventArgs fMouse;

        public ListViewSubItemEx SubItem      { get { return fSubItem; } }
        public MouseEventArgs Mouse           { get { return fMouse; } }

        //Konstruktor

        /// <summary>
        /// Neue SubItemEx_EventArgs
        /// </summary>
        /// <param name="SubItem">ListViewSubItem einer ListView</param>
        /// <param name="Mouse">Maus-Informationen</param>
        public ListViewExSubItemClickEventArgs(ListViewSubItemEx SubItem,
            MouseEventArgs Mouse):base()
        {
            fSubItem = SubItem;
            fMouse = Mouse;
        }

	}
}
