using System.IO;

namespace ManagedUtilities
{
    public static class FileSystemUtilities
    {
        /// <summary>
        ///  Lets the file or folder be written again: takes away its read-only attribute.
        /// </summary>
        public static void SetFileAccess(string path)
        {
            // A path that does not exist is ignored.
            if (File.Exists(path) || Directory.Exists(path))
            {
                FileAttributes attributes = File.GetAttributes(path);
                // Only the read-only bit is cleared, e.g. ReadOnly|Archive becomes Archive.
                File.SetAttributes(path, attributes & ~FileAttributes.ReadOnly);
            }
        }
    }
}
