/*
 * Stand-in for WelvaFenLicenseUtil.dll, the pen maker's native licence library, which can't be
 * had here. It starts (status OK = 0) and answers every licence question with NONE (0): it never
 * grants a licence, whatever user name, dictionary or key it is asked about.
 */

int fnInitializeWelvaFenLicenseUtil(const char *versionNumber)
{
    (void)versionNumber;
    return 0;
}

int fnWelvaFenLicenseType(const unsigned char *userName, const unsigned char *keyDictionary, int keyLicense)
{
    (void)userName;
    (void)keyDictionary;
    (void)keyLicense;
    return 0;
}
