/*
 * Wraps either a dictionary download or an installed licence so one list can hold both, and
 * displays the wrapped item's own text. The constructor that ran sets the installed flag, and
 * ToString uses that flag to pick which object to format.
 */
using EvteRo.Dictionaries;
using EvteRo.Util;

namespace EvteRo.GUI.Util {
    class InstallDictionaryListObj {
        private EvteRoInputLicense p_licenseObj;
        private DictionaryDownloadObject p_downloadObj;
        /// <summary>
        /// True only when built from a licence; ToString depends on it to choose between the two
        /// wrapped objects.
        /// </summary>
        private bool p_installed;

        public InstallDictionaryListObj(DictionaryDownloadObject inObject) {
            p_downloadObj = inObject;
            p_installed = false;
        }

        public InstallDictionaryListObj(EvteRoInputLicense inObject) {
            p_licenseObj = inObject;
            p_installed = true;
        }

        /// <summary>
        /// The wrapped licence, or null for a download.
        /// </summary>
        public EvteRoInputLicense LicenseObj {
            get { return p_licenseObj; }
        }

        /// <summary>
        /// The wrapped download, or null for a licence.
        /// </summary>
        public DictionaryDownloadObject DownloadObj {
            get { return p_downloadObj; }
        }

        public override string ToString() {
            string res = "";

            // If a constructor was given null, neither object is set, so the item shows as an
            // empty string instead of throwing.
            if (p_licenseObj == null && p_downloadObj == null) {
                res = "";
            }
            else if (p_installed) {
                res = GetText(p_licenseObj);
            }
            else {
                res = GetText(p_downloadObj);
            }

            return res;
        }

        private string GetText(EvteRoInputLicense inLic) {
            return inLic.ToString();
        }

        private string GetText(DictionaryDownloadObject inDownloadObj) {
            return inDownloadObj.ToString();
        }
    }
}
