/// <summary>
/// A profile around its saved data; NextLevel advances one level and saves every profile at once.
/// </summary>
public class Player
{
    public PlayerSaveData SaveData = new PlayerSaveData();

    public Player()
    {
    }

    public Player(string name)
    {
        SaveData.Name = name;
    }

    public void NextLevel()
    {
        SaveData.ActiveLevel++;
        Main.main.Save();
    } // NextLevel()
} // Player
