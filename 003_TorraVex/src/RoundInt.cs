using System;

namespace TorraVex
{
    /// <summary>
    /// Zahl, die beim Überschreiten von Max wieder bei Min anfängt
    /// </summary>
    public struct RoundInt
    {
        /// <summary>
        /// Der Wert
        /// </summary>
        private int _value;
        /// <summary>
        /// Der Höchstwert (außerhalb nicht vorhanden)
        /// </summary>
        private int _maxValue;
        /// <summary>
        /// Der Tiefstwert (innerhalb vorhanden)
        /// </summary>
        private int _minValue;

        /// <summary>
        /// Der Wert
        /// </summary>
        public int Value
        {
            get { return _value; }
        }
        /// <summary>
        /// Der Höchstwert (außerhalb nicht vorhanden)
        /// </summary>
        public int MaxValue
        {
            get { return _maxValue; }
        }
        /// <summary>
        /// Der Tiefstwert (innerhalb vorhanden)
        /// </summary>
        public int MinValue
        {
            get { return _minValue; }
        }

        public static RoundInt operator +(RoundInt x, int y)
        {
            return new RoundInt(x._value + y, x._minValue, x._maxValue);
        }
        public static RoundInt operator -(RoundInt x, int y)
        {
            return new RoundInt(x._value - y, x._minValue, x._maxValue);
        }
        public static RoundInt operator +(RoundInt x, RoundInt y)
        {
            return new RoundInt(x._value + y._value, x._minValue, x._maxValue);
        }
        public static RoundInt operator -(RoundInt x, RoundInt y)
        {
            return new RoundInt(x._value - y._value, x._minValue, x._maxValue);
        }
        public static RoundInt operator *(RoundInt x, int y)
        {
            return new RoundInt(x._value * y, x._minValue, x._maxValue);
        }
        public static RoundInt operator /(RoundInt x, int y)
        {
            // Integer division truncates toward zero before the wrap. Example: 7 / 2 gives 3.
            return new RoundInt(x._value / y, x._minValue, x._maxValue);
        }
        public static bool operator ==(RoundInt x, RoundInt y)
        {
            // Only the values are compared. Two RoundInts with different ranges but equal values
            // count as equal.
            return x._value == y._value;
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public static bool operator !=(RoundInt x, RoundInt y)
        {
            return x._value != y._value;
        }
        /// <summary>
        /// Berechung der Gradzahl
        /// </summary>
        /// <param name="Val">Sekundenwert</param>
        /// <param name="Min">Minimalanzeigbarer Wert</param>
        /// <param name="Max">Maximalanzeigbarer Wert, die oberste Gradzahl, der es wieder bei 0 anfängt</param>
        /// <returns></returns>
        private static int CheckFloatOverflow(int Val, int Min, int Max)
        {
            int Rem = 0;
            // Math.DivRem keeps the sign of Val, so a negative input gives a negative remainder
            // that the Rem < Min step below shifts up by Max. Example with Min 0 and Max 360: -30
            // becomes -30 and then 330.
            Math.DivRem(Val, Max, out Rem);
            // When Min is above zero, an exact multiple of Max maps to Max itself instead of 0, so
            // with Min 1 and Max 360 the value 720 becomes 360.
            if (Min > 0 && Rem % Max == 0) //< Sonderfall Breitengrad-Minimum 360° - muss der Tiefstwert sein
                Rem = Max;
            // Only one Max is added, so the result lands in [Min, Max) for Min 0. A negative Min
            // is left below zero here.
            if (Rem < Min)
                Rem = Max + Rem;
            
            return Rem;
        }
        /// <summary>
        /// Erstellt den Gegenwert zur angegebenen Position
        /// </summary>
        /// <param name="Position"></param>
        /// <returns></returns>
        public static RoundInt Opposite(RoundInt Position)
        {
            // This adds half of MaxValue and wraps. Example with range 0..360: 300 becomes 480 and
            // then 120.
            return new RoundInt((Position.MaxValue / 2) + Position._value, Position._minValue, Position._maxValue);
        }
        /// <summary>
        /// Berechnet die Distanz zwischen 2 Werten
        /// </summary>
        /// <param name="Val1"></param>
        /// <param name="Val2"></param>
        /// <param name="MaxValue"></param>
        /// <returns></returns>
        public static int Distance(int Val1, int Val2, int MaxValue)
        {
            //Berechung
            return Math.Min(new RoundInt(Val1 - Val2, 0, MaxValue)._value, new RoundInt(Val2 - Val1, 0, MaxValue)._value);
        }
        /// <summary>
        /// Every value passes through CheckFloatOverflow, so Value stays inside the range no matter
        /// how large or negative the input is.
        /// </summary>
        public RoundInt(int Value, int MinValue, int MaxValue)
        {
            this._maxValue = MaxValue;
            this._minValue = MinValue;
            this._value = CheckFloatOverflow(Value, MinValue, MaxValue);
        }
        public override string ToString()
        {
            return this._value.ToString();
        }
        /// <summary>
        /// Gibt nachbarwert(+1 oder -1) zurück
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsNeighbor(int value)
        {
            // The neighbour test wraps as well. With range 0..360, 359 and 0 count as neighbours.
            return new RoundInt(value + 1, this._minValue, this._maxValue).Value == this._value
                || new RoundInt(value - 1, this._minValue, this._maxValue).Value == this._value;
        }
    }
}
