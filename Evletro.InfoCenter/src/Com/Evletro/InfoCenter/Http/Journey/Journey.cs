/*
 * Holds one line together with its ordered list of stops, which starts empty.
 */
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;

namespace Com.Evletro.InfoCenter.Http.Journey
{
    public class Journey
    {
        public Line Line { get; set; }
        public List<Odv> Stops { get; set; } = new List<Odv>();
    }
}
