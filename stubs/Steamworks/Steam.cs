// A stand-in of Steam: Steamworks.NET's SteamManager helper and SteamUserStats. The stand-in Steam
// client counts as running; achievements set are kept in memory and stored by StoreStats.
using System.Collections.Generic;

public class SteamManager
{
    public static bool Initialized { get { return true; } }
}

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> set = new HashSet<string>();
        static readonly HashSet<string> stored = new HashSet<string>();

        /// <summary>Marks the achievement as reached; an empty name is refused, as Steam refuses an unknown one.</summary>
        public static bool SetAchievement(string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            set.Add(name);
            return true;
        }

        /// <summary>Stores what was set.</summary>
        public static bool StoreStats()
        {
            stored.UnionWith(set);
            return true;
        }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = stored.Contains(name);
            return !string.IsNullOrEmpty(name);
        }
    }
}
