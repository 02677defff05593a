using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Com.Evletro.Common.Efa.Basic;

namespace Com.Evletro.Common.Comparers
{
    /// <summary>
    /// Orders lines by number (else name) as people read them: digit runs by value, so
    /// "2" &lt; "10" &lt; "N1" and "10" &lt; "10a".
    /// </summary>
    public class NaturalOrderComparerForLines : IComparer<Line>
    {
        public int Compare(Line x, Line y)
        {
            string a = x?.Number ?? x?.Name ?? "", b = y?.Number ?? y?.Name ?? "";
            string[] pa = Regex.Split(a, @"(\d+)"), pb = Regex.Split(b, @"(\d+)");
            for (int i = 0; i < Math.Min(pa.Length, pb.Length); i++)
            {
                int c = ulong.TryParse(pa[i], out var na) && ulong.TryParse(pb[i], out var nb)
                    ? na.CompareTo(nb)
                    : string.Compare(pa[i], pb[i], StringComparison.OrdinalIgnoreCase);
                if (c != 0) return c;
            }
            return pa.Length.CompareTo(pb.Length);
        }
    }
}
