/*
 * Small file helpers for the bundle code: dropping an extension from a path and writing a text
 * file.
 */
using System.IO;

namespace AssetBundleBrowser.AssetBundlePacker
{
    public static class FileHelper
    {
        /// <summary>
        /// Drops only the last extension: "a/productInfo.plist.txt" gives "a/productInfo.plist".
        /// </summary>
        public static string GetPathWithoutExtension(string path)
        {
            return Path.ChangeExtension(path, null);
        }

        public static bool WriteTextToFile(string path, string text)
        {
            try
            {
                // The parent folder is created first. Any IO error is turned into a false result
                // rather than an exception.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, text);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
