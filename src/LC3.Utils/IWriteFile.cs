/*
 * Writes text to a file at a path; WriteFile implements it.
 */
namespace LC3.Utils;

public interface IWriteFile
{
    void WriteText(string filePath, string content);
}
