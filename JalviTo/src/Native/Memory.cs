/*
 * Provides wrappers that turn a native pointer back into its managed directory or file object
 * through Module1.Get and forward one call. Flags cross the boundary as sbyte: any nonzero input
 * counts as true, and results come back as 1 or 0. A null pointer makes Get return null, so the
 * forwarded call throws NullReferenceException.
 */
using JalviTo;

/// <summary>
///  The native functions of the DICOM files and directories.
/// </summary>
internal static unsafe class Memory
{
    public static DIRECTORY_KIND TDicomDirectory_GetKind(TDicomDirectory* directory)
    {
        DIRECTORY_KIND result = Module1.Get<TDicomDirectory>(directory).GetKind();
        return result;
    }

    public static void TDicomDirectory_SetWritable(TDicomDirectory* directory, sbyte writable)
    {
        // Any nonzero value, such as -1, sets the flag to true.
        Module1.Get<TDicomDirectory>(directory).fWritable = writable != 0;
    }

    public static void TDicomDirectory_SetRemovable(TDicomDirectory* directory, sbyte removable)
    {
        Module1.Get<TDicomDirectory>(directory).fRemovable = removable != 0;
    }

    public static sbyte TDicomDirectory_IsRemovable(TDicomDirectory* directory)
    {
        // Converts the bool back to 1 or 0, so callers can compare against 0.
        sbyte result = Module1.Get<TDicomDirectory>(directory).fRemovable ? (sbyte)1 : (sbyte)0;
        return result;
    }

    public static sbyte TDicomDirectory_OpenForUpdate(TDicomDirectory* directory)
    {
        sbyte result = Module1.Get<TDicomDirectory>(directory).OpenForUpdate() ? (sbyte)1 : (sbyte)0;
        return result;
    }

    /// <summary>
    /// Returns file space as a float, while GetAvailableSpace returns a double; each wrapper passes
    /// its value through unchanged.
    /// </summary>
    public static float TDicomDirectory_GetFileSpace(TDicomDirectory* directory)
    {
        float result = Module1.Get<TDicomDirectory>(directory).GetFileSpace();
        return result;
    }

    public static double TDicomDirectory_GetAvailableSpace(TDicomDirectory* directory)
    {
        double result = Module1.Get<TDicomDirectory>(directory).GetAvailableSpace();
        return result;
    }

    /// <summary>
    /// Takes a file pointer rather than a directory pointer and closes that file.
    /// </summary>
    public static void TDicomDirectory_CloseFile(TDicomFile* file)
    {
        Module1.Get<TDicomFile>(file).Close();
    }

    public static void TDicomDirectory_ClearAllDirectoryRecords(TDicomDirectory* directory)
    {
        Module1.Get<TDicomDirectory>(directory).ClearAllDirectoryRecords();
    }

    public static sbyte TDicomFile_IsCurrent(TDicomFile* file)
    {
        sbyte result = Module1.Get<TDicomFile>(file).IsCurrent() ? (sbyte)1 : (sbyte)0;
        return result;
    }

    public static FileSpec* TDicomFile_GetFileSpecPtr(TDicomFile* file)
    {
        FileSpec* result = Module1.Get<TDicomFile>(file).GetFileSpecPtr();
        return result;
    }

    public static sbyte TFolderDirectory_HasDICOMDIR(TFolderDirectory* directory)
    {
        sbyte result = Module1.Get<TFolderDirectory>(directory).HasDICOMDIR() ? (sbyte)1 : (sbyte)0;
        return result;
    }

    /// <summary>
    /// The volume form and DoCreateDICOMDIRForFolder below run the CreateDICOMDIR of different
    /// classes; the pointer type decides which one runs.
    /// </summary>
    public static void DoCreateDICOMDIR(TDicomDirectory* directory)
    {
        Module1.Get<TDicomDirectory>(directory).CreateDICOMDIR();
    }

    public static void DoCreateDICOMDIRForFolder(TFolderDirectory* directory)
    {
        Module1.Get<TFolderDirectory>(directory).CreateDICOMDIR();
    }
}
