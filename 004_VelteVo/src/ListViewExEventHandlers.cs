/*
 * Declares the handler signatures for ListViewEx subitem click and mouse-over events.
 */
using System;
using System.Windows.Forms;


namespace VelteVo
{
    public delegate void ListViewExSubItemClickEventHandler(Object sender, ListViewExSubItemClickEventArgs e);
    public delegate void ListViewExSubItemMouseOverEventHandler(Object sender, ListViewExSubItemMouseOverEventArgs e);
}
