/*
 * Implements ISaveFile: the injected dialog picks a path, IWriteFile writes the content there, and
 * that path goes back to the caller.
 */
namespace LC3.Utils;

public class SaveFile : ISaveFile
{
    private readonly SaveFileDialog _saveFileDialog;
    private readonly IWriteFile _writeFile;

    public SaveFile(SaveFileDialog saveFileDialog, IWriteFile writeFile)
    {
        _saveFileDialog = saveFileDialog;
        _writeFile = writeFile;
    }

    public string Save(string filter, string defaultExt, string content)
    {
        var filePath = _saveFileDialog.Show(filter, defaultExt);
        // If the user cancels, the dialog gives null, so nothing is written and null is returned.
        if (filePath != null)
        {
            _writeFile.WriteText(filePath, content);
        }

        return filePath;
    }
}
