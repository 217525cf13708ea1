/*
 * Exposes a COM-created image component to .NET and relays its events back as delegate calls.
 * DicomImageClass has no managed code: each extern member is routed by the runtime to the COM
 * object identified by its Guid. The COM object fires events on the _DDicomImageEvents source
 * interface named in ComSourceInterfaces, and _DDicomImageEvents_SinkHelper implements that
 * interface. Each sink method invokes the matching delegate field if one is set, so the delegates
 * are the only state the event path shares. A handler must be assigned before an event fires or
 * that event is lost.
 */
namespace DICOMIMAGELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DICOMIMAGELib._DDicomImageEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("DEC2DEC4-5A20-11CF-BE61-0080C72EDD2D")]
    public partial class DicomImageClass : _DDicomImage, DicomImage, _DDicomImageEvents_Event
    {
        /// <summary>
        /// Every member is extern with InternalCall, so there is no managed body; the DispId tells
        /// the COM dispatch layer which member to invoke.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Takes a rectangle as left, top, right, bottom, then a color, xMax, yMax and a type.
        /// GetAnnotation returns these same eight values, in this order, through its ref
        /// parameters.
        /// </summary>
        [DispId(0x60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int AddAnnotation(int left, int top, int right, int bottom, int color, int xMax, int yMax, int type);
        /// <summary>
        /// Same shape as AddAnnotation minus the type argument. GetEraseRect reads back these seven
        /// values in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4d)]
        public virtual extern int AddEraseRect(int left, int top, int right, int bottom, int color, int xMax, int yMax);
        /// <summary>
        /// The count comes back as a short, while GetAnnotation, GetAnnotationFont and
        /// GetAnnotationText take an int index, so a loop bounded by this count widens without a
        /// cast.
        /// </summary>
        [DispId(90), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short AnnotationCount();
        [DispId(0x53), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool BitmapToClipboard();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4c)]
        public virtual extern void ClearEraseRects();
        [DispId(0x66), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void DeIdentifyImage(short Level);
        [DispId(0x4a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void DoEditDialog();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x48)]
        public virtual extern int DoIdleProcess();
        /// <summary>
        /// EraseRectCount returns a short and GetEraseRect takes a short index, so the two share
        /// one index type, unlike the annotation methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4b)]
        public virtual extern short EraseRectCount();
        /// <summary>
        /// memUsed and maxMemNeeded are ref, so C# requires both to be assigned before the call and
        /// the COM side may overwrite them. memToFree is passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x54)]
        public virtual extern int FreeMemory(ref int memUsed, ref int maxMemNeeded, int memToFree);
        /// <summary>
        /// Returns a bool alongside nine ref outputs. Because they are ref rather than out, every
        /// variable must be initialised before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5d)]
        public virtual extern bool GetAnnotation(int index, ref int left, ref int top, ref int right, ref int bottom, ref int color, ref int xMax, ref int yMax, ref int type);
        /// <summary>
        /// The thirteen ref font fields match, in order, the numeric arguments of
        /// SetAnnotationFont. The BStr return value takes the place of that method's trailing
        /// fontFaceName.
        /// </summary>
        [DispId(0x5e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAnnotationFont(int index, ref int fontHeight, ref int fontWidth, ref int fontEscapement, ref int fontOrientation, ref int fontWeight, ref short fontItalic, ref short fontUnderline, ref short fontStrikeOut, ref short fontCharSet, ref short fontOutPrecision, ref short fontClipPrecision, ref short fontQuality, ref short fontPitchAndFamily);
        /// <summary>
        /// Strings cross the COM boundary as BSTRs. This method pairs with SetAnnotationText, which
        /// takes the same int index.
        /// </summary>
        [DispId(0x5f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAnnotationText(int index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x56)]
        public virtual extern int GetAspectX();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x57)]
        public virtual extern int GetAspectY();
        /// <summary>
        /// label is a ref BSTR, so the callee can replace the caller's string. GetMeasurementValue
        /// is addressed by a measurement index plus a value index and returns its label, value and
        /// units the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6a)]
        public virtual extern bool GetMeasurement(int index, [MarshalAs(UnmanagedType.BStr)] ref string label, ref int numberOfValues, ref int tool, ref int spatialFormat, ref int measurmentStudyType, ref int frame);
        [DispId(0x6b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool GetMeasurementValue(int measurementIndex, int valueIndex, [MarshalAs(UnmanagedType.BStr)] ref string label, [MarshalAs(UnmanagedType.BStr)] ref string value, [MarshalAs(UnmanagedType.BStr)] ref string units);
        [DispId(0x4e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetEraseRect(short index, ref int left, ref int top, ref int right, ref int bottom, ref int color, ref int xMax, ref int yMax);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x58)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetProcessFilePath();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x55)]
        public virtual extern void SetMemoryUsage(int memUsageFlag);
        /// <summary>
        /// UnmanagedType.Error marks the int return as an HRESULT. Together with PreserveSig, this
        /// hands the status back as a plain int, as for the other save methods with this
        /// marshalling, and the caller must test it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x47)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int SaveAs();
        /// <summary>
        /// Unlike the other save methods, this one returns nothing and reports its outcome through
        /// the ref error argument, which must be assigned before the call.
        /// </summary>
        [DispId(0x6e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SaveAsFormat([MarshalAs(UnmanagedType.BStr)] string path, int format, ref int error);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x50)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int SaveAsAvi([MarshalAs(UnmanagedType.BStr)] string path);
        /// <summary>
        /// Same call as SaveAsAvi with one extra bool, passed straight through as AskForCodecs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5c)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int SaveAsAviEx([MarshalAs(UnmanagedType.BStr)] string path, bool AskForCodecs);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4f)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int SaveAsBitmap([MarshalAs(UnmanagedType.BStr)] string path);
        [DispId(0x52), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int SaveAsJpeg([MarshalAs(UnmanagedType.BStr)] string path);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x51)]
        [return: MarshalAs(UnmanagedType.Error)]
        public virtual extern int SaveAsTiff([MarshalAs(UnmanagedType.BStr)] string path);
        /// <summary>
        /// Takes the thirteen numeric font fields in GetAnnotationFont's order, then the face name
        /// as a BSTR, and reports the outcome as a bool.
        /// </summary>
        [DispId(0x61), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool SetAnnotationFont(int index, int fontHeight, int fontWidth, int fontEscapement, int fontOrientation, int fontWeight, short fontItalic, short fontUnderline, short fontStrikeOut, short fontCharSet, short fontOutPrecision, short fontClipPrecision, short fontQuality, short fontPitchAndFamily, [MarshalAs(UnmanagedType.BStr)] string fontFaceName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x62)]
        public virtual extern bool SetAnnotationText(int index, [MarshalAs(UnmanagedType.BStr)] string text);
        [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void MakeAnonymous();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5b)]
        public virtual extern void PressPlay();
        /// <summary>
        /// Setter paired with GetProcessFilePath. Both move the path as a BSTR.
        /// </summary>
        [DispId(0x59), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetProcessFilePath([MarshalAs(UnmanagedType.BStr)] string strPath);
        [DispId(0x64), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void StartClip();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x49)]
        public virtual extern void StopIdleProcess();
        [DispId(0x65), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void StopClip();
    }

    /// <summary>
    /// Hidden from type-library browsers and given no generated class interface. It implements the
    /// event source interface named on DicomImageClass, so the COM object calls these four methods
    /// when it raises events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DDicomImageEvents_SinkHelper : _DDicomImageEvents
    {
        public int m_dwCookie;
        /// <summary>
        /// There is one public delegate per event. A null field means no handler, and the matching
        /// event method then returns without doing anything.
        /// </summary>
        public _DDicomImageEvents_ClickEventHandler m_ClickDelegate;
        public _DDicomImageEvents_RectanglesErasedEventHandler m_RectanglesErasedDelegate;
        public _DDicomImageEvents_ContrastChangedEventHandler m_ContrastChangedDelegate;
        public _DDicomImageEvents_MeasurementStudyTypeChangedEventHandler m_MeasurementStudyTypeChangedDelegate;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. It starts with no handlers,
        /// so events that arrive before a delegate is assigned are dropped.
        /// </summary>
        internal _DDicomImageEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
            this.m_RectanglesErasedDelegate = null;
            this.m_ContrastChangedDelegate = null;
            this.m_MeasurementStudyTypeChangedDelegate = null;
        }

        /// <summary>
        /// Click carries no arguments, so the delegate is invoked with none.
        /// </summary>
        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
            }
        }

        /// <summary>
        /// The three arguments reach the delegate unchanged and in the same order.
        /// </summary>
        public void ContrastChanged(int a, int b, double c)
        {
            if (this.m_ContrastChangedDelegate != null)
            {
                this.m_ContrastChangedDelegate(a, b, c);
            }
        }

        /// <summary>
        /// The int argument is forwarded as is.
        /// </summary>
        public void MeasurementStudyTypeChanged(int a)
        {
            if (this.m_MeasurementStudyTypeChangedDelegate != null)
            {
                this.m_MeasurementStudyTypeChangedDelegate(a);
            }
        }

        /// <summary>
        /// The short argument is forwarded without widening, so the delegate type must take a
        /// short.
        /// </summary>
        public void RectanglesErased(short a)
        {
            if (this.m_RectanglesErasedDelegate != null)
            {
                this.m_RectanglesErasedDelegate(a);
            }
        }
    }
}
