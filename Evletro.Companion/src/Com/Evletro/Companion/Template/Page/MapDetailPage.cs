using System;
using System.Collections.Generic;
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

        public MapDetailPage(Departure departure) : this(departure.Line, null)
        {
        }

        public MapDetailPage(Odv parkingObject) : this()
        {
        }

        public MapDetailPage(List<RelationKey> relKeys, RelationKey selectedRelKey) : this()
        {
        }

        public MapDetailPage(Trip trip, List<TripViewModel> tripViewModels, Line excludedLine = null, bool enableTripPageFeatures = true) : this()
        {
            Trip = trip;
        }

        public MapDetailPage(Odv odv, Line line, List<Odv> stops) : this(line, stops)
        {
        }

        public MapDetailPage(Line line, List<Odv> stops) : this()
        {
            Line = line;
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
            return new StackLayout();
        }

        /// <summary>
        /// Builds the toolbar items anew and shows them.
        /// </summary>
        protected virtual void UpdateToolbar()
        {
            _toolbarItems = new List<EvletroToolbarItem>();
            ToolbarHelper.UpdateToolbar(this, _toolbarItems);
        }
    }
}
