/*
 * Builds a map detail page for one of several subjects, listing each thing it shows as a text row
 * in _mapView. The static CreateInstance overloads build the page through Activator from
 * TEMPLATE_TYPE, so assigning a subclass there makes every factory return that subclass, which
 * then needs a public constructor for each argument list. Every public constructor runs the
 * private one first, which sets the title and toolbar; some then set Trip or Line before adding
 * their rows through ShowOnMap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.ViewModels.Trips;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// A map of a departure, a point, relations, a trip or a line with its stops. Trip and Line
    /// name what the map shows, when it shows one.
    /// </summary>
    public class MapDetailPage : EvletroAnchorPage
    {
        /// <summary>
        /// Replaceable at start so the factories below build a subclass; Activator picks the
        /// constructor by the runtime types of the arguments.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(MapDetailPage);

        public static MapDetailPage CreateInstance(Departure departure)
        {
            return (MapDetailPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { departure });
        }

        public static MapDetailPage CreateInstance(Odv parkingObject)
        {
            return (MapDetailPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { parkingObject });
        }

        public static MapDetailPage CreateInstance(List<RelationKey> relKeys, RelationKey selectedRelKey)
        {
            return (MapDetailPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { relKeys, selectedRelKey });
        }

        public static MapDetailPage CreateInstance(Trip trip, List<TripViewModel> tripViewModels, Line excludedLine, bool enableTripPageFeatures)
        {
            return (MapDetailPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { trip, tripViewModels, excludedLine, enableTripPageFeatures });
        }

        public static MapDetailPage CreateInstance(Odv odv, Line line, List<Odv> stops)
        {
            return (MapDetailPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { odv, line, stops });
        }

        public static MapDetailPage CreateInstance(Line line, List<Odv> stops)
        {
            return (MapDetailPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { line, stops });
        }

        protected List<EvletroToolbarItem> _toolbarItems;

        /// <summary>
        /// Stands in for the map (no map renderer here): it lists what the map shows.
        /// </summary>
        protected StackLayout _mapView;

        protected List<Odv> _stops = new List<Odv>();

        /// <summary>
        /// The departure's stop and its line with the direction.
        /// </summary>
        public MapDetailPage(Departure departure) : this()
        {
            Line = departure.Line;
            _stops.Add(departure.Stop);
            // Name wins over Number when both are set; with Name null, Number "4" and
            // DestinationText "Zoo" the second row reads "4 → Zoo".
            ShowOnMap(new[] { departure.Stop.FullName, (Line.Name ?? Line.Number) + " → " + Line.DestinationText });
        }

        public MapDetailPage(Odv parkingObject) : this()
        {
            ShowOnMap(new[] { parkingObject.FullName });
        }

        public MapDetailPage(List<RelationKey> relKeys, RelationKey selectedRelKey) : this()
        {
            ShowOnMap(relKeys.Select(k => k.Key));
        }

        /// <summary>
        /// The trip's legs, each with its line when it is one of public transport.
        /// </summary>
        public MapDetailPage(Trip trip, List<TripViewModel> tripViewModels, Line excludedLine = null, bool enableTripPageFeatures = true) : this()
        {
            Trip = trip;
            // Legs that are not public transport get no line prefix, e.g. a walk gives "A → B"
            // while a bus leg gives "12: A → B".
            ShowOnMap(trip.PartialTrips.Select(p => (p.IsPublicTransport ? p.Line.Name + ": " : "") + p.Origin.FullName + " → " + p.Destination.FullName));
        }

        public MapDetailPage(Odv odv, Line line, List<Odv> stops) : this(line, stops)
        {
        }

        public MapDetailPage(Line line, List<Odv> stops) : this()
        {
            Line = line;
            // A null list keeps the empty list from the field initialiser, so the Select below
            // still works and only the line row is shown.
            _stops = stops ?? _stops;
            // The line row comes first, then one row per stop in list order.
            ShowOnMap(new[] { line.Name ?? line.Number }.Concat(_stops.Select(s => s.FullName)));
        }

        private MapDetailPage()
        {
            Title = I18n.Get("Title_Map");
            UpdateToolbar();
        }

        public Trip Trip { get; }

        public Line Line { get; }

        protected override View CreatePageLayout()
        {
            _mapView = new StackLayout { AutomationId = "MapDetailPage.Map" };
            return new ScrollView { Content = _mapView };
        }

        protected void ShowOnMap(IEnumerable<string> items)
        {
            // Rows are appended and never cleared here, so each call adds after the rows already
            // shown.
            foreach (var item in items)
                _mapView.Children.Add(new Label { Text = item });
        }

        /// <summary>
        /// Builds the toolbar items anew and shows them.
        /// </summary>
        protected virtual void UpdateToolbar()
        {
            // A new list on each call means earlier items are dropped before ToolbarHelper shows
            // the current set.
            _toolbarItems = new List<EvletroToolbarItem>();
            ToolbarHelper.UpdateToolbar(this, _toolbarItems);
        }
    }
}
