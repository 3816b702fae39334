/*
 * Lets Newtonsoft.Json fill a member declared as TAbstract by reading the JSON as TReal. CanWrite
 * is false, so writing keeps the serializer's default handling.
 */
using Newtonsoft.Json;

namespace LC3.Utils.Helpers;

/// <summary>
/// Reads a member declared as TAbstract into the class TReal.
/// </summary>
public class AbstractConverter<TReal, TAbstract> : JsonConverter where TReal : TAbstract
{
    public override bool CanWrite => false;

    /// <summary>
    /// Only TAbstract itself matches, so TReal and other derived types are read normally.
    /// </summary>
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(TAbstract);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        return serializer.Deserialize<TReal>(reader);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        throw new NotSupportedException();
    }
}
