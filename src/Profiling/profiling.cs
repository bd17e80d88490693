using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using CalcLib;

class Profiling
{
    static int Main()
    {
        Calculator calc = new Calculator();

        // Six decimals is the largest the calculator accepts; every intermediate result is rounded
        // to it.
        calc.setMaxDecDigits(6);
        // Zero epsilon means only results that are already whole numbers get snapped to integers.
        calc.setEpsilon(0);
        List<float> data = new List<float>();

        float ans = 0F, sum = 0F, N;
        string inp = Console.ReadLine();

        while(inp != null && !inp.Equals(""))
        {
            string[] tokens = Regex.Split(inp.Trim(), @"\s+");

            foreach(string token in tokens)
            {
                if (float.TryParse(token, System.Globalization.NumberStyles.Float,
                                 System.Globalization.CultureInfo.InvariantCulture,
                                 out float number))
                {
                    data.Add(number);
                } else {
                    Console.Error.WriteLine("Error: Invalid number format - use '.' as decimal separator");
                    return 1;
                }
            }

            inp = Console.ReadLine();
        }

        // Fewer than two numbers have no sample deviation: the division by N or by N - 1 would throw.
        N = data.Count;

        if (N < 2)
        {
            Console.Error.WriteLine("Error: At least two numbers are needed");
            return 1;
        }

        foreach (float el in data)
        {
            ans = calc.add(ans, el);
        }

        ans = calc.div(ans, N);

        // Uses the sum of squared deviations from the mean, over N - 1, so that an offset shared by
        // the values cancels before squaring. For 1 2 3: mean 2, squares 1 0 1, 2 / 2 = 1, root 1.
        foreach (float el in data)
        {
            sum = calc.add(sum, calc.pow(calc.sub(el, ans), 2));
        }

        sum = calc.div(sum, calc.sub(N, 1));
        sum = calc.root(2, sum);

        Console.WriteLine(sum);
        return 0;
    }
}
