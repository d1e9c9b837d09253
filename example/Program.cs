/*
 * Runs one draw method from the command line: it sorts key=value arguments into number and string
 * tables, prints the method's type names, then passes both tables to its send delegate.
 */
using MainFormWithIterface;
using System;
using System.Collections.Generic;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            IDrawMethod method = new DrawMethod_BBT_Y_EQ_R_0.DrawMethod_BBT_Y_EQ_R_0();
            var s = new Dictionary<string, string>();
            var d = new Dictionary<string, double>();
            foreach (var arg in args)
            {
                // Splitting at the first '=' only keeps later ones in the value, so "a=b=c" gives
                // key "a" and value "b=c".
                var pair = arg.Split(new[] { '=' }, 2);
                if (double.TryParse(pair[1], out var number)) d[pair[0]] = number;
                else s[pair[0]] = pair[1];
            }
            var (methodTypes, sendToAcad) = method.DrawMethod();
            Console.WriteLine(string.Join(" ", methodTypes));
            sendToAcad(s, d, new List<UInt64>());
        }
    }
}
