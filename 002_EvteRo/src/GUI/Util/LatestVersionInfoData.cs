namespace EvteRo.GUI.Util
{
    /// <summary>
    /// The update server's answer about the newest version of the program.
    /// </summary>
    internal class LatestVersionInfoData
    {
        public string LatestVersion;
        public string InfoUrl;
        public string DownloadUrl;
    }
}
