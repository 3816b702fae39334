namespace LC3.Utils.Extensions;

/// <summary>
/// Running counts kept in a dictionary; a key that is not there yet starts at zero.
/// </summary>
public static class DictionaryExtensions
{
    public static void Increment<TKey>(this Dictionary<TKey, uint> dictionary, TKey key, uint amount)
    {
        dictionary.TryGetValue(key, out var count);
        dictionary[key] = count + amount;
    }

    public static void Decrement<TKey>(this Dictionary<TKey, uint> dictionary, TKey key, uint amount)
    {
        dictionary.TryGetValue(key, out var count);
        dictionary[key] = count - amount;
    }
}
