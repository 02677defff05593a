/*
 * Holds the rider's profile in one ProfileData object behind a static Instance that Init sets.
 * Each method that changes Data then calls Save, which does nothing here and which subclasses such
 * as FileProfileManager override to store the profile. The list getters return new lists, so
 * callers cannot reorder or grow Data without Save. Histories are newest first, hold each entry
 * once and keep five; favourites are plain lists.
 */
using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Config;

namespace Com.Evletro.Common.Profile
{
    /// <summary>
    /// The rider's profile: app and EFA settings, histories, favourites and the last trip results.
    /// This base keeps it in memory; a subclass stores it through Save.
    /// </summary>
    public class ProfileManager
    {
        /// <summary>
        /// Null until Init is called; HttpRequest reads it to find the active EFA config.
        /// </summary>
        public static ProfileManager Instance { get; private set; }

        public static void Init(ProfileManager profileManager)
        {
            Instance = profileManager;
        }

        /// <summary>
        /// Subclasses may replace it as a whole, as FileProfileManager does when it loads the file.
        /// </summary>
        protected ProfileData Data = new ProfileData();

        protected virtual void Save()
        {
        }

        public bool HasAppSetting(string key) => Data.AppSettings.ContainsKey(key);

        /// <summary>
        /// Values are untyped objects, so callers cast; after loading from JSON a value is whatever
        /// Newtonsoft produced, for example long for a whole number.
        /// </summary>
        public object GetAppSetting(string key, object defaultValue = null) =>
            Data.AppSettings.TryGetValue(key, out var value) ? value : defaultValue;

        public void AddAppSetting(string key, object value)
        {
            Data.AppSettings[key] = value;
            Save();
        }

        public bool HasEfaSetting(string key) => Data.EfaSettings.ContainsKey(key);

        public string GetEfaSetting(string key, string defaultValue = null) =>
            Data.EfaSettings.TryGetValue(key, out var value) ? value : defaultValue;

        public void AddEfaSetting(string key, string value)
        {
            Data.EfaSettings[key] = value;
            Save();
        }

        public void RemoveEfaSetting(string key)
        {
            if (Data.EfaSettings.Remove(key)) Save();
        }

        public string GetActiveEfaKey() => Data.ActiveEfaKey;

        public EfaConfig GetActiveEfa() => AppConfig.Instance.EfaConfigs[GetActiveEfaKey()];

        public void ClearOdvHistory() => Clear(Data.OdvHistory);
        public void ClearTripHistory() => Clear(Data.TripHistory);
        public void ClearLastTripResults() => Clear(Data.LastTripResults);

        public void ClearLineHistory() => Clear(Data.LineHistory);

        /// <summary>
        /// Shallow copies: the lists are new, but the entries are shared with Data.
        /// </summary>
        public List<Line> GetLineHistory() => new List<Line>(Data.LineHistory);
        public List<Odv> GetOdvHistory() => new List<Odv>(Data.OdvHistory);
        public List<FavouriteConnection> GetTripHistory() => new List<FavouriteConnection>(Data.TripHistory);

        /// <summary>
        /// Lines count as the same by Net, Branch and Id, so other directions or projects of one
        /// line replace each other.
        /// </summary>
        public void AddLineToHistory(Line line) =>
            AddToHistory(Data.LineHistory, line, l => l.Net == line.Net && l.Branch == line.Branch && l.Id == line.Id);

        public void AddOdvToHistory(Odv odv) => AddToHistory(Data.OdvHistory, odv, o => IsSameOdv(o, odv));

        public void AddTripToHistory(FavouriteConnection trip) =>
            AddToHistory(Data.TripHistory, trip, t => IsSameOdv(t.Origin, trip.Origin) && IsSameOdv(t.Destination, trip.Destination));

        /// <summary>
        /// An equal Id alone is not enough; FullName must match too.
        /// </summary>
        private static bool IsSameOdv(Odv a, Odv b) => a.Id == b.Id && a.FullName == b.FullName;

        /// <summary>
        /// Puts the entry first in the history, once; the last five are kept.
        /// </summary>
        private void AddToHistory<T>(List<T> history, T entry, Predicate<T> isSame)
        {
            // Removing matches first keeps each entry once. [A,B,C,D,E] plus C gives [C,A,B,D,E];
            // plus F gives [F,A,B,C,D,E], and RemoveAt(5) then drops E.
            history.RemoveAll(isSame);
            history.Insert(0, entry);
            if (history.Count > 5) history.RemoveAt(5);
            Save();
        }

        public List<FavouriteOdv> GetFavouriteOdvs() => new List<FavouriteOdv>(Data.FavouriteOdvs);
        public void RemoveFavouriteOdv(FavouriteOdv favourite) => Remove(Data.FavouriteOdvs, favourite);

        /// <summary>
        /// Adds without any duplicate check, unlike the histories.
        /// </summary>
        public void AddFavouriteOdv(FavouriteOdv favourite)
        {
            Data.FavouriteOdvs.Add(favourite);
            Save();
        }

        public List<FavouriteConnection> GetFavouriteTrips() => new List<FavouriteConnection>(Data.FavouriteTrips);
        public void RemoveFavouriteTrips(FavouriteConnection favourite) => Remove(Data.FavouriteTrips, favourite);

        public List<FavouriteOdv> GetFavouriteOdvsPersonalArea() => new List<FavouriteOdv>(Data.FavouriteOdvsPersonalArea);
        public void RemoveFavouriteOdvPersonalArea(FavouriteOdv favourite) => Remove(Data.FavouriteOdvsPersonalArea, favourite);

        private void Clear<T>(List<T> list)
        {
            list.Clear();
            Save();
        }

        private void Remove<T>(List<T> list, T item)
        {
            // FavouriteOdv and FavouriteConnection do not override Equals, so only the same
            // instance matches, such as one taken from the Get methods' copies. Save runs only
            // when something was removed.
            if (list.Remove(item)) Save();
        }
    }

    /// <summary>
    /// Public fields, which JsonConvert serializes; a field missing from the stored JSON keeps the
    /// default set here.
    /// </summary>
    public class ProfileData
    {
        /// <summary>
        /// The EFA key used until the profile stores another.
        /// </summary>
        public string ActiveEfaKey = "Efa1";
        public Dictionary<string, object> AppSettings = new Dictionary<string, object>();
        public Dictionary<string, string> EfaSettings = new Dictionary<string, string>();
        public List<Odv> OdvHistory = new List<Odv>();
        public List<FavouriteConnection> TripHistory = new List<FavouriteConnection>();
        public List<FavouriteOdv> FavouriteOdvs = new List<FavouriteOdv>();
        public List<FavouriteConnection> FavouriteTrips = new List<FavouriteConnection>();
        public List<FavouriteOdv> FavouriteOdvsPersonalArea = new List<FavouriteOdv>();
        public List<Trip> LastTripResults = new List<Trip>();
        public List<Line> LineHistory = new List<Line>();
    }

    public class FavouriteOdv
    {
        public string Name { get; set; }
        public Odv Odv { get; set; }
    }

    public class FavouriteConnection
    {
        public string Name { get; set; }
        public Odv Origin { get; set; }
        public Odv Destination { get; set; }
    }
}
