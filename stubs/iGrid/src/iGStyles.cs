// Replacement for the TenTec.Windows.iGridLib styles, patterns, enums, event args and delegates, and for the
// TenTec.Windows UI strings holder (stubs/iGrid). Settings the grid does not draw (tree lines, row header,
// grouping, sorting, moving) are kept as plain values.
using System;
using System.Drawing;

namespace TenTec.Windows
{
    public class UIStrings
    {
        public string GroupBoxHintText { get; set; }
        public string SearchWindowLabelNext { get; set; }
        public string SearchWindowLabelPrev { get; set; }
    }
}

namespace TenTec.Windows.iGridLib
{
    /// <summary>Values match StringAlignment (Near, Far).</summary>
    public enum iGContentAlignment { MiddleLeft = 0, MiddleRight = 2 }
    public enum iGControlPaintAppearance { StyleFlat, Flat3D }
    public enum iGBorderStyle { Flat, Standard }
    public enum iGBool { NotSet, True, False }

    [Flags]
    public enum iGCustomDrawFlags { None = 0, ForegroundBefore = 1 }

    public struct iGIndent
    {
        public iGIndent(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left, Top, Right, Bottom;
    }

    public class iGCellStyle
    {
        public iGCellStyle(bool global)
        {
        }

        public iGContentAlignment TextAlign { get; set; }
        public Font Font { get; set; }
        public iGCustomDrawFlags CustomDrawFlags { get; set; }
        internal iGCellStyle Copy() => (iGCellStyle)MemberwiseClone();
    }

    public class iGCellStyleDesign : iGCellStyle
    {
        public iGCellStyleDesign() : base(true)
        {
        }

        public iGIndent ContentIndent { get; set; }
    }

    public class iGColHdrStyle
    {
        public iGColHdrStyle(bool global)
        {
        }

        public iGContentAlignment TextAlign { get; set; }
        public Font Font { get; set; }
        internal iGColHdrStyle Copy() => (iGColHdrStyle)MemberwiseClone();
    }

    public class iGColHdrStyleDesign : iGColHdrStyle
    {
        public iGColHdrStyleDesign() : base(true)
        {
        }

        public iGIndent ContentIndent { get; set; }
    }

    /// <summary>Settings a new column starts from (Cols.AddRange, and DefaultCol for Cols.Add).</summary>
    public class iGColPattern
    {
        public bool AllowGrouping { get; set; }
        public bool AllowMoving { get; set; }
        public bool AllowSizing { get; set; }
        public iGCellStyle CellStyle { get; set; }
        public iGColHdrStyle ColHdrStyle { get; set; }
        public object DefaultCellValue { get; set; }
        public object Text { get; set; }
        public int Width { get; set; } = 60;
    }

    public class iGRowPattern
    {
        public int Height { get; set; } = 18;
        public int NormalCellHeight { get; set; }
        public iGCellStyle CellStyle { get; set; }
        public bool Sortable { get; set; }
    }

    public class iGHeader
    {
        public bool AllowPress { get; set; }
        public bool DrawSystem { get; set; }
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public int Height { get; set; } = 20;
    }

    public class iGRowHeader
    {
        public int Width { get; set; }
        public Color BackColor { get; set; }
    }

    public class iGTreeLines
    {
        public Color Color { get; set; }
    }

    public delegate void iGCellClickEventHandler(object sender, iGCellClickEventArgs e);
    public delegate void iGCellMouseEnterLeaveEventHandler(object sender, iGCellMouseEnterLeaveEventArgs e);
    public delegate void iGColHdrMouseEnterLeaveEventHandler(object sender, iGColHdrMouseEnterLeaveEventArgs e);
    public delegate void iGCustomDrawCellEventHandler(object sender, iGCustomDrawCellEventArgs e);

    public class iGCellClickEventArgs : EventArgs
    {
        internal iGCellClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    public class iGCellMouseEnterLeaveEventArgs : EventArgs
    {
        internal iGCellMouseEnterLeaveEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    public class iGColHdrMouseEnterLeaveEventArgs : EventArgs
    {
        internal iGColHdrMouseEnterLeaveEventArgs(int colIndex)
        {
            ColIndex = colIndex;
        }

        public int ColIndex { get; }
    }

    public class iGCustomDrawCellEventArgs : EventArgs
    {
        internal iGCustomDrawCellEventArgs(int rowIndex, int colIndex, Rectangle bounds, Graphics graphics)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Bounds = bounds;
            Graphics = graphics;
        }

        public int RowIndex { get; }
        public int ColIndex { get; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
    }
}
