// Replacement for Infragistics.Win.UltraWinEditors.UltraTrackBar (stubs/Infragistics): a WinForms TrackBar
// with the Infragistics names of its range and start value; tick mark settings are accepted only.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTrackBar : TrackBar
    {
        public int MinValue { get { return Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return Maximum; } set { Maximum = value; } }
        public object ValueObject { get { return Value; } set { Value = Convert.ToInt32(value); } }
        public TickmarkSettings TickmarkSettingsMajor { get; } = new TickmarkSettings();
        public TickmarkSettings TickmarkSettingsMinor { get; } = new TickmarkSettings();
    }

    public class TickmarkSettings
    {
        public int Frequency { get; set; }
    }
}
