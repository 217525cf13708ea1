/*
 * Holds one DICOM attribute reference, given as its group and element numbers, together with a
 * display label, a units string and a formatting string. All five values are set by the
 * constructor and can be read or replaced through properties. None of the setters checks the
 * values it is given.
 */
namespace EvlatorControlLibrary
{
    public class DicomElement
    {
        #region Member variables

        /// <summary>
        /// Group and element together identify the attribute, as in a DICOM tag written
        /// (gggg,eeee).
        /// </summary>
        private ushort fGroup;
        private ushort fElement;
        private string fLabel;
        private string fUnits;
        private string fFormatting;

        #endregion

        #region Contructor

        /// <summary>
        /// formatting is dereferenced for its Length, so passing null throws
        /// NullReferenceException. Label and units are stored exactly as given.
        /// </summary>
        public DicomElement(ushort group, ushort element, string label, string units, string formatting)
        {
            fGroup = group;
            fElement = element;
            fLabel = label;
            fUnits = units;
            if (formatting.Length > 0)
            {
                fFormatting = formatting;
            }
            else
            {
                fFormatting = "";
            }
        }

        #endregion

        #region Public Properties

        public ushort Group
        {
            get { return fGroup; }
            set { fGroup = value; }
        }

        public ushort Element
        {
            get { return fElement; }
            set { fElement = value; }
        }

        public string Label
        {
            get { return fLabel; }
            set { fLabel = value; }
        }

        public string Units
        {
            get { return fUnits; }
            set { fUnits = value; }
        }

        public string Formatting
        {
            get { return fFormatting; }
            set { fFormatting = value; }
        }
        #endregion
    }

}
