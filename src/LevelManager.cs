/// <summary>
/// The stage in play: level_play is the stage that the stage menu chose, which carSpawnPosition
/// keeps in levelno.
/// </summary>
public static class LevelManager
{
    public static int level_play
    {
        get { return carSpawnPosition.levelno; }
    }
}
