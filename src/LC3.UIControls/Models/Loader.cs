/*
 * Records which process owns an opened file by writing that process id into an owner file in the
 * configured FileOwner folder, named "~#" plus the file name. A file belongs to this instance when
 * the stored id equals the current process id. Otherwise the caller gets the owner's id, for
 * example to pass to SetForeGroundWindow. Owner files are written only if absent and deleted on
 * close, and file errors are swallowed throughout.
 */
using System;
using System.IO;
using System.Threading;
using LC3.Utils;
using LC3.Utils.FilePath;
using LC3.Utils.Unsafe;

namespace LC3.UIControls.Models
{
    public class Loader : ILoader
    {
        /// <summary>
        /// Gives (false, stored id) when another process owns the file. A missing or unreadable
        /// owner file reads back as an empty id, and any exception gives (false, empty).
        /// </summary>
        public (bool isValidInstance, string processId) ValidAppInstanceToLoad(string filePath)
        {
            try
            {
                var processId = GetProcessIdFromFile(GetOwnerFilePath(Path.GetFileName(filePath)));
                var currentProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;
                return (currentProcessId.ToString() == processId, processId);
            }
            catch(Exception)
            {
                return (false, string.Empty);
            }
        }

        public void CreateOwnerFileIfNotExist(string filePath)
        {
            try
            {
                var fileName = Path.GetFileName(filePath);
                var directoryPath = CustomFilePaths.GetPath(CustomFilePath.FileOwner);
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                // Built the same way as GetOwnerFilePath so that both sides address the same file;
                // no separator is inserted between the folder path and the "~#" name.
                var ownerFilePath = $@"{directoryPath}~#{fileName}";
                // An existing owner file is left untouched, so the first instance to create it
                // remains the owner.
                if (File.Exists(ownerFilePath))
                {
                    return;
                }
                var processId = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
                new WriteFile().WriteText(ownerFilePath, processId);
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        public void SetForeGroundWindow(string processId)
        {
            Unsafe.SetForeGroundWindow(processId);
        }

        public void DeleteOwnerFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }
            try
            {
                var ownerFilePath = GetOwnerFilePath(Path.GetFileName(filePath));
                if (!File.Exists(ownerFilePath))
                {
                    return;
                }
                File.Delete(ownerFilePath);
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        public void DeleteOwnerFile()
        {
            this.DeleteOwnerFile(ApplicationContextUtil.FilePath);
        }

        private static string GetProcessIdFromFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return string.Empty;
            }
            try
            {
                var readFile = new ReadFile();
                string processId;
                // The named mutex is system-wide, so this read waits while any process holds the
                // same name. It is released in finally even if the read throws.
                using (var mutex = new Mutex(false, @"7DF1C5AF-C3DA-45ED-B7A5-0E76AE595237"))
                {
                    mutex.WaitOne();
                    try
                    {
                        processId = readFile.ReadAllText(filePath);
                    }
                    finally
                    {
                        mutex.ReleaseMutex();
                    }
                }
                return processId;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string GetOwnerFilePath(string fileName)
        {
            return $@"{CustomFilePaths.GetPath(CustomFilePath.FileOwner)}~#{fileName}";
        }
    }
}
