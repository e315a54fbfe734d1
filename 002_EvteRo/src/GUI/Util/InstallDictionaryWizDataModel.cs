using System.Collections.Generic;
using EvteRo.Dictionaries;
using EvteRo.Util;

namespace EvteRo.GUI.Util {
    /// <summary>
    /// Represents the data consumed/produced by the installation wizard
    /// </summary>
    class InstallDictionaryWizDataModel {

        private string p_voucherNbr;
        private string p_email;
        private string p_country;
        private string p_name;
        private string p_company;
        private string p_address;
        private string p_zip;
        private string p_city;
        private string p_phone;
        /// <summary>
        /// Starts at -1 so that no web licence counts as chosen until the wizard stores a real ID;
        /// code reading WebLicenseId must treat -1 as that case.
        /// </summary>
        private int p_web_license_id = -1;
        /// <summary>
        /// Defaults to true, so the voucher is registered unless a wizard step sets this to false.
        /// </summary>
        private bool p_register_voucher = true;
        /// <summary>
        /// Starts as null, not as an empty list, until a value is assigned; readers must check for
        /// null before enumerating.
        /// </summary>
        private IList<DictionaryDownloadObject> p_list_of_avail_dictionary_licenses;
        private string p_quanorex_serial_nbr;
        private string p_license_string;
        /// <summary>
        /// Holds the download picked by the buyer. Nothing here keeps it in step with LicenseObj,
        /// so both may be set at once or both left null.
        /// </summary>
        private DictionaryDownloadObject p_downloadObj;
        /// <summary>
        /// Holds the licence already installed on the pen, the counterpart of DownloadObj.
        /// </summary>
        private EvteRoInputLicense p_licenseObj;

        /// <summary>
        /// Every field keeps its default until a wizard step assigns it: strings and objects are
        /// null, WebLicenseId is -1 and RegisterVoucher is true.
        /// </summary>
        public InstallDictionaryWizDataModel() {
        }

        /// <summary>
        /// Gets and sets the voucher number
        /// </summary>
        public string VoucherNbr {
            get {
                return p_voucherNbr;
            }
            set
            {
                p_voucherNbr = value;
            }
        }

        /// <summary>
        /// Email address of user
        /// </summary>
        public string Email {
            get {
                return p_email;
            }
            set {
                p_email = value;
            }
        }

        /// <summary>
        /// Country code of user
        /// </summary>
        public string Country {
            get {
                return p_country;
            }
            set {
                p_country = value;
            }
        }

        /// <summary>
        /// Name of user
        /// </summary>
        public string Name {
            get {
                return p_name;
            }
            set {
                p_name = value;
            }
        }

        /// <summary>
        /// Company name of user
        /// </summary>
        public string Company {
            get {
                return p_company;
            }
            set {
                p_company = value;
            }
        }

        /// <summary>
        /// Address of user
        /// </summary>
        public string Adress
        {
            get {
                return p_address;
            }
            set {
                p_address = value;
            }
        }

        /// <summary>
        /// Zip code of user
        /// </summary>
        public string Zip {
            get {
                return p_zip;
            }
            set {
                p_zip = value;
            }
        }

        /// <summary>
        /// City of user
        /// </summary>
        public string City {
            get {
                return p_city;
            }
            set {
                p_city = value;
            }
        }

        /// <summary>
        /// Telephone number of user
        /// </summary>
        public string Phone {
            get {
                return p_phone;
            }
            set {
                p_phone = value;
            }
        }

        /// <summary>
        /// ID of the web license. It's "-1" by default
        /// </summary>
        public int WebLicenseId {
            get {
                return p_web_license_id;
            }
            set {
                p_web_license_id = value;
            }
        }

        /// <summary>
        /// Determines, whether or not the voucher is to be registered. "true" by default.
        /// </summary>
        public bool RegisterVoucher {
            get {
                return p_register_voucher;
            }
            set {
                p_register_voucher = value;
            }
        }

        /// <summary>
        /// List of available dictionary licenses
        /// </summary>
        public IList<DictionaryDownloadObject> ListOfAvailableDictionaryLicenses {
            // Returns the stored reference itself, so changes made to the list through this getter
            // are seen by every other holder of it.
            get {
                return p_list_of_avail_dictionary_licenses;
            }
            // Keeps the caller's list as it is, so later changes the caller makes to that list
            // show up here too.
            set {
                p_list_of_avail_dictionary_licenses = value;
            }
        }

        /// <summary>
        /// Gets and sets the QuanoRex serial number
        /// </summary>
        public string QuanoRexSerialNbr {
            get {
                return p_quanorex_serial_nbr;
            }
            set {
                p_quanorex_serial_nbr = value;
            }
        }

        /// <summary>
        /// Gets and sets the license string which explains the license itself.
        /// </summary>
        public string LicenseStr {
            get {
                return p_license_string;
            }
            set {
                p_license_string = value;
            }
        }

        /// <summary>
        /// Gets and sets the downloadable dictionary object
        /// </summary>
        public DictionaryDownloadObject DownloadObj {
            get {
                return p_downloadObj;
            }
            set {
                p_downloadObj = value;
            }
        }
        /// <summary>
        /// Gets and sets the (local) dictionary license object
        /// </summary>
        public EvteRoInputLicense LicenseObj {
            get {
                return p_licenseObj;
            }
            set {
                p_licenseObj = value;
            }
        }
    }
}
