/*
 * Wraps an unmanaged TWritableCD object behind a raw pointer. BurnCD, CDFolderIsEmpty and
 * CanBurnCDs each call their Module1 function only when the pointer is non-null, and otherwise
 * return false. Dispose(true) calls ReleaseUmWritableCD.
 */
using System;
using System.Runtime.InteropServices;



namespace JalviTo
{ 
    public partial class WritableCdDvd : IDisposable
    {
        unsafe TWritableCD* fUmWritableCD;

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

        public unsafe bool BurnCD(int windowHandle)
        {
            bool result = false;
            if (null != fUmWritableCD)
            {
                result = Module1.umBurnCD(fUmWritableCD , windowHandle);
            }
            return result;
        }


        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

        public unsafe bool CDFolderIsEmpty()
        {
            // Also false when there is no unmanaged object, so false alone does not mean the
            // folder holds files.
            bool result = false;
            if (null != fUmWritableCD)
            {
                result = Module1.umCDFolderIsEmpty(fUmWritableCD);
            }
            return result;
        }

        /// <summary>
        /// The DirectoriesMgr constructor skips setting up the write folder whenever this returns
        /// false.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool CanBurnCDs()
        {
            bool result = false;
            if (null != fUmWritableCD)
            {
                result = Module1.umCanBurnCDs(fUmWritableCD);
            }
            return result;
        }

        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUmWritableCD();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
