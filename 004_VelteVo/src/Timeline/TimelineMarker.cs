using System.Collections.Generic;
using System.Drawing;
using TorraVex.Date;

namespace VelteVo.Timeline
{
    /// <summary>
    /// Marker der Timeline; Timeline.DrawMarkers zeichnet sie als senkrechte Linie durch den Frame ihres Datums.
    /// </summary>
    public class TimelineMarkerCollection : List<TimelineMarker>
    {
        /// <summary>
        /// Liefert den ersten Marker genau an diesem Datum, sonst null.
        /// </summary>
        public TimelineMarker FindMarkerByDate(AstroDate Date)
        {
            return Find(delegate(TimelineMarker m) { return m.Date == Date; });
        }

        public void RemoveMarkerByDate(AstroDate Date)
        {
            RemoveAll(delegate(TimelineMarker m) { return m.Date == Date; });
        }

        /// <summary>
        /// Entfernt alle vom Programm gesetzten Marker; die des Benutzers (Editable) bleiben.
        /// </summary>
        public void ClearNonEditableMarkers()
        {
            RemoveAll(delegate(TimelineMarker m) { return !m.Editable; });
        }
    }

    public class TimelineMarker
    {
        private AstroDate _date;
        private bool _editable;
        private Color _lineColor;

        public AstroDate Date { get { return _date; } }
        /// <summary>
        /// Vom Benutzer gesetzt und von ihm löschbar
        /// </summary>
        public bool Editable { get { return _editable; } }
        public Color LineColor { get { return _lineColor; } }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }

        public TimelineMarker(AstroDate Date, bool Editable, Color LineColor)
        {
            _date = Date;
            _editable = Editable;
            _lineColor = LineColor;
        }
    }
}
