using System.IO;

namespace MigrationTool.Model
{
    public static class FileInfoExtensions
    {
        /// <summary>
        /// True when the file cannot be opened for exclusive use, as when a workbook is open
        /// elsewhere.
        /// </summary>
        public static bool IsFileLocked(this FileInfo file)
        {
            try
            {
                using (file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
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
