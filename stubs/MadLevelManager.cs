// Small working replacement for MadLevelManager, the level plug-in that no registry serves, with only
// what GameManager uses. Whoever loads a level sets MadLevel: here the start, as the game's
// level-select screen would.
using System.Collections.Generic;
using UnityEngine;

namespace MadLevelManager
{
    public static class MadLevel
    {
        /// <summary>
        /// The loaded level's arguments, "L1" to "L10".
        /// </summary>
        public static string arguments;

        /// <summary>
        /// The loaded level's name.
        /// </summary>
        public static string currentLevelName;
    }

    public static class MadLevelProfile
    {
        /// <summary>
        /// The player's profile for this run: each level's name and whether it is completed.
        /// </summary>
        public static readonly Dictionary<string, bool> completedLevels = new Dictionary<string, bool>();

        public static void SetCompleted(string levelName, bool completed)
        {
            completedLevels[levelName] = completed;
            Debug.Log("MadLevelProfile: " + levelName + " completed " + completed);
        }
    }
}
