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

        [Fact]
        public void std_dev_test()
        {
            var output = new StringWriter();
            Assert.Equal(0, run("1 2 3\n4\n", output));
            Assert.Equal("1.290995", output.ToString().Trim());
        }
        [Fact]
        public void invalid_number_test()
        {
            Assert.Equal(1, run("1,5 2", new StringWriter()));
        }
    }
}
