using Newtonsoft.Json;

namespace LC3.Utils.Helpers;

public static class Serializer
{
    /// <summary>
    /// Reads JSON into T; empty text gives null.
    /// </summary>
    public static T ConvertTo<T>(this string content)
    {
        return JsonConvert.DeserializeObject<T>(content);
    }

    public static T ConvertTo<T>(string content, JsonSerializerSettings settings)
    {
        return JsonConvert.DeserializeObject<T>(content, settings);
    }
}
