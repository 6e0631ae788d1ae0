using System;
using System.Windows.Forms;


namespace VelteVo
{
    /// <summary>
    /// Handler for ToolTip mouse-move events.
    /// </summary>
    public delegate void ToolTipMouseMoveEventHandler(Object sender, ToolTipMouseMoveEventArgs e);
}
