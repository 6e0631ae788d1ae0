/*
 * A Windows Forms test window that declares a grid and four buttons, and whose Dispose releases
 * the components container. The Guid attribute gives the class a fixed type identifier.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using TenTec.Windows;
using TenTec.Windows.iGridLib;

namespace SYMEVIO.ToolForms
{
    [GuidAttribute("B3164C64-4480-4fa9-9143-53B265097E6C")]
    public class GDBTest : Form
    {
        public const int SavedColsCount = 10; // Gesamtzahl an gespeicherten Spalten

        private IContainer components;
        private iGrid winTab;
        private UltraButton btnAdd;
        private UltraButton btnRemove;
        private Button btnReset;
        private Button btnSave;

        /// <summary>
        /// Releases the components container only when disposing managed resources, then lets the
        /// base Form finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public GDBTest()
        {
        }
    }
}
