/// <summary>
/// One profile's saved progress; ActiveLevel 3 gives the file name "level3".
/// </summary>
public class PlayerSaveData
{
    public string Name;
    public int ActiveChapter = 1;
    public int ActiveLevel = 1;
    public int Gold;
    public int PowerUps;

    public string ActiveLevelFileName
    {
        get { return "level" + ActiveLevel; }
    }
} // PlayerSaveData
