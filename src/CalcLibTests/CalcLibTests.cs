/*
 * Checks the Calculator with xUnit, where each theory feeds rows of operands and an expected
 * value, and each fact checks one error case or one format setting. Results are received as float
 * from the dynamic or float return values. Assert.Equal compares them after rounding to a given
 * number of decimal places, mostly 5, so small single-precision errors don't fail a row.
 */
using System;
using Xunit;
using CalcLib;

namespace CalcLibTests
{
    public class CalcLibTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for every test, so setMaxDecDigits and setEpsilon
        /// calls in the format tests don't carry over into other tests.
        /// </summary>
        private readonly CalcLib.Calculator calc = new CalcLib.Calculator();

        /* ---------------- ADD TESTS -------------- */
        [Theory]
        [InlineData(4f, 2f, 6f)]
        [InlineData(2f, 4f, 6f)]
        [InlineData(-4f, 2f, -2f)]
        [InlineData(-2f, 4f, 2f)]
        [InlineData(4f, -2f, 2f)]
        [InlineData(2f, -4f, -2f)]
        [InlineData(-4f, -2f, -6f)]
        [InlineData(-2f, -4f, -6f)]
        [InlineData(0f, 2f, 2f)]
        [InlineData(2f, 0f, 2f)]
        [InlineData(0f, 0f, 0f)]
        public void add_float_tests(float term_1, float term_2, float correct_value)
        {
            // The dynamic result holds the float returned by format and is converted to float at
            // run time.
            float tests = calc.add(term_1, term_2);
            Assert.Equal(correct_value, tests, 5);
        }

        /* ---------------- SUB TESTS -------------- */
        [Theory]
        [InlineData(4f, 2f, 2f)]
        [InlineData(2f, 4f, -2f)]
        [InlineData(-4f, 2f, -6f)]
        [InlineData(-2f, 4f, -6f)]
        [InlineData(4f, -2f, 6f)]
        [InlineData(2f, -4f, 6f)]
        [InlineData(-4f, -2f, -2f)]
        [InlineData(-2f, -4f, 2f)]
        [InlineData(0f, 2f, -2f)]
        [InlineData(2f, 0f, 2f)]
        [InlineData(0f, 0f, 0f)]
        public void sub_float_tests(float minuend, float subtrahend, float correct_value)
        {
            float tests = calc.sub(minuend, subtrahend);
            Assert.Equal(correct_value, tests, 5);
        }


        /* ---------------- MULT TESTS -------------- */
        [Theory]
        [InlineData(4f, 2f, 8f)]
        [InlineData(2f, 4f, 8f)]
        [InlineData(-4f, 2f, -8f)]
        [InlineData(-2f, 4f, -8f)]
        [InlineData(4f, -2f, -8f)]
        [InlineData(2f, -4f, -8f)]
        [InlineData(-4f, -2f, 8f)]
        [InlineData(-2f, -4f, 8f)]
        [InlineData(0f, 2f, 0f)]
        [InlineData(2f, 0f, 0f)]
        [InlineData(0f, 0f, 0f)]
        public void mult_float_tests(float multiplikant, float multiplier, float correct_value)
        {
            float tests = calc.mult(multiplikant, multiplier);
            Assert.Equal(correct_value, tests, 5);
        }

        /* ---------------- DIV TESTS -------------- */
        [Theory]
        [InlineData(4f, 2f, 2f)]
        [InlineData(2f, 4f, 0.5f)]
        [InlineData(-4f, 2f, -2f)]
        [InlineData(-2f, 4f, -0.5f)]
        [InlineData(4f, -2f, -2f)]
        [InlineData(2f, -4f, -0.5f)]
        [InlineData(-4f, -2f, 2f)]
        [InlineData(-2f, -4f, 0.5f)]
        [InlineData(0f, 2f, 0f)]
        [InlineData(0f, -2f, 0f)]
        public void div_float_tests(float dividend, float divisor, float correct_value)
        {
            float tests = calc.div(dividend, divisor);
            Assert.Equal(correct_value, tests, 5);
        }
        [Fact]
        public void div_by_zero_test()
        {
            // The ints are boxed as objects, and 0 converts to 0f, so div throws before any
            // division.
            Assert.Throws<DivideByZeroException>(() => { return calc.div(8, 0); });
        }

        /* ---------------- POW TESTS -------------- */
        [Theory]
        [InlineData(2f, 2, 4f)]
        [InlineData(-2f, 2, 4f)]
        [InlineData(2f, 3, 8f)]
        [InlineData(-2f, 3, -8f)]
        [InlineData(2f, 0, 1f)]
        [InlineData(0f, 0, 1f)]
        [InlineData(0f, 3, 0f)]

        [InlineData(1f, 2, 1f)]
        public void pow_float_tests(float baseValue, int exponent, float correct_value)
        {
            // The int exponent is converted to double, so 0^0 follows Math.Pow and yields 1, and
            // -2 cubed stays -8 because the exponent is integral.
            float tests = calc.pow(baseValue, exponent);
            Assert.Equal(correct_value, tests, 5);
        }

        /* ---------------- ROOT TESTS -------------- */
        [Theory]
        [InlineData(2, 4f, 2f)]
        [InlineData(3, 8f, 2f)]
        [InlineData(1, 2f, 2f)]
        [InlineData(10, 1f, 1f)]
        [InlineData(2, 0f, 0f)]
        [InlineData(3, 1000000f, 100f)]
        public void root_float_tests(int index, float radicand, float correct_value)
        {
            // Each root comes back from pow already formatted, so a result that lands a hair off
            // an integer in floating point is snapped to it before comparison.
            float tests = calc.root(index, radicand);
            Assert.Equal(correct_value, tests, 5);
        }
        [Fact]
        public void root_negative_num_test()
        {
            // Index 2 is even and the radicand is negative, so root throws before calling pow.
            Assert.Throws<ArgumentException>(() => { return calc.root(2, -2d); });
        }
        [Fact]
        public void root_odd_negative_num_test()
        {
            // Index 3 is odd, so the negative radicand takes the absolute-value branch and the
            // result is negated.
            float tests = calc.root(3, -8d);
            Assert.Equal(-2f, tests, 5);
        }


        /* ---------------- FACTORIAL TESTS -------------- */
        [Theory]
        [InlineData(1, 1)]
        [InlineData(2, 2)]
        [InlineData(4, 24)]
        [InlineData(0, 1)]
        public void factorial_basic_test(int input, int correct_value)
        {
            // factorial returns int, and precision 0 compares whole values only.
            float tests = calc.factorial(input);
            Assert.Equal((float)correct_value, tests, 0);
        }
        [Fact]
        public void factorial_negative_num_test()
        {
            Assert.Throws<ArgumentException>(() => { return calc.factorial(-1); });
        }
        [Fact]
        public void factorial_overflow_test()
        {
            // 13! exceeds the int range.
            Assert.Throws<OverflowException>(() => { return calc.factorial(13); });
        }

        /* ---------------- LN TESTS -------------- */
        [Theory]
        [InlineData(1f, 0f)]
        [InlineData(2.7182817f, 1f)]
        [InlineData(7.3890557f, 2f)]
        public void ln_basic_test(float input, float correct_value)
        {
            // The inputs are float approximations of e and e squared. Their logs fall within the
            // default EPSILON of 1 and 2, so format returns those integers.
            float tests = calc.ln(input);
            Assert.Equal(correct_value, tests, 4);
        }
        [Theory]
        [InlineData(0f)]
        [InlineData(-1f)]
        public void ln_invalid_input_test(float input)
        {
            // Zero and negative inputs both fail the x <= 0 check in ln.
            Assert.Throws<ArgumentException>(() => { return calc.ln(input); });
        }

        /* ---------------- FORMAT TESTS -------------- */
        [Fact]
        public void format_max_dec_digits_test()
        {
            calc.setMaxDecDigits(2);
            // 2/3 is not within the default EPSILON of an integer, so it is scaled to 66.67,
            // rounded to 67 and divided back to 0.67.
            Assert.Equal(0.67f, calc.format(2d / 3), 5);
        }
        [Fact]
        public void format_epsilon_test()
        {
            calc.setEpsilon(0.01f);
            // 2.995 is 0.005 from 3, inside the new 0.01 tolerance, so format returns 3; the
            // default 1e-4 would keep 2.995.
            Assert.Equal(3f, calc.format(2.995d), 5);
        }
        [Fact]
        public void format_settings_out_of_range_test()
        {
            // Each value lies just outside its setter's range, so every call must throw before
            // assigning.
            Assert.Throws<ArgumentException>(() => { calc.setMaxDecDigits(-1); });
            Assert.Throws<ArgumentException>(() => { calc.setMaxDecDigits(7); });
            Assert.Throws<ArgumentException>(() => { calc.setEpsilon(-0.1f); });
            Assert.Throws<ArgumentException>(() => { calc.setEpsilon(0.6f); });
        }
    }
}
