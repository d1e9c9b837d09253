// Stand-in for the contract of the program that loads draw methods: the one member a draw method implements.
using System;
using System.Collections.Generic;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (
            string[] methodTypes,
            Action<Dictionary<string, string>, Dictionary<string, double>, List<UInt64>> sendToAcad
            ) DrawMethod();
    }
}
