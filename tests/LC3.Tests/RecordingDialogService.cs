using Prism.Services.Dialogs;

namespace LC3.Tests;

/// <summary>
/// The program's dialog service as the tests see it: it records each dialog it is asked to show.
/// </summary>
internal class RecordingDialogService : IDialogService
{
    public List<(string Name, IDialogParameters Parameters)> Shown { get; } = [];

    public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback)
    {
        Shown.Add((name, parameters));
    }
}
