namespace LC3.Utils;

/// <summary>
/// The WPF save dialog (Windows only).
/// </summary>
public class SaveFileDialog
{
    public string Show(string filter, string defaultExt)
    {
        var dialog = new Microsoft.Win32.SaveFileDialog { Filter = filter, DefaultExt = defaultExt };
        return dialog.ShowDialog() == true ? dialog.FileName : null;
    }
}
