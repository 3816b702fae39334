/*
 * Implements IReadFile with File.ReadAllText, so read errors reach the caller.
 */
using System.IO;

namespace LC3.Utils;

public class ReadFile : IReadFile
{
    public string ReadAllText(string filePath)
    {
        return File.ReadAllText(filePath);
    }
}
