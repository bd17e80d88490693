using System;
using System.IO;
using Xunit;

namespace ProfilingTests
{
    public class ProfilingTests
    {
        /// <summary>
        /// Runs the profiling program's own entry point with the given standard input and returns
        /// its exit code; what it prints goes to output.
        /// </summary>
        private static int run(string input, StringWriter output)
        {
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            Console.SetError(output);
            return (int)typeof(CalcLib.Calculator).Assembly.EntryPoint.Invoke(null, null);
        }

        [Theory]
        [InlineData(" 1 2 3\n4 \n", "1.290995")]
        // A large offset shared by the values must not cancel their deviation.
        [InlineData("10000.1 10000.2 10000.3", "0.1001")]
        public void std_dev_test(string input, string correct_value)
        {
            var output = new StringWriter();
            Assert.Equal(0, run(input, output));
            Assert.Equal(correct_value, output.ToString().Trim());
        }
        [Fact]
        public void invalid_number_test()
        {
            Assert.Equal(1, run("1,5 2", new StringWriter()));
        }
    }
}
