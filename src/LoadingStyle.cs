/// <summary>
/// How a level load is shown; ScreenLoading turns on the loading screen first.
/// </summary>
public enum LoadingStyle
{
    ScreenLoading
} // LoadingStyle
