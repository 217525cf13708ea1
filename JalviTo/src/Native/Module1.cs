/*
 * Represents native pointers as GCHandles. New allocates a handle and returns its IntPtr as a
 * void*, Get turns that pointer back into the object, and delete disposes the object and frees the
 * handle. Each pointer used as a T* elsewhere must come from New and be deleted once; between
 * those calls, the handle keeps the object from being collected. The remaining functions reach a
 * disc recorder and walk directory records through their fParent links.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using JalviTo;

/// <summary>
///  The native functions that the managed classes call. A T* is the GCHandle of its object.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    ///  A pointer to the object: its GCHandle, kept alive until delete.
    /// </summary>
    public static void* New(object target)
    {
        // Alloc with no type gives a Normal handle, which keeps the target reachable but does not
        // pin it. The pointer is an opaque key, not an address of the object.
        void* result = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(target));
        return result;
    }

    /// <summary>
    ///  The object that a pointer made by New stands for.
    /// </summary>
    public static T Get<T>(void* pointer) where T : class
    {
        T result = null;
        if (pointer != null)
        {
            // The cast throws InvalidCastException when the pointer stands for an object of
            // another type.
            result = (T)GCHandle.FromIntPtr((IntPtr)pointer).Target;
        }
        return result;
    }

    public static void delete(void* pointer)
    {
        if (pointer != null)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)pointer);
            // Objects that implement IDisposable are disposed; the handle is freed in either case.
            IDisposable disposable = handle.Target as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            handle.Free();
        }
    }

    public static void free(void* memory)
    {
        // Only for memory from Marshal.AllocHGlobal; pointers made by New go to delete instead.
        Marshal.FreeHGlobal((IntPtr)memory);
    }

    [DllImport("kernel32.dll")]
    public static extern int FreeLibrary(HINSTANCE__* module);

    public static void CopyNativeStub(ATL.NativeStub* target, ATL.NativeStub* source)
    {
        *target = *source;
    }

    public static void DestroyNativeStub(ATL.NativeStub* target)
    {
        *target = default(ATL.NativeStub);
    }

    #region disc recorder

    public static bool umCanBurnCDs(TWritableCD* writableCD)
    {
        bool result = Get<TWritableCD>(writableCD).HasRecorder();
        return result;
    }

    public static bool umCDFolderIsEmpty(TWritableCD* writableCD)
    {
        string folder = Get<TWritableCD>(writableCD).GetWriteFolderPath();
        // A write folder that is missing counts as empty, as does one with no files or subfolders.
        bool result = !Directory.Exists(folder) || Directory.GetFileSystemEntries(folder).Length == 0;
        return result;
    }

    public static bool umBurnCD(TWritableCD* writableCD, int windowHandle)
    {
        // The int window handle is widened to an IntPtr for the burn wizard's owner window.
        bool result = Get<TWritableCD>(writableCD).ShowBurnWizard(new IntPtr(windowHandle));
        return result;
    }

    #endregion

    #region directory records

    public static TPatientDoc* Series_getPatient(TSeriesDoc* series)
    {
        // Takes two fParent steps, series to study to patient.
        TPatientDoc* result = (TPatientDoc*)Get<TDicomDoc>(series).fParent.fParent.GetPointer();
        return result;
    }

    public static TStudyDoc* Series_getStudy(TSeriesDoc* series)
    {
        TStudyDoc* result = (TStudyDoc*)Get<TDicomDoc>(series).fParent.GetPointer();
        return result;
    }

    public static TDicomDoc* Study_getPatient(TDicomDoc* study)
    {
        TDicomDoc* result = (TDicomDoc*)Get<TDicomDoc>(study).fParent.GetPointer();
        return result;
    }

    public static void Image_setImageNumber(TImageDoc* image, int imageNumber)
    {
        TDicomDoc doc = Get<TDicomDoc>(image);
        doc.fDirectory.SetImageNumber(doc, imageNumber);
    }

    public static int Dicom_getItemSizeKBytes(TDicomDoc* item)
    {
        // Rounds up to whole kilobytes: 0 bytes gives 0, 1 to 1024 bytes give 1, and 1025 bytes
        // give 2.
        int result = (int)((Get<TDicomDoc>(item).GetItemSizeBytes() + 1023) / 1024);
        return result;
    }

    /// <summary>
    ///  1 for a KinetDx report (its document title names KinetDx), else 0.
    /// </summary>
    public static int SR_GetSRType(TSR_Doc* sr)
    {
        // (0040,A043) is the Concept Name Code Sequence, which holds the document title;
        // (0008,0104) is its Code Meaning.
        TDicomDataSet title = Get<TDicomDoc>(sr).fDataSet.GetFirstItem(0x0040, 0xA043);
        string meaning = title != null ? title.GetString(0x0008, 0x0104) ?? "" : "";
        // A missing sequence or meaning gives "", and so 0; the prefix test ignores case.
        int result = meaning.StartsWith("KinetDx", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        return result;
    }

    #endregion
}
