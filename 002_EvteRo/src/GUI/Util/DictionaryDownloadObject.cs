namespace EvteRo.GUI.Util
{
    /// <summary>
    /// One dictionary package that the update server offers for download.
    /// </summary>
    internal class DictionaryDownloadObject
    {
        /// <summary>
        /// Taken from the reply's id attribute; stays 0 when that attribute is absent.
        /// </summary>
        public int WebLicId;
        public string Name;
        public string Name_en;
        public string Name_de;
        public string Name_sv;
        public string Name_es;
        public string Name_it;
        public string Name_fr;
        public string LicenseId;
        public string Provider;
        public string Version;
        public string Filename;
        public string DownloadURI;
        public string InfoURI;

        /// <summary>
        /// Example: Name "Medical", Provider "P", Version "2.1" gives "Medical, P (2.1)".
        /// </summary>
        public override string ToString()
        {
            return Name + ", " + Provider + " (" + Version + ")";
        }
    }
}
