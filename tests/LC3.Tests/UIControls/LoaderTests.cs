using LC3.Infrastructure.Dao;
using LC3.UIControls.Factory;
using LC3.Utils;
using LC3.Utils.FilePath;

namespace LC3.Tests.UIControls;

public class LoaderTests
{
    [Fact]
    public void FirstInstanceOwnsTheFileUntilItsMarkerIsDeleted()
    {
        var loader = new GuiObjectFactory(new RecordingDialogService(), new FactoryDao()).GetLoader();
        var project = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.lc3");
        var marker = $"{CustomFilePaths.GetPath(CustomFilePath.FileOwner)}~#{Path.GetFileName(project)}";
        var thisProcess = Environment.ProcessId.ToString();

        // No marker: nobody owns the file.
        Assert.Equal((false, ""), loader.ValidAppInstanceToLoad(project));

        loader.CreateOwnerFileIfNotExist(project);
        Assert.Equal((true, thisProcess), loader.ValidAppInstanceToLoad(project));

        // The marker goes with the project's name, not its folder.
        Assert.True(loader.ValidAppInstanceToLoad(Path.Combine("elsewhere", Path.GetFileName(project))).isValidInstance);

        // Another instance's marker stays, and is not valid for this one.
        loader.DeleteOwnerFile(project);
        Assert.False(File.Exists(marker));
        File.WriteAllText(marker, "999999");
        loader.CreateOwnerFileIfNotExist(project);
        Assert.Equal((false, "999999"), loader.ValidAppInstanceToLoad(project));

        // Deleting the marker of the open project frees the file.
        ApplicationContextUtil.FilePath = project;
        loader.DeleteOwnerFile();
        ApplicationContextUtil.FilePath = null;
        Assert.False(File.Exists(marker));
        loader.CreateOwnerFileIfNotExist(project);
        Assert.True(loader.ValidAppInstanceToLoad(project).isValidInstance);
        loader.DeleteOwnerFile(project);
    }
}
