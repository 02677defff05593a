/*
 * Arranges the visible children in rows (horizontal) or columns (vertical) and wraps to a new line
 * when the next child would pass the available length. GetLines is the only place that splits
 * children into lines. OnMeasure and LayoutChildren both call it, so the measured size and the
 * arranged positions rest on the same split. Changing Orientation or StretchChildren invalidates
 * the layout, so both steps run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Com.Evletro.Common.Views
{
    /// <summary>
    /// Places its children one after another in the Orientation direction and starts a new line
    /// when the next child would not fit. With StretchChildren the children of each line share the
    /// remaining length of their line.
    /// </summary>
    public class WrapLayout : Layout<View>
    {
        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(WrapLayout), StackOrientation.Horizontal, propertyChanged: OnLayoutPropertyChanged);

        public static readonly BindableProperty StretchChildrenProperty =
            BindableProperty.Create(nameof(StretchChildren), typeof(bool), typeof(WrapLayout), false, propertyChanged: OnLayoutPropertyChanged);

        public StackOrientation Orientation
        {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public bool StretchChildren
        {
            get { return (bool)GetValue(StretchChildrenProperty); }
            set { SetValue(StretchChildrenProperty, value); }
        }

        /// <summary>
        /// Either property can change how children wrap and how long they get, so the layout is
        /// invalidated and measured and arranged anew.
        /// </summary>
        private static void OnLayoutPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((WrapLayout)bindable).InvalidateLayout();
        }

        private bool IsHorizontal => Orientation == StackOrientation.Horizontal;

        /// <summary>
        /// Length is the size along Orientation and Depth the size across it, so one code path
        /// serves both orientations.
        /// </summary>
        private double Length(Size size) => IsHorizontal ? size.Width : size.Height;

        private double Depth(Size size) => IsHorizontal ? size.Height : size.Width;

        /// <summary>
        /// A line is opened only when a child is about to be added to it, so no line is ever empty
        /// and the Max calls on a line never see an empty sequence. A child longer than the limit
        /// still joins the current line when that line has no children yet. Example, horizontal
        /// with limit 100 and widths 40, 50, 30: 40 opens a line, 40+50=90 fits, and 90+30=120 does
        /// not, which gives lines [40, 50] and [30].
        /// </summary>
        private List<List<KeyValuePair<View, Size>>> GetLines(double width, double height)
        {
            double limit = IsHorizontal ? width : height;
            var lines = new List<List<KeyValuePair<View, Size>>>();
            List<KeyValuePair<View, Size>> line = null;
            double used = 0;
            // Invisible children take no place and open no line.
            foreach (var child in Children.Where(c => c.IsVisible))
            {
                // Each child is measured against the whole constraint with its margins included,
                // so its length already holds its margin.
                var size = child.Measure(width, height, MeasureFlags.IncludeMargins).Request;
                if (line == null || (line.Count > 0 && used + Length(size) > limit))
                {
                    line = new List<KeyValuePair<View, Size>>();
                    lines.Add(line);
                    used = 0;
                }
                line.Add(new KeyValuePair<View, Size>(child, size));
                used += Length(size);
            }
            return lines;
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            double length = 0, depth = 0;
            foreach (var line in GetLines(widthConstraint, heightConstraint))
            {
                // The request is as long as the longest line and as deep as all line depths
                // together; lines [40, 50] of depth 30 and [30] of depth 10 request 90 by 40.
                length = Math.Max(length, line.Sum(c => Length(c.Value)));
                depth += line.Max(c => Depth(c.Value));
            }
            return new SizeRequest(IsHorizontal ? new Size(length, depth) : new Size(depth, length));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            double limit = IsHorizontal ? width : height;
            double linePos = 0;
            foreach (var line in GetLines(width, height))
            {
                double lineDepth = line.Max(c => Depth(c.Value));
                // The unused length of a line is shared evenly among its children: in the example,
                // line [40, 50] gets 5 more each (45 and 55), and line [30] grows to 100.
                double extra = StretchChildren ? (limit - line.Sum(c => Length(c.Value))) / line.Count : 0;
                double pos = 0;
                foreach (var child in line)
                {
                    // pos moves along the line and linePos moves across the lines; each line is as
                    // deep as its deepest child.
                    double length = Length(child.Value) + extra;
                    var region = IsHorizontal
                        ? new Rectangle(x + pos, y + linePos, length, lineDepth)
                        : new Rectangle(x + linePos, y + pos, lineDepth, length);
                    LayoutChildIntoBoundingRegion(child.Key, region);
                    pos += length;
                }
                linePos += lineDepth;
            }
        }
    }
}
