namespace LC3.Utils;

public static class Details
{
    /// <summary>
    /// The version of the program, which a project file may not exceed.
    /// </summary>
    public static Version Version => typeof(Details).Assembly.GetName().Version;
}
