namespace JalviTo
{
    /// <summary>
    ///  Native objects that the managed wrappers hold by pointer and free.
    /// </summary>
    public class THash
    {
    }

    public class TLicenseText
    {
    }

    public class TTlf
    {
    }

    /// <summary>
    ///  The module handle of a loaded library.
    /// </summary>
    public struct HINSTANCE__
    {
        /// <summary>
        /// Not read here; the struct is only used as a pointer target for FreeLibrary.
        /// </summary>
        public int unused;
    }
}
