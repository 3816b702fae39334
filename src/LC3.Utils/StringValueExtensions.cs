namespace LC3.Utils;

public static class StringValueExtensions
{
    /// <summary>
    /// The enum value's StringValue, or null when it has none.
    /// </summary>
    public static string GetStringValue(this Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        return (field == null ? null : Attribute.GetCustomAttribute(field, typeof(StringValueAttribute)) as StringValueAttribute)?.Value;
    }
}
