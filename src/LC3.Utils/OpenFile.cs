/*
 * Implements IOpenFile by handing the filter and extension to the injected dialog, then returning
 * its path or null.
 */
namespace LC3.Utils;

public class OpenFile : IOpenFile
{
    private readonly OpenFileDialog _openFileDialog;

    public OpenFile(OpenFileDialog openFileDialog)
    {
        _openFileDialog = openFileDialog;
    }

    public string Open(string filter, string defaultExt)
    {
        return _openFileDialog.Show(filter, defaultExt);
    }
}
