using System;
using System.Drawing;
using TorraVex.Date;

namespace VelteVo.TimeRegionBox
{
    /// <summary>
    /// Repräsentiert einen Inhalt der TimeRegionBox
    /// </summary>
    public class TimeRegionBoxItem
    {
        /// <summary>
        /// Wählt die Verteilung der Anfangs-/Endfarben für den Auswertbalken
        /// </summary>
        public enum ColorMode : int
        {
            /// <summary>
            /// Benutzer definiert die Farben selbst. Die Größe "Value" wird nicht verwendet.
            /// </summary>
            Custom = 0,
            /// <summary>
            /// Wert=0: rot, Wert=+0,9/-0,9: grün
            /// </summary>
            RedGreen = 1,
            Blue = 2,
            Brown = 3,
            /// <summary>
            /// Füllfarbe ColBrush, Rand in derselben Farbe verblasst
            /// </summary>
            OneBrushFade = 4,
            /// <summary>
            /// Füllfarbe ColBrush (leer: keine), alle Ränder verblasst grau
            /// </summary>
            AllBordersFade = 5,
            /// <summary>
            /// ColBrush und ColPen wie bei Custom
            /// </summary>
            BrushAndPen = Custom
        }


        private TorraVex.Date.AstroDateRange _range;
        private double _value;
        /// <summary>
        /// New items use RedGreen unless ClrMode is set. Under Custom, Value is ignored for
        /// colouring.
        /// </summary>
        private ColorMode _colorMode = ColorMode.RedGreen;

        private Color _colBrush;
        private Color _colPen;
        private Color _colText = Color.Black;
        private string _text;
        private object _tag;
        private int _group;

        /// <summary>
        /// Read-only and fixed by the constructor. Build a new item to change the time range.
        /// </summary>
        public TorraVex.Date.AstroDateRange Range
        {
            get { return _range; }
        }

        /// <summary>
        /// Eine reelle Größe für die Wertigkeit dieses Elements
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Der Farbabbildungsmodus für diesen Element.
        /// </summary>
        public ColorMode ClrMode
        {
            get { return _colorMode; }
            set { _colorMode = value; 
            }
        }

        /// <summary>
        /// Die Füllfarbe des Zeitbereichs. Gerechnete Farbe bei ColorMode=RedGreen
        /// </summary>
        public Color ColBrush
        {
            get { return _colBrush; }
            set { _colBrush = value; 
            }
        }

        /// <summary>
        /// Die Außenfarbe des Zeitbereichs. Gerechnete Farbe bei ColorMode=RedGreen
        /// </summary>
        public Color ColPen
        {
            get { return _colPen; }
            set { _colPen = value; 
            }
        }

        /// <summary>
        /// Die Textfarbe. Das ist die Farbe unterhalb/links im Zeitbereich
        /// </summary>
        public Color ColText
        {
            get { return _colText; }
            set { _colText = value; 
            }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Beliebiger Anhang für dieses Element
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Gruppenelement für mehrere Auswertbalken
        /// </summary>
        public int Group
        {
            get { return _group; }
            set { _group = value; }
        }


        /// <summary>
        /// Builds its own range from Begin and End. Group stays 0.
        /// </summary>
        public TimeRegionBoxItem(AstroDate Begin, AstroDate End, double Value)
        {
            _range = new AstroDateRange(Begin, End);
            _value = Value;
            
        }

        /// <summary>
        /// Keeps the given range object, with no copy made here.
        /// </summary>
        public TimeRegionBoxItem(AstroDateRange Range, double Value)
        {
            _range = Range;
            _value = Value;
           
        }

        /// <summary>
        /// Like the constructor without Group, but places the item in a group of bars.
        /// </summary>
        public TimeRegionBoxItem(AstroDate Begin, AstroDate End, double Value, int Group)
        {
            _range = new AstroDateRange(Begin, End);
            _value = Value;
            _group = Group;
        }

        public TimeRegionBoxItem(AstroDateRange Range, double Value, int Group)
        {
            _range = Range;
            _value = Value;
            _group = Group;
        }

    }
}
