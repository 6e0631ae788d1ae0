// Replacement for the TenTec.Windows.iGridLib object model (stubs/iGrid): columns, rows, cells and their
// collections. Each row holds one cell per column; adding a column adds a cell to every row.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace TenTec.Windows.iGridLib
{
    public class iGCol : iGColPattern
    {
        private readonly iGrid _grid;

        /// <summary>Each column gets its own copies of the pattern's styles, so alignment and fonts stay per column.</summary>
        internal iGCol(iGrid grid, iGColPattern pattern, object text, int width)
        {
            _grid = grid;
            Text = text;
            Width = width;
            CellStyle = (pattern.CellStyle ?? new iGCellStyle(true)).Copy();
            ColHdrStyle = (pattern.ColHdrStyle ?? new iGColHdrStyle(true)).Copy();
        }

        public object Tag { get; set; }
        /// <summary>Stored as given; GridTools reads it as a sizing mode, where -1 (the default of a
        /// column the code leaves alone) grows the column to fit its text.</summary>
        public int MinWidth { get; set; } = -1;
        public int X => _grid.ColX(this);
    }

    public class iGRow
    {
        internal readonly List<iGCell> CellList = new List<iGCell>();

        internal iGRow(iGrid grid)
        {
            Grid = grid;
            Height = grid.DefaultRow.Height;
            Cells = new ReadOnlyCollection<iGCell>(CellList);
            for (int i = 0; i < grid.Cols.Count; i++)
                CellList.Add(new iGCell(this));
        }

        internal iGrid Grid { get; }
        public ReadOnlyCollection<iGCell> Cells { get; }
        public int Height { get; set; }
        public int Index => Grid.Rows.IndexOf(this);

        public bool Selected
        {
            get => Grid.IsSelected(this);
            set
            {
                if (value)
                    Grid.SetSelection(this, null);
                else if (Selected)
                    Grid.SetSelection(null, null);
            }
        }
    }

    public class iGCell
    {
        internal iGCell(iGRow row)
        {
            Row = row;
        }

        internal iGRow Row { get; }
        private iGCol Col => Row.Grid.Cols[Row.Cells.IndexOf(this)];
        public object Value { get; set; }
        public object AuxValue { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public iGBool Selectable { get; set; }
        public Font EffectiveFont => Font ?? Col.CellStyle.Font ?? Row.Grid.Font;
        public Rectangle Bounds => new Rectangle(Col.X, Row.Grid.RowY(Row), Col.Width, Row.Height);

        /// <summary>Setting true selects the cell (its row in RowMode), unless Selectable is False.</summary>
        public bool Selected
        {
            get => Row.Grid.IsSelected(this);
            set
            {
                if (!value)
                {
                    if (Selected)
                        Row.Grid.SetSelection(null, null);
                }
                else if (Selectable != iGBool.False)
                    Row.Grid.SetSelection(Row, Row.Grid.RowMode ? null : this);
            }
        }
    }

    public class iGColCollection : ReadOnlyCollection<iGCol>
    {
        private readonly iGrid _grid;

        internal iGColCollection(iGrid grid) : base(new List<iGCol>())
        {
            _grid = grid;
        }

        public iGCol Add(string text) => Add(text, _grid.DefaultCol.Width);
        public iGCol Add(string text, int width) => Append(new iGCol(_grid, _grid.DefaultCol, text, width));

        public void AddRange(iGColPattern[] patterns)
        {
            foreach (iGColPattern p in patterns)
                Append(new iGCol(_grid, p, p.Text, p.Width));
        }

        private iGCol Append(iGCol col)
        {
            Items.Add(col);
            foreach (iGRow r in _grid.Rows)
                r.CellList.Add(new iGCell(r));
            _grid.Changed();
            return col;
        }

        public void Clear()
        {
            Items.Clear();
            foreach (iGRow r in _grid.Rows)
                r.CellList.Clear();
            _grid.DropSelection();
            _grid.Changed();
        }
    }

    public class iGRowCollection : ReadOnlyCollection<iGRow>
    {
        private readonly iGrid _grid;

        internal iGRowCollection(iGrid grid) : base(new List<iGRow>())
        {
            _grid = grid;
        }

        public iGRow Add() => Insert(Count);

        public iGRow Insert(int index)
        {
            var row = new iGRow(_grid);
            Items.Insert(index, row);
            _grid.Changed();
            return row;
        }

        /// <summary>Drops the selection without raising SelectionChanged.</summary>
        public void Clear()
        {
            Items.Clear();
            _grid.DropSelection();
            _grid.Changed();
        }
    }

    public class iGCellCollection
    {
        private readonly iGrid _grid;

        internal iGCellCollection(iGrid grid)
        {
            _grid = grid;
        }

        public iGCell this[int rowIndex, int colIndex] => _grid.Rows[rowIndex].Cells[colIndex];
    }

    public class iGSelectedCellsCollection : ReadOnlyCollection<iGCell>
    {
        internal iGSelectedCellsCollection(IList<iGCell> cells) : base(cells)
        {
        }
    }
}
