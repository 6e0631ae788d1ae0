/*
 * Ordered list of print adapters that holds a LabelPrintAdapter from construction. PrintControl
 * hands a control to the first adapter that accepts it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace VelteVo.Printing
{
    public class PrintComponentAdapterCollection : List<PrintComponentAdapter>
    {
        public PrintComponentAdapterCollection()
        {
            RegisterDefaultAdapters();
        }

        private void RegisterDefaultAdapters()
        {
            Clear();
            Add(new LabelPrintAdapter());
        }

        /// <summary>
        /// Returns false when no adapter accepts the control. Later matches are never tried, so
        /// list order decides priority.
        /// </summary>
        public bool PrintControl(Control Ctrl, Graphics Graph)
        {
            foreach (PrintComponentAdapter Adap in this)
            {
                if (Adap.IsUsable(Ctrl))
                {
                    Adap.PrintControl(Ctrl, Graph);
                    return true;
                }
            }
            return false;
        }
    }

}
