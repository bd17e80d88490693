/*
 * Performs arithmetic on operands of any type that Convert can turn into a number, computing
 * mostly in float and passing each result through format. format snaps values within EPSILON of an
 * integer to that integer and otherwise rounds to MAX_DECIMAL_DIGITS places. The two setters
 * change these shared settings for every later call. root builds on pow, and factorial on mult.
 */
using System;

namespace CalcLib
{
    public class Calculator
    {
        private double EPSILON = 0.0001;
        /// <summary>
        /// Kept as a double because format uses it as the power of 10; 5 gives a factor of 100000.
        /// </summary>
        private double MAX_DECIMAL_DIGITS = 5;

        public dynamic add(dynamic a, dynamic b)
        {
            // Operands are narrowed to float, which holds about 7 significant digits, so large
            // values lose their low digits before format rounds.
            float res = Convert.ToSingle(a) + Convert.ToSingle(b);

            return format(res);
        }
        public dynamic sub(dynamic a, dynamic b)
        {
            float res = Convert.ToSingle(a) - Convert.ToSingle(b);

            return format(res);
        }
        public dynamic mult(dynamic a, dynamic b)
        {
            float res = Convert.ToSingle(a) * Convert.ToSingle(b);

            return format(res);
        }
        public float div(dynamic a, dynamic b)
        {
            if (Convert.ToSingle(b) == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }

            float res = Convert.ToSingle(a) / Convert.ToSingle(b);

            return format(res);
        }
        public dynamic pow(dynamic x, dynamic exp)
        {
            // Math.Pow works in double, and the result is narrowed to float before rounding.
            float res = Convert.ToSingle(Math.Pow(Convert.ToDouble(x), Convert.ToDouble(exp)));

            return format(res);
        }
        public dynamic root(int n, double x)
        {
            // The exponent 1/n is not rounded, as 0.33333 would make the cube root of 1000000
            // about 99.9954.
            if (n == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            dynamic n_inv = 1d / n;

            // For negative n, n % 2 is -1 or 0, so odd negative roots still reach the odd branch.
            if (n % 2 == 0 && x < 0)
            {
                throw new ArgumentException("Cannot take even root of negative number.");
            }
            else if (x < 0 && n % 2 != 0)
            {
                // Math.Pow of a negative base with a fractional exponent gives NaN, so the root of
                // the absolute value is negated: root(3, -8) gives -2.
                return -pow(Math.Abs(x), n_inv);
            }

            return pow(x, n_inv);
        }
        public int factorial(int n)
        {
            if (n < 0)
            {
                throw new ArgumentException("Factorial base can't be negative.");
            }
            if (n == 0 || n == 1)
            {
                return 1;
            }

            // mult returns a float, so the product is rounded and cast back to int at each step;
            // from 13! on it exceeds the int range and the checked cast throws an OverflowException.
            return checked((int)mult(n, factorial(n - 1)));
        }
        public dynamic ln (dynamic x)
        {
            if (Convert.ToSingle(x) <= 0)
            {
                throw new ArgumentException("Cannot take logaritm of negative number or zero.");
            }

            double res = Math.Log(Convert.ToDouble(x));
            
            return format(res);
        }

        public float format(dynamic number)
        {
            double n = Convert.ToDouble(number);

            // With EPSILON 0.0001, 2.99996 is 0.00004 from 3 and becomes 3.
            if (Math.Abs(n - Math.Round(n)) <= EPSILON)
            {
                return (float)Math.Round(n);
            }

            double factor = Math.Pow(10, MAX_DECIMAL_DIGITS);

            // Math.Round rounds halves to even; with 5 digits, 1.234567 gives 123456.7, then
            // 123457, then 1.23457.
            return (float)(Math.Round(n * factor) / factor);
        }
        public void setEpsilon(float eps)
        {
            // At 0.5 every value is within EPSILON of its nearest integer, so format returns only
            // integers.
            if (eps < 0f || eps > 0.5f)
            {
                throw new ArgumentException("Epsilon must be in range [0, 0.5].");
            }

            this.EPSILON = eps;
        }
        public void setMaxDecDigits(int digits)
        {
            if (digits < 0 || digits > 6)
            {
                throw new ArgumentException("Argument must be in range [0, 6].");
            }

            this.MAX_DECIMAL_DIGITS = digits;
        }
    }
}
