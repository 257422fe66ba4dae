using System;
using System.Globalization;

namespace SplineCreator
{
    /// <summary>
    /// General-purpose float class for writing out floats with ',' ;)
    /// </summary>
    public class SplineFloat
    {
        private float _internalFloat;
        public SplineFloat(float f)
        {
            this._internalFloat = f;
        }

        public float Value
        {
            get
            {
                return _internalFloat;
            }
        }

        /// <summary>
        /// Parses with the current culture. Text that does not parse leaves the value at 0.
        /// </summary>
        public SplineFloat(string f)
        {
            float temp = 0;
            if (float.TryParse(f, out temp))
            {
                this._internalFloat = temp;
            }
        }

        /// <summary>
        /// The '.' is swapped for the current culture's decimal separator, which the constructor
        /// parses with.
        /// </summary>
        public static explicit operator SplineFloat(string str)
        {
            if (str.Contains("."))
            {
                str = str.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            return new SplineFloat(str);
        }

        public static explicit operator float(SplineFloat str)
        {
            return str._internalFloat;
        }

        /// <summary>
        /// ++ changes and returns the same instance, so every reference to it sees the new value.
        /// </summary>
        public static SplineFloat operator ++(SplineFloat v)
        {
            v._internalFloat += 1;
            return v;
        }

        /// <summary>
        /// Returns a new instance and leaves the operand as it is.
        /// </summary>
        public static SplineFloat operator +(SplineFloat v, float f)
        {
            return new SplineFloat(v._internalFloat + f);
        }
    }
}
