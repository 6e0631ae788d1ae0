using System;

namespace TorraVex
{
    public static class coMath
    {
        public delegate double BisectionFunction(object[] FuncVar, double X);

        /// <summary>
        /// Ermittelt über ein iteratives Verfahren die Nullstelle einer Funktion
        /// </summary>
        /// <param name="left">Unterer Suchwert</param>
        /// <param name="right">Oberer Suchwert</param>
        /// <param name="epsilon">Genauigkeit</param>
        /// <returns></returns>
        public static double BisectionMethod(double left, double right, double epsilon, int m, BisectionFunction Func, object[] FuncVar)
        {
            double x = left;
            double dif = right - left;
            // Stops when the interval is no wider than epsilon, after m steps, or when x is an
            // exact root. The sign of f(left) must differ from f(right).
            for (int g = 0; Math.Abs(dif) > epsilon && g < m && Func(FuncVar, x) != 0; g++)
            {
                // Before the first step x is left, so with m = 0 left itself is returned.
                x = (left + right) / 2;
                // Evaluates f twice per step; the root stays in whichever half keeps the sign
                // change.
                if (Func(FuncVar, left) * Func(FuncVar, x) < 0) right = x;
                else left = x;
                dif = right - left;
            }
            return x;
        }

        public static double BisectionMethod2(double left, double right, double epsilon, ref int m, BisectionFunction Func, object[] FuncVar, out double value)
        {
            double x = left;
            double dif = right - left;
            int g = 0;
            // f(left) is evaluated once and cached in eval, so each step needs only one call.
            double result = Func(FuncVar, x);
            double eval = result;
            while (Math.Abs(dif) > epsilon && g < m && result != 0)
            {
                x = (left + right) / 2;
                result = Func(FuncVar, x);
                // A sign change between left and x means the root lies in the left half.
                if ((eval > 0) ^ (result > 0)) right = x;
                else
                {
                    left = x;
                    // The new left bound carries its function value with it.
                    eval = result;
                }
                dif = right - left;
                g++;
            }
            // value is f at the returned x, and m returns the number of steps taken.
            value = result;
            m = g;
            return x;
        }

        public static int NoDivideByZero(int Dividend, int Divisor)
        {
            // A zero divisor yields 0 instead of throwing.
            if (Divisor == 0) return 0;
            return Dividend / Divisor;
        }

        public static double NoDivideByZero(double Dividend, double Divisor)
        {
            // Yields 0 instead of infinity or NaN for a zero divisor.
            if (Divisor == 0) return 0;
            return Dividend / Divisor;
        }


        /// <summary>
        /// Vergleicht zwei double Werte mit einer Fehlertoleranz.
        /// </summary>
        /// <param name="val1">Der erste Wert.</param>
        /// <param name="val2">Der zweite Wert.</param>
        /// <param name="maxDifference">Die größtmögliche Differenz.</param>
        /// <returns>True wenn val1 ungefähr gleich val2 ist (val1 +-maxDifference)</returns>
        public static bool NearlyEquals(float val1, float val2, float maxDifference)
        {
            // The bound is inclusive: a difference equal to maxDifference still counts as equal.
            return Math.Abs(val1 - val2) <= maxDifference;
        }

        public static bool NearlyEquals(double val1, double val2, double maxDifference)
        {
            return Math.Abs(val1 - val2) <= maxDifference;
        }

        public static bool NearlyEquals(decimal val1, decimal val2, decimal maxDifference)
        {
            return Math.Abs(val1 - val2) <= maxDifference;
        }

        public static bool NearlySmallerEquals(float val1, float val2, float maxDifference)
        {
            // True when val1 is below val2 or within the tolerance above it.
            return (val1 < val2) || NearlyEquals(val1, val2, maxDifference);
        }

        public static bool NearlySmallerEquals(double val1, double val2, double maxDifference)
        {
            return (val1 < val2) || NearlyEquals(val1, val2, maxDifference);
        }

        public static bool NearlySmallerEquals(decimal val1, decimal val2, decimal maxDifference)
        {
            return (val1 < val2) || NearlyEquals(val1, val2, maxDifference);
        }

        public static bool NearlyGreaterEquals(float val1, float val2, float maxDifference)
        {
            return (val1 > val2) || NearlyEquals(val1, val2, maxDifference);
        }

        public static bool NearlyGreaterEquals(double val1, double val2, double maxDifference)
        {
            return (val1 > val2) || NearlyEquals(val1, val2, maxDifference);
        }

        public static bool NearlyGreaterEquals(decimal val1, decimal val2, decimal maxDifference)
        {
            return (val1 > val2) || NearlyEquals(val1, val2, maxDifference);
        }

        public static bool NearlyNotEquals(float val1, float val2, float maxDifference)
        {
            return !NearlyEquals(val1, val2, maxDifference);
        }

        public static bool NearlyNotEquals(double val1, double val2, double maxDifference)
        {
            return !NearlyEquals(val1, val2, maxDifference);
        }

        public static bool NearlyNotEquals(decimal val1, decimal val2, decimal maxDifference)
        {
            return !NearlyEquals(val1, val2, maxDifference);
        }

        /// <summary>
        /// Compares two values of type float with a tolerant error factor.
        /// </summary>
        /// <param name="val1">First value.</param>
        /// <param name="val2">Second value.</param>
        /// <param name="maxDifference">Largest allowed difference.</param>
        /// <returns>0 wenn es sich um ungefähr denselben Wert handelt, ansonsten -1/1</returns>
        public static int NearlyCompareTo(float val1, float val2, float maxDifference)
        {
            // Values within the tolerance compare as 0, so this order need not be transitive, e.g.
            // 0, 0.6 and 1.2 with tolerance 1.
            if (Math.Abs(val1 - val2) <= maxDifference) return 0;
            if (val1 > val2) return 1;
            return -1;
        }

        /// <summary>
        /// Compares two values of type double with a tolerant error factor.
        /// </summary>
        /// <param name="val1">First value.</param>
        /// <param name="val2">Second value.</param>
        /// <param name="maxDifference">Largest allowed difference.</param>
        /// <returns>0 if nearly equal, otherwise -1/1.</returns>
        public static int NearlyCompareTo(double val1, double val2, double maxDifference)
        {
            if (Math.Abs(val1 - val2) <= maxDifference) return 0;
            if (val1 > val2) return 1;
            return -1;
        }

        /// <summary>
        /// verglcicht zwei decimal werte
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="maxDifference"></param>
        /// <returns>0 wenn es sich um ungefähr denselben Wert handelt, ansonsten -1/1</returns>
        public static int NearlyCompareTo(decimal val1, decimal val2, decimal maxDifference)
        {
            if (Math.Abs(val1 - val2) <= maxDifference) return 0;
            if (val1 > val2) return 1;
            return -1;
        }
    }
}
