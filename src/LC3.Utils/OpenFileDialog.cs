namespace LC3.Utils;

/// <summary>
/// The WPF open dialog (Windows only).
/// </summary>
public class OpenFileDialog
{
    public string Show(string filter, string defaultExt)
    {
        var dialog = new Microsoft.Win32.OpenFileDialog { Filter = filter, DefaultExt = defaultExt };
        return dialog.ShowDialog() == true ? dialog.FileName : null;
    }
}
