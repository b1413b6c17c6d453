/// <summary>
/// Kinds of level objective: emptying the table, or reaching a score.
/// </summary>
public enum BoardTaskKind
{
    ClearTable,
    Score
} // BoardTaskKind
