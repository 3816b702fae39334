/*
 * Reads a whole file's text from a path; ReadFile implements it.
 */
namespace LC3.Utils;

public interface IReadFile
{
    string ReadAllText(string filePath);
}
