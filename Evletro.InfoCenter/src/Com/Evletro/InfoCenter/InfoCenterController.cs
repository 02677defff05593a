/*
 * Defines the info center's push-subscription interface: subscribing and unsubscribing lines,
 * stops, connections and trips, registering a token, switching push on or off, and listing current
 * subscriptions. Every virtual member here does nothing and returns null, or false for
 * IsRegistered, so working behavior comes only from a subclass. Instance builds the object lazily
 * from TEMPLATE_TYPE and caches it. A subclass type therefore has to be assigned to TEMPLATE_TYPE
 * before Instance is first read, because a later assignment does not replace the cached object.
 */
using Com.Evletro.Common.EvletroService;
using Com.Evletro.Common.Push;
using Com.Evletro.Common.Util.Logger;
using Com.Evletro.InfoCenter.Models;
using Com.Evletro.Push;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Service;
using static Com.Evletro.Common.Util.AppConfig;
using Com.Evletro.Common.Net;
using Com.Evletro.Common.Net.MVVMHttp;
using System;
using System.Threading.Tasks;
using Com.Evletro.Common.Map;

namespace Com.Evletro.InfoCenter
{
    /// <summary>
    /// Info center controller.
    /// </summary>
    public class InfoCenterController
    {
        public InfoCenterController()
        {
        }

        /// <summary>
        /// Builds an object of whatever type TEMPLATE_TYPE holds, using its public parameterless
        /// constructor. The cast throws InvalidCastException if that type does not derive from
        /// InfoCenterController.
        /// </summary>
        public static InfoCenterController CreateInstance()
        {
            return (InfoCenterController)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        /// <summary>
        /// Creates the object on the first read only, so every later read returns that same first
        /// object.
        /// </summary>
        public static InfoCenterController Instance
        {
            get {
                if (_instance == null)
                {
                    _instance = CreateInstance();
                    return _instance;
                }
                else
                {
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Each instance starts with its own default config, which callers may replace.
        /// </summary>
        public InfoCenterConfig InfoCenterConfig { get; set; } = new InfoCenterConfig();

        public virtual Task SubscribeToLine(Line line)
        {
            return null;
        }

        public virtual Task SubscribeToLines(Line[] lines)
        {
            return null;
        }

        public virtual Task SubscribeToStop(Stop stop)
        {
            return null;
        }

        public virtual Task SubscribeToStops(Stop[] stops)
        {
            return null;
        }

        public virtual Task SubscribeConnection(ConnectionOrTrip connection)
        {
            return null;
        }

        public virtual Task SubscribeToTrip(ConnectionOrTrip trip)
        {
            return null;
        }

        public virtual Task UnsubscribeLines(long[] ids)
        {
            return null;
        }

        public virtual Task UnsubscribeStops(long[] ids)
        {
            return null;
        }

        public virtual Task UnsubscribeConnections(long[] ids)
        {
            return null;
        }
        public virtual Task UnsubscribeTrips(long[] ids)
        {
            return null;
        }

        public virtual Task Register(string Token)
        {
            return null;
        }

        public virtual Task SetPushActive(bool isActive)
        {
            return null;
        }

        public virtual bool IsRegistered()
        {
            return false;
        }

        public virtual Task<ConnectionOrTrip[]> GetSubscribedTrips()
        {
            return null;
        }

        public virtual Task<Stop[]> GetSubscribedStops()
        {
            return null;
        }

        public virtual Task<Line[]> GetSubscribedLines()
        {
            return null;
        }

        public virtual Task<ConnectionOrTrip[]> GetSubscribedConnections()
        {
            return null;
        }

        /// <summary>
        /// Public and writable. CreateInstance reads it on every call, but Instance calls
        /// CreateInstance only once.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(InfoCenterController);

        /// <summary>
        /// Stays null until Instance is first read, then holds the object Instance hands out.
        /// </summary>
        static InfoCenterController _instance = null;
    }
}
