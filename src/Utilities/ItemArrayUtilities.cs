/*
 * Reads typed values by index from an object array, and returns a default when the index is past
 * the end. GetBoolean, GetDecimal, GetInt, GetInt16 and GetLong unbox directly, so they throw for
 * a null array, a null element or a different boxed type. GetDateTime, GetDecimalNull, GetLongNull
 * and GetString convert through ToString and accept a null array.
 */
using System;
using System.Linq;

namespace EntityServices.Utilities
{
    public class ItemArrayUtilities
    {
        private object[] _itemArray;

        public ItemArrayUtilities(object[] itemArray)
        {
            _itemArray = itemArray;
        }

        public bool GetBoolean(int i)
        {
            // A negative index passes the length check and then throws IndexOutOfRangeException.
            return _itemArray.Length > i ? (bool) _itemArray[i] : false;
        }

        public DateTime GetDateTime(int i)
        {
            var val = _itemArray?.Count() > i ? _itemArray[i] : null;
            if (val is DateTime dateTime)
            {
                return dateTime;
            }
            var temp = val?.ToString() ?? string.Empty;

            if (DateTime.TryParse(temp, out var result))
            {
                return result;
            }

            // Missing or unparseable values give a fixed fallback DateTime instead of an
            // exception.
            return new DateTime(2022, 1, 1);
        }

        public decimal GetDecimal(int i)
        {
            return _itemArray.Length > i ? (decimal) _itemArray[i] : decimal.Zero;
        }

        public decimal? GetDecimalNull(int i)
        {
            var val = _itemArray?.Count() > i ? _itemArray[i] : null;
            var temp = val?.ToString() ?? string.Empty;

            // DBNull.Value and null both become an empty string, which fails to parse and gives
            // null.
            if (decimal.TryParse(temp, out var result))
            {
                return result;
            }

            return null;
        }

        public int GetInt(int i)
        {
            return _itemArray.Length > i ? (int) _itemArray[i] : 0;
        }

        public short GetInt16(int i)
        {
            return _itemArray.Length > i ? (short) _itemArray[i] : (short) 0;
        }

        public long GetLong(int i)
        {
            // Unboxing to long needs a boxed long, so a boxed int here throws InvalidCastException
            // instead of widening.
            return _itemArray.Length > i ? (long) _itemArray[i] : 0;
        }

        public long? GetLongNull(int i)
        {
            var val = _itemArray?.Count() > i ? _itemArray[i] : null;
            var temp = val?.ToString() ?? string.Empty;

            if (long.TryParse(temp, out var result))
            {
                return result;
            }
            return null;
        }

        public string GetString(int i)
        {
            var val = _itemArray?.Count() > i ? _itemArray[i] : null;
            return val?.ToString() ?? string.Empty;
        }
    }
}
