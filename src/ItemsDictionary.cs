/*
 * Keeps a shared list of taxon names, each coded as one character ('A' plus its list index), and
 * converts codes back to indices and names.
 */
using System;
using System.Collections.Generic;

namespace DASACT
{
    static class ItemsDictionary
    {
        public static List<string> Items = new List<string>();

        /// <summary>
        /// A repeated name keeps its first index and code; the third distinct name gets 'C'.
        /// </summary>
        public static char AddElement(string c)
        {
            if (!Items.Contains(c) && c!="")
                Items.Add(c);
            return (char)(65 + Items.IndexOf(c));
        }

        public static int getPositionOf(string c)
        {
            return (c[0] - 65);
        }
        public static string getLabelOf(string c)
        {
            return Items[c[0]-65];
        }
        public static char getTaxaFor(int index)
        {
            return (char)(65 + index);
        }
        public static int MAX
        {
            get
            {
                return Items.Count;
            }
        }
    }
}
