/*
 * Holds an unmanaged TLicenseText object through a raw pointer. Dispose(true) passes a non-null
 * pointer, cast to void*, to Module1.delete; with disposing false nothing is released.
 */
using System;
using System.Runtime.InteropServices;


namespace JalviTo
{
    public class LicenseText : IDisposable
    {

        unsafe TLicenseText* fLicenseText;

        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                unsafe {
                if (fLicenseText != null) {
                    Module1.delete ( (void*) fLicenseText );
            }
                        }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


    }
}
