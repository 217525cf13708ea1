/*
 * Base for measurement dictionaries: subclasses load entries from a file path, then map a
 * measurement's coded concept name to an abbreviation.
 */
namespace EvlatorControlLibrary {
    using JalviTo;

    public abstract class SRMeasurementDictionary {
        public abstract void LoadDictionaryFile(string dictionaryFileFullPath);
        public abstract string FindAbbreviation(SRContentItem measurement, SRCodedEntry sectionCodedEntry, SRContentItem imageModeContent);
        public SRMeasurementDictionary() {
        }
    }
}
