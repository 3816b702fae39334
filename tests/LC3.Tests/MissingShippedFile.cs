using LC3.Utils.FilePath;

namespace LC3.Tests;

/// <summary>
/// Takes a shipped customisation file away for the length of a test.
/// </summary>
internal sealed class MissingShippedFile : IDisposable
{
    private readonly string _path;

    public MissingShippedFile(CustomFilePath file)
    {
        _path = CustomFilePaths.GetPath(file);
        File.Move(_path, _path + ".away");
    }

    public void Dispose()
    {
        File.Move(_path + ".away", _path);
    }
}
