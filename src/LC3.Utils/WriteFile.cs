/*
 * Implements IWriteFile with File.WriteAllText, which replaces any existing content.
 */
using System.IO;

namespace LC3.Utils;

public class WriteFile : IWriteFile
{
    public void WriteText(string filePath, string content)
    {
        File.WriteAllText(filePath, content);
    }
}
