namespace LC3.Utils;

public static class EnumUtil
{
    /// <summary>
    /// Every declared value of the enum, in ascending order of value.
    /// </summary>
    public static IEnumerable<T> GetValues<T>() where T : struct, Enum
    {
        return Enum.GetValues<T>();
    }
}
