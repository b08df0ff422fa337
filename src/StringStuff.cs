/*
 * Removes every space character from a given string.
 */
namespace norreTec
{
    using System;

    internal class StringStuff
    {
        public static string AntiSpace(string str)
        {
            return str.Replace(" ", "");
        }
    }
}
