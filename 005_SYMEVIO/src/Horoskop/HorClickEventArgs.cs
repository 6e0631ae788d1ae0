/*
 * Immutable event data for a mouse click on a chart: the pixel position, the bhava and raashi
 * numbers both as passed and rotated, whether the click lies over a raashi, the UI object hit and
 * the mouse button. The constructor sets every value once, and the properties only read them back.
 */
#region

using System;
using System.Windows.Forms;
using SYMEVIOCore;

#endregion

namespace SYMEVIO.Horoskop
{
    public class HorClickEventArgs : EventArgs
    {
        /// <summary>
        /// The initial 0 in these two fields never survives, because the constructor overwrites
        /// both, possibly with null.
        /// </summary>
        private int? _bhavaNr = 0;
        private int? _raashiNr = 0;
        private dalvinorUIObject _pObject;
        private int? _rotatedBhavaNr;
        private int? _rotatedRaashiNr;
        private bool _isOverRaashi = false;
        private int _x;
        private int _y;
        private MouseButtons _mouse;

        public dalvinorUIObject PObject
        {
            get
            {
                return _pObject;
            }
        }


        public int? BhavaNr
        {
            get
            {
                return _bhavaNr;
            }
        }

        public int? RaashiNr
        {
            get
            {
                return _raashiNr;
            }
        }

        /// <summary>
        /// Named RotatedBhava, but it returns the value passed to the constructor as
        /// RotatedBhavaNr.
        /// </summary>
        public int? RotatedBhava
        {
            get
            {
                return _rotatedBhavaNr;
            }
        }

        public int? RotatedRaashiNr
        {
            get
            {
                return _rotatedRaashiNr;
            }
        }

        public bool IsOverRaashi
        {
            get
            {
                return _isOverRaashi;
            }
        }

        public int X
        {
            get
            {
                return _x;
            }
        }

        public int Y
        {
            get
            {
                return _y;
            }
        }


        public MouseButtons Mouse
        {
            get
            {
                return _mouse;
            }
        }


        /// <summary>
        /// Stores each argument exactly as given, with no range or null checks, so any numbers and
        /// nulls reach handlers unchanged.
        /// </summary>
        public HorClickEventArgs(int X, int Y, int? BhavaNr, int? RaashiNr, int? RotatedBhavaNr, int? RotatedRaashiNr, bool IsOverRaashi, dalvinorUIObject PObject, MouseButtons Mouse)
        {
            this._x = X;
            this._y = Y;

            this._bhavaNr = BhavaNr;
            this._raashiNr = RaashiNr;
            this._rotatedBhavaNr = RotatedBhavaNr;
            this._rotatedRaashiNr = RotatedRaashiNr;
            this._isOverRaashi = IsOverRaashi;

            this._pObject = PObject;
            this._mouse = Mouse;
        }
    }
}
