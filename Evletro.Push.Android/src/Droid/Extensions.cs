/*
 * Converts push-notification data between the native Android binding types in
 * Net.Evletro.Push.Data and the cross-platform types, with one extension method for each
 * direction. Composite types convert their children through the other converters, so a connection
 * or trip walks down into legs, then stops, then time filters. Nullable Java boxes (Long, Integer)
 * become nullable .NET numbers and back again. Null collections stay null rather than becoming
 * empty.
 */
using System;
using System.Linq;
using Net.Evletro.Common.Error;
using Net.Evletro.Push.Data;

namespace Com.Evletro.Push.Droid
{
    internal static class Extensions
    {
        /// <summary>
        /// Copies code, message and tag; a null native error yields null instead of throwing.
        /// </summary>
        public static Error ToXF(this EvletroError native)
        {
            if (native == null)
                return null;
            return new Error(native.Code, native.Message, native.Tag);
        }

        public static SimpleOdv ToXF(this Net.Evletro.Push.Data.SimpleOdv native)
        {
            if (native == null)
                return null;
            return new SimpleOdv(native.Key, native.Name, native.Type);
        }

        public static Net.Evletro.Push.Data.SimpleOdv ToNative(this SimpleOdv xf)
        {
            if (xf == null)
                return null;
            return new Net.Evletro.Push.Data.SimpleOdv(xf.Key, xf.Name, xf.Type);
        }

        public static Line ToXF(this NotificationLine native)
        {
            if (native == null)
                return null;
            // Each native time filter goes through the TimeFilter converter, and PushId is unboxed
            // from a Java Long, so a missing id becomes null, not zero.
            return new Line(native.Key, native.Name,native.Times == null ? null : native.Times.Select(f=>f.ToXF()).ToArray(), native.PushId?.LongValue());
        }
        public static NotificationLine ToNative(this Line xf)
        {
            if (xf == null)
                return null;
            // Times are handed over as a list here but as an array for stops, and a null PushId
            // stays null instead of being boxed.
            return new Net.Evletro.Push.Data.NotificationLine(xf.Key, xf.Name,xf.Times == null ? null : xf.Times.Select(t => t.ToNative()).ToList(), xf.PushId.HasValue ? new Java.Lang.Long(xf.PushId.Value) : null);
        }

        public static Stop ToXF(this NotificationStop native)
        {
            if (native == null)
                return null;
            return new Stop(native.Key, native.Name, native.Times == null ? null : native.Times.Select(f => f.ToXF()).ToArray(), native.PushId?.LongValue());
        }
        public static NotificationStop ToNative(this Stop xf)
        {
            if (xf == null)
                return null;
            return new Net.Evletro.Push.Data.NotificationStop(xf.Key, xf.Name, xf.Times == null ? null : xf.Times.Select(t => t.ToNative()).ToArray(), xf.PushId.HasValue ? new Java.Lang.Long(xf.PushId.Value) : null);
        }

        public static TimeFilter ToXF(this Net.Evletro.Push.Data.TimeFilter native)
        {
            if (native == null)
                return null;
            // Only ValidUntil needs unboxing, while From, To, DaysOfWeek and Threshold pass
            // through as they are.
            return new TimeFilter(native.From, native.To, native.DaysOfWeek, native.Threshold, native.ValidUntil?.LongValue());
        }

        public static Net.Evletro.Push.Data.TimeFilter ToNative(this TimeFilter xf)
        {
            if (xf == null)
                return null;
            return new Net.Evletro.Push.Data.TimeFilter(xf.From, xf.To,xf.DaysOfWeek, xf.Threshold, xf.ValidUntil.HasValue ? new Java.Lang.Long(xf.ValidUntil.Value) : null);
        }


        public static ConnectionOrTrip ToXF(this NotificationConnectionOrTrip native)
        {
            if (native == null)
                return null;
            // Origin and Destination convert only when present, and Legs recurse into their stops
            // and times. Position is unboxed from a Java Integer and PushId from a Java Long.
            return new ConnectionOrTrip(native.Origin?.ToXF(), native.Destination?.ToXF(), native.Key, native.Name, native.Legs == null ? null : native.Legs.Select(l=>l.ToXF()).ToArray(), native.Times == null ? null : native.Times.Select(t=>t.ToXF()).ToArray(), native.Position?.IntValue(),native.PushId?.LongValue());
        }
        public static NotificationConnectionOrTrip ToNative(this ConnectionOrTrip xf)
        {
            if (xf == null)
                return null;
            // The native constructor takes PushId before Position, the reverse of the
            // cross-platform one, so keep each argument matched by name when editing.
            return new NotificationConnectionOrTrip(xf.Origin?.ToNative(), xf.Destination?.ToNative(), xf.Key, xf.Name, xf.Legs == null ? null : xf.Legs.Select(l=>l.ToNative()).ToList(), xf.Times == null ? null : xf.Times.Select(t=>t.ToNative()).ToArray(), xf.PushId.HasValue ? new Java.Lang.Long(xf.PushId.Value) : null , xf.Position.HasValue ? new Java.Lang.Integer(xf.Position.Value) : null);
        }

        public static Leg ToXF(this Net.Evletro.Push.Data.Leg native)
        {
            if (native == null)
                return null;
            // The two Leg constructors take their arguments in different orders: Description comes
            // first here, and Service comes first in the native one, so check both calls when
            // changing either.
            return new Leg(native.Description, native.MeansOfTransport, native.Service, native.ServiceKey, native.Stops == null ? null : native.Stops.Select(s=>s.ToXF()).ToArray());
        }
        public static Net.Evletro.Push.Data.Leg ToNative(this Leg xf)
        {
            if (xf == null)
                return null;
            return new Net.Evletro.Push.Data.Leg(xf.Service, xf.ServiceKey, xf.MeansOfTransport, xf.Description, xf.Stops == null ? null : xf.Stops.Select(s=>s.ToNative()).ToList());
        }

        public static Profile ToXF(this Net.Evletro.Push.Data.Profile native)
        {
            return new Profile(native.Id, native.Type, native.Reference, native.Active, native.GenericMessages);
        }
    }
}
