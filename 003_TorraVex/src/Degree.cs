using System;
using System.Collections.Generic;

namespace TorraVex
{
    /// <summary>
    /// Repräsentiert ein Gradzahl mit Bruchrest und stellt die Grundrechenarten, Vergleichswerte und Regeln für Gradzahlen zur Verfügung.
    /// </summary>
    public struct Degree :
        IComparable //< Macht es möglich mit Degree-Variablen zu sortieren
    {
        /// <summary>
        /// Das Maximum der möglichen Gradzahl
        /// </summary>
        public const int MaxDegree = 360;
        /// <summary>
        /// Das Maximum des Minutenwertes
        /// </summary>
        public const int MaxMinute = 60;
        /// <summary>
        /// Das Maximum des Sekundenwertes
        /// </summary>
        public const int MaxSecond = 60;
        /// <summary>
        /// Gibt zurück: Die Gradzahl ohne Bruchteil
        /// </summary>
        private int _deg;
        /// <summary>
        /// Gibt zurück: Der ganzzahlige Minutenwert, ohne Bruchteil (MaxMinute = MaxWert)
        /// </summary>
        private int _min;
        /// <summary>
        /// Gibt zurück: Der ganzzahlige Sekundenwert, ohne Bruchteil (MaxSecond = MaxWert)
        /// </summary>
        private int _sec;
        /// <summary>
        /// Gibt zurück: Die Gradzahl mit Bruchteil (MaxDegree = no0
        /// </summary>
        private double _floatDeg;

        /// <summary>
        /// Gibt zurück: Die Gradzahl ohne Bruchteil
        /// </summary>
        public int Deg
        {
            get { return this._deg; }
        }
        /// <summary>
        /// Gibt zurück: Der ganzzahlige Minutenwert, ohne Bruchteil (MaxMinute = MaxWert)
        /// </summary>
        public int Min
        {
            get { return this._min; }
        }
        /// <summary>
        /// Gibt zurück: Der ganzzahlige Sekundenwert, ohne Bruchteil (MaxSecond = MaxWert)
        /// </summary>
        public int Sec
        {
            get { return this._sec; }
        }
        /// <summary>
        /// Gibt zurück: Die Gradzahl mit Bruchteil (MaxDegree = no0
        /// </summary>
        public double FloatDeg
        {
            get { return this._floatDeg; }
        }
        /// <summary>
        /// Umweltbezogene Gradzahl im Gegensatz zur internen, +180 & -180 werden zu 0
        /// </summary>
        public double WorldFloatDeg
        {
            get
            {
                // Values above 180 are shown as negative world values. Example: 270 becomes -90.
                // Exactly 180 stays at +180.
                if (this._floatDeg > 180)
                    return this._floatDeg - MaxDegree;
                return this._floatDeg;
            }
        }
        /// <summary>
        /// Der Rest nach der Division von 30 (Bruch)
        /// </summary>
        public Degree RemainderFrom30
        {
            get { return new Degree(this.FloatDeg % 30); }
        }
        /// <summary>
        /// Das 30-Grad-Abschnitt-Ergebnis.
        /// </summary>
        public int SegmentFrom30Part
        {
            // Segments are numbered from 1. Example: 45° lies in segment 2 of 30°.
            get { return Convert.ToInt32(Math.Floor(this.FloatDeg / 30)) + 1; }
        }
        /// <summary>
        /// Gibt die tatsächliche Gradzahl des 30-Grad-Abschnittes zurück.
        /// </summary>
        public Degree DegFrom30Part
        {
            // This gives the start of the 30° segment. Example: 45° gives 30°.
            get { return new Degree(Math.Floor(this.FloatDeg / 30) * 30); }
        }
        /// <summary>
        /// Der Rest nach der Division von 12 (Bruch)
        /// </summary>
        public Degree RemainderFrom12
        {
            get { return new Degree(this.FloatDeg % 12); }
        }
        /// <summary>
        /// Das 12-Grad-Abschnitt-Ergebnis.
        /// </summary>
        public int SegmentFrom12Part
        {
            get { return Convert.ToInt32(Math.Floor(this.FloatDeg / 12)) + 1; }
        }
        /// <summary>
        /// Gibt die tatsächliche Gradzahl des 12-Grad-Abschnittes zurück.
        /// </summary>
        public Degree DegFrom12Part
        {
            get { return new Degree(Math.Floor(this.FloatDeg / 12) * 12); }
        }

        public static Degree operator +(Degree x, Degree y)
        {
            return new Degree(x._floatDeg + y._floatDeg);
        }
        public static Degree operator +(Degree x, double y)
        {
            return new Degree(x._floatDeg + y);
        }
        public static Degree operator -(Degree x, Degree y)
        {
            return new Degree(x._floatDeg - y._floatDeg);
        }
        public static Degree operator -(Degree x, double y)
        {
            return new Degree(x._floatDeg - y);
        }
        public static Degree operator *(Degree x, int y)
        {
            return new Degree(x._floatDeg * y);
        }
        public static Degree operator *(Degree x, double y)
        {
            return new Degree(x._floatDeg * y);
        }
        public static Degree operator /(Degree x, int y)
        {
            return new Degree(x._floatDeg / y);
        }
        public static Degree operator /(Degree x, double y)
        {
            return new Degree(x._floatDeg / y);
        }
        public static Degree operator *(Degree x, Degree y)
        {
            return new Degree(x._floatDeg * y._floatDeg);
        }
        public static Degree operator /(Degree x, Degree y)
        {
            return new Degree(x._floatDeg / y._floatDeg);
        }
        public static bool operator >(Degree x, Degree y)
        {
            return x._floatDeg > y._floatDeg;
        }
        public static bool operator <(Degree x, Degree y)
        {
            return x._floatDeg < y._floatDeg;
        }
        public static bool operator ==(Degree x, Degree y)
        {
            // This is exact floating-point equality. Use DegEquals or NearlyEquals to compare
            // after rounding.
            return x._floatDeg == y._floatDeg;
        }
        public int CompareTo(object x)
        {
            return this._floatDeg.CompareTo(((Degree)x)._floatDeg);
        }
        /// <summary>
        /// Prüft ob die Gleitpunktzahlen gleichmäßig sind
        /// </summary>
        public bool DegEquals(Degree x)
        {
            return this._deg == x._deg && this._min == x._min && this._sec == x._sec;
        }
        /// <summary>
        /// Prüft ob die Gleitpunktzahlen nahezu gleich sind
        /// </summary>
        public bool NearlyEquals(Degree x, double maxDifference)
        {
            return coMath.NearlyEquals(this._floatDeg, x._floatDeg, maxDifference);
        }

        public override bool Equals(object obj)
        {
            // The cast throws an exception if obj is not a Degree.
            return this._floatDeg == ((Degree)obj)._floatDeg;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public static bool operator !=(Degree x, Degree y)
        {
            return x._floatDeg != y._floatDeg;
        }
        public static bool operator <=(Degree x, Degree y)
        {
            return x._floatDeg <= y._floatDeg;
        }
        public static bool operator >=(Degree x, Degree y)
        {
            return x._floatDeg >= y._floatDeg;
        }
        public static bool DegEquals(Degree x, Degree y)
        {
            return x._deg == y._deg && x._min == y._min && x._sec == y._sec;
        }

        /// <summary>
        /// Überprüfung ob das Gradmaximum von MaxDegree = 0 überschritten wurde
        /// </summary>
        private static double CheckFloatOverflow(double val)
        {
            // An input of exactly plus or minus 360 maps straight to 0, so 360 is never stored.
            if (Math.Abs(val) == MaxDegree)
            {
                val = 0;
            }
            else
            if (Math.Abs(val) > MaxDegree)
            {
                // The cast truncates, so this subtracts whole turns and keeps the sign. Example:
                // -725 becomes -5, and the negative branch below then makes it 355.
                int Sign = (int)val / MaxDegree;
                val -= Sign * MaxDegree;
            }
            //Berechnung
            if (val < 0)
                val = MaxDegree + val;
            return val;
        }
        /// <summary>
        /// Berechnung aus der Gliederung in Grad, Minute & Sekunde in die Gleitkommazahl
        /// </summary>
        private static double CalcFloatDegFromDeg(int deg, int min, int sec)
        {
            double d = deg;
            double m = min;
            double s = sec;
            // The sign is taken from deg alone, and min and sec are always added to the absolute
            // degree. Example: -10° 30' gives -10.5, which then wraps to 349.5.
            double val = Math.Abs(d) + m / 60 + s / 3600;
            if (deg < 0)
                val = -val;
            return CheckFloatOverflow(val);
        }
        /// <summary>
        /// Berechnung aus der Gleitkommazahl in die Gliederung in Grad, Minute & Sekunde
        /// </summary>
        /// <param name="val">Gleitkommazahl Grad Bruch enthält</param>
        /// <param name="deg">Gradzahl</param>
        /// <param name="min">Minutenwert</param>
        /// <param name="sec">Sekundenwert</param>
        private static void CalcDegFromFloatDeg(double val, out int deg, out int min, out int sec)
        {
            //Gradzahl abschneiden
            deg = Convert.ToInt32(Math.Truncate(val));
            //Übrige Minuten entnehmen
            double minVal = Math.Abs((val - deg) * 60);
            //Minutenzahl abschneiden
            min = Convert.ToInt32(Math.Truncate(minVal));
            //Übrige Sekunden entnehmen
            double secVal = (minVal - min) * 60;
            //Sekunden auf die vollen Sekunden runden (wegen ungenauigkeit in der Division bzw. Gleitpunktarithmetik)
            sec = Convert.ToInt32(Math.Round(secVal));
            //Überlauf behandeln
            if (sec >= MaxSecond)
            {
                sec = 0;
                min++;
                if (min >= MaxMinute)
                {
                    min = 0;
                    deg += Math.Sign(val);
                    // Überlauf behandeln
                    if (deg > MaxDegree)
                        deg -= MaxDegree;
                    else
                        if (deg < -MaxDegree)
                            deg += MaxDegree;
                }
            }
            // A carry can reach 360, so the degree is reset to 0 to keep the same wrap rule as
            // _floatDeg.
            if(deg == MaxDegree)
                deg = 0;
        }
        /// <summary>
        /// Berechnng der Abstandes zwischen 2 Positionen
        /// </summary>
        /// <param name="Position1"></param>
        /// <param name="Position2"></param>
        /// <param name="Shortest">Wenn true: der Absolute Wert (also die höchste Distanz ist 180) wird genommen</param>
        /// <returns></returns>
        public static Degree Distance(Degree Position1, Degree Position2, bool Shortest)
        {
            //Berechnung
            if (!Shortest)
                return Position2 - Position1;
            // Both differences are already wrapped into [0, 360), so the smaller one is the short
            // way round and is never above 180. Example: 10 and 350 give 20.
            Degree d1 = Position1 - Position2;
            Degree d2 = Position2 - Position1;
            if (d1 < d2)
                return d1;
            return d2;
        }
        /// <summary>
        /// Berechnet den Kurzen abstand von 2 Positionen und erstellt für diese die Halbsumme
        /// </summary>
        /// <param name="Position1"></param>
        /// <param name="Position2"></param>
        /// <returns></returns>
        public static Degree Halbsumme(Degree Position1, Degree Position2)
        {
            //Berechnung
            Degree Sum = new Degree((Position1.FloatDeg + Position2.FloatDeg) / 2);
            // The plain average of 350 and 10 is 180, which is the far side. In that case the mean
            // is flipped to its opposite, 0, so it lies on the short arc.
            if (Distance(Position1, Sum, true) > Distance(Position1, Position2, true)) //< Bypass [Berechtigung: Wird immer(Überprüft) gebraucht. Fälle wie bei 0/180-Grad -/+]
                Sum = Opposite(Sum);
            return Sum;
        }
        /// <summary>
        /// This measures forward (increasing) distance from Reference. Example: from 350 to 10
        /// gives 20, and from 10 to 350 gives 340.
        /// </summary>
        public static Degree ClockDistance(Degree Reference, Degree NextPosition)
        {
            //Berechnung
            if (Reference == NextPosition)
                return new Degree(0);
            else
                if (Reference < NextPosition)
                    return NextPosition - Reference;
                else
                    return new Degree(MaxDegree - Reference.FloatDeg + NextPosition.FloatDeg);
        }
        /// <summary>
        /// This mirrors ClockDistance in the decreasing direction. Example: from 10 to 350 gives
        /// 20.
        /// </summary>
        public static Degree ClockReverseDistance(Degree Reference, Degree NextPosition)
        {
            //Berechnung
            if (Reference == NextPosition)
                return new Degree(0);
            else
                if (Reference > NextPosition)
                    return Reference - NextPosition;
                else
                    return new Degree(MaxDegree - NextPosition.FloatDeg + Reference.FloatDeg);
        }
        /// <summary>
        /// Berechnng der Abstandes zwischen 2 Positionen (Ergebnis kann auch negativ sein)
        /// </summary>
        /// <param name="Position1"></param>
        /// <param name="Position2"></param>
        /// <returns></returns>
        public static double SignedDistance(Degree Position1, Degree Position2)
        {
            //Berechnung
            Degree d1 = Position1 - Position2;
            Degree d2 = Position2 - Position1;
            // A result is negative when Position2 is reached by going down from Position1.
            // Example: Position1 10 and Position2 350 give -20, while Position1 350 and Position2
            // 10 give 20.
            if (d1 < d2)
                return d1.FloatDeg;
            return -d2.FloatDeg;
        }
        /// <summary>
        /// Erstellt den Gegenwert zur angegebenen Position (Differenz um 180 Grad)
        /// </summary>
        /// <param name="Position"></param>
        /// <returns></returns>
        public static Degree Opposite(Degree Position)
        {
            return new Degree(180 + Position._floatDeg);
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Deg">Gradzahl</param>
        /// <param name="Min">Minutenzähler</param>
        /// <param name="Sec">Sekundenzähler</param>
        public Degree(int Deg, byte Min, byte Sec)
        {
            //Berechnung
            this._floatDeg = Degree.CalcFloatDegFromDeg(Deg, Min, Sec);
            Degree.CalcDegFromFloatDeg(this._floatDeg, out this._deg, out this._min, out this._sec);
        }
        /// <summary>
        /// Konstruktor - Erstellt Gradzahl anhand einer Gleitkommazahl
        /// </summary>
        /// <param name="FDegree"></param>
        public Degree(double FDegree)
        {
            //Berechnung
            this._floatDeg = Degree.CheckFloatOverflow(FDegree);
            Degree.CalcDegFromFloatDeg(this._floatDeg, out this._deg, out this._min, out this._sec);
        }
        /// <summary>
        /// Erstellt eine neue Gradzahl anhand eines aus der Datenbank geladenen Stings
        /// </summary>
        /// <param name="Data">Der Gespeicherte String</param>
        /// <returns></returns>
        public static Degree FromDataString(string Data)
        {
            // Calling Value here throws an exception when the string does not yield a number.
            return new Degree(Conv.ToNullDouble(Data).Value);
        }
        /// <summary>
        /// Macht aus einem String eine Gradzahl. String muss wie folgt aufgebaut sein: "<Grad>° <Minute>' <Sekunde>''"
        /// (Grad = ganze Zahl von -360 bis 360, Minute = 0-59, Sekunde = 0-59)
        /// z.B.: 270° 32' 10''
        /// </summary>
        /// <param name="Deg"></param>
        /// <returns></returns>
        public static Degree Parse(string Deg)
        {
            // Parse requires a space after the ° and ' signs. Parse2 does not.
            int a = Deg.IndexOf("° ");
            int b = Deg.IndexOf("' ");
            int c = Deg.IndexOf("''");
            // The '' marker also contains the ' sign, but the "' " search needs the space, so the
            // two are not confused.
            if (a < 0 || b < 0 || b < a || c < 0 || c < b)
                throw new Exception("Degree: Ungültiges Format!");
            string degString = Deg.Substring(0, a).Trim();
            string minString = Deg.Substring(a + 2, b - (a + 2)).Trim();
            string secString = Deg.Substring(b + 2, c - (b + 2)).Trim();
            if (!Conv.IsIntegerInRange(degString, -360, 360) || !Conv.IsIntegerInRange(minString, 0, 59) || !Conv.IsIntegerInRange(secString, 0, 59))
                throw new Exception("Degree: Ungültiges Format!");
            // The values have been range-checked, so the byte conversion cannot overflow.
            return new Degree(Convert.ToInt32(degString), Convert.ToByte(minString), Convert.ToByte(secString));
        }
        /// <summary>
        /// Macht aus einem String eine Gradzahl. String muss wie folgt aufgebaut sein: "<Grad>° <Minute>' <Sekunde>''".
        /// Wird anders gelesen wie die kurze Parse-Funktion.
        /// (Grad = ganze Zahl von -360 bis 360, Minute = 0-59, Sekunde = 0-59)
        /// z.B.: 270° 32' 10''
        /// </summary>
        /// <param name="Deg"></param>
        /// <returns></returns>
        public static Degree Parse2(string Deg)
        {
            int a = Deg.IndexOf("°");
            // Here the first ' can be found before the '' marker. The string is cut step by step
            // below so that each part is searched only after the previous marker.
            int b = Deg.IndexOf("'");
            int c = Deg.IndexOf("''");
            if (a < 0 || b < 0 || b < a || c < 0 || c < b)
                throw new Exception("Degree: Ungültiges Format!");
            string degString = Deg.Substring(0, a).Trim();
            Deg = Deg.Remove(0, a + 1).Trim();
            b = Deg.IndexOf("'");
            string minString = Deg.Substring(0, b).Trim();
            Deg = Deg.Remove(0, b + 1).Trim();
            c = Deg.IndexOf("''");
            string secString = Deg.Substring(0, c).Trim();
            if (!Conv.IsIntegerInRange(degString, -360, 360) || !Conv.IsIntegerInRange(minString, 0, 59) || !Conv.IsIntegerInRange(secString, 0, 59))
                throw new Exception("Degree: Ungültiges Format!");
            return new Degree(Convert.ToInt32(degString), Convert.ToByte(minString), Convert.ToByte(secString));
        }
        /// <summary>
        /// Berechnung des "Restes" wenn die Gradzahl durch den Abschnitt nicht glatt teilbar ist.
        /// </summary>
        /// <param name="Segment">Gradzahl des Abschnittes im 360-Grad-Kreis, z.B. 30, 45 Grad, usw.</param>
        public Degree RemainderFromXDegree(Degree Segment)
        {
            return this.RemainderFromXDegree(Segment.FloatDeg);
        }
        /// <summary>
        /// Berechnung des "Restes" wenn die Gradzahl durch den Abschnitt nicht glatt teilbar ist.
        /// </summary>
        /// <param name="Segment">Gradzahl des Abschnittes im 360-Grad-Kreis, z.B. 30, 45 Grad, usw.</param>
        public Degree RemainderFromXDegree(double Segment)
        {
            return new Degree(this.FloatDeg % Segment);
        }
        /// <summary>
        /// Gibt das Ergebnis der Abschnitt-basierten Gradzahl zurück.
        /// </summary>
        /// <param name="Segment">Gradzahl des Abschnittes im 360-Grad-Kreis, z.B. 30, 45 Grad, usw.</param>
        public int SegmentFromXDegreePart(Degree Segment)
        {
            return this.SegmentFromXDegreePart(Segment.FloatDeg);
        }
        /// <summary>
        /// Gibt das Ergebnis der Abschnitt-basierten Gradzahl zurück.
        /// </summary>
        /// <param name="Segment">Gradzahl des Abschnittes im 360-Grad-Kreis, z.B. 30, 45 Grad, usw.</param>
        public int SegmentFromXDegreePart(double Segment)
        {
            return Convert.ToInt32(Math.Floor(this.FloatDeg / Segment)) + 1;
        }
        /// <summary>
        /// Gibt die tatsächliche Gradzahl des Abschnittesart-Abschnittes zurück.
        /// </summary>
        /// <param name="Segment">Gradzahl des Abschnittes im 360-Grad-Kreis, z.B. 30, 45 Grad, usw.</param>
        public Degree DegFromXDegreePart(Degree Segment)
        {
            return this.DegFromXDegreePart(Segment.FloatDeg);
        }
        /// <summary>
        /// Gibt die tatsächliche Gradzahl des Abschnittesart-Abschnittes zurück.
        /// </summary>
        /// <param name="Segment">Gradzahl des Abschnittes im 360-Grad-Kreis, z.B. 30, 45 Grad, usw.</param>
        public Degree DegFromXDegreePart(double Segment)
        {
            return new Degree(Math.Floor(this.FloatDeg / Segment) * Segment);
        }
        /// <summary>
        /// Gradzahl umweltbezogen (+180 & -180 als 0) in Drei integer geschrieben
        /// </summary>
        /// <param name="Deg"></param>
        /// <param name="Min"></param>
        /// <param name="Sec"></param>
        public void GetWorldFormat(out int Deg, out int Min, out int Sec)
        {
            // The world format folds values into (-180, 180] before they are split into degree,
            // minute and second.
            if (this._floatDeg > 180)
                Degree.CalcDegFromFloatDeg(this._floatDeg - MaxDegree, out Deg, out Min, out Sec);
            else
                Degree.CalcDegFromFloatDeg(this._floatDeg, out Deg, out Min, out Sec);
        }

        public override string ToString()
        {
            return this._deg + "°" + this._min.ToString("00") + "'" + this._sec.ToString("00") + "''";
        }
        /// <summary>
        /// Konvertiert die Gradzahl in einen umweltbezogenen String (+180 & -180 als 0)
        /// </summary>
        public string ToWorldString()
        {
            int d, m, s;
            GetWorldFormat(out d, out m, out s);
            return (d == 0 && this.WorldFloatDeg < 0 ? "-" : "") + d + "°" + m.ToString("00") + "'" + s.ToString("00") + "''";
        }
        /// <summary>
        /// Konvertiert einen umweltbezogenen String (+180 & -180 als 0), mit & - Zeichen am ende (N, S, W, E) (W & E werden tatsächlich benutzt, N & S allerdings nicht)
        /// zur bearbeitung in der Datenbank
        /// </summary>
        public string ToWorldPositionString(bool IsLongitude)
        {
            int d, m, s;
            string ret;
            GetWorldFormat(out d, out m, out s);
            ret = Math.Abs(d) + "°" + m.ToString("00") + "'" + s.ToString("00") + "''";
            if (IsLongitude)
            {
                if (WorldFloatDeg > 0)
                    return ret + " W";
                else
                    return ret + " E";
            }
            else
            {
                if (WorldFloatDeg > 0)
                    return ret + " N";
                else
                    return ret + " S";
            }
        }
        /// <summary>
        /// Konvertiert die Gradzahl in einen String zum speichern in der Datenbank
        /// </summary>
        public string ToDataString()
        {
            // The value is stored with 6 decimal places, which is the precision that
            // FromDataString reads back.
            return Conv.DoubleToString(this._floatDeg, 6);
        }
    }
}
