using I2.Loc;

public class BoardTask
{
    public BoardTaskKind Kind;
    public int Goal;
    public bool Completed;

    /// <summary>
    /// The objective in the player's language; its term is named after the kind.
    /// </summary>
    public string TextFull
    {
        get { return string.Format(LocalizationManager.GetTermTranslation(Kind.ToString()), Goal); }
    }
} // BoardTask
