using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;

namespace Com.Evletro.Common.Util
{
    /// <summary>
    /// Values handed from one page to another (e.g. a stop chosen on the stop finder) and the
    /// known lines.
    /// </summary>
    public class GlobalDataManager
    {
        public static GlobalDataManager Instance { get; } = new GlobalDataManager();

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public List<Line> Lines { get; set; } = new List<Line>();

        public void SetGlobalValue(string key, object value) => _values[key] = value;
        public bool HasGlobalValue(string key) => _values.ContainsKey(key);
        public object GetGlobalValue(string key) => _values.TryGetValue(key, out var value) ? value : null;
        public void RemoveGlobalValue(string key) => _values.Remove(key);
    }
}
