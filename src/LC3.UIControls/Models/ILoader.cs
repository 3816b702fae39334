/*
 * Declares owner-file handling and a check against another running application instance, including
 * bringing a process window forward.
 */
namespace LC3.UIControls.Models
{
    public interface ILoader
    {
        void CreateOwnerFileIfNotExist(string filePath);

        (bool isValidInstance, string processId) ValidAppInstanceToLoad(string filePath);

        void SetForeGroundWindow(string processId);

        void DeleteOwnerFile(string filePath);

        void DeleteOwnerFile();
    }
}
