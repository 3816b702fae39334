namespace LC3.Utils;

public static class UniqueId
{
    /// <summary>
    /// A new identifier in its text form.
    /// </summary>
    public static string GenerateGuid()
    {
        return Guid.NewGuid().ToString();
    }
}
