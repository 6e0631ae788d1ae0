/*
 * Edits a signed hour offset using a sign combo box and hour and minute spinners, and exposes it
 * as decimal hours, as a TimeSpan or as formatted text. Reading combines the controls as sign ×
 * (hours + minutes / 60). Writing goes through SetTime, which stores the sign in the combo box and
 * the absolute hours and minutes in the spinners.
 */
using System;
using System.Windows.Forms;
using TorraVex;

namespace SYMEVIO.Controls
{
    public partial class TimeZoneUC : UserControl
    {
        /// <summary>
        /// Index 0 ("+") gives 1. Any other index gives -1, including -1 when nothing is selected.
        /// </summary>
        private int PlusMinus
        {
            get
            {
                int PlusMinus = 1;
                if (cmbPlusMinus.SelectedIndex != 0) PlusMinus = -1;
                return PlusMinus;
            }
        }

        public float TimeDecimal
        {
            get
            {
                // Example: "-" with 5 hours and 30 minutes gives -1 × (5 + 30 / 60) = -5.5.
                return (PlusMinus * (Convert.ToSingle(nudHours.Value)
                                     + Convert.ToSingle(nudMinutes.Value) / 60));
            }

            set
            {
                SetTime(value);
            }
        }

        public TimeSpan Time
        {
            get
            {
                // Built from TimeDecimal, so the result never holds seconds.
                return TimeSpan.FromHours(TimeDecimal);
            }
            set
            {
                SetTime(value);
            }
        }

        public string TimeString
        {
            get
            {
                return DateTimeFct.HoursToFormattedText(Time, DateTimeFct.HoursToFormattedTextType.Standard);
            }
        }


        public TimeZoneUC()
        {
            InitializeComponent();
            Code.symevioTools.CommitTypedValue(nudHours, nudMinutes);
            // Selects "+" so the sign is positive until a value is set.
            cmbPlusMinus.SelectedIndex = 0;
        }


        private void SetTime(float NewTime)
        {
            // The float is read as hours. For example, -5.5 becomes -05:30 before it is split into
            // sign, hours and minutes.
            SetTime(TimeSpan.FromHours(NewTime));
        }

        private void SetTime(TimeSpan NewTime)
        {
            // Zero counts as positive and selects "+".
            if (NewTime.TotalHours >= 0)
                cmbPlusMinus.SelectedIndex = 0;
            else
                cmbPlusMinus.SelectedIndex = 1;

            // The sign now lives in the combo box, so Hours and Minutes must be non-negative;
            // seconds are dropped, and nudHours.Maximum is raised when the offset's hours exceed it
            // so the Value setter accepts them.
            NewTime = NewTime.Duration();

            if (NewTime.Hours > nudHours.Maximum) nudHours.Maximum = NewTime.Hours;
            nudHours.Value = NewTime.Hours;
            nudMinutes.Value = NewTime.Minutes;
        }
    }
}
