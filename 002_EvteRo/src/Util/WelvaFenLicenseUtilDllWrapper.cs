/*
 * Checks a licence through a native library called with cdecl P/Invoke. Initialize must succeed
 * first; GetLicenseType then converts the user name and dictionary key to UTF-8 bytes and the
 * licence key to an int, asks the library for a type, and maps it onto
 * EvteRoInputLicense.LicenseTypeEnum.
 */
namespace EvteRo.Util
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using EvteRo.Dictionaries;

    internal class WelvaFenLicenseUtilDllWrapper
    {
        [DllImport("WelvaFenLicenseUtil.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern WelvaFenLicenseType fnWelvaFenLicenseType(byte[] userName, byte[] keyDictionary, int keyLicense);
        [DllImport("WelvaFenLicenseUtil.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern WelvaFenLicenseUtilStatus fnInitializeWelvaFenLicenseUtil(string VersionNumber);

        private const string dllFileName = "WelvaFenLicenseUtil.dll";

        /// <summary>
        /// Both enums are read straight from the native int return value, so these numbers decide
        /// which code means which result.
        /// </summary>
        internal enum WelvaFenLicenseUtilStatus { OK = 0, NOTINITIALIZED = 1, VERSION_ERR = 2 };
        internal enum WelvaFenLicenseType { NONE = 0, TRIAL = 1, FULL = 2 };

        public static void Initialize()
        {          
            // The library is started with a fixed version string. Any status other than OK stops
            // start-up with a WelvaFenException.
            WelvaFenLicenseUtilStatus myStatus = fnInitializeWelvaFenLicenseUtil("0.9.0");
            if (myStatus != WelvaFenLicenseUtilStatus.OK)
            {
                throw new WelvaFenException("Failed to initialize WelvaFenLicenseUtil dll");
            }
        }

        public static EvteRoInputLicense.LicenseTypeEnum GetLicenseType(string inUserName, string inKeyDictionary, string inKeyLicense)
        {
            EvteRoInputLicense.LicenseTypeEnum myLicenseType = EvteRoInputLicense.LicenseTypeEnum.None;

            try
            {
                // A null user name or dictionary key makes GetBytes throw, which ends in the catch
                // as None.
                byte[] temp4 = UTF8Encoding.UTF8.GetBytes(inUserName);
                byte[] temp5 = UTF8Encoding.UTF8.GetBytes(inKeyDictionary);
                // Non-numeric or out-of-range text such as "abc" or "3000000000" throws here,
                // giving None; a null key converts to 0 instead.
                int temp6 = System.Convert.ToInt32(inKeyLicense);
                WelvaFenLicenseType myWelvaFenLicenseType = fnWelvaFenLicenseType(temp4, temp5, temp6);

                // NONE or any unlisted value keeps the default None.
                if (myWelvaFenLicenseType == WelvaFenLicenseType.FULL)
                {
                    myLicenseType = EvteRoInputLicense.LicenseTypeEnum.Full;
                }
                if (myWelvaFenLicenseType == WelvaFenLicenseType.TRIAL)
                {
                    myLicenseType = EvteRoInputLicense.LicenseTypeEnum.Trial;
                }
            }
            catch (Exception)
            {
                myLicenseType = EvteRoInputLicense.LicenseTypeEnum.None;
            }

            return myLicenseType;
        }
    }
}
