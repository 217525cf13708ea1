namespace EvlatorControlLibrary {
    using JalviTo;

    /// <summary>
    /// Holds three flags and a series record exactly as the caller sets them; nothing ties the
    /// flags to each other or to the record, so any combination can be stored.
    /// </summary>
    public class SeriesDemographics {
        private bool fMultiPatient;
        private bool fMultiStudy;
        private bool fMultiSeries;
        private SeriesDirRec fSeries;

        /// <summary>
        /// Arguments are kept as given with no check, so the series may be null, and GetSeries then
        /// returns null.
        /// </summary>
        public SeriesDemographics(bool multiPatient, bool multiStudy, bool multiSeries, SeriesDirRec series) {
            this.fMultiPatient = multiPatient;
            this.fMultiStudy = multiStudy;
            this.fMultiSeries = multiSeries;
            this.fSeries = series;
        }

        /// <summary>
        /// This function determines if the Series Demographics indicate that the series is a multi-patient series.
        /// </summary>
        /// <returns>A true/false value indicating if the series includes more than one patient.</returns>
        public bool IsMultiPatient() {
            return this.fMultiPatient;
        }

        /// <summary>
        /// This function determines if the series includes rows from more than one study.
        /// </summary>
        /// <returns>A true/false value indicating if the series includes more than one study.</returns>
        public bool IsMultiStudy() {
            return this.fMultiStudy;
        }

        /// <summary>
        /// This function determines if the series includes rows that contain more than one series
        /// </summary>
        /// <returns>A true/false value indicating if the set includes more than one series.</returns>
        public bool IsMultiSeries() {
            return this.fMultiSeries;
        }

        /// <summary>
        /// This function returns the series directory record held by these demographics.
        /// </summary>
        /// <returns>The <see cref="SeriesDirRec"/> for the series.</returns>
        public SeriesDirRec GetSeries() {
            return this.fSeries;
        }

        /// <summary>
        /// Each setter replaces one value and leaves the others as they were, so updating several
        /// needs a call to each.
        /// </summary>
        public void SetMultiPatient(bool inVal) {
            this.fMultiPatient = inVal;
        }

        public void SetMultiStudy(bool inVal) {
            this.fMultiStudy = inVal;
        }

        public void SetMultiSeries(bool inVal) {
            this.fMultiSeries = inVal;
        }

        public void SetSeriesDirRec(SeriesDirRec inVal) {
            this.fSeries = inVal;
        }
    }

}
