/*
 * Builds the header of a departure's detail as a vertical stack. The stack holds a one-line
 * summary of the departure, one label per note when the departure or its line has any, and a
 * tappable row that opens the map for the departure. Both constructors store the departure and its
 * view model and then call InitContent, which fills _headerLayout and makes it the content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.ViewModels.Departures;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Departures
{
    /// <summary>
    /// Header of a departure's detail: the departure, its notes and those of its line (if any) and
    /// the options of its stop. InitContent puts the parts into _headerLayout.
    /// </summary>
    public class DepartureDetailHeaderView : ContentView
    {
        /// <summary>
        /// CreateInstance builds whatever type this field holds through reflection. A type put here
        /// needs public constructors that take (Departure) and (Departure,
        /// DepartureViewModelSimple), because Activator throws when the matching constructor is
        /// missing.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(DepartureDetailHeaderView);

        public static DepartureDetailHeaderView CreateInstance(Departure departure)
        {
            return (DepartureDetailHeaderView)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { departure });
        }

        public static DepartureDetailHeaderView CreateInstance(Departure departure, DepartureViewModelSimple departureViewModel)
        {
            return (DepartureDetailHeaderView)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { departure, departureViewModel });
        }

        protected StackLayout _headerLayout = new StackLayout();
        protected Departure _departure;
        protected DepartureViewModelSimple _departureViewModel;

        public DepartureDetailHeaderView(Departure departure) : this(departure, new DepartureViewModelSimple(departure))
        {
        }

        public DepartureDetailHeaderView(Departure departure, DepartureViewModelSimple departureViewModel)
        {
            _departure = departure;
            _departureViewModel = departureViewModel;
            // InitContent is virtual and runs inside this constructor, so an override runs before
            // a subclass's own constructor body has set its fields.
            InitContent();
        }

        protected virtual void InitContent()
        {
            _headerLayout.Children.Add(GetDepartureView());
            if (HasNotesOrReports())
            {
                _headerLayout.Children.Add(GetNotesAndReportsView());
            }
            _headerLayout.Children.Add(GetOdvOptionView());
            Content = _headerLayout;
        }

        protected View GetDepartureView()
        {
            var vm = _departureViewModel;
            // Empty parts are dropped before the join with two spaces, so a missing delay or
            // platform text leaves no doubled gap.
            return new Label
            {
                Text = string.Join("  ", new[] { DateTimeHelper.GetTimeString(_departure.PlannedDepartureTime, "HH:mm"), vm.DelayText, vm.LineNumber, vm.Direction, vm.PlatformText }.Where(t => !string.IsNullOrEmpty(t))),
                Margin = new Thickness(12, 6)
            };
        }

        protected bool HasNotesOrReports()
        {
            // This builds the note list, and GetNotesAndReportsView builds it once more, so the
            // line notes are fetched twice for each header.
            return GetNotes().Count > 0;
        }

        protected View GetNotesAndReportsView()
        {
            var layout = new StackLayout { Margin = new Thickness(12, 0) };
            foreach (Note note in GetNotes())
            {
                layout.Children.Add(new Label { Text = note.Header });
            }
            return layout;
        }

        /// <summary>
        /// The row that shows the departure on the map.
        /// </summary>
        protected View GetOdvOptionView()
        {
            var label = new Label { Text = I18n.Get("ActionSheetEntry_ShownOnMap"), Margin = new Thickness(12, 6) };
            var tap = new TapGestureRecognizer();
            // Each tap pushes a new map page for the stored departure.
            tap.Tapped += (sender, e) => NavigationManager.Instance.PushAsync(MapDetailPage.CreateInstance(_departure));
            label.GestureRecognizers.Add(tap);
            return label;
        }

        private List<Note> GetNotes()
        {
            Line line = _departure.Line;
            // The line key is the net, a colon, then branch and id run together. The departure's
            // own notes come first, followed by those of its line.
            return _departure.Notes.Concat(AddInfoManager.Instance.GetNotesForLineLight(line.Net + ":" + line.Branch + line.Id)).ToList();
        }
    }
}
