/// <summary>
/// Holds the board's score and its total stars, both starting at zero.
/// </summary>
public class BoardStats
{
    public int TotalStars;
    public int Score;
} // BoardStats
