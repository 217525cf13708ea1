/*
 * Holds a TWritableCD behind a pointer from Module1.New. Once the pointer is released it is null:
 * GetWriteFolderPath then returns an empty string, and a second release does nothing.
 */
namespace JalviTo
{
    public partial class WritableCdDvd
    {
        public unsafe WritableCdDvd()
        {
            fUmWritableCD = (TWritableCD*)Module1.New(new TWritableCD());
        }

        public unsafe string GetWriteFolderPath()
        {
            string result = "";
            if (null != fUmWritableCD)
            {
                // The path is the system CD burning folder that TWritableCD reads through
                // Environment.GetFolderPath.
                result = Module1.Get<TWritableCD>(fUmWritableCD).GetWriteFolderPath();
            }
            return result;
        }

        private unsafe void ReleaseUmWritableCD()
        {
            if (null != fUmWritableCD)
            {
                Module1.delete(fUmWritableCD);
                fUmWritableCD = null;
            }
        }
    }
}
