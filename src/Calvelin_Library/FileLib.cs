using System.IO;

namespace Calvelin_Library
{
    public static class FileLib
    {
        /// <summary>
        /// Deletes the file even when it is read-only.
        /// </summary>
        public static void ForceDelete(string FileName)
        {
            File.SetAttributes(FileName, FileAttributes.Normal);
            File.Delete(FileName);
        }
    }
}
