/*
 * Ticket and season-ticket records from the EFA. FormattedFare gives precedence to a string set by
 * the backend. Without one, it falls back to a string built from Fare, and a negative Fare means
 * there is no fare.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Com.Evletro.Common.Efa.Basic
{
    public class Ticket
    {
        /// <summary>
        /// Null means no formatted fare was set, so the getter computes one from Fare.
        /// </summary>
        private string _formattedFare;

        public string Uid { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Units { get; set; }
        public string UnitName { get; set; }
        /// <summary>
        /// -1 means there is no fare, and any negative value makes FormattedFare an empty string.
        /// </summary>
        public float Fare { get; set; } = -1;
        public bool Purchasable { get; set; }
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// The fare as set by the backend, else built from Fare ("2,90 €"); empty without a fare.
        /// </summary>
        public string FormattedFare
        {
            // Setting FormattedFare back to null restores the computed value; Fare is always
            // formatted with two decimals in I18n.CULTURE.
            get => _formattedFare ?? (Fare < 0 ? "" : string.Format(Com.Evletro.Common.I18n.I18n.CULTURE, "{0:0.00} €", Fare));
            set => _formattedFare = value;
        }
    }

    public class SeasonTicket
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string PriceLevel { get; set; }
        public List<string> Zones { get; set; } = new List<string>();
    }
}
