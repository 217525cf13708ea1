namespace ManagedUtilities
{
    /// <summary>
    ///  A person's name in DICOM form (PN: family^given^middle^prefix^suffix).
    /// </summary>
    public class PatientName
    {
        private string fDicomName;

        public PatientName(string dicomName)
        {
            // Null becomes empty, and trailing '^' are dropped, so "DOE^JOHN^^^" is kept as
            // "DOE^JOHN".
            fDicomName = (dicomName ?? "").Trim().TrimEnd('^');
        }

        /// <summary>
        ///  The name as people read it: "DOE^JOHN^Q" gives "DOE, JOHN Q".
        /// </summary>
        public string GetDisplayablePatientName()
        {
            // Only the first component group, before any '=', is shown.
            string[] parts = fDicomName.Split('=')[0].Split('^');
            string result = parts[0].Trim();
            string givenNames = "";
            // Only the given and middle names are shown; prefix and suffix are left out.
            for (int i = 1; i < parts.Length && i < 3; i++)
            {
                // Trim keeps an empty given name from leaving a stray space: "DOE^^Q" gives "DOE,
                // Q".
                givenNames = (givenNames + " " + parts[i].Trim()).Trim();
            }
            if (givenNames.Length > 0)
            {
                result = result + ", " + givenNames;
            }
            return result;
        }

        public string GetDicomPatientName()
        {
            return fDicomName;
        }
    }
}
