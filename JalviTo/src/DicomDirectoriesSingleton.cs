/*
 * Holds the program's one DirectoriesMgr in a static field; GetDirectoriesMgr returns null until
 * SetDirectoriesMgr has been called.
 */
namespace JalviTo
{
    /// <summary>
    ///  The program's one DirectoriesMgr.
    /// </summary>
    public static class DicomDirectoriesSingleton
    {
        private static DirectoriesMgr fDirectoriesMgr;

        /// <summary>
        /// Later calls to SetDirectoriesMgr replace what this returns.
        /// </summary>
        public static DirectoriesMgr GetDirectoriesMgr()
        {
            return fDirectoriesMgr;
        }

        public static void SetDirectoriesMgr(DirectoriesMgr directoriesMgr)
        {
            fDirectoriesMgr = directoriesMgr;
        }
    }
}
