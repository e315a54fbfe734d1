using System.IO;

namespace EvteRo.Util
{
    internal static class FileSystem
    {
        /// <summary>
        /// Copies the folder tree below source into target, creating the folders as needed and
        /// overwriting files of the same name.
        /// </summary>
        public static void copyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(source))
            {
                copyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)));
            }
        }
    }
}
