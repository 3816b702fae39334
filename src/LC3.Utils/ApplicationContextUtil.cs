namespace LC3.Utils;

/// <summary>
/// State of the running application that the models read: the unit system, the brand of this
/// installation and the project file that is open.
/// </summary>
public static class ApplicationContextUtil
{
    /// <summary>
    /// Metric until the user or a project file switches to imperial units.
    /// </summary>
    public static bool IsMetric { get; set; } = true;

    /// <summary>
    /// The brand of this installation; a project file of another brand is refused.
    /// </summary>
    public static string BrandId { get; set; }

    /// <summary>
    /// Path of the project file that is open, or null.
    /// </summary>
    public static string FilePath { get; set; }
}
