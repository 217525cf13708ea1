/*
 * Each USBLicenseInfo starts by creating its own TUSBLicenseInfo.
 */
namespace JalviTo
{
    public partial class USBLicenseInfo
    {
        public USBLicenseInfo()
        {
            fTUSBLicenseInfo = new TUSBLicenseInfo();
        }
    }
}
