using LC3.UIControls.Models;
using Prism.Services.Dialogs;

namespace LoopCalculator;

/// <summary>
/// The program's message dialog on the console: it prints the title and the message, and closes
/// without a result.
/// </summary>
internal class ConsoleDialogService : IDialogService
{
    public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback)
    {
        var dialog = parameters.GetValue<ShowDialogParameters>("ShowDialogParameters");
        Console.Error.WriteLine($"{dialog.Title}: {dialog.Message}");
        callback?.Invoke(new DialogResult());
    }

    private class DialogResult : IDialogResult
    {
        public IDialogParameters Parameters { get; } = new DialogParameters();
    }
}
