/*
 * Adds string extension methods that upper-case the first character and find the first position
 * holding any character from a given set.
 */
using System;
using System.Linq;

namespace OpenTDv63.Utility
{
    public static class StringExtensions
    {
        public static string FirstToUpper(this string str)
        {
            if (str == null)
                return null;

            if (str.Length > 0)
                return str.First().ToString().ToUpper() + str.Substring(1);

            return str;
        }


        public static int find_first_of(
            this string input,
            string characters,
            int startPosition = 0)
        {
            if (input == null)
            {
                return -1;
            }

            if (characters == null)
            {
                return -1;
            }

            // A start past the last index returns -1, which includes any start on an empty input.
            if (startPosition > (input.Length - 1))
            {
                return -1;
            }

            // Input positions are scanned in order, so the earliest match wins whatever the order
            // of characters. E.g. "hello".find_first_of("lo") returns 2.
            for (int i = startPosition; i < input.Length; i++)
            {
                foreach (var c in characters)
                {
                    if (c == input[i])
                    {
                        return i;
                    }
                }
            }

            return -1;
        }
    }
}
