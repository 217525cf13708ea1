namespace JalviTo
{
    public class SaveInfo
    {
        /// <summary>
        /// Default keeps the existing UIDs; new ones are assigned only after
        /// SetAssignNewUIDsFlag(true).
        /// </summary>
        private bool fAssignNewUIDs = false;

        public SaveInfo()
        {
        }

        /// <summary>
        /// Store setting for assigning new UIDs for the DICOM images when saving the DICOM.
        /// </summary>
        /// <param name="newUIDs">If true, assign new UIDs to the DICOM.  If false, save same UIDs.</param>
        public void SetAssignNewUIDsFlag(bool newUIDs)
        {
            fAssignNewUIDs = newUIDs;
        }

        /// <summary>
        /// Return indication of whether or not to assign new UIDs to the DICOM (true or false).
        /// </summary>
        /// <returns>TRUE if new UIDs are to be assigned to the DICOM, FALSE if the same UIDs are to be saved to the DICOM</returns>
        public bool GetAssignNewUIDsFlag()
        {
            bool result = fAssignNewUIDs;
            return result;
        }
    }
}
