using emFE_com_License;
using MeltaTra.Windows.LicLib;
using Xunit;

// CLicense through the LicLib stand-in (stubs/LicLib, always refuses). Without libLicLib.so
// beside the tests these fail: the code then reports SYSTEMERROR and CS_IsValidLicense is true.
public class LicenseTests
{
    [Fact]
    public void LicenseStatus_IsNotLicensed()
    {
        Assert.Equal(CLicense.LicenseResult.NO_LICENSE, CLicense.CS_GetLicenseStatus());
        Assert.False(CLicense.IsValidLicense);
    }

    [Fact]
    public void IsValidLicense_IsFalse()
    {
        Assert.False(CLicense.CS_IsValidLicense());
    }

    [Fact]
    public void RegisterLicense_MadeUpKey_IsRefused()
    {
        Assert.Equal(CLicense.LicenseResult.INVALID_LICENSE, CLicense.CS_RegisterLicense("ABCD1234EFGH5678IJKL"));
        Assert.False(CLicense.CS_IsValidLicense());
    }

    [Fact]
    public void LicenseType_TypedKey_IsNotDecoded()
    {
        char type = CLicense.CS_GetLicenseType("QABC1234EFGH5678IJKL");
        Assert.NotEqual(LicenseInfo.DELETE, type);
        Assert.Equal(new LicenseInfo().Type, type);
    }
}
