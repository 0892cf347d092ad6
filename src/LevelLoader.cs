using UnityEngine;

public static class LevelLoader {
    /// <summary>
    /// Loads the scene named after the level, in the background when async is set.
    /// </summary>
    public static void LoadLevel(Level level, bool async)
    {
        if (async)
            Application.LoadLevelAsync(level.ToString());
        else
            Application.LoadLevel(level.ToString());
    }
}
