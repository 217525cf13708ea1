// Stand-in for TUSBLicenseInfo, the USB licence key reader: the licence check stays in force,
// so reading and writing the licence always fail.
using System;

namespace JalviTo
{
    public class TUSBLicenseInfo : IDisposable
    {
        public int ReadLicenseInfoFromUSB()
        {
            return 0;
        }

        public int WriteLicenseInfoToUSB()
        {
            return 0;
        }

        public void Dispose()
        {
        }
    }
}
