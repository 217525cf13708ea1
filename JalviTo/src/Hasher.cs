/*
 * Owns one unmanaged THash object through a raw pointer. Dispose(true) hands the pointer to
 * Module1.delete and sets the field to null, so a second Dispose call does nothing.
 */
using System;
using System.Runtime.InteropServices;


namespace JalviTo
{
    public class Hasher : IDisposable
    {

        unsafe THash* fUmTHash;

        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                unsafe {
                    if (fUmTHash != null) {
                        Module1.delete(fUmTHash);
                        fUmTHash = null;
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
