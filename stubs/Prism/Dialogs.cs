// Stand-in for Prism's Prism.Services.Dialogs types (Prism is not served by the package registry):
// only the members that the LC3 parts call. The program that hosts the parts implements
// IDialogService with its own dialog windows.
using System.Collections;

namespace Prism.Services.Dialogs;

public interface IDialogService
{
    /// <summary>
    /// Shows the dialog registered under the name, modally; the callback receives its result.
    /// </summary>
    void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback);
}

public interface IDialogResult
{
    IDialogParameters Parameters { get; }
}

public interface IDialogParameters
{
    /// <summary>
    /// The value under the key, or the default of T when there is none.
    /// </summary>
    T GetValue<T>(string key);
}

/// <summary>
/// Named values handed to and from a dialog.
/// </summary>
public class DialogParameters : IDialogParameters, IEnumerable<KeyValuePair<string, object>>
{
    private readonly Dictionary<string, object> _values = new();

    public void Add(string key, object value)
    {
        _values.Add(key, value);
    }

    public T GetValue<T>(string key)
    {
        return _values.TryGetValue(key, out var value) ? (T)value : default;
    }

    public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
    {
        return _values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
