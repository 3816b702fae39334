namespace LC3.Utils;

/// <summary>
/// A text that goes with an enum value, such as a resource name or a title.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class StringValueAttribute : Attribute
{
    public StringValueAttribute(string value)
    {
        Value = value;
    }

    public string Value { get; }
}
