/*
 * LicLib stand-in: a stand-in for the vendor's native licence library LicLib.dll,
 * for running on Linux/Mono. It ALWAYS REFUSES: no key, setting or date makes it
 * report a licence as valid. It stores nothing and decodes nothing.
 *
 * Built by MeltaTra.Windows.LicLib/MeltaTra.Windows.LicLib.csproj with gcc into
 * libLicLib.so, which Mono loads for [DllImport("LicLib.dll")] in
 * LicenseUnmanagedBridge.cs. Only the two entry points the bridge calls exist.
 *
 * Codes returned (LicenseException.cs): 1 = LICLIB_BAD_LICENSE,
 * 3 = LICLIB_NOT_REGISTERED. Never 0 (OK) and never any other code.
 */
#include <stdint.h>
#include <stddef.h>

#define LICLIB_BAD_LICENSE    1u
#define LICLIB_NOT_REGISTERED 3u

/* Status of the licence under appGuid (key NULL or "") or of a typed key.
 * No licence is ever registered here, and no key is ever accepted.
 * info is never written. */
uint32_t VerifyLicense(const char *appGuid, const char *key, void *info)
{
    (void)appGuid;
    (void)info;
    if (key == NULL || key[0] == '\0')
        return LICLIB_NOT_REGISTERED;
    return LICLIB_BAD_LICENSE;
}

/* Registration of a key (a cancel key is registered the same way): always refused. */
uint32_t RegisterLicense(const char *appGuid, const char *key)
{
    (void)appGuid;
    (void)key;
    return LICLIB_BAD_LICENSE;
}
