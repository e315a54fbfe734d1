/*
 * Builds per-user and machine-wide data paths from the Windows Forms application data folders,
 * caching each base folder in a static field after the first call. Each base path drops its last
 * folder when it has more than three components and always ends with a separator. For example, a
 * path of five components becomes its first four plus a trailing separator, and one of three or
 * fewer is kept whole. File and folder paths are appended to these bases.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace EvteRo.Util
{
    public class UserData
    {
        private static string cachedUserDataPath;
        private static string cachedAppDataPath;
        private static string cachedCommonAppDataPath;

        /// <summary>
        /// appName is ignored. The first result is cached for the life of the process.
        /// </summary>
        public static string GetUserDataPath(string appName)
        {
            if (cachedUserDataPath != null)
            {
                return cachedUserDataPath;
            }
			cachedUserDataPath = Application.UserAppDataPath;

			string[] userDataComponents = cachedUserDataPath.Split(Path.DirectorySeparatorChar);
			string sep = Char.ToString(Path.DirectorySeparatorChar);
			if (userDataComponents.Length > 3)
			{
				cachedUserDataPath = string.Join(sep, userDataComponents, 0, userDataComponents.Length-1);
			}
			cachedUserDataPath = cachedUserDataPath + Path.DirectorySeparatorChar;
            return cachedUserDataPath;
        }

        /// <summary>
        /// Computes the same value as GetUserDataPath but keeps its own cache, so the license files
        /// sit in the same folder as the ini and debug files.
        /// </summary>
        public static string GetAppDataPath(string appName)
        {
			if (cachedAppDataPath != null)
			{
				return cachedAppDataPath;
			}
			cachedAppDataPath = Application.UserAppDataPath;

			string[] userAppDataComponents = cachedAppDataPath.Split(Path.DirectorySeparatorChar);
			string sep = Char.ToString(Path.DirectorySeparatorChar);
			if (userAppDataComponents.Length > 3)
			{
				cachedAppDataPath = string.Join(sep, userAppDataComponents, 0, userAppDataComponents.Length - 1);
			}
			cachedAppDataPath = cachedAppDataPath + Path.DirectorySeparatorChar;
			return cachedAppDataPath;
        }

		public static string GetFlashCardStackDir()
		{
			return GetUserDataPath(null) + "FlashCardStacks" + Path.DirectorySeparatorChar;
		}


        public static string GetUserIniFilePath()
        {
            return GetUserDataPath(null) + "welvafen.ini";
        }

        public static string GetUserBackupIniFilePath()
        {
            return GetUserDataPath(null) + "welvafen_backup.ini";
        }

        public static string GetDebugFilePath()
        {
            return GetUserDataPath(null) + "welvafen_debug.txt"; 
        }

        /// <summary>
        /// The license manager reads and writes this file; the backup path below receives a copy of
        /// it before each save.
        /// </summary>
        public static string GetLicenseFilePath2()
        {
            return GetAppDataPath(null) + "licenses.dat";
        }

        public static string GetBackupLicenseFilePath2()
        {
            return GetAppDataPath(null) + "licenses_backup.dat";
        }

        /// <summary>
        /// Applies the same trimming to Application.CommonAppDataPath, the machine-wide folder that
        /// holds the Dictionaries directory.
        /// </summary>
        public static string GetCommonAppDataPath()
        {
			if (cachedCommonAppDataPath != null)
			{
				return cachedCommonAppDataPath;
			}
			cachedCommonAppDataPath = Application.CommonAppDataPath;

			string[] commonAppDataComponents = cachedCommonAppDataPath.Split(Path.DirectorySeparatorChar);
			string sep = Char.ToString(Path.DirectorySeparatorChar);
			if (commonAppDataComponents.Length > 3)
			{
				cachedCommonAppDataPath = string.Join(sep, commonAppDataComponents, 0, commonAppDataComponents.Length - 1);
			}
			cachedCommonAppDataPath = cachedCommonAppDataPath + Path.DirectorySeparatorChar;
			return cachedCommonAppDataPath;
        }

        public static string GetDictionaryDataPath()
        {
            return GetCommonAppDataPath() + "Dictionaries" + Path.DirectorySeparatorChar;
        }

        
        /// <summary>
        /// Marked Obsolete; the license manager uses GetLicenseFilePath2 instead.
        /// </summary>
        [Obsolete]
        public static string GetLicenseFilePath()
        {
            return GetUserDataPath(null) + "welvafen.lic";
        }
    }
}
