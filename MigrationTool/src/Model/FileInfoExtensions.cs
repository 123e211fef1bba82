using System.IO;

namespace MigrationTool.Model
{
    public static class FileInfoExtensions
    {
        /// <summary>
        /// True when the file cannot be opened for exclusive reading, as when a workbook is open
        /// elsewhere. A read-only file is not in use.
        /// </summary>
        public static bool IsFileLocked(this FileInfo file)
        {
            try
            {
                using (file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }

            return false;
        }
    }
}
