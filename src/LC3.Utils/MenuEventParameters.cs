namespace LC3.Utils;

/// <summary>
/// Payload of the menu event that the views publish; the parts only pass it on.
/// </summary>
public class MenuEventParameters
{
}
