using System;
using System.Collections.Generic;

namespace TorraVex
{
    /// <summary>
    /// Position auf einem 360 Grad-Ring (-180 bis +180) für ORB-Elemente (Longitude & Latitude)
    /// </summary>
    public struct orbPosition
    {
        private Degree _longitude;
        private Degree _latitude;

        public Degree Longitude
        {
            get { return _longitude; }
        }
        public Degree Latitude
        {
            get { return _latitude; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Longitude">Halbkugel Länge: Zugleich auch die Drehung um die Z-Achse (positiv im Uhrzeigersinn)</param>
        /// <param name="Latitude">Globus-World-Längengrad: Die Drehung um die Y-Achse (positiv nach Norden geneigt)</param>
        public orbPosition(Degree Longitude, Degree Latitude)
        {
            _longitude = Longitude;
            _latitude = Latitude;
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Longitude">Halbkugel Länge: Zugleich auch die Drehung um die Z-Achse (positiv im Uhrzeigersinn)</param>
        /// <param name="Latitude">Globus-World-Breitengrad: Die Drehung um die Y-Achse (positiv nach Norden geneigt)</param>
        public orbPosition(double Longitude, double Latitude)
        {
            _longitude = new Degree(Longitude);
            _latitude = new Degree(Latitude);
        }

        public override string ToString()
        {
            return this._longitude.ToWorldPositionString(true) + ", " + this._latitude.ToWorldPositionString(false);
        }
    }

    public struct orbTriangle
    {
        private orbPosition _a;
        private orbPosition _b;
        private orbPosition _c;
        public orbPosition A
        {
            get { return _a; }
        }
        public orbPosition B
        {
            get { return _b; }
        }
        public orbPosition C
        {
            get { return _c; }
        }

        public orbTriangle(orbPosition A, orbPosition B, orbPosition C)
        {
            _a = A;
            _b = B;
            _c = C;
        }
        public override string ToString()
        {
            return "A:" + _a.ToString() + ", B:" + _b.ToString() + ", C:" + _c.ToString();
        }
        public orbPosition GetCenter()
        {
            double x, y;

            //Berechnung
            double dB = this._b.Longitude.FloatDeg - this._a.Longitude.FloatDeg;
            double dC = this._c.Longitude.FloatDeg - this._a.Longitude.FloatDeg;
            if (dB > 180) dB -= 360; else if (dB < -180) dB += 360;
            if (dC > 180) dC -= 360; else if (dC < -180) dC += 360;
            x = this._a.Longitude.FloatDeg + (dB + dC) / 3;
            if (x > 180) x -= 360; else if (x < -180) x += 360;
            y = (this._a.Latitude.FloatDeg + this._b.Latitude.FloatDeg + this._c.Latitude.FloatDeg) / 3;
            
            return new orbPosition(x, y);
        }
    }

    public struct orbRange
    {
        private Degree _min;
        private Degree _max;
        private Degree _range;

        public Degree Min
        {
            get { return _min; }
        }
        public Degree Max
        {
            get { return _max; }
        }
        public Degree Range
        {
            get { return _range; }
        }
        /// <summary>
        /// When Min lies above Max, the range crosses 0°. Example: 350 to 10.
        /// </summary>
        public bool HitsZero
        {
            get { return this._min > this._max; }
        }
        public Degree Middle
        {
            // Range is the forward distance from Min, so Middle follows the arc even when it
            // crosses 0. Example: 350 to 10 gives a Middle of 0.
            get { return this._min + this._range / 2; }
        }

        /// <summary>
        /// Neues Aspekt
        /// </summary>
        /// <param name="Min">Minpunkt</param>
        /// <param name="Max">Maxpunkt</param>
        public orbRange(Degree Min, Degree Max)
        {
            this._min = Min;
            this._max = Max;

            //Berechnung
            this._range = Degree.Distance(this._min, this._max, false);
        }
        /// <summary>
        /// Neues Aspekt
        /// </summary>
        /// <param name="Min">Gradzahl Minpunkt</param>
        /// <param name="Max">Gradzahl Maxpunkt</param>
        public orbRange(double Min, double Max)
        {
            this._min = new Degree(Min);
            this._max = new Degree(Max);

            //Berechnung
            this._range = Degree.Distance(this._min, this._max, false);
        }

        public override string ToString()
        {
            return this.Min.ToString() + " - " + this.Max.ToString();
        }

        public override bool Equals(object obj)
        {
            return this._min == ((orbRange)obj)._min && this._max == ((orbRange)obj)._max;
        }

        /// <summary>
        /// True, wenn Grad Sekunde usw. gleiche Zahl besitzt
        /// </summary>
        public bool DegEquals(orbRange range)
        {
            return _min.DegEquals(range._min) && _max.DegEquals(range._max);
        }
        /// <summary>
        /// Prüft ob die Gleitpunktzahlen nahezu gleich sind
        /// </summary>
        public bool NearlyEquals(orbRange range, double maxDifference)
        {
            return _min.NearlyEquals(range._min, maxDifference) && _max.NearlyEquals(range._max, maxDifference);
        }

        /// <summary>
        /// Prüft, ob die Position im Bereich (incl. Bereichmin- & Bereichmaxpunkt) liegt
        /// </summary>
        /// <param name="Position">Position</param>
        public bool InRange(Degree Position, bool IncludeBorder)
        {
            //Berechnung
            if (IncludeBorder) 
                if (this.HitsZero)
                    return Position >= this._min || (Position.FloatDeg >= 0 && Position <= this._max);
                else
                    return Position >= this._min && Position <= this._max;
            else
                if (this.HitsZero)
                    return Position > this._min || (Position.FloatDeg >= 0 && Position < this._max);
                else
                    return Position > this._min && Position < this._max;
        }
        /// <summary>
        /// Prüft, ob der Bereich im Bereich (incl. Bereichmin- & Bereichmaxpunkt) liegt
        /// </summary>
        /// <param name="Range">Bereich</param>
        public bool InRange(orbRange Range, bool IncludeBorder)
        {
            //Berechnung
            return this.InRange(Range.Min, IncludeBorder) && this.InRange(Range.Max, IncludeBorder);
        }
    }

    /// <summary>
    /// Repräsentiert einen Kreis und verfügt über die Möglichkeit einen bestimmten Teil des Pfades zu holen
    /// </summary>
    public class orbCircle
    {
        private List<Degree> _points;

        public List<Degree> Points
        {
            get { return _points; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public orbCircle()
        {
            _points = new List<Degree>();
        }

        /// <summary>
        /// Erstellt eine Vollkommene Kopie des Kreises
        /// </summary>
        public orbCircle Copy()
        {
            orbCircle circle = new orbCircle();
            foreach (Degree point in _points)
            {
                circle._points.Add(point);
            }
            return circle;
        }

        /// <summary>
        /// Gibt zurück: in welchem Abschnitt der Kreis liegt [1-Anzahl]
        /// </summary>
        public int PositionInPartNr(Degree Position)
        {
            if (_points.Count < 2)
                return 1;
            // Each neighbouring pair of points forms one part, from its first point up to the next
            // (a point begins its part). A position that matches none of them falls into the last
            // part, which closes back to the first point.
            for (int i = 0; i < _points.Count - 1; i++)
            {
                orbRange range = new orbRange(_points[i], _points[i + 1]);
                if (range.InRange(Position, true) && Position != range.Max)
                    return i + 1;
            }
            return _points.Count;
        }
        /// <summary>
        /// Gibt zurück: ORB-Aspekt-Bereich (wird errechnet, zur Kreis-Konstruktion)
        /// </summary>
        public orbRange GetPart(int PartNr)
        {
            //Überprüfungen (und neue/defaut Werte)
            if (_points.Count < 2)
                return new orbRange(new Degree(0), new Degree(359, (byte)59, (byte)59));
            if (PartNr > _points.Count)
                return new orbRange(0, 0);
            // The last part runs from the last point back to the first, which closes the circle.
            if (PartNr == _points.Count)
                return new orbRange(_points[PartNr - 1], this._points[0]);
            //Berechnung
            return new orbRange(_points[PartNr - 1], this._points[PartNr]);
        }
    }
}
