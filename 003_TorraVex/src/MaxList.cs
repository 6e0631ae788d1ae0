/*
 * Keeps at most MaxCount values in a fixed array, ordered by a handler that chooses which of two
 * values comes first. AddTest moves down the filled slots until the handler prefers the new value,
 * inserts it there and drops the last value; otherwise it places the value in the first empty
 * slot. ResetValues empties the list, and Trim shrinks the array to the filled count.
 */
using System;

namespace TorraVex
{
    public class MaxList<T>
    {
        private int _maxCount;
        private object[] _values;
        private int _realValues;

        private MaxListTestHandler<T> _testHandler;

        public T this[int Index]
        {
            get
            {
                return (T)_values[Index];
            }
        }


        public int MaxCount
        {
            get
            {
                return _maxCount;
            }
        }
        /// <summary>
        /// Returns the internal array itself, empty slots included, so changing it changes the
        /// list.
        /// </summary>
        public object[] Values
        {
            get
            {
                return _values;
            }
        }

        public MaxList(int Count, MaxListTestHandler<T> TestHandler)
        {
            _maxCount = Count;
            _testHandler = TestHandler;
            _realValues = 0;
            ResetValues();
        }

        public void ResetValues()
        {
            _values = new object[_maxCount];
            for (int i = 0; i < _values.Length; i++)
	        {
                _values[i] = null;
	        }
            _realValues = 0;
        }
        public void Trim()
        {
            // After Trim, the array is shorter than MaxCount, and later AddTest calls work only on
            // that shorter length.
            if (_values.Length > _realValues)
            {
                object[] newValues = new object[_realValues];
                for (int i = 0; i < _realValues; i++)
                {
                    newValues[i] = _values[i];
                }
                _values = newValues;
            }
        }

        public void AddTest(T NewValue)
        {
            if (NewValue == null)
                return;

            // Counts filled slots up to MaxCount. A new value is always placed while the array
            // still has an empty slot.
            if (_realValues < _maxCount)
                _realValues++;

            for (int i = 0; i < _values.Length; i++)
            {
                if (_values[i] == null)
                {
                    _values[i] = NewValue;
                    break;
                }
                else
                {
                    T oldValue = (T)_values[i];
                    // The handler returns the value that should come first; the new value is
                    // inserted only when the result is not the old value. For example, with a
                    // handler that returns the larger int and [9, 5, empty], adding 7 gives [9, 7,
                    // 5].
                    if (!_testHandler(oldValue, NewValue).Equals(oldValue))
                    {
                        for (int j = (_values.Length - 1); j > i; j--)
                        {
                            _values[j] = _values[j - 1];
                        }
                        _values[i] = NewValue;
                        break;
                    }
                }
            }
        }


    }

}
