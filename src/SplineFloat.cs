using System;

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
        /// Swapping '.' for ',' only gives a correct result under a culture that uses a decimal
        /// comma. Under en-US the ',' is read as a group separator, so "1.5" becomes 15.
        /// </summary>
        public static explicit operator SplineFloat(string str)
        {
            if (str.Contains("."))
            {
                str = str.Replace(".", ",");
            }
            return new SplineFloat(str);
        }

        public static explicit operator float(SplineFloat str)
        {
            return str._internalFloat;
        }

        /// <summary>
        /// Both operators change and return the same instance, so every reference to it sees the
        /// new value.
        /// </summary>
        public static SplineFloat operator ++(SplineFloat v)
        {
            v._internalFloat += 1;
            return v;
        }

        public static SplineFloat operator +(SplineFloat v, float f)
        {
            v._internalFloat += f;
            return v;
        }
    }
}
