/*
 * Shows one month of an AstroDate as a week grid with year and month pickers, and raises
 * DateChanged when the date changes. Every change goes through SetDate: the Date setter, the year
 * box, the month list and a grid click. SetDate stores the date, redraws through
 * DisplayCurrentDate and then fires the event. _isUpdating is set while the redraw writes to the
 * pickers and the grid, so their change events do not feed back into SetDate.
 */
using System;
using TorraVex.Date;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace SYMEVIO.Editors
{
    public partial class AstroCalendar : UserControl
    {
        private bool _hasFirstRendered;
        private bool _isUpdating;

        private AstroDate _date;

        public AstroDate Date
        {
            get
            {
                return _date;
            }
            set
            {
                SetDate(value);
            }
        }

        public event EventHandler DateChanged;

        public AstroCalendar()
        {
            _date = AstroDate.Now;
            InitializeComponent();
            Code.symevioTools.CommitTypedValue(udYear);
            // The year range is -2999 to 2999. DisplayMonths must run before DisplayCurrentDate,
            // because setting SelectedIndex needs the twelve month entries to exist.
            udYear.Minimum = -2999;
            udYear.Maximum = 2999;
            DisplayMonths();
            if (!_hasFirstRendered)
            {
                DisplayCurrentDate();
            }
        }

        private void DisplayMonths()
        {
            // The fixed year only serves to step through the twelve months; the names come from
            // the current culture's MMMM format.
            DateTime dt = new DateTime(2000, 1, 1);
            cmbMonth.BeginUpdate();
            cmbMonth.Items.Clear();
            for (int i = 0; i < 12; i++)
            {
                cmbMonth.Items.Add(dt.ToString("MMMM"));
                dt = dt.AddMonths(1);
            }
            cmbMonth.EndUpdate();
        }

        private void SetDate(AstroDate NewDate)
        {
            _date = NewDate;
            DisplayCurrentDate();
            if (DateChanged != null)
            {
                DateChanged(this, new EventArgs());
            }
        }

        private void DisplayCurrentDate()
        {
            _hasFirstRendered = true;
            _isUpdating = true;

            udYear.Value = _date.AstroYear;
            cmbMonth.SelectedIndex = _date.Month - 1;

            Tab.Rows.Clear();

            int i = 1;
            // Starting col at 7 forces a new row on the first pass. Column c stands for DayOfWeek
            // (c+1) mod 7, so column 0 is Monday and column 6 is Sunday. i only advances when the
            // column matches the day's weekday. For example, if the 1st is a Wednesday, columns 0
            // and 1 become unselectable blanks and day 1 lands in column 2.
            int col = 7;
            iGRow NewRow = null;
            iGCell NewCell = null;
            DayOfWeek Dow = DayOfWeek.Monday;
            while (AstroDate.CheckDate(_date.AstroYear, _date.Month, i))
            {
                AstroDate CurDate = AstroDate.FromAstroDate(_date.AstroYear, _date.Month, i);
                if (col > 6)
                {
                    NewRow = Tab.Rows.Add();
                    col = 0;
                }
                int dc = col + 1;
                if (dc > 6)
                {
                    dc = 0;
                }
                Dow = (DayOfWeek)dc;
                NewCell = NewRow.Cells[col];
                if (CurDate.DayOfWeek == Dow)
                {
                    i++;
                    NewCell.Value = CurDate.Day;
                    NewCell.AuxValue = CurDate;
                    if (CurDate.Day == _date.Day)
                    {
                        NewCell.Selected = true;
                    }
                }
                else
                {
                    NewCell.Selectable = iGBool.False;
                }
                col++;
            }

            // Blanks out the remaining cells after the last day in the final row.
            for (; col < NewRow.Cells.Count; col++)
            {
                NewRow.Cells[col].Selectable = iGBool.False;
            }
            _isUpdating = false;
        }

        private void udYear_ValueChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
                return;
            int Year, Month, Day;
            Year = Convert.ToInt32(udYear.Value);
            Month = cmbMonth.SelectedIndex + 1;
            // Both year and month changes arrive here. A day missing from the new month falls back
            // to 1, for example 31 when switching to a 30-day month.
            Day = _date.Day;
            if (!AstroDate.CheckDate(Year, Month, Day))
            {
                Day = 1;          
            }
            SetDate(AstroDate.FromAstroDate(Year, Month, Day));
        }

        private void Tab_SelectionChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
                return;
            iGSelectedCellsCollection Cells = Tab.SelectedCells;
            // Only a single selected cell is acted on; its AuxValue holds the AstroDate stored
            // during the redraw.
            if (Cells.Count != 1)
                return;
            SetDate((AstroDate)Cells[0].AuxValue);
        }
    }
}
