/*
 * Owns a native TTlf pointer and releases it through Dispose. DeleteTlf deletes the object with
 * Module1.delete and nulls the field, so repeated disposal does nothing further.
 */
using System;
using System.Runtime.InteropServices;

namespace JalviTo
{
    public class Tlf : IDisposable
    {
        private unsafe TTlf* fTlf;

        private unsafe void DeleteTlf()
        {
            if (fTlf != null)
            {
                Module1.delete(fTlf);
                fTlf = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DeleteTlf();
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
