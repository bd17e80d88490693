/*
 * Performs arithmetic, powers, roots, factorial and natural log on boxed numeric inputs, passing
 * every result through format. format snaps values near an integer to that integer and otherwise
 * rounds to a set number of decimals. Its two tolerance fields are per-instance state, changed
 * only through the range-checked setters, so a new setting affects all later results from the same
 * instance.
 */
namespace CalcLib
{
    public class Calculator
    {
        double EPSILON = 1e-4;
        double MAX_DECIMAL_DIGITS = 5;
        public dynamic add(object a, object b)
        {
            // Operands are converted to float, so the sum is computed in single precision before
            // format widens it to double and rounds it.
            return format(Convert.ToSingle(a) + Convert.ToSingle(b));
        }
        public dynamic sub(object a, object b)
        {
            return format(Convert.ToSingle(a) - Convert.ToSingle(b));
        }
        public dynamic mult(object a, object b)
        {
            return format(Convert.ToSingle(a) * Convert.ToSingle(b));
        }
        public float div(object a, object b)
        {
            if (Convert.ToSingle(b) == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            return format(Convert.ToSingle(a) / Convert.ToSingle(b));
        }
        public dynamic pow(object x, object exp)
        {
            return format(Convert.ToSingle(Math.Pow(Convert.ToDouble(x), Convert.ToDouble(exp))));
        }
        public dynamic root(int n, double x)
        {
            //calculate (x)^(1/n)
            // The exponent is not rounded, as 0.33333 would make the cube root of 1000000 about
            // 99.9954.
            if (n == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            dynamic n_inv = 1d / n;
            if (n % 2 == 0 && x < 0)
            {
                throw new ArgumentException("Cannot take even root of negative number.");
            }
            if (x < 0 && n % 2 != 0)
            {
                // Math.Pow returns NaN for a negative base with a fractional exponent, so odd
                // roots work on the absolute value and negate the result: root(3, -8) gives
                // -pow(8, 1/3), which is -2 after format.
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
            if(n == 0 || n == 1)
            {
                return 1;
            }
            // Each step goes through mult and format and back to int; 13! already exceeds the int
            // range, so the checked cast throws an OverflowException.
            return checked((int)mult(n, factorial(n - 1)));
        }
        public dynamic ln(object x)
        {
            if(Convert.ToSingle(x) <= 0)
            {
                throw new ArgumentException("Cannot take logaritm of negative number or zero.");
            }
            return format(Math.Log(Convert.ToDouble(x)));
        }
        public float format(object number)
        {
            double value = Convert.ToDouble(number);
            // A value within EPSILON of its nearest integer becomes that integer; with the default
            // 1e-4, 2.99995 gives 3, while 2.995 falls through to decimal rounding.
            if (Math.Abs(value - Math.Round(value)) <= EPSILON)
            {
                return (float)Math.Round(value);
            }
            var multiplier = Math.Pow(10, MAX_DECIMAL_DIGITS);
            // Rounding is done by scaling: with 2 digits, 2/3 becomes 66.666…, rounds to 67, and
            // 67 / 100 returns 0.67.
            return (float)(Math.Round(value * multiplier) / multiplier);
        }
        public void setEpsilon(float eps)
        {
            // No value is farther than 0.5 from its nearest integer, so at 0.5 every result is
            // snapped to an integer.
            if (eps < 0 || eps > 0.5)
            {
                throw new ArgumentException("Epsilon must be in range [0, 0.5].");
            }
            EPSILON = eps;
        }
        public void setMaxDecDigits(int digits)
        {
            if (digits < 0 || digits > 6)
            {
                throw new ArgumentException("Argument must be in range [0, 6].");
            }
            MAX_DECIMAL_DIGITS = digits;
        }
    }
}
