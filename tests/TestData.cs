using System;
using System.IO;

namespace ShowCase.Tests
{
    /// <summary>
    ///  The sample study folder (made with dcmtk from tests/data/dumps) and scratch copies of it.
    /// </summary>
    public static class TestData
    {
        /// <summary>
        /// Paths resolve against the test binary folder, so the data must be copied to the build
        /// output.
        /// </summary>
        public static readonly string Studies = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "studies");

        public static string File(string name)
        {
            return Path.Combine(Studies, name);
        }

        /// <summary>
        ///  A report of tests/data/reports, outside the sample folder.
        /// </summary>
        public static string Report(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "reports", name);
        }

        /// <summary>
        ///  A new folder holding the sample's DICOM files without their DICOMDIR.
        /// </summary>
        public static string CopyWithoutDicomdir()
        {
            // The caller owns the new folder and must delete it.
            string folder = Path.Combine(Path.GetTempPath(), "showcase-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Only top-level files are copied, and the DICOMDIR name check is case-sensitive.
            foreach (string file in Directory.GetFiles(Studies))
            {
                if (Path.GetFileName(file) != "DICOMDIR")
                {
                    System.IO.File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                }
            }
            return folder;
        }
    }
}
