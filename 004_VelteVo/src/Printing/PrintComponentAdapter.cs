/*
 * Print adapters let a caller pick a class that can render a given control onto a Graphics. Each
 * adapter pairs a type test (IsUsable) with a drawing routine (PrintControl). The label adapter
 * draws a Label's text in its fore color. Callers should check IsUsable first, because
 * PrintControl casts without checking.
 */
namespace VelteVo.Printing
{
    using System.Windows.Forms;
    using System.Drawing;
    using TorraVex;

    public abstract class PrintComponentAdapter
    {
        /// <summary>
        /// Prüft ob die angegebene Controlklasse vom Adapter unterstützt wird.
        /// </summary>
        public abstract bool IsUsable(Control Ctrl);
        /// <summary>
        /// Druckt die angegebene Controlklasse
        /// </summary>
        /// <param name="PrintCtrl">Control, welches gedruckt werden soll.</param>
        /// <param name="Graph">Grafikobjekt zum Drucken.</param>
        public abstract void PrintControl(Control PrintCtrl, Graphics Graph);
    }

    public class LabelPrintAdapter : PrintComponentAdapter
    {
        public override bool IsUsable(Control Ctrl)
        {
            return Ctrl is Label;
        }

        public override void PrintControl(Control PrintCtrl, Graphics Graph)
        {
            Label ctlLbl = (Label)PrintCtrl;
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.None;
            // NoWrap and NoClip keep the text on one line and let it run past the rectangle
            // instead of being cut off.
            format.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            Drawing.ContentAlignmentToStringFormat(ctlLbl.TextAlign, format);

            // The rectangle starts at 0,0, so the text is placed relative to the graphics origin,
            // not the label's Location.
            Rectangle r = new Rectangle(0, 0, ctlLbl.Width, ctlLbl.Height);

            Brush fntBrush = new SolidBrush(ctlLbl.ForeColor);
            Graph.DrawString(ctlLbl.Text, ctlLbl.Font, fntBrush, Drawing.Rectangle2RectangleF(r), format);
            fntBrush.Dispose();
        }
    }
}
