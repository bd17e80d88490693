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
            string[] tokens = Regex.Split(inp, @"\s+");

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

        // With no numbers the division by N throws; with one number the division by N - 1 throws.
        N = data.Count;

        foreach (float el in data)
        {
            ans = calc.add(ans, el);
        }

        ans = calc.div(ans, N);

        // Uses sum of squares minus N times mean squared, over N - 1. For 1 2 3: mean 2,
        // correction 12, sum of squares 14, (14 - 12) / 2 = 1, root 1.
        float correction = calc.mult(N, calc.pow(ans, 2));

        foreach (float el in data)
        {
            sum = calc.add(sum, calc.pow(el, 2));
        }

        sum = calc.sub(sum, correction);
        sum = calc.div(sum, calc.sub(N, 1));
        sum = calc.root(2, sum);

        Console.WriteLine(sum);
        return 0;
    }
}
